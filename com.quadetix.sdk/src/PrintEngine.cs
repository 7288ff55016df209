/*
 * Loads a layout document from a file and builds printable pages from it in three stages, each
 * held in its own Document field. Open loads the source document. InitFrame copies a named source
 * page into the work document, SetPartsData writes text into named elements of a work page, and
 * AddFrame appends a clone of a work page to the print document. EndPrint releases the work and
 * print documents, and Close does that and also releases the source; Dispose goes through Close.
 * Before the first load on an instance, InitWork reads editor settings, and once per process it
 * adds a handler that resolves assemblies by file name from the directory this assembly was loaded
 * from.
 */
using System;
using System.Runtime.InteropServices;

namespace com.quadetix.sdk 
{
/// <summary>
/// PrintEngine
/// </summary>
    [ComVisible(false)]
    public abstract class PrintEngine : IDisposable
    {
        /// <summary>読込元帳票情報</summary>
        protected Quadetix.LayoutUtilities.Common.Documents.Document _docSource;
        /// <summary>Work用帳票情報</summary>
        protected Quadetix.LayoutUtilities.Common.Documents.Document _docWork;
        /// <summary>Print用帳票情報</summary>
        protected Quadetix.LayoutUtilities.Common.Documents.Document _docPrint;
        #region Dispose パターンの実装
        /// <summary>Dispose 済みフラグ</summary>
        private bool disposed = false;
        /// <summary>設定読込済みフラグ</summary>
        private bool _alreadyReadSetting = false;
        /// <summary>AssemblyResolve 登録済みフラグ</summary>
        private static bool _resolveRegistered = false;

