/*
 * Loads a layout file and builds print output from it using three documents: the loaded source,
 * working copies of its pages, and the pages queued for printing. Open loads the source and sets
 * the shared drawing's output unit to the file's saved unit. InitFrame clones a named source page
 * into the work document, and SearchPartsIndex and SetText fill its parts. AddPrintFrame then
 * clones a work page into the print document. DoPrint adds coupon pages chosen by rules in the
 * source pages, then prints or previews. Indices passed around are positions in the work or print
 * documents, and HidePreview and PreparePrint open and close a file on their own.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Parts;
using Quadetix.LayoutUtilities.Common.Printing;
using Quadetix.LayoutUtilities.Common.Documents;

namespace Quadetix.LayoutUtilities.Printing {
    internal class DocumentController {

        #region field

        /// <summary>
        /// 単位系などの設定はすでに済ませてあるかどうか
        /// </summary>
        private bool _alreadyReadSetting;
        /// <summary>AssemblyResolve 登録済みフラグ</summary>
        private static bool _resolveRegistered = false;

        /// <summary>
        /// The layout loaded by Open. InitFrame clones pages from it, and AddCoupon reads the
        /// coupon search rules stored on its pages.
        /// </summary>
        private Document _docSource;
        /// <summary>
        /// Pages cloned from the source by InitFrame, in call order. SetText writes text into these
        /// copies, not into the source.
        /// </summary>
        private Document _docWork;
        /// <summary>
        /// Pages to output: work pages added by AddPrintFrame, followed at print time by the coupon
        /// pages that AddCoupon appends.
        /// </summary>
        private Document _docPrint;

        #endregion

        #region 初期化


        /// <summary>
        /// Document ClassInitialize
        /// </summary>
        bool
        InitWork() {

            bool ret = true;

            // The drawing instance is set up once per controller and the resolve handler once per
            // process; without the flags, each Open would add another handler to the AppDomain.
            if (!this._alreadyReadSetting) {
                //Setting ClassInitialize
                if (!_resolveRegistered) {
                    AppDomain currentDomain = AppDomain.CurrentDomain;
                    currentDomain.AssemblyResolve +=
                        new ResolveEventHandler(AppDomain_ResolveEventHandler);
                    _resolveRegistered = true;
                }

                {
                    // Installs a metric PrintingDrawing as the shared drawing instance. Open later
                    // casts that instance back to PrintingDrawing, so this must run before a file
                    // is loaded.
                    PrintingDrawing.Register(EvvoDex.Core.Common.UnitType.Mmetric);
                }

                this._alreadyReadSetting = true;
            }

            return ret;
        }

        static System.Reflection.Assembly
        AppDomain_ResolveEventHandler(object sender, ResolveEventArgs args) {

            string assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string dir = System.IO.Path.GetDirectoryName(assemblyPath);
            string ext = System.IO.Path.GetExtension(assemblyPath);

            // DLL読み込み先の候補探し
            string[] asmFiles = null;
            // If this assembly's path has no extension, every file in the folder is listed and the
            // bare name is compared.
            if (String.IsNullOrEmpty(ext)) {
                asmFiles = System.IO.Directory.GetFiles(dir);
                ext = string.Empty;
            } else {
                asmFiles = System.IO.Directory.GetFiles(dir, "*" + ext);
            }
            string assemblyFile = string.Empty;
            if (asmFiles != null && 0 < asmFiles.Length) {
                int commaIndex = args.Name.IndexOf(",");
                string loadAsmName = (commaIndex < 0) ? args.Name : args.Name.Substring(0, commaIndex);
                loadAsmName = loadAsmName + ext;
                loadAsmName = loadAsmName.ToLower();
                foreach (string asm in asmFiles) {
                    if (loadAsmName == System.IO.Path.GetFileName(asm).ToLower()) {
                        assemblyFile = asm;
                        break;
                    }
                }
            }

            System.Reflection.Assembly asmObject = null;
            if (!string.IsNullOrEmpty(assemblyFile)) {
                // DLL読み込み
                try {
                    // A load failure is treated like a missing file, so null is returned and the
                    // runtime's normal resolution failure follows.
                    asmObject = System.Reflection.Assembly.LoadFile(assemblyFile);
                } catch {
                    asmObject = null;
                }
            }
            // Failed lookups for satellite ".resources" assemblies are common and are not logged.
            // Every other miss is traced as a warning.
            if (asmObject == null && !args.Name.Contains(".resources,")) {
                Trace.Customize.TraceEvent(
                    System.Diagnostics.TraceEventType.Warning,
                    ErrKind.Programing,
                    string.Format("Assembly Import Error : {0}", args.Name));
            }
            return asmObject;
        }
        
        #endregion

        /// <summary>
        /// Returns 0 on success. It returns -1 for a null, empty or nonexistent path, or when
        /// loading throws or yields no document.
        /// </summary>
        internal int
        Open(string filePath) {

            int ret = 0;

            if (filePath == null || filePath == string.Empty
                || !File.Exists(filePath)) {
                ret = -1;
            } else {

                // Close also runs EndPrint, so the work and print pages built from the previous
                // file are discarded along with it.
                if (this._docSource != null) {
                    this.Close();
                }

                if (InitWork()) {

                    // データファイルオープン
                    try {
                        this._docSource = Files.LoadDocumentFile(filePath);
                    } catch {
                        this._docSource = null;
                    }
                } else {
                    this._docSource = null;
                }

                if (this._docSource != null) {

                    // 単位設定
                    PrintingDrawing drawing = (PrintingDrawing)EvvoDex.Core.Common.Drawing.Instance;
                    // Printing output uses the unit the file was saved with, set on the drawing
                    // that InitWork registered.
                    drawing.SetOutputUnit(this._docSource.SaveUnit);
                } else {
                    ret = -1;
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts a job with empty work and print documents. Frames added before this call are no
        /// longer referenced, so it belongs before InitFrame and AddPrintFrame.
        /// </summary>
        internal void
        BeginPrint() {

            this._docWork = new Document();
            this._docPrint = new Document();
        }

        internal void
        EndPrint() {

            if (this._docWork != null) {
                this._docWork.Dispose();
                this._docWork = null;
            }
            if (this._docPrint != null) {
                this._docPrint.Dispose();
                this._docPrint = null;
            }
        }

        /// <summary>
        /// Each field is null-checked and cleared, so calling Close with nothing open does nothing.
        /// </summary>
        internal void
        Close() {

            this.EndPrint();

            if (this._docSource != null) {
                this._docSource.Dispose();
                this._docSource = null;
            }
        }

        /// <summary>
        /// Needs a print document and otherwise returns false. The result is true only when the
        /// print or preview call reports success. Exceptions from copying or printing are traced
        /// and leave the result false.
        /// </summary>
        internal bool
        DoPrint(string printerName, bool isPreview) {

            bool ret = false;

            if (this._docPrint != null) {
                //印刷マネージャ
                PrintManager printMan = new PrintManager(true);

                // クーポン印刷
                this.AddCoupon();

                // An empty name falls back to the print manager's default printer when its
                // settings are valid. Otherwise the name becomes null and nothing is printed.
                if (string.IsNullOrEmpty(printerName)) {
                    if (printMan.PrinterSettings.IsValid) {
                        printerName = printMan.PrinterSettings.PrinterName;
                    } else {
                        printerName = null;
                    }
                }
                // Output goes only to printers that PrintManager.IsQuadetixPrinter accepts. For
                // any other printer the method returns false.
                if (printerName != null && PrintManager.IsQuadetixPrinter(printerName)) {
                    try {

                        // Printing information is taken from the loaded source for the chosen
                        // printer before the print document is output.
                        this._docPrint.CopyPrintingInfo(this._docSource, printerName);

                        if (isPreview) {
                            ret = printMan.DoPrintPreview(this._docPrint);
                        } else {
                            ret = printMan.DoPrint(this._docPrint, false);
                        }
                    } catch (Exception err) {
                        Trace.Customize.TraceData(
                            System.Diagnostics.TraceEventType.Warning,
                            ErrKind.Programing,
                            err);
                    }
                }
                printMan.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// クーポン印刷情報の挿入
        /// </summary>
        private void AddCoupon() {

            // クーポン格納前提条件
            if (this._docSource != null && this._docWork != null
                && this._docPrint != null) {

                // For each source page that has all three search fields set, the print pages are
                // scanned for a page with the named SearchPageName. If that page's part named
                // SearchPartsName holds exactly SearchKeyword, every work page named like the
                // source page is cloned into the list, in work order. Example: source page
                // "Coupon" has rules "Receipt", "Flag", "1". If print page "Receipt" has part
                // "Flag" with text "1", each work page named "Coupon" is added.
                PageCollection sortPages = new PageCollection();
                PageCollection resource = _docSource.Pages;

                // 印刷フレーム定義ファイルに定義されたレイアウト情報に
                // クーポン情報を組み込むページを印刷
                foreach (Page defFrame in resource) {

                    if (!string.IsNullOrEmpty(defFrame.SearchPageName)
                        && !string.IsNullOrEmpty(defFrame.SearchPartsName)
                        && !string.IsNullOrEmpty(defFrame.SearchKeyword)) {

                        // Every print page with the matching name is checked, so two such pages
                        // add the coupon pages twice.
                        foreach (Page workFrame in this._docPrint.Pages) {

                            // 印刷フレーム定義と同じ名前
                            if (workFrame.Name == defFrame.SearchPageName) {
                                foreach(ElementHost workParts in workFrame.ElementHosts){
                                    if(workParts.Name == defFrame.SearchPartsName){
                                        // Only the first part with the searched name is examined.
                                        // A different value stops the search on that page without
                                        // adding anything.
                                        if (workParts.ElementData != defFrame.SearchKeyword) {
                                            // 印刷すべき状態ではない
                                            break;
                                        }

										// 対象のページを順序にそって印刷ページリストに登録
                                        foreach (Page page in _docWork.Pages) {
                                            if (page.Name == defFrame.Name) {
                                                sortPages.Add(page.Clone());
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

				// 印刷フレームに順序に従った出力ページリスト
                this._docPrint.Pages.AddRange(sortPages.ToArray());
            }
        }

        /// <summary>
        /// Creates the work document if needed. It then clones the source page found by name (an
        /// empty name means the default page) and returns the clone's index in the work document.
        /// It returns -1 when nothing is loaded or no page matches. Example: the second frame added
        /// returns 1.
        /// </summary>
        internal int
        InitFrame(string frameName) {

            int ret = -1;

            if (this._docSource != null) {

                if (this._docWork == null) {
                    this._docWork = new Document();
                }

                ret = this.SearchPageIndex(frameName);
                if (0 <= ret) {
                    this._docWork.Pages.Add(this._docSource.Pages[ret].Clone());
                    ret = this._docWork.Pages.Count - 1;
                }
            }
            return ret;
        }

        /// <summary>
        /// An empty name is matched by reference against the source's DefaultPage, and a null name
        /// gives -1. Any other name returns the first page whose Name is equal.
        /// </summary>
        private int
        SearchPageIndex(string pageName) {

            int pageIndex = -1;

            if (this._docSource != null && pageName != null) {

                PageCollection pageCollection = this._docSource.Pages;

                if (pageName == string.Empty) {
                    Page page = this._docSource.DefaultPage;
                    for (int ii = 0; ii < pageCollection.Count; ii++) {
                        if (page == pageCollection[ii]) {
                            pageIndex = ii;
                            break;
                        }
                    }
                } else {
                    for (int ii = 0; ii < pageCollection.Count; ii++) {
                        if (pageName == pageCollection[ii].Name) {
                            pageIndex = ii;
                            break;
                        }
                    }
                }
            }
            return pageIndex;
        }

        /// <summary>
        /// The frameIndex is a work index such as one InitFrame returned. The method returns the
        /// new page's index in the print document, or -1 when there is no work document or the
        /// index is out of range.
        /// </summary>
        internal int
        AddPrintFrame(int frameIndex) {

            int ret = -1;

            if (this._docWork != null) {

                if (this._docPrint == null) {
                    this._docPrint = new Document();
                }

                if (0 <= frameIndex
                    && frameIndex < this._docWork.Pages.Count) {

                    this._docPrint.Pages.Add(this._docWork.Pages[frameIndex].Clone());
                    ret = this._docPrint.Pages.Count - 1;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the first part on the given work page whose name is exactly equal, or -1 for an
        /// invalid frame or no match.
        /// </summary>
        internal int
        SearchPartsIndex(int frameIndex, string partsName) {

            int partsIndex = -1;

            if (this._docWork != null
                && 0 <= frameIndex
                && frameIndex < this._docWork.Pages.Count) {

                for (int ii = 0; ii < this._docWork.Pages[frameIndex].ElementHosts.Count; ii++) {
                    if (this._docWork.Pages[frameIndex].ElementHosts[ii].Name == partsName) {
                        partsIndex = ii;
                        break;
                    }
                }
            }
            return partsIndex;
        }

        internal int
        SetText(int frameIndex, int partsIndex, string setText) {

            int ret = -1;

            if (this._docWork != null
                && 0 <= frameIndex
                && frameIndex < this._docWork.Pages.Count
                && 0 <= partsIndex
                && partsIndex < this._docWork.Pages[frameIndex].ElementHosts.Count) {

                ElementHost parts = (ElementHost)this._docWork.Pages[frameIndex].ElementHosts[partsIndex];

                // A null value is stored as an empty string, so parts set here never hold null.
                // The method returns 0.
                if (setText == null) {
                    setText = string.Empty;
                }
                parts.ElementData = setText;
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// Open first closes any document in use. The source is then previewed directly, with the
        /// second argument set to true, and closed again, leaving nothing open afterwards.
        /// </summary>
        internal bool
        HidePreview(string filePath) {

            bool ret = false;

            if (this.Open(filePath) == 0) {
                PrintManager printMan = new PrintManager(true);

                if (printMan != null) {
                    ret = printMan.DoPrintPreview(this._docSource, true);
                    printMan.Dispose();
                }

                this.Close();
            }

            return ret;
        }

        /// <summary>
        /// True only if Open succeeds and AccessBarcodeAd returns true. Whatever was open
        /// beforehand is closed.
        /// </summary>
        internal bool
        PreparePrint(string filePath) {

            bool ret = false;

            if (this.Open(filePath) == 0) {

                PrintManager printMan = new PrintManager(true);

                if (printMan != null) {
                    ret = printMan.AccessBarcodeAd();
                    printMan.Dispose();
                }

                this.Close();
            }
            return ret;
        }
    }
}
