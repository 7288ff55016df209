/*
 * Holds one page of a layout document: its name, its default, lock and print flags, its search
 * settings, its size in a design unit with a landscape flag, and the collections of placed parts
 * and guide bars. Most property setters return silently while the page is locked, wrap each change
 * in BeginUpdate/EndUpdate(true), and raise the matching Name, IsDefault, Locked or Size change
 * event. The minimum size comes from user settings and the maximum from the owning Document's
 * paper, so Document must be set before the display-size setters or SetPageWidth run. Change
 * events from the parts collection are forwarded to the base change notifications, and a part
 * rename is cancelled with a message box when another part already has that name. Render paints a
 * white sheet when not printing, draws the parts chosen by Visible or Printable, and records
 * RenderLength.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows.Forms;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Group;
using Quadetix.LayoutUtilities.Common.Parts;

namespace Quadetix.LayoutUtilities.Common.Documents
{
	/// <summary>
	/// ページクラス
	/// </summary>
	[Serializable]
	public class Page : ObjectBase, IDisposable
	{
		#region フィールド

		/// <summary>
		/// Back-reference to the owning document, read by MaximumPageWidth and MaximumPageLength;
		/// it is shared by copies and is not serialized, so a deserialized page has null here until
		/// Document is assigned.
		/// </summary>
		private Document _document = null;

		/// <summary>
		/// ページ名
		/// </summary>
		private string _name = string.Empty;

		/// <summary>
		/// 初期設定されるページかどうか
		/// </summary>
		private bool _isDefault = false;

		/// <summary>
		/// ロック状態
		/// </summary>
		private bool _locked = false;

		/// <summary>
		/// 印刷可能状態
		/// </summary>
		private bool _printable = true;

		/// <summary>
		/// 検索なページ名称
		/// </summary>
		private string _searchPageName = string.Empty;

		/// <summary>
		/// 検索部品名称
		/// </summary>
		private string _searchPartsName = string.Empty;

		/// <summary>
		/// 検索キーワード
		/// </summary>
		private string _searchKeyword = string.Empty;

		/// <summary>
		/// 単位
		/// </summary>
		private UnitType _unit;

		/// <summary>
		/// 幅
		/// </summary>
		private double _width = 0d;

		/// <summary>
		/// 長さ
		/// </summary>
		private double _length = 0d;

		/// <summary>
		/// 横方向印刷
		/// </summary>
		private bool _landscape = false;

		/// <summary>
		/// 部品リスト
		/// </summary>
		private ElementHostCollection _elementHosts = new ElementHostCollection();
		
		/// <summary>
		/// 横方向ガイドバーを集合
		/// </summary>
		private GuideBarCollection _guideBars = new GuideBarCollection();
		
		/// <summary>
		/// レイアウトの描画部の長さ
		/// </summary>
		private double _renderLength = 0;
		/// <summary>
		/// Backing delegates for the custom events below; the add and remove accessors swap them
		/// with Interlocked.CompareExchange.
		/// </summary>
		private NameChangingEventHandler _NameChanging;
		private System.EventHandler _NameChanged;
		private System.EventHandler _IsDefaultChanged;
		private System.EventHandler _LockedChanged;
		private System.EventHandler _SizeChanged;
		/// <summary>
		/// Handler delegates built once in CreateEventHandler and kept in fields, so that
		/// SetEventHandler and Dispose subscribe and unsubscribe the very same instances.
		/// </summary>
		private System.EventHandler elementHosts_CollectionChanging_EventHandler;
		private System.EventHandler elementHosts_CollectionChangingCancel_EventHandler;
		private System.EventHandler elementHosts_CollectionChanged_EventHandler;
    private System.EventHandler elementHosts_PartsChanging_EventHandler;
    private System.EventHandler elementHosts_PartsChangingCancel_EventHandler;
    private System.EventHandler elementHosts_PartsChanged_EventHandler;
    private NameChangingEventHandler elementHosts_NameChanging_EventHandler;

		#endregion フィールド

		#region プロパティ

		/// <summary>
		/// 現在のDocument
		/// </summary>
		[Browsable(false)]
		public Document Document
		{
			get { return _document; }
			set
			{
				if (value != _document)
				{
					_document = value;
				}
			}
		}

		/// <summary>
		/// プロパティ変更(ページ名)
		/// </summary>
		[DisplayName("(Name)")]
		[PageCategory("Design")]
		[PageDescription("Name")]
		public virtual string Name
		{
			get { return _name; }
			set
			{
				// While locked the write is dropped silently with no exception; most setters below
				// follow this pattern, except Locked, Width, Length and Document.
				if (_locked) return;

				if (string.IsNullOrEmpty(value))
				{
					// Empty strings are rejected as well as null, both with ArgumentNullException.
					throw new ArgumentNullException();
				}

				if (value != _name)
				{
					// 名前変更の前データ
					NameChangingEventArgs ncea = new NameChangingEventArgs(value);
					// Subscribers may set Cancel to veto the rename; the name then stays as it was
					// and no update bracket or NameChanged happens.
					OnNameChanging(ncea);
					if (ncea.Cancel == true)
					{
						return;
					}

					BeginUpdate();

					// プロパティ変更
					_name = value;

					// NameChanged is raised only after EndUpdate has completed, so listeners see
					// the finished change.
					EndUpdate(true);

					// プロパティ変更後のデータ
					OnNameChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 初期設定されるページなのかどうか
		/// </summary>
		[PageDescription("IsDefault")]
		[PageCategory("Default")]
		public virtual bool IsDefault
		{
			get
			{
				return _isDefault;
			}
			set
			{
				if (_locked) return;

				if (value != _isDefault)
				{
					BeginUpdate();

					// プロパティ変更
					_isDefault = value;

					// Unlike Name and Locked, IsDefaultChanged fires inside the update bracket,
					// before EndUpdate.
					OnIsDefaultChanged(EventArgs.Empty);

					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(ロック状態)
		/// </summary>
		[PageDescription("Locked")]
		[PageCategory("Default")]
		public virtual bool Locked
		{
			get { return _locked; }
			set
			{
				// No lock check here, so this setter is the only way a locked page can be
				// unlocked; LockedChanged follows EndUpdate.
				if (value != _locked)
				{
					BeginUpdate();

					// プロパティ変更
					_locked = value;

					EndUpdate(true);

					OnLockedChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(印刷可能)
		/// </summary>
		[PageDescription("Printable")]
		[PageCategory("Default")]
		public virtual bool Printable
		{
			get { return _printable; }
			set
			{
				if (_locked) return;

				if (value != _printable)
				{
					BeginUpdate();

					// プロパティ変更
					_printable = value;

					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(検索なページ名称)
		/// </summary>
		[PageCategory("Search")]
		[DisplayName("Frame Name")]
		[PageDescription("PageName")]
		[TypeConverter(typeof(PageNamesConverter))]
		public virtual string SearchPageName
		{
			get { return _searchPageName; }
			set
			{
				if (_locked) return;

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (value != _searchPageName)
				{
					BeginUpdate();

					// プロパティ変更
					_searchPageName = value;

					EndUpdate(true);

					// Changing the page name always resets the parts name to empty; this writes
					// the field directly, so no update bracket or notification is made for the
					// reset.
					_searchPartsName = string.Empty;
				}
			}
		}

		/// <summary>
		/// プロパティ変更(検索部品名称)
		/// </summary>
		[TypeConverter(typeof(PartsNamesConverter))]
		[DisplayName("Parts Name")]
		[PageCategory("Search")]
		[PageDescription("PartsName")]
		public virtual string SearchPartsName
		{
			get { return _searchPartsName; }
			set
			{
				if (_locked) return;

				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				if (value != _searchPartsName)
				{
					BeginUpdate();

					// プロパティ変更
					_searchPartsName = value;

					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(検索キーワード)
		/// </summary>
		[DisplayName("Keyword")]
		[PageDescription("Keyword")]
		[PageCategory("Search")]
		public virtual string SearchKeyword
		{
			get { return _searchKeyword; }
			set
			{
				if (_locked) return;

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				if (value != _searchKeyword)
				{
					BeginUpdate();

					// プロパティ変更
					_searchKeyword = value;

					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(設計単位のみ)
		/// </summary>
		[Browsable(false)]
		public UnitType Unit
		{
			get { return _unit; }
			set
			{
				if (_locked) return;

				if (value != _unit)
				{
					BeginUpdate();

					// ページサイズの再計算
					double width = UnitTypeConverter.ToValue(value, _unit, _width);
					// Clamped only from below, against a minimum taken from the editor's editing
					// unit; no maximum is applied on a unit change.
					width = Math.Max(width, MinimumPageWidth);
					_width = width;

					// ページサイズの再計算
					double length = UnitTypeConverter.ToValue(value, _unit, _length);
					length = Math.Max(length, MinimumPageLength);
					_length = length;

					// プロパティ変更
					_unit = value;

					// パーツリストサイズの再計算
					foreach (PartsBase parts in _elementHosts)
					{
						// Every part on the page is switched to the same unit so the parts stay
						// consistent with the page size.
						parts.Unit = value;
					}

					EndUpdate(true);

					// プロパティ変更後のデータ
					OnSizeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// プロパティWidth
		/// </summary>
		[Browsable(false)]
		public double Width
		{
			get { return _width; }
			set
			{
				// 最小ページサイズ以下は設定不可
				if (value < MinimumPageWidth)
				{
					throw new ArgumentOutOfRangeException();
				}

				if (value != _width)
				{
					BeginUpdate();

					// プロパティ変更
					_width = value;

					EndUpdate(true);

					// プロパティ変更後のデータ
					OnSizeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(横の長さ表示)
		/// </summary>
		[ReadOnly(true)]
		[PageCategory("Size")]
		[PageDescription("Width")]
		[DisplayName("Width")]
		public double DisplayWidth
		{
			// The design-unit width is shown in the display unit; the setter converts back with
			// ToSpecifiedUnit before checking the range.
			get { return PropertyConverter.ToDisplayUnit(_unit, _width); }
			set
			{
				if (_locked) return;

				// 表示単位から設計単位に変換して設定
				double width = PropertyConverter.ToSpecifiedUnit(_unit, value);
				// Allowed range is [MinimumPageWidth, MaximumPageWidth], both bounds inclusive;
				// MaximumPageWidth reads _document.Paper, so Document must not be null here.
				if (width < MinimumPageWidth || width > MaximumPageWidth)
				{
					throw new ArgumentOutOfRangeException();
				}

				if (width != _width)
				{
					BeginUpdate();

					// プロパティ変更
					_width = width;

					EndUpdate(true);

					// プロパティ変更後のデータ
					OnSizeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// プロパティLength
		/// </summary>
		[Browsable(false)]
		public double Length
		{
			get { return _length; }
			set
			{
				// 最小ページサイズ以下は設定不可
				if (value < MinimumPageLength)
				{
					throw new ArgumentOutOfRangeException();
				}

				if (value != _length)
				{
					BeginUpdate();

					// プロパティ変更
					_length = value;

					EndUpdate(true);

					// プロパティ変更後のデータ
					OnSizeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(縦の長さ表示)
		/// </summary>
		[DisplayName("Length")]
		[PageDescription("Length")]
		[PageCategory("Size")]
		public double DisplayLength
		{
			get { return PropertyConverter.ToDisplayUnit(_unit, _length); }
			set
			{
				if (_locked) return;

				// 表示単位から設計単位に変換して設定
				double length = PropertyConverter.ToSpecifiedUnit(_unit, value);
				// Allowed range is [MinimumPageLength, MaximumPageLength] inclusive; the maximum
				// needs a non-null Document.
				if (length < MinimumPageLength || length > MaximumPageLength)
				{
					throw new ArgumentOutOfRangeException();
				}

				if (length != _length)
				{
					BeginUpdate();

					// プロパティ変更
					_length = length;

					EndUpdate(true);

					// プロパティ変更後のデータ
					OnSizeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// プロパティ変更(横印刷)
		/// </summary>
		[PageCategory("Size")]
		[PageDescription("Landscape")]
		public virtual bool Landscape
		{
			get { return _landscape; }
			set
			{
				if (_locked) return;

				if (value != _landscape)
				{
					BeginUpdate();

					// プロパティ変更
					_landscape = value;

					EndUpdate(true);

					// プロパティ変更後のデータ
					OnSizeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// 用紙サイズ
		/// </summary>
		[Browsable(false)]
		public virtual SizeD PaperSize
		{
			get
			{
				// Width and length are swapped for landscape; for example _width 210 and _length
				// 297 give 210 x 297 upright and 297 x 210 when Landscape is true.
				SizeD paperSize = new SizeD(_width, _length);

				if (Landscape)
				{
					paperSize.Width = _length;
					paperSize.Height = _width;
				}

				return paperSize;
			}
		}

		[Browsable(false)]
		public virtual ElementHostCollection ElementHosts
		{
			get { return _elementHosts; }
		}

		[Browsable(false)]
		public virtual GuideBarCollection GuideBars
		{
			get { return _guideBars; }
		}

		[Browsable(false)]
		public double RenderLength
		{
			// Computed only by Render and not serialized, so it is 0 until the page has been
			// rendered once.
			get { return _renderLength; }
		}

		[Browsable(false)]
		public virtual double MinimumPageWidth
		{
			get
			{
				// The minimum depends on the editor's editing unit (inch or mm setting), not on
				// this page's _unit, and is rounded by PropertyConverter.RoundValue.
				double width = (UserSettings.Editor.EditingUnit == UnitType.Inch ? Properties.Settings.Default.PageSize_In_Minimum : Properties.Settings.Default.PageSize_Mm_Minimum);

				// 最小サイズの取得
				return PropertyConverter.RoundValue(width);
			}
		}

		[Browsable(false)]
		public virtual double MaximumPageWidth
		{
			get 
			{
				// The paper width is converted from the paper's own unit into the editor's editing
				// unit; this throws if Document is null.
				Paper paper = _document.Paper;

				// 最大サイズの取得
				double width = UnitTypeConverter.ToValue(UserSettings.Editor.EditingUnit, paper.Unit, paper.Width);
				return PropertyConverter.RoundValue(width);
			}
		}

		[Browsable(false)]
		public virtual double MinimumPageLength
		{
			get
			{
				// Reads the same setting values as MinimumPageWidth, so the minimum width and
				// minimum length are always equal.
				double length = (UserSettings.Editor.EditingUnit == UnitType.Inch ? Properties.Settings.Default.PageSize_In_Minimum : Properties.Settings.Default.PageSize_Mm_Minimum);

				// 最小サイズの取得
				return PropertyConverter.RoundValue(length);
			}
		}

		[Browsable(false)]
		public virtual double MaximumPageLength
		{
			get
			{
				Paper paper = _document.Paper;

				// 最大サイズの取得
				double length = UnitTypeConverter.ToValue(UserSettings.Editor.EditingUnit, paper.Unit, paper.Height);
				return PropertyConverter.RoundValue(length);
			}
		}
		#endregion プロパティ

		#region 初期処理

		public Page()
		{
			SetEventHandler();
		}

		/// <summary>
		/// コピー コンストラクタ
		/// </summary>
		protected Page(Page source) :
			base(source)
		{
			// Fields are copied directly rather than through the setters, so lock checks and range
			// checks do not apply and a locked source yields a locked copy; the Document reference
			// is shared, not copied.
			this.Document = source.Document;
			_name = source.Name;
			_isDefault = source.IsDefault;
			_locked = source.Locked;
			_printable = source.Printable;
			_searchPageName = source.SearchPageName;
			_searchPartsName = source.SearchPartsName;
			_searchKeyword = source.SearchKeyword;
			_unit = source.Unit;
			_width = source.Width;
			_length = source.Length;
			_landscape = source.Landscape;

			// コレクションのコピー
			ElementHosts.CloneCopy(source.ElementHosts);
			GuideBars.CloneCopy(source.GuideBars);

			SetEventHandler();
		}

		/// <summary>
		/// コピーを作成
		/// </summary>
		public virtual Page Clone()
		{
			// Subclasses override Clone to return their own type through their copy constructor.
			return new Page(this);
		}

		#endregion 初期処理

		#region シリアライズのメソッド

		/// <summary>
		/// 現在のバージョン
		/// </summary>
		public Version CurrentVersion
		{
			// Written as "Page_Version" on every save and compared on load.
			get { return new Version(1, 0); }
		}

		/// <summary>
		/// 逆シリアライズ
		/// </summary>
		protected Page(SerializationInfo info, StreamingContext context) :
			base(info, context)
		{
			// Fields are read only when the stored version is 1.0 or later; otherwise the defaults
			// from the field initializers remain.
			Version version = (Version)info.GetValue("Page_Version", typeof(Version));
			if (version >= new Version(1, 0))
			{
				_name = (string)info.GetValue("Name", typeof(string));
				_isDefault = (bool)info.GetValue("IsDefault", typeof(bool));
				_locked = (bool)info.GetValue("Locked", typeof(bool));
				_printable = (bool)info.GetValue("Printable", typeof(bool));
				_searchPageName = (string)info.GetValue("SearchPageName", typeof(string));
				_searchPartsName = (string)info.GetValue("SearchPartsName", typeof(string));
				_searchKeyword = (string)info.GetValue("SearchKeyword", typeof(string));
				_unit = (UnitType)info.GetValue("Unit", typeof(UnitType));
				_width = (double)info.GetValue("Width", typeof(double));
				_length = (double)info.GetValue("Length", typeof(double));
				_landscape = (bool)info.GetValue("Landscape", typeof(bool));

				// The loaded collections are copied into the existing instances rather than
				// replacing them, so SetEventHandler below subscribes to the collections the page
				// actually keeps.
				ElementHosts.Copy((ElementHostCollection)info.GetValue("ElementHosts", typeof(ElementHostCollection)));
				GuideBars.Copy((GuideBarCollection)info.GetValue("GuideBars", typeof(GuideBarCollection)));
			}

			SetEventHandler();
		}

		/// <summary>
		/// シリアライズ
		/// </summary>
		[System.Security.Permissions.SecurityPermission(
			System.Security.Permissions.SecurityAction.LinkDemand,
			Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(
			SerializationInfo info, StreamingContext context)
		{
			// バージョン情報
			info.AddValue("Page_Version", CurrentVersion);

			// Keys must match those read by the deserialization constructor; Document and
			// RenderLength are not stored.
			info.AddValue("Name", Name);
			info.AddValue("IsDefault", IsDefault);
			info.AddValue("Locked", Locked);
			info.AddValue("Printable", Printable);
			info.AddValue("SearchPageName", SearchPageName);
			info.AddValue("SearchPartsName", SearchPartsName);
			info.AddValue("SearchKeyword", SearchKeyword);
			info.AddValue("Unit", _unit);
			info.AddValue("Width", Width);
			info.AddValue("Length", Length);
			info.AddValue("Landscape", Landscape);

			info.AddValue("ElementHosts", ElementHosts);
			info.AddValue("GuideBars", GuideBars);
		}
		#endregion シリアライズのメソッド

		#region メソッド

		/// <summary>
		/// 終了処理
		/// </summary>
		public virtual void Dispose()
		{
			// イベント削除
			_elementHosts.CollectionChanging -= elementHosts_CollectionChanging_EventHandler;
			// Unsubscribing uses the same stored delegate instances that SetEventHandler added;
			// each part is then disposed and the collection cleared.
			_elementHosts.CollectionChangingCancel -= elementHosts_CollectionChangingCancel_EventHandler;
			_elementHosts.CollectionChanged -= elementHosts_CollectionChanged_EventHandler;
			_elementHosts.PartsChanging -= elementHosts_PartsChanging_EventHandler;
			_elementHosts.PartsChangingCancel -= elementHosts_PartsChangingCancel_EventHandler;
			_elementHosts.PartsChanged -= elementHosts_PartsChanged_EventHandler;

			_elementHosts.ElementHostNameChanging -= elementHosts_NameChanging_EventHandler;

			// 部品の終了処理をする
			foreach (PartsBase parts in _elementHosts)
			{
				parts.Dispose();
			}
			_elementHosts.Clear();
		}

		/// <summary>
		/// 描画
		/// </summary>
		public virtual void Render(object drawingObject)
		{
			Render(drawingObject, false);
		}

		/// <summary>
		/// 描画
		/// </summary>
		public virtual void Render(object drawingObject, bool isShortingPage)
		{
			// The shared Drawing instance's IsPrinting flag decides both whether the white sheet
			// is painted and which part flag (Printable or Visible) controls drawing.
			Drawing drawing = Drawing.Instance;

			// 印刷処理でないなら
			if (drawing.IsPrinting == false)
			{
				// レイアウトの全領域を描画
				UnitType unit = this.Unit;

				SizeD size = this.PaperSize;

				// 白紙を描画
				RectD pageRect = new RectD(0, 0, size.Width, size.Height);
				// The sheet uses PaperSize, so landscape pages are painted with width and length
				// swapped.
				drawing.BeginDraw(drawingObject, unit);
				drawing.DrawRectangle(Brushes.White, Pens.Transparent, pageRect);
				drawing.EndDraw();
			}

			// 全部品のバウンディングボックス
			GroupBase allPartsBoundingBox = new GroupBase();
			// 描画部品のバウンディングボックス
			GroupBase drawingPartsBoundingBox = new GroupBase();

			// 部品すべてを描画
			bool drawing_flag;
			foreach (PartsBase partsBase in _elementHosts)
			{
				drawing_flag = true;
				// 印刷時なら印刷可否プロパティで判断
				if (drawing.IsPrinting == true)
				{
					drawing_flag = partsBase.Printable;
				}
				else
				{
					// 画面描画時なら可視プロパティで判断
					drawing_flag = partsBase.Visible;
				}

				// Every part goes into the all-parts group, even when it is hidden or not drawn,
				// so that bounds cover the whole page content.
				allPartsBoundingBox.PartsList.Add(partsBase);

				// The cast to ElementHost is evaluated only when isShortingPage is true; parts
				// with IsDrawing false are then left out of the drawing group and never rendered,
				// whatever their Visible or Printable value.
				if (!isShortingPage || (isShortingPage && ((ElementHost)partsBase).IsDrawing == true))
				{
					drawingPartsBoundingBox.PartsList.Add(partsBase);
				}
				else
				{
					drawing_flag = false;
				}

				if (drawing_flag == true)
				{
					partsBase.Render(drawingObject);
				}
			}
			// Bounds are computed only after the loop has added every part.
			allPartsBoundingBox.CalculateBounds();
			drawingPartsBoundingBox.CalculateBounds();

			if (this._landscape == true)
			{
				// RenderLength is the page length minus the gap between the far edge of all parts
				// and that of the drawn parts, measured on X in landscape and on Y otherwise; for
				// example length 297, all-parts bottom 280 and drawn-parts bottom 200 give 297 -
				// 80 = 217.
				this._renderLength = this._length - (allPartsBoundingBox.Bounds.Right - drawingPartsBoundingBox.Bounds.Right);
			}
			else
			{
				this._renderLength = this._length - (allPartsBoundingBox.Bounds.Bottom - drawingPartsBoundingBox.Bounds.Bottom);
			}
			// The two temporary groups serve only for measurement and are disposed before
			// returning.
			allPartsBoundingBox.Dispose();
			drawingPartsBoundingBox.Dispose();
		}

		/// <summary>
		/// CreateEventHandlerオーバーライド
		/// </summary>
		protected override void CreateEventHandler()
		{
			base.CreateEventHandler();
			// Creates each handler delegate once and stores it in a field so the exact instance
			// can later be removed.
			elementHosts_CollectionChanging_EventHandler = new EventHandler(ElementHosts_CollectionChanging);
			elementHosts_CollectionChangingCancel_EventHandler = new EventHandler(ElementHosts_CollectionChangingCancel);
			elementHosts_CollectionChanged_EventHandler = new EventHandler(ElementHosts_CollectionChanged);
			elementHosts_PartsChanging_EventHandler = new EventHandler(ElementHosts_PartsChanging);
			elementHosts_PartsChangingCancel_EventHandler = new EventHandler(ElementHosts_PartsChangingCancel);
			elementHosts_PartsChanged_EventHandler = new EventHandler(ElementHosts_PartsChanged);
			elementHosts_NameChanging_EventHandler = new NameChangingEventHandler(ElementHosts_NameChanging);
		}

		/// <summary>
		/// 属性のメンバー変数のイベントハンドラを設定
		/// </summary>
		protected virtual void SetEventHandler()
		{
			// Called at the end of every constructor, after the collections hold their final
			// contents.
			_elementHosts.CollectionChanging += elementHosts_CollectionChanging_EventHandler;
			_elementHosts.CollectionChangingCancel += elementHosts_CollectionChangingCancel_EventHandler;
			_elementHosts.CollectionChanged += elementHosts_CollectionChanged_EventHandler;
			_elementHosts.PartsChanging += elementHosts_PartsChanging_EventHandler;
			_elementHosts.PartsChangingCancel += elementHosts_PartsChangingCancel_EventHandler;
			_elementHosts.PartsChanged += elementHosts_PartsChanged_EventHandler;
			_elementHosts.ElementHostNameChanging += elementHosts_NameChanging_EventHandler;
		}

		/// <summary>
		/// Converts the given width from unit into the page's unit, clamps it between the minimum
		/// and the maximum, and writes the field directly: there is no lock check and no update
		/// bracket, and SizeChanged is raised even when the value is unchanged; Document must be
		/// set for the maximum.
		/// </summary>
		public virtual void SetPageWidth(UnitType unit, double width)
		{
			// ページサイズの再計算
			width = UnitTypeConverter.ToValue(_unit, unit, width);
			width = Math.Max(width, MinimumPageWidth);
			width = Math.Min(width, MaximumPageWidth);
			_width = width;

			// プロパティ変更後のデータ
			OnSizeChanged(EventArgs.Empty);
		}

		#endregion メソッド

		#region イベント

		public event NameChangingEventHandler NameChanging
		{
			add
			{
				// Lock-free add: the combined delegate is stored only if the field still holds the
				// value just read, and the loop retries when another thread replaced it in
				// between; the other events below use the same pattern.
				NameChangingEventHandler __EventHandler = _NameChanging;
				NameChangingEventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					NameChangingEventHandler __SetHandler = (NameChangingEventHandler)Delegate.Combine(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<NameChangingEventHandler>(ref _NameChanging, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
			remove
			{
				NameChangingEventHandler __EventHandler = _NameChanging;
				NameChangingEventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					// Removal follows the same retry loop, using Delegate.Remove instead of
					// Combine.
					NameChangingEventHandler __SetHandler = (NameChangingEventHandler)Delegate.Remove(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<NameChangingEventHandler>(ref _NameChanging, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
		}

		protected virtual void OnNameChanging(NameChangingEventArgs e)
		{
			if (this._NameChanging != null)
			{
				// The same args object is passed on so that a subscriber's Cancel is visible to
				// the Name setter afterwards.
				this._NameChanging(this, e);
			}
		}

		public event EventHandler NameChanged
		{
			add
			{
				EventHandler __EventHandler = this._NameChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Combine(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _NameChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
			remove
			{
				EventHandler __EventHandler = this._NameChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Remove(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _NameChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
		}

		protected virtual void OnNameChanged(EventArgs e)
		{
			if (this._NameChanged != null)
			{
				this._NameChanged(this, e);
			}
		}

		public event EventHandler IsDefaultChanged
		{
			add
			{
				EventHandler __EventHandler = this._IsDefaultChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Combine(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _IsDefaultChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
			remove
			{
				EventHandler __EventHandler = this._IsDefaultChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Remove(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _IsDefaultChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
		}

		protected virtual void OnIsDefaultChanged(EventArgs e)
		{
			if (this._IsDefaultChanged != null)
			{
				this._IsDefaultChanged(this, e);
			}
		}

		public event EventHandler LockedChanged
		{
			add
			{
				EventHandler __EventHandler = this._LockedChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Combine(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _LockedChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
			remove
			{
				EventHandler __EventHandler = this._LockedChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Remove(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _LockedChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
		}

		protected virtual void OnLockedChanged(EventArgs e)
		{
			if (this._LockedChanged != null)
			{
				this._LockedChanged(this, e);
			}
		}

		public event EventHandler SizeChanged
		{
			add
			{
				EventHandler __EventHandler = this._SizeChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Combine(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _SizeChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
			remove
			{
				EventHandler __EventHandler = this._SizeChanged;
				EventHandler __TempEventHandler;
				do
				{
					__TempEventHandler = __EventHandler;
					EventHandler __SetHandler = (EventHandler)Delegate.Remove(__TempEventHandler, value);
					__EventHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref _SizeChanged, __SetHandler, __TempEventHandler);
				} while (__EventHandler != __TempEventHandler);
			}
		}

		protected virtual void OnSizeChanged(EventArgs e)
		{
			if (this._SizeChanged != null)
			{
				this._SizeChanged(this, e);
			}
		}

		protected virtual void ElementHosts_CollectionChanging(object sender, EventArgs e)
		{
			// Collection and part change events are forwarded to the base change handlers so
			// changes to the page's parts are reported as changes to the page itself.
			base.ObjectBase_Changing(sender, e);
		}

		protected virtual void ElementHosts_CollectionChangingCancel(object sender, EventArgs e)
		{
			base.ObjectBase_ChangingCancel(sender, e);
		}

		protected virtual void ElementHosts_CollectionChanged(object sender, EventArgs e)
		{
			base.ObjectBase_Changed(sender, e);
		}

		protected virtual void ElementHosts_PartsChanging(object sender, EventArgs e)
		{
			base.ObjectBase_Changing(sender, e);
		}

		protected virtual void ElementHosts_PartsChangingCancel(object sender, EventArgs e)
		{
			base.ObjectBase_ChangingCancel(sender, e);
		}

		protected virtual void ElementHosts_PartsChanged(object sender, EventArgs e)
		{
			base.ObjectBase_Changed(sender, e);
		}

		protected virtual void ElementHosts_NameChanging(object sender, NameChangingEventArgs e)
		{
			// 名前が設定されているときに同名のものがないかどうかを調べる
      int ret = IsSameNameParts(_elementHosts, sender, e.Name);
			// A nonzero result (1 for a page-level match, 2 for a match inside a group) blocks the
			// rename.
			if (ret != 0)
			{
				MessageBox.Show(
          Properties.Resources.Message_PartsSameName,
					Application.ProductName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
        // Cancel reports the veto back through the event args to whatever raised
        // ElementHostNameChanging.
        e.Cancel = true;
			}
		}

		private int IsSameNameParts(PartsCollection partsList, object sender, string name)
		{
			// Null or empty names are never treated as duplicates.
			if (string.IsNullOrEmpty(name) == true)
			{
				return 0;
			}

      int ret = 0;
			foreach (PartsBase partsBase in partsList)
			{
				// The renamed part is skipped by reference; when it is a group host, its own
				// children are skipped along with it.
				if (partsBase != sender)
				{
					if (name == partsBase.Name)
					{
            ret = 1;    // ページレベルの部品
            break;
					}
					else
					{
						// Groups are searched recursively only when the part's own name does not
						// match, and a match found at any depth below is reported as 2.
						ElementHost eh = partsBase as ElementHost;
						if (eh != null && eh.ElementParts is GroupBase)
						{
							GroupBase gb = eh.ElementParts as GroupBase;
              ret = IsSameNameParts(gb.PartsList, sender, name);
              if (ret != 0)
              {
                ret = 2;    // グループの部品
                break;
              }
						}
					}
				}
			}
      return ret;
		}
		#endregion イベント
	}
}