        /// <summary>使用中の Fields、Properties をClear します。</summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the documents, so the finalizer does not need to
            // run.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean 実施
        /// </summary>
        /// <param name="disposing">Release状態</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Close runs only on an explicit Dispose; the finalizer path only sets the
                    // flag and leaves the Document objects alone.
                    Close();
                }
                this.disposed = true;
            }
        }

        /// <summary>Release を行います</summary>
        ~PrintEngine()
        {
            // Passing false keeps the finalizer from calling Close.
            Dispose(false);
        }
        #endregion

        /// <summary>PrintEngine 新しいインスタンスの初期化</summary>
        protected PrintEngine()
        {
        }
        /// <summary>初回のみ設定を読み込みます。</summary>
        /// <returns></returns>
        private bool InitWork()
        {
            // ret is never changed, so InitWork always returns true.
            bool ret = true;
            // The settings flag belongs to this instance; the resolve handler is added once per process.
            // It is never removed.
            if (!_alreadyReadSetting)
            {
                // _resolveRegistered is static and so shared by every instance, while
                // _alreadyReadSetting is per instance, so each new engine reloads settings but
                // does not add a second handler.
                if (!_resolveRegistered)
                {
                    AppDomain.CurrentDomain.AssemblyResolve += AppDomain_ResolveEventHandler;
                    _resolveRegistered = true;
                }

                Quadetix.LayoutUtilities.Common.UserSettings.LoadEditorSettings();
                // Register uses the EditingUnit from the settings, so it has to follow
                // LoadEditorSettings.
                PrintDrawing.Register(Quadetix.LayoutUtilities.Common.UserSettings.Editor.EditingUnit);
                _alreadyReadSetting = true;
            }
            return ret;
        }

        private static System.Reflection.Assembly AppDomain_ResolveEventHandler(object sender, ResolveEventArgs args)
        {
            // The search directory is the folder holding the executing assembly, and its extension
            // decides which files are scanned.
            string fpath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string dir = System.IO.Path.GetDirectoryName(fpath);
            string ext = System.IO.Path.GetExtension(fpath);
            string[] files = null;

            // With no extension, every file in the folder is a candidate and the wanted name is
            // matched with no extension added.
            if (string.IsNullOrEmpty(ext))
            {
                files = System.IO.Directory.GetFiles(dir);
                ext = string.Empty;
            }
            else
            {
                files = System.IO.Directory.GetFiles(dir, "*"+ext);
            }
            
            string assemblypath = string.Empty;
            if (files != null && files.Length > 0)
            {
                // The display name is cut at its first comma and the extension is added, so "Foo,
                // Culture=neutral" with ".dll" becomes "foo.dll".
                int comma = args.Name.IndexOf(",");
                string nm = (comma >= 0 ? args.Name.Substring(0, comma) : args.Name) + ext;
                nm = nm.ToLower();
                foreach (string f in files)
                {
                    // Names are compared in lower case, and the first file that matches is the one
                    // used.
                    if (nm == System.IO.Path.GetFileName(f).ToLower())
                    {
                        assemblypath = f;
                        break;
                    }
                }
            }
            System.Reflection.Assembly ret = null;
            if (!string.IsNullOrEmpty(assemblypath))
            {
                try
                {
                    // A load failure is swallowed so that null goes back to the runtime and normal
                    // resolution failure follows.
                    ret = System.Reflection.Assembly.LoadFile(assemblypath);
                }
                catch
                {
                    ret = null;
                }
            }

            // Failed lookups for names containing ".resources," are not written to the trace.
            if (ret == null && args.Name.Contains(".resources,") == false)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Assembly Import Error : {0}", args.Name));
            }
            return ret;
        }



        /// <summary>
        /// 帳票を開く前処理を行います。
        /// </summary>
        /// <param name="pathName">帳票ファイル名(フルパス)</param>
        protected virtual void PreOpen(string pathName)
        {
            // A missing or empty path throws here, and Open turns that into CPE_E_OTHER.
            if (string.IsNullOrEmpty(pathName) || !System.IO.File.Exists(pathName))
            {
                throw new ArgumentException("pathName");
            }

            if (_docSource != null)
            {
                // Reopening calls Close, so any earlier work and print documents are disposed
                // along with the old source.
                Close();
            }
            InitWork();
        }


        /// <summary>
        /// 帳票を開きます。
        /// </summary>
        /// <param name="pathName">帳票ファイル名(フルパス)</param>
        /// <returns>正常終了 0・・・ Result コードのリスト 参照</returns>
        /// <remarks>Open関数の戻り値が0以外(エラー有り)の場合、以後のAPI操作は内容を保障できません。</remarks>
        public virtual int Open(string pathName)
        {
            int ret = poslayout.LPEConst.CPE_SUCCESS;
            try
            {
                // Errors in PreOpen reach the outer catch and give CPE_E_OTHER, while load errors
                // or a null document reach the inner catch and give CPE_E_FORMAT.
                PreOpen(pathName);
                try
                {
                    _docSource = Quadetix.LayoutUtilities.Common.Documents.Files.LoadDocumentFile(pathName);
                    if (_docSource == null)
                    {
                        throw new FormatException();
                    }
                }
                catch
                {
                    ret = poslayout.LPEConst.CPE_E_FORMAT;
                }
            }
            catch
            {
                ret = poslayout.LPEConst.CPE_E_OTHER;
            }
            return ret;
        }

        /// <summary>帳票印刷情報を初期化します。</summary>
        /// <remarks>Open関数の後に呼びます</remarks>
        public virtual void BeginPrint()
        {
            // EndPrint runs first so the old work and print documents are disposed before the new
            // ones replace them.
            EndPrint();
            _docWork = new Quadetix.LayoutUtilities.Common.Documents.Document();
            _docPrint = new Quadetix.LayoutUtilities.Common.Documents.Document();
        }

        /// <summary>帳票印刷情報を解放します。</summary>
        public virtual void EndPrint()
        {
            if (_docWork != null)
            {
                _docWork.Dispose();
                _docWork = null;
            }
            if (_docPrint != null)
            {
                _docPrint.Dispose();
                _docPrint = null;
            }
        }

        /// <summary>オープンしている帳票をクローズします。</summary>
        /// <remarks>
        /// アプリケーション終了時及び、Openをやり直す場合に呼び出します。
        /// </remarks>
        public virtual void Close()
        {
            // _docSource is disposed after the work and print documents.
            EndPrint();
            if (_docSource != null)
            {
                _docSource.Dispose();
                _docSource = null;
            }
        }

        /// <summary>フレームを取得する</summary>
        /// <param name="frameName">指定種類の名称, コード名</param>
        /// <returns>-1エラー、0以上は内部処理のフレーム番号</returns>
        public virtual int InitFrame(string frameName)
        {
            // The returned index points into _docWork, not _docSource, and is the value that
            // SetPartsData and AddFrame take.
            int ret = -1;
            if (_docSource != null)
            {
                if (_docWork == null)
                {
                    // The work document is created here if it is missing, so calling BeginPrint
                    // first is optional.
                    _docWork = new Quadetix.LayoutUtilities.Common.Documents.Document();
                }
                ret = SearchPageIndex(frameName);
                if (ret >= 0)
                {
                    _docWork.Pages.Add(_docSource.Pages[ret].Clone());
                    // The new page is the last one, so with two work pages already present the
                    // result is 2.
                    ret = _docWork.Pages.Count-1;
                }
            }
            return ret;
        }

        /// <summary>
        /// ページオブジェクトのインデックスを取得する
        /// </summary>
        /// <param name="pageName">ページ名</param>
        /// <returns>存在しない場合は-1,0以上はページのインデックス</returns>
        protected virtual int SearchPageIndex(string pageName)
        {
            int ret = -1;
            if (_docSource != null && pageName!=null)
            {
                Quadetix.LayoutUtilities.Common.Documents.PageCollection pages = _docSource.Pages;
                // An empty name selects the document's DefaultPage by finding the position where
                // it matches a page with ==.
                if (pageName == string.Empty)
                {
                    Quadetix.LayoutUtilities.Common.Documents.Page page = _docSource.DefaultPage;
                    for (int i = 0; i < pages.Count; i++)
                    {
                        if(page== pages[i])
                        {
                            ret = i;
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < pages.Count; i++)
                    {
                        // Names are compared with string ==, which is case-sensitive, and the
                        // first matching page wins.
                        if (pageName == pages[i].Name)
                        {
                            ret = i;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>フレームをページに追加</summary>
        /// <param name="frameIndex">フレームインデックス</param>
        /// <returns>-1エラー、0以上は、ページのインデックスを返す。</returns>
        public virtual int AddFrame(int frameIndex)
        {
            int ret = -1;
            if (_docWork != null)
            {
                if (_docPrint == null)
                {
                    _docPrint = new Quadetix.LayoutUtilities.Common.Documents.Document();
                }
                // frameIndex must be a valid index into _docWork.Pages, which means a value
                // returned by InitFrame.
                if (frameIndex < _docWork.Pages.Count && frameIndex >= 0)
                {
                    _docPrint.Pages.Add(_docWork.Pages[frameIndex].Clone());
                    // The result is an index into _docPrint, one per call, so adding the same
                    // frame twice gives two print pages.
                    ret = _docPrint.Pages.Count-1;
                }
            }
            return ret;
        }

        /// <summary>フレーム内のパーツにデータを設定</summary>
        /// <param name="frameIndex">フレームインデックス</param>
        /// <param name="partsName">パーツ名</param>
        /// <param name="setText">設定する文字 nullは空文字として扱う</param>
        /// <returns>-1エラー、0以上は成功</returns>
        public virtual int SetPartsData(int frameIndex, string partsName,string setText)
        {
            int ret = -1;
            if ( _docWork != null && frameIndex < _docWork.Pages.Count && frameIndex >= 0 )
            {
                for (int i = 0; i < _docWork.Pages[frameIndex].ElementHosts.Count; i++)
                {
                    // Only the first element host with a matching name is set, and a null
                    // partsName matches only hosts whose Name is null.
                    if (_docWork.Pages[frameIndex].ElementHosts[i].Name == partsName)
                    {
                        Quadetix.LayoutUtilities.Common.Parts.ElementHost elm = (Quadetix.LayoutUtilities.Common.Parts.ElementHost)_docWork.Pages[frameIndex].ElementHosts[i];
                        if (setText == null) { setText = string.Empty; }
                        elm.ElementData = setText;
                        // 0 means one element was updated, and -1 covers a bad index, a missing
                        // work document or no matching name.
                        ret = 0;
                        break;
                    }
                }
            }
            return ret;
        }

    }
}
