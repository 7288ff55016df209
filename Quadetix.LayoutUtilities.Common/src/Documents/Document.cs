/*
 * Holds one layout document: its file name and paths, paper and printer settings, page collection,
 * default page and thumbnails. It saves and restores these through ISerializable, checking a
 * header string and a version on load. The setters for description, printer, driver, paper and
 * landscape flag call On...Changed hooks that set IsModified. Events from the page collection
 * reach this document through delegates built in CreateEventHandler, attached by SetEventHandler
 * in the constructors and removed in Dispose. The default page follows the pages' IsDefault flags,
 * and Render and CreateThumbnails draw every page through the shared Drawing instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters;
using System.Text;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using Quadetix.LayoutUtilities.Common;
using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Documents
{
    /// <summary>
    /// Documentクラスはドキュメントの情報を表現するクラスです。
    /// </summary>
    [Serializable]
    public class Document : ObjectBase, IDisposable
    {
        /// <summary>
        /// ドキュメントファイル名
        /// </summary>
		private string _name = string.Empty;

        /// <summary>
        /// 変更が行われたかどうか
        /// </summary>
        private bool _isModified = false;

        /// <summary>
        /// ドキュメントファイルパス
        /// </summary>
        private string _pathName = string.Empty;

        /// <summary>
        /// 一時的に使用するドキュメントファイルパス
        /// </summary>
        private string _tempFileName = string.Empty;

        /// <summary>
        /// 保存時の単位系
        /// </summary>
        private UnitType _saveUnit;

        /// <summary>
        /// サムネイルリスト
        /// </summary>
        private System.Collections.Generic.List<System.Drawing.Image> _thumbnails = new System.Collections.Generic.List<System.Drawing.Image>();

        /// <summary>
        /// デスクリプション
        /// </summary>
        private string _description = string.Empty;

        /// <summary>
        /// プリンター名
        /// </summary>
        private string _printerName = string.Empty;

        /// <summary>
        /// プリンタードライバー名
        /// </summary>
        private string _printerDriverName = string.Empty;

        /// <summary>
        /// プリンターX方向解像度
        /// </summary>
        private int _printerResolutionX = 0;

        /// <summary>
        /// プリンターY方向解像度
        /// </summary>
        private int _printerResolutionY = 0;

        /// <summary>
        /// 紙情報
        /// </summary>
        private Paper _paper = EditorSettings.DefaultPaper;

        /// <summary>
        /// 印刷可能エリア
        /// </summary>
        private RectD _printerPrintableArea = RectD.Empty;

        /// <summary>
        /// 縦横向き
        /// </summary>
        private bool _landscape = false;

        /// <summary>
        /// ページ情報のコレクションオブジェクト
        /// </summary>
        private PageCollection _pages = new PageCollection();

        /// <summary>
		/// デフォルトページ
		/// </summary>
		private Page _defaultPage = null;

        /// <summary>
        /// ページコレクションのCollectionChangingイベントハンドラ。
        /// </summary>
        private System.EventHandler pages_CollectionChanging_EventHandler = null;

        /// <summary>
        /// ページコレクションのCollectionChangingCancelイベントハンドラ。
        /// </summary>
        private System.EventHandler pages_CollectionChangingCancel_EventHandler = null;

        /// <summary>
        /// ページコレクションのCollectionChangedイベントハンドラ。
        /// </summary>
        private System.EventHandler pages_CollectionChanged_EventHandler = null;

        /// <summary>
        /// ページコレクションのPageChangingイベントハンドラ。
        /// </summary>
        private System.EventHandler pages_PageChanging_EventHandler = null;

        /// <summary>
        /// ページコレクションのPageChangingCancelイベントハンドラ。
        /// </summary>
        private System.EventHandler pages_PageChangingCancel_EventHandler = null;

        /// <summary>
        /// ページコレクションのPageChangedイベントハンドラ。
        /// </summary>
        private System.EventHandler pages_PageChanged_EventHandler = null;

        /// <summary>
        /// ページコレクションのPageNameChanging時イベントハンドラ。
        /// </summary>
        private NameChangingEventHandler pages_PageNameChanging_EventHandler;

        /// <summary>
        /// ページコレクションのIsDefault変更時イベントハンドラ。
        /// </summary>
        private EventHandler pages_PageIsDefaultChanged_EventHandler;
        #region 公開プロパティ

        /// <summary>
		/// ドキュメントファイル名を取得、設定します。
		/// このプロパティはHasObject型プロパティです。
		/// </summary>
		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// A null value is rejected, and the parameter name reported is the accessor's own
				// method name taken through reflection, such as set_Name.
				if (value == null)
				{
					// 引数がnullの場合
					throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				// Assigning the same value does nothing, and unlike Description a change here does
				// not mark the document modified.
				if (value != _name)
				{
					// プロパティの変更が行われる場合
                    _name = value;
				}
			}
		}

		/// <summary>
		/// ドキュメントのパスを取得、設定します。
		/// </summary>
		public virtual string PathName
		{
			get
			{
				return _pathName;
			}
			set
			{
				if (value == null)
				{
					// 引数がnullの場合
					throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				if (value != _pathName)
				{
					// プロパティの変更が行われる場合
                    _pathName = value;
				}
			}
		}

        /// <summary>
        /// 一時的に使用するドキュメントファイルパスを取得、設定します。
        /// </summary>
        public virtual string TempFileName
        {
            get
            {
                return _tempFileName;
            }
            set
            {
                if (value == null)
                {
                    // 引数がnullの場合
                    throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
                if (value != _tempFileName)
                {
                    // プロパティの変更が行われる場合
                    _tempFileName = value;
                }
            }
        }

        /// <summary>
        /// 変更が行われたかどうかを取得、設定します。
        /// このプロパティはHasObject型プロパティです。
        /// </summary>
        public virtual bool IsModified
        {
            get
            {
                return _isModified;
            }
            set
            {
                if (value != _isModified)
                {
                    // プロパティの変更が行われる場合
                    _isModified = value;
                }
            }
        }

        /// <summary>
        /// デフォルトページを取得、設定します。
        /// </summary>
        public virtual Page DefaultPage
        {
            get
            {
                return _defaultPage;
            }
            set
            {
                // Acts only when the default really changes, which also stops recursion: clearing
                // other pages' IsDefault can raise PageIsDefaultChanged, but that handler
                // reassigns this property only for a page that became default.
                if (value != _defaultPage)
                {
                    // プロパティの変更が行われる場合
                    _pages.BeginUpdatePage();
                    // Clears IsDefault on every page except the new default; this setter does not
                    // set the new page's own flag.
                    foreach (Page pageWalker in _pages)
                    {
                        if (value != pageWalker)
                        {
                            pageWalker.IsDefault = false;
                        }
                    }
                    _pages.EndUpdatePage(true);
                    _defaultPage = value;
                }
            }
        }

        /// <summary>
		/// 保存時の単位系を取得します。
		/// このプロパティはHasType型プロパティです。
		/// </summary>
		public virtual UnitType SaveUnit
		{
			get
			{
				return _saveUnit;
			}
		}

		/// <summary>
		/// サムネイル画像コレクションを取得します。
		/// このプロパティはHasObject型プロパティです。
		/// </summary>
		public virtual Image[] Thumbnails
		{
			get
			{
				// Returns a new array on each call, so changing the array leaves _thumbnails as it
				// is; the Image objects in it are the same instances.
				return _thumbnails.ToArray();
			}
		}

		/// <summary>
		/// デスクリプションを取得、設定します。
		/// このプロパティはHasObject型プロパティです。
		/// 
		/// Documentクラスの取得、設定が行われるとModifiedプロパティがtrueに変更されます。
		/// </summary>
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				if (value == null)
				{
					// 引数がnullの場合
					throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				// Only a real change calls OnDescriptionChanged, which sets IsModified; assigning
				// the same text leaves the flag alone.
				if (value != _description)
				{
					_description = value;
					OnDescriptionChanged();
				}
			}
		}

		/// <summary>
		/// プリンター名を取得、設定します。
        /// このプロパティはHasType型プロパティです。
		/// 
		/// Documentクラスの取得、設定が行われるとModifiedプロパティがtrueに変更されます。
		/// </summary>
		public virtual string PrinterName
		{
			get
			{
				return _printerName;
			}
			set
			{
				if (value == null)
				{
					// 引数がnullの場合
					throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				if (value != _printerName)
				{
					// プロパティの変更が行われる場合
					_printerName = value;
					OnPrinterNameChanged();
				}
			}
		}

		/// <summary>
		/// プリンタードライバー名を取得、設定します。
        /// このプロパティはHasType型プロパティです。
		/// 
		/// Documentクラスの取得、設定が行われるとModifiedプロパティがtrueに変更されます。
		/// </summary>
		public virtual string PrinterDriverName
		{
			get
			{
				return _printerDriverName;
			}
			set
			{
				if (value == null)
				{
					// 引数がnullの場合
					throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				if (value != _printerDriverName)
				{
					// プロパティの変更が行われる場合
					_printerDriverName = value;
					OnPrinterDriverNameChanged();
				}
			}
		}

		/// <summary>
		/// プリンターX方向解像度を取得、設定します。
        /// このプロパティはHasType型プロパティです。
		/// </summary>
		public virtual int PrinterResolutionX
		{
			get
			{
				return _printerResolutionX;
			}
			set
			{
				// Negative resolutions throw and zero is allowed; CreateThumbnails uses these only
				// when both are above zero.
				if (value < 0)
				{
					// 引数の値が0より小さい場合
					throw new ArgumentOutOfRangeException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				if (value != _printerResolutionX)
				{
					// プロパティの変更が行われる場合
					_printerResolutionX = value;
				}
			}
		}

		/// <summary>
		/// プリンターY方向解像度を取得、設定します。
        /// このプロパティはHasType型プロパティです。
		/// </summary>
		public virtual int PrinterResolutionY
		{
			get
			{
				return _printerResolutionY;
			}
			set
			{
				if (value < 0)
				{
					// 引数の値が0より小さい場合
					throw new ArgumentOutOfRangeException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				if (value != _printerResolutionY)
				{
					// プロパティの変更が行われる場合
					_printerResolutionY = value;
				}
			}
		}

		/// <summary>
		/// 印刷可能エリアを取得、設定します。
        /// このプロパティはHasType型プロパティです。
		/// </summary>
		public virtual RectD PrinterPrintableArea
		{
			get
			{
				return _printerPrintableArea;
			}
			set
			{
				if (value != _printerPrintableArea)
				{
					// プロパティの変更が行われる場合
					_printerPrintableArea = value;
				}
			}
		}

		/// <summary>
		/// 紙情報を取得、設定します。
		/// このプロパティはHasObject型プロパティです。
		/// 
		/// Documentクラスの取得、設定が行われるとModifiedプロパティがtrueに変更されます。
		/// </summary>
		public virtual Paper Paper
		{
			get
			{
				return _paper;
			}
			set
			{
				if (value == null)
				{
					// 引数がnullの場合
					throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
				}
				// Replacing the paper marks the document modified and then updates the pages.
				if (value != _paper)
				{
					// プロパティの変更が行われる場合
					_paper = value;

					OnPaperChanged();
					_pages.BeginUpdatePage();
					// Pushes the new paper width, in the paper's own unit, to every page inside
					// one BeginUpdatePage/EndUpdatePage batch.
					foreach (Page pageWalker in _pages)
					{
						pageWalker.SetPageWidth(_paper.Unit, _paper.Width);
					}
					_pages.EndUpdatePage(true);
				}
			}
		}

		/// <summary>
		/// 縦横向きを取得、設定します。
		/// このプロパティはHasObject型プロパティです。
		/// 
		/// Documentクラスの取得、設定が行われるとModifiedプロパティがtrueに変更されます。
		/// </summary>
		public virtual bool Landscape
		{
			get
			{
				return _landscape;
			}
			set
			{
				// Changing orientation reuses OnPaperChanged, so it marks the document modified,
				// but unlike the Paper setter it does not touch the pages.
				if (value != _landscape)
				{
					// プロパティの変更が行われる場合
					_landscape = value;
					OnPaperChanged();
				}
			}
		}

		/// <summary>
		/// 紙サイズを取得します。
		/// </summary>
		public virtual SizeD PaperSize
		{
			get
			{
				Paper paper = Paper;
				SizeD paperSize = new SizeD(paper.Width, paper.Height);
				// Landscape swaps the sides: a 210 by 297 paper reports Width 297 and Height 210,
				// while the Paper object itself keeps its values.
				if (Landscape)
				{
					// 縦横向きが変更されている場合
					paperSize.Width = paper.Height;
					paperSize.Height = paper.Width;
				}
				return paperSize;
			}
		}

		/// <summary>
		/// 紙サイズの単位系を取得します。
		/// </summary>
		public virtual UnitType PaperUnit
		{
			get
			{
				return Paper.Unit;
			}
		}

		/// <summary>
		/// ページ情報のコレクションオブジェクトを取得します。
		/// このプロパティはHasObject型プロパティです。
		/// </summary>
		public virtual PageCollection Pages
		{
			get
			{
				return _pages;
			}
		}

		#endregion

        /// <summary>
        /// Documentクラスのデフォルトのコンストラクタ。
        /// </summary>
        public Document()
        {
            // Attaches the page collection handlers to the new, empty collection.
            SetEventHandler();
        }

        /// <summary>
		/// Documentオブジェクトのコピーを生成するコンストラクタ。
		/// </summary>
		/// <param name="source">コピー元のDocumentオブジェクト。</param>
		protected Document(Document source)
			: base(source)
		{
			// 各オブジェクトの複製
			this.Name = source.Name;
			this.PathName = source.PathName;
            this.TempFileName = source.TempFileName;
			// IsModified is copied before the setters below run. Description, PrinterName,
			// PrinterDriverName, Paper and Landscape call the change hooks, so any of them that
			// differ from the fresh defaults sets IsModified to true again.
			this.IsModified = source.IsModified;
			// SaveUnit has no setter, so the field is written directly.
			this._saveUnit = source.SaveUnit;
            // The thumbnail images are shared with the source, not duplicated.
            this._thumbnails.AddRange(source.Thumbnails);
			this.Description = source.Description;
			// The paper is cloned so edits to this copy's paper do not reach the source; the
			// setter's page-width loop finds no pages yet.
			this.Paper = source.Paper.Clone();
			this.Landscape = source.Landscape;
			this.PrinterName = source.PrinterName;
			this.PrinterDriverName = source.PrinterDriverName;
			this.PrinterResolutionX = source.PrinterResolutionX;
			this.PrinterResolutionY = source.PrinterResolutionY;
			// Pages are copied after the paper, so the Paper setter above has no pages to resize.
			this.Pages.CloneCopy(source.Pages);

            // Handlers are attached only after all copying, so filling the collection does not
            // reach this document's change handlers or set IsModified through them.
            SetEventHandler();
			// _defaultPage is not taken from the source; it is found again among this document's
			// own copied pages.
			ResetDefaultPage();

        }

        /// <summary>
		/// 複製を生成して返します。
		/// </summary>
		/// <returns>生成された複製。</returns>
		public virtual Document Clone()
        {
			return new Document(this);
		}

        /// <summary>
        /// 現在のヘッダーバージョンを返します。
        /// </summary>
        public System.Version CurrentVersion
        {
            get
            {
                // Written into every saved file as Document_Version. The loader reads field groups
                // by comparing with 1.0 and 1.1, so new fields need a higher version here and a
                // matching block there.
                return new System.Version(1, 1);
            }
        }

        /// <summary>
		/// ファイルヘッダの文字列バージョンを返します。
		/// </summary>
		protected virtual string FileHeader
		{
			get
			{
				// Compared with the stored Document_Header on load; because it is virtual, a
				// subclass with a different header will refuse files of this type and the reverse.
				return Properties.Settings.Default.Document_FileHeader;
			}
		}

		#region シリアライズ/デシリアライズ
		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		/// <param name="info">シリアル化したオブジェクトのデータを含んでいるSerializationInfoオブジェクト。</param>
		/// <param name="context">シリアライズデータの発生源あるいは出力先。</param>
		protected Document(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
            // The header is checked before any other field, so a stream of another document type
            // fails with SerializationException before other fields are read.
            string documentHeader = (string)info.GetValue("Document_Header", typeof(string));
			if (!documentHeader.Equals(FileHeader))
			{
				throw new System.Runtime.Serialization.SerializationException("The header of the file does not match.");
			}

			System.Version version = (System.Version)info.GetValue("Document_Version", typeof(System.Version));
			// Fields present since version 1.0; a file below 1.0 skips this block and keeps the
			// field defaults.
			if (version >= new System.Version(1, 0))
			{
				_saveUnit = (UnitType)info.GetValue("SaveUnit", typeof(UnitType));

				// Cleared first because _thumbnails already exists from its field initializer.
				_thumbnails.Clear();
                _thumbnails.AddRange((System.Drawing.Image[])info.GetValue("Thumbnails", typeof(System.Drawing.Image[])));

                // These go through the setters, so values that differ from the field defaults call
                // the change hooks and set IsModified during load.
                Description = info.GetString("Description");
                PrinterName = info.GetString("Printer");
                PrinterDriverName = info.GetString("PrinterDriver");
                // The Paper setter's page-width loop runs over an empty collection here, because
                // the pages are read afterwards.
                Paper = (Paper)info.GetValue("Paper", typeof(Paper));
                Landscape = info.GetBoolean("Landscape");
                

                // When only properties are loaded, the constructor stops here: pages, the 1.1
                // printer fields, unit conversion, handler attachment and the default-page scan
                // are all skipped.
                if (Files.IsLoadPropertiesOnly)
                    return;

				// Copies the deserialized pages into the existing collection, then points each
				// page back at this document.
				Pages.Copy((PageCollection)info.GetValue("Pages", typeof(PageCollection)));

				foreach (Page pageWalker in _pages)
				{
					pageWalker.Document = this;
				}
			}

			// Fields added in 1.1; a 1.0 file leaves both resolutions at 0 and the printable area
			// at RectD.Empty.
			if (version >= new System.Version(1, 1))
			{
				PrinterResolutionX = (int)info.GetValue("PrinterResolutionX", typeof(int));
				PrinterResolutionY = (int)info.GetValue("PrinterResolutionY", typeof(int));
				PrinterPrintableArea = (RectD)info.GetValue("PrinterPrintableArea", typeof(RectD));
			}

			// When editor settings exist and the file's unit differs from the editing unit, each
			// page's Unit is set to the editing unit and the printable area is converted from the
			// saved unit; with equal units nothing is converted.
			if (UserSettings.Editor != null)
			{
				UnitType newUnit = UserSettings.Editor.EditingUnit;
				if (_saveUnit != newUnit)
				{
					foreach (Page pageWalker in _pages)
					{
						pageWalker.Unit = newUnit;
					}
					PrinterPrintableArea = UnitTypeConverter.ToRect(newUnit, _saveUnit, PrinterPrintableArea);
				}

				// From here _saveUnit reports the editing unit, not the unit the file was written
				// in.
				_saveUnit = newUnit;
			}

            // Handlers are attached after the pages are loaded, so loading does not reach this
            // document's change handlers.
            SetEventHandler();
			ResetDefaultPage();
        }

		/// <summary>
		/// シリアル化に必要なデータを提供します。
		/// </summary>
		/// <param name="info">シリアル化したオブジェクトのデータを格納する役割をオブジェクトに提供するSerializationInfoオブジェクト。</param>
		/// <param name="context">このシリアル化ストリームの転送先と転送元。</param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The keys must match those read by the deserializing constructor; CurrentVersion is
			// 1.1, so both the 1.0 and 1.1 field groups are written.
			info.AddValue("Document_Header", FileHeader);
			info.AddValue("Document_Version", CurrentVersion);
			// SaveUnit stores the editor's editing unit at save time rather than _saveUnit, and
			// the loader converts from that unit.
			info.AddValue("SaveUnit", UserSettings.Editor.EditingUnit);

			info.AddValue("Thumbnails", Thumbnails);
			info.AddValue("Description", Description);
			info.AddValue("Printer", PrinterName);
			info.AddValue("PrinterDriver", PrinterDriverName);
			info.AddValue("Paper", this.Paper);
			info.AddValue("Landscape", this.Landscape);
			info.AddValue("Pages", this.Pages);
			info.AddValue("PrinterResolutionX", PrinterResolutionX);
			info.AddValue("PrinterResolutionY", PrinterResolutionY);
			// The printable area written comes from the print manager's current output area, not
			// from PrinterPrintableArea.
			info.AddValue("PrinterPrintableArea", Quadetix.LayoutUtilities.Common.Printing.PrintManager.OutputPrintableArea);
		}
		#endregion

		/// <summary>
		/// リソースを破棄します。
		/// </summary>
		public virtual void Dispose()
		{
			// Removes the delegates added in SetEventHandler, so disposing the pages and clearing
			// the collection below no longer reach this document's handlers.
			this._pages.CollectionChanging -= this.pages_CollectionChanging_EventHandler;
			this._pages.CollectionChangingCancel -= this.pages_CollectionChangingCancel_EventHandler;
			this._pages.CollectionChanged -= this.pages_CollectionChanged_EventHandler;
			this._pages.PageChanging -= this.pages_PageChanging_EventHandler;
			this._pages.PageChangingCancel -= this.pages_PageChangingCancel_EventHandler;
			this._pages.PageChanged -= this.pages_PageChanged_EventHandler;
			this._pages.PageNameChanging -= this.pages_PageNameChanging_EventHandler;
			this._pages.PageIsDefaultChanged -= this.pages_PageIsDefaultChanged_EventHandler;

			// Each page is disposed before the collection is cleared; ResetDefaultPage then finds
			// no pages and sets the default to null.
			foreach (Page page in _pages)
			{
				page.Dispose();
			}
			_pages.Clear();
			ResetDefaultPage();
        }

		/// <summary>
		/// プリセット済みの描画オブジェクトを使用して、ドキュメントを描画します。
		/// </summary>
		/// <param name="drawingObject">プリセット済みの描画オブジェクト。</param>
		public virtual void Render(object drawingObject)
		{
			// Passes RectD.Empty as the printable area and false for isShortingPage.
			Render(drawingObject, false, RectD.Empty);
        }
        /// <summary>
        /// Stacks the printable pages vertically on drawingObject, which must be a Graphics. Each
        /// page gets its own transform: the saved base matrix plus any landscape rotation and a
        /// printable-area offset. The page is clipped to its paper rectangle, and after drawing the
        /// base matrix moves down by the page's RenderLength.
        /// </summary>
        public virtual void Render(object drawingObject, bool isShortingPage, RectD printableArea)
		{
            Drawing drawing = Drawing.Instance;
            Graphics graphics = drawingObject as Graphics;

            // 現在の描画状態を退避
            GraphicsState saveState = graphics.Save();
            // 現在のトランスフォームマトリクスを退避
            Matrix saveMatrix = graphics.Transform;

            // すべてのページを描画
			foreach (Page pageWalker in _pages)
			{
				// Pages that are not printable are skipped entirely, so they neither draw nor move
				// the next page down.
				if (pageWalker.Printable)
				{
					SizeD paperSize = pageWalker.PaperSize;

                    // Each page starts from a clone of the running base matrix, so one page's
                    // rotation and offsets do not carry into the next page.
                    System.Drawing.Drawing2D.Matrix transformMatrix = saveMatrix.Clone();
                    if (pageWalker.Landscape)
                    {
                        // A landscape page is turned a quarter turn about (Height/2, Width/2) and
                        // shifted by half the difference of its sides: for a 100 by 60 paper size
                        // that is a turn about (30, 50) and a shift of (-20, 20), which brings the
                        // turned page back into the same area.
                        transformMatrix.RotateAt(90f, new PointF((float) (paperSize.Height / 2.0), (float) (paperSize.Width / 2.0)));
                        transformMatrix.Translate((float) ((paperSize.Height - paperSize.Width) / 2.0), (float) ((paperSize.Width - paperSize.Height) / 2.0));
                        graphics.Transform = transformMatrix;
                    }

                    if (pageWalker.Landscape)
                    {
                        // Appended after the rotation, so the offset is in output coordinates; the
                        // X shift is the gap between the printable area's right edge and the paper
                        // height, so a height of 297 with X 5 and width 287 gives -5.
                        transformMatrix.Translate(
                        (float)-(paperSize.Height - (printableArea.X + printableArea.Width)),
                        (float)(-printableArea.Y),
                        MatrixOrder.Append);
                    }
                    else
                    {
                        // A portrait page is shifted by minus the printable area's origin, so a
                        // point at that origin lands at the output origin.
                        transformMatrix.Translate(
                            (float) -printableArea.X,
                            (float) -printableArea.Y,
                            MatrixOrder.Append);
                    }
					
					graphics.Transform = transformMatrix;

                    // BeginDraw takes the drawing's output unit here, whereas CreateThumbnails
                    // passes the page's own unit.
                    drawing.BeginDraw(graphics, drawing.OutputUnit);
                    // The state is saved before clipping, so the Restore below removes this page's
                    // clip before the next page.
                    GraphicsState drawingClipState = graphics.Save();
                    // The clip is the paper rectangle at the origin in page coordinates, so
                    // content outside the paper is not drawn.
                    RectangleF range = new RectangleF(0, 0, (float)(paperSize.Width), (float)(paperSize.Height));
                    graphics.SetClip(range, CombineMode.Intersect);

                    pageWalker.Render(graphics, isShortingPage);

                    graphics.Restore(drawingClipState);
                    drawing.EndDraw();

                    // トランスフォームマトリクスを戻す
                    saveMatrix.Translate(0, (float)pageWalker.RenderLength);
					// saveMatrix was moved down by RenderLength just above; the offsets add up, so
					// each printable page draws below the one before.
					graphics.Transform = saveMatrix;
                }
			}

            // 描画状態を戻す
            graphics.Restore(saveState);
		}

		#region 非公開メソッド

		/// <summary>
		/// イベント ハンドラを生成します。
		/// </summary>
		protected override void CreateEventHandler()
		{
			// The base handlers are built first. The eight delegates are kept in fields so
			// SetEventHandler and Dispose add and remove the same instances.
			base.CreateEventHandler();
			this.pages_CollectionChanging_EventHandler = new System.EventHandler(Pages_CollectionChanging);
			this.pages_CollectionChangingCancel_EventHandler = new System.EventHandler(Pages_CollectionChangingCancel);
			this.pages_CollectionChanged_EventHandler = new System.EventHandler(Pages_CollectionChanged);
			this.pages_PageChanging_EventHandler = new System.EventHandler(Pages_PageChanging);
			this.pages_PageChangingCancel_EventHandler = new System.EventHandler(Pages_PageChangingCancel);
			this.pages_PageChanged_EventHandler = new System.EventHandler(Pages_PageChanged);
			this.pages_PageNameChanging_EventHandler = new NameChangingEventHandler(Pages_PageNameChanging);
			this.pages_PageIsDefaultChanged_EventHandler = new System.EventHandler(Pages_PageIsDefaultChanged);
		}

		/// <summary>
		/// イベント ハンドラを設定します。
		/// </summary>
		protected virtual void SetEventHandler()
		{
			// Subscribes the delegates from CreateEventHandler; a field that is still null adds
			// nothing.
			this._pages.CollectionChanging += this.pages_CollectionChanging_EventHandler;
			this._pages.CollectionChangingCancel += this.pages_CollectionChangingCancel_EventHandler;
			this._pages.CollectionChanged += this.pages_CollectionChanged_EventHandler;
			this._pages.PageChanging += this.pages_PageChanging_EventHandler;
			this._pages.PageChangingCancel += this.pages_PageChangingCancel_EventHandler;
			this._pages.PageChanged += this.pages_PageChanged_EventHandler;
			this._pages.PageNameChanging += this.pages_PageNameChanging_EventHandler;
			this._pages.PageIsDefaultChanged += this.pages_PageIsDefaultChanged_EventHandler;
		}

		/// <summary>
		/// 印刷情報をコピーします。
		/// </summary>
		/// <param name="source">コピー元となるDocumentオブジェクト。</param>
		/// <param name="printerName">変更するプリンター名。</param>
		public virtual void CopyPrintingInfo(Document source, string printerName)
		{
			Name = source.Name;

			// _saveUnit and _paper are written to the fields directly, so the Paper setter's hook
			// and page-width update do not run; the paper is cloned rather than shared with the
			// source.
			_saveUnit = source.SaveUnit;
			_paper = source.Paper.Clone();
			Landscape = source.Landscape;
			// A null or empty printerName keeps the source's printer; any other value replaces it.
			PrinterName = string.IsNullOrEmpty(printerName) ? source.PrinterName : printerName;
			PrinterDriverName = source.PrinterDriverName;
			PrinterResolutionX = source.PrinterResolutionX;
			PrinterResolutionY = source.PrinterResolutionY;

			Name = source.Name;
            PathName = source.PathName;
            TempFileName = source.TempFileName;
            // IsModified is copied last and overrides any flag the setters above raised, so the
            // result matches the source's modified state.
            IsModified = source.IsModified;
    }

		/// <summary>
		/// 指定した位置にページを挿入します。
		/// </summary>
		/// <param name="insertIndex">挿入位置。</param>
		/// <param name="page">挿入するページ。</param>
		/// <param name="nameIndex">ページ名に付加する数値添え字の開始値。</param>
		/// <param name="setSize">ページのサイズを現在の単位系に合わせて変更するかどうか。</param>
		public virtual void InsertPage(int insertIndex, Page page, int nameIndex, bool setSize)
		{
			// Attaches the page to this document before it is named and inserted.
			page.Document = this;

            string baseName = Quadetix.LayoutUtilities.Common.Properties.Resources.DefaultPageName;
			string pageName;
			// Tries the format string with nameIndex, then the next number, until no other page
			// has that name: starting at 1 with the names for 1 and 2 already in use, the page
			// gets the name for 3.
			do
			{
				pageName = string.Format(baseName, nameIndex++);
			}
			while (IsSameNamePage(page, pageName));

			page.Name = pageName;

			// With setSize, the page takes the editor's editing unit and gets the paper's width
			// and height converted from the paper's unit. The landscape swap is not applied here.
			if (setSize)
			{
				page.Unit = UserSettings.Editor.EditingUnit;
				page.Width = UnitTypeConverter.ToValue(page.Unit, _paper.Unit, _paper.Width);
				page.Length = UnitTypeConverter.ToValue(page.Unit, _paper.Unit, _paper.Height);
			}

			// Insertion comes last, so the collection's change events fire for a page that is
			// already named and sized.
			_pages.Insert(insertIndex, page);
		}

		/// <summary>
		/// 指定したページを削除します。
		/// </summary>
		/// <param name="page">削除したいページ。</param>
		public virtual void RemovePage(Page page)
		{
			// Clears the page's document reference, then removes it; the page is not disposed
			// here.
			page.Document = null;
			_pages.Remove(page);
		}

		/// <summary>
		/// デフォルトページを再設定します。
		/// </summary>
		protected virtual void ResetDefaultPage()
		{
			// The first page flagged IsDefault wins; with none flagged, or no pages, the default
			// is null.
			_defaultPage = null;

			foreach (Page page in _pages)
			{
				if (page.IsDefault)
				{
					_defaultPage = page;
					break;
				}
			}
		}

		/// <summary>
		/// 指定したページと同じページ名が存在するかどうかを調べます。
		/// </summary>
		/// <param name="checkPage">検索されるページ情報。</param>
		/// <param name="pageName">検索するページ名。</param>
		/// <returns>trueの場合、存在します。falseの場合、存在しません。</returns>
		protected virtual bool IsSameNamePage(Page checkPage, string pageName)
		{
			foreach (Page page in _pages)
			{
				// Leaving out checkPage means a page that keeps its own current name is not
				// counted as a clash.
				if ((page != checkPage) && (page.Name == pageName))
				{
					return true;
				}
			}
			return false;
		}

		#endregion

        #region サムネイル

        /// <summary>
        /// 実際に描画処理を行い、各ページのサムネイルを生成します。
        /// </summary>
        public void CreateThumbnails()
        {
            // Thumbnails are rebuilt from scratch, one per page in page order, whether the page is
            // printable or not.
            this._thumbnails.Clear();

            Drawing drawing = Drawing.Instance;
            bool isPrinting = drawing.IsPrinting;
            // Printing mode is forced on, and the printer DPI may be set below, while rendering;
            // the old values are kept and put back at the end.
            drawing.IsPrinting = true;

            double savedDpiX = drawing.DpiX;
            double savedDpiY = drawing.DpiY;

            // Both resolutions must be positive to replace the drawing DPI; a zero in either, as
            // in a 1.0 file, keeps the current DPI.
            if (PrinterResolutionX > 0 && PrinterResolutionY > 0)
            {
                drawing.DpiX = PrinterResolutionX;
                drawing.DpiY = PrinterResolutionY;
            }

            int width;
            int height;
            foreach (Page page in _pages)
            {
                // The page's paper size is converted to pixels at the current DPI and truncated;
                // the two Max calls below keep each side at least 1, since a Bitmap cannot have a
                // zero size.
                width = (int)UnitTypeConverter.ToValue(drawing.DpiX, page.Unit, page.PaperSize.Width);
                height = (int)UnitTypeConverter.ToValue(drawing.DpiY, page.Unit, page.PaperSize.Height);

                width = Math.Max(width, 1);
                height = Math.Max(height, 1);
                Bitmap bitmap = new Bitmap(width, height);

                // The bitmap carries the same DPI as the drawing, so page units map to the
                // intended pixel counts.
                bitmap.SetResolution((float)drawing.DpiX, (float)drawing.DpiY);
                Graphics graphics = Graphics.FromImage(bitmap);
                GraphicsState saveState = graphics.Save();

                RectD drawRect = new RectD(0.0, 0.0, page.PaperSize.Width, page.PaperSize.Height);

                // The whole paper is filled with white first, because a new Bitmap starts
                // transparent.
                drawing.BeginDraw(graphics, page.Unit);
                drawing.DrawRectangle(EvvoDex.Core.Common.Brushes.White, EvvoDex.Core.Common.Pens.Transparent, drawRect);
                drawing.EndDraw();

                // The page's content is drawn over the white fill; Restore then returns the
                // graphics to the state saved before both.
                page.Render(graphics);
                graphics.Restore(saveState);

                int thumbnailWidth = 0;
                int thumbnailHeight = 0;
                // The longer side is scaled to ThumbnailMaxSize and the shorter side keeps the
                // aspect ratio: for 2480 by 3508 pixels and a maximum of 128, height is 128 and
                // width is (int)(2480 × 128 / 3508) = 90. A square page gets the maximum on both
                // sides.
                if (width > height)
                {
                    thumbnailWidth = EditorSettings.ThumbnailMaxSize;
                    thumbnailHeight = (int)(height * ((double)thumbnailWidth / width));
                }
                else if (width < height)
                {
                    thumbnailHeight = EditorSettings.ThumbnailMaxSize;
                    thumbnailWidth = (int)(width * ((double)thumbnailHeight / height));
                }
                else
                {
                    thumbnailWidth = EditorSettings.ThumbnailMaxSize;
                    thumbnailHeight = EditorSettings.ThumbnailMaxSize;
                }

                // A very thin page can round one side down to 0, so both sides are kept at least
                // 1.
                thumbnailWidth = Math.Max(thumbnailWidth, 1);
                thumbnailHeight = Math.Max(thumbnailHeight, 1);
                // GetThumbnailImage returns a separate image, so the full-size bitmap and its
                // Graphics can be disposed right after.
                this._thumbnails.Add(bitmap.GetThumbnailImage(thumbnailWidth, thumbnailHeight, null, System.IntPtr.Zero));

                graphics.Dispose();
                bitmap.Dispose();
            }

            // Puts back the DPI and printing flag saved at the start, so the shared Drawing
            // instance is left as it was.
            drawing.DpiX = savedDpiX;
            drawing.DpiY = savedDpiY;
            drawing.IsPrinting = isPrinting;
        }

        #endregion サムネイル
        #region イベント処理メソッド

        #region 情報変更時の処理

        /// <summary>
		/// Descriptionが変更されたら呼ばれます。
		/// </summary>
        protected virtual void OnDescriptionChanged()
        {
            // The base hooks only set IsModified; because they are virtual, subclasses can add
            // their own handling.
            this.IsModified = true;
        }

		/// <summary>
		/// PrinterNameが変更されたら呼ばれます。
		/// </summary>
		protected virtual void OnPrinterNameChanged()
		{
			this.IsModified = true;
		}

		/// <summary>
		/// PrinterDriverNameが変更されたら呼ばれます。
		/// </summary>
		protected virtual void OnPrinterDriverNameChanged()
		{
			this.IsModified = true;
		}

        /// <summary>
        /// 紙情報が変更されたら呼ばれます。
        /// </summary>
        protected virtual void OnPaperChanged()
        {
            this.IsModified = true;
        }

        #endregion 情報変更時の処理

		#region ページコレクションの処理

		/// <summary>
		/// ページコレクションのCollectionChangingイベント処理。
		/// Changingイベントを通知します。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_CollectionChanging(object sender, System.EventArgs e)
		{
            // Forwards to the base class's Changing handling; a Changing event does not mark the
            // document modified, only the Changed handlers do.
            this.ObjectBase_Changing(sender, e);
		}

		/// <summary>
		/// ページコレクションのCollectionChangingCancelイベント処理。
		/// ChangingCancelイベントを通知します。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_CollectionChangingCancel(object sender, System.EventArgs e)
		{
			this.ObjectBase_ChangingCancel(sender, e);
		}

		/// <summary>
		/// ページコレクションのCollectionChangedイベント処理。
		/// 変更ありとし、Changedイベントを通知します。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_CollectionChanged(object sender, System.EventArgs e)
		{
			// A finished collection change marks the document modified before the change is
			// forwarded.
			this.IsModified = true;
			this.ObjectBase_Changed(sender, e);
		}

		/// <summary>
		/// ページコレクションのPageChangingイベント処理。
		/// Changingイベントを通知します。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_PageChanging(object sender, System.EventArgs e)
		{
            this.ObjectBase_Changing(sender, e);
		}

		/// <summary>
		/// ページコレクションのPageChangingCancelイベント処理。
		/// ChangingCancelイベントを通知します。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_PageChangingCancel(object sender, System.EventArgs e)
		{
			this.ObjectBase_ChangingCancel(sender, e);
		}

		/// <summary>
		/// ページコレクションのPageChangedイベント処理。
		/// 変更ありとし、Changedイベントを通知します。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_PageChanged(object sender, System.EventArgs e)
		{
			// A finished page change marks the document modified before the change is forwarded.
			this.IsModified = true;
			this.ObjectBase_Changed(sender, e);
		}

		/// <summary>
		/// ページ名称変更時の処理です。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_PageNameChanging(object sender, NameChangingEventArgs e)
		{
			// A name already used by another page is refused with a warning box and cancelled
			// through e.Cancel; a page keeping its own name passes.
			if (IsSameNamePage(sender as Page, e.Name))
			{
                System.Windows.Forms.MessageBox.Show(Quadetix.LayoutUtilities.Common.Properties.Resources.Message_PageSameName, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// IsDefaultプロパティ変更時の処理です。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト。</param>
		/// <param name="e">イベント引数オブジェクト。</param>
		protected virtual void Pages_PageIsDefaultChanged(object sender, EventArgs e)
		{
			// Only a page that becomes default is acted on, and the DefaultPage setter then clears
			// the flag on the other pages; a page turning its flag off leaves _defaultPage
			// unchanged.
			Page page = sender as Page;
			if (page.IsDefault)
			{
				DefaultPage = page;
			}
		}

		#endregion ページコレクションの処理
		#endregion イベント処理メソッド
	}
}
