/*
 * Hosts one layout element by wrapping an inner PartsBase whose kind is chosen through
 * ElementTypes. Setting ElementType builds a default frame, number, date, figure or group part and
 * names it. It also applies the editor's current unit and minimum stroke width, then hands the
 * part to ElementParts. That setter moves the change-event subscriptions from the old part to the
 * new one, disposes the old part and clears the cached property descriptors. ElementData,
 * ElementTypeName and the protected FieldText, FieldImage and FieldBarcode accessors all dispatch
 * on the stored type and cast ElementParts, so the type and the part must be kept in step. The
 * static limit and default properties pick inch or millimetre settings according to the editor's
 * current unit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quadetix.LayoutUtilities.Common.Parts;
using EvvoDex.Core;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;
using EvvoDex.Core.Parts.Figures;
using EvvoDex.Core.Parts.Group;
using EvvoDex.Library;
using EvvoDex.Library.Controls;
using System.Runtime.Serialization.Formatters.Soap;

namespace Quadetix.LayoutUtilities.Common.Parts
{
	/// <summary>
	/// 要素情報のホストクラスを表すクラスです。
	/// </summary>
	[Serializable()]
	[DefaultProperty("Name")]
	public partial class ElementHost :
		PartsBase,
		ICustomTypeDescriptor
	{
		#region フィールド
		/// <summary>
		/// Delegates subscribed to the current ElementParts' Changing, ChangingCancel and Changed
		/// events. The ElementParts setter removes and adds these same instances, so replacing a
		/// delegate while a part is attached leaves the old subscription on that part. A delegate
		/// that is still null when a part is assigned subscribes nothing.
		/// </summary>
		protected EventHandler ElementParts_Changing_EventHandler;
		protected EventHandler ElementParts_ChangingCancel_EventHandler;
		protected EventHandler ElementParts_Changed_EventHandler;
		/// <summary>
		/// Backing field for ElementParts; the ElementParts setter handles its event subscriptions
		/// and its disposal when it is replaced.
		/// </summary>
		protected PartsBase _elementParts;
		/// <summary>
		/// Backing field for ElementType; the dispatching properties switch on this value, so it
		/// has to describe the kind of part held in _elementParts.
		/// </summary>
		protected ElementTypes _elementType;
		/// <summary>
		/// Cached property descriptors, cleared through PropertyDescriptors whenever ElementParts
		/// is replaced so they follow the new part.
		/// </summary>
		private PropertyDescriptorCollection _propertyDescriptors;
		#endregion

		#region イベント
		/// <summary>
		/// ユーザーオブジェクトを名前変更後に発生します。
		/// </summary>
		public new event EventHandler NameChanged;
		#endregion

		#region プロパティ
		#region 「ElementParts」プロパティ
		/// <summary>
		/// 要素情報を取得または、設定します。
		/// </summary>
		[Browsable(false)]
		public virtual PartsBase ElementParts
		{
			get{ return _elementParts; }
			set
			{
				// 前回値のイベントハンドラを削除
				if(_elementParts != null)
				{
					// Handlers are detached before disposal so the old part no longer raises
					// events into this host.
					_elementParts.Changing -= ElementParts_Changing_EventHandler;
					_elementParts.ChangingCancel -= ElementParts_ChangingCancel_EventHandler;
					_elementParts.Changed -= ElementParts_Changed_EventHandler;
					// The host owns its part: the previous one is disposed when replaced,
					// including when the new value is null.
					_elementParts.Dispose();
				}

				// 今回値を設定
				_elementParts = value;

				// 今回値にイベントハンドラを追加
				if(_elementParts != null)
				{
					_elementParts.Changing += ElementParts_Changing_EventHandler;
					_elementParts.ChangingCancel += ElementParts_ChangingCancel_EventHandler;
					_elementParts.Changed += ElementParts_Changed_EventHandler;
				}

				// プロパティ情報を再初期化
				PropertyDescriptors = null;
			}
		}
		#endregion
		#region 「ElementType」プロパティ
		/// <summary>
		/// 要素の種別を取得または、設定します。
		/// </summary>
		[Browsable(false)]
		public virtual ElementTypes ElementType
		{
			get{ return _elementType; }
			set
			{
				// 前回値と同値の場合は処理しない
				if(value == _elementType)return;

				// 今回値を設定
				PartsBase parts = null;
				// Each case takes a part from the matching DefaultParts property. Text, image and
				// barcode variants share one frame, number or date wrapper and differ only in
				// FrameType and InternalParts. Name is set by formatting the type's resource
				// pattern with 1, which fills a {0} placeholder if the pattern has one.
				switch(value)
				{
					case ElementTypes.FieldText:
						// Field cases wrap a frame whose FrameType matches its inner text, image
						// or barcode part.
						FrameBase field = DefaultPartsFrame;
						field.FrameType = FrameTypes.Text;
						field.InternalParts = DefaultPartsText;
						parts = field;
						Name = string.Format(Properties.Resources.DefaultPartsName_Text, 1);
						break;
					case ElementTypes.FieldImage:
						field = DefaultPartsFrame;
						field.FrameType = FrameTypes.Image;
						field.InternalParts = DefaultPartsImage;
						parts = field;
						Name = string.Format(Properties.Resources.DefaultPartsName_Image, 1);
						break;
					case ElementTypes.FieldBarcode:
						field = DefaultPartsFrame;
						field.FrameType = FrameTypes.Barcode;
						field.InternalParts = DefaultPartsBarcode;
						parts = field;
						Name = string.Format(Properties.Resources.DefaultPartsName_Barcode, 1);
						break;
					case ElementTypes.NumberText:
						// Number cases use NumberBase, whose Index later backs ElementData.
						NumberBase number = DefaultPartsNumber;
						number.FrameType = FrameTypes.Text;
						number.InternalParts = DefaultPartsText;
						parts = number;
						Name = string.Format(Properties.Resources.DefaultPartsName_NumberText, 1);
						break;
					case ElementTypes.NumberBarcode:
						number = DefaultPartsNumber;
						number.FrameType = FrameTypes.Barcode;
						number.InternalParts = DefaultPartsBarcode;
						parts = number;
						Name = string.Format(Properties.Resources.DefaultPartsName_NumberBarcode, 1);
						break;
					case ElementTypes.DateText:
						// Date cases use DateBase, whose DateTimeString later backs ElementData.
						DateBase date = DefaultPartsDate;
						date.FrameType = FrameTypes.Text;
						date.InternalParts = DefaultPartsText;
						parts = date;
						Name = string.Format(Properties.Resources.DefaultPartsName_DateText, 1);
						break;
					case ElementTypes.DateBarcode:
						date = DefaultPartsDate;
						date.FrameType = FrameTypes.Barcode;
						date.InternalParts = DefaultPartsBarcode;
						parts = date;
						Name = string.Format(Properties.Resources.DefaultPartsName_DateBarcode, 1);
						break;
					// Figure and group cases use the default part directly, with no frame wrapper.
					case ElementTypes.FigureLine:
						parts = DefaultPartsLine;
						Name = string.Format(Properties.Resources.DefaultPartsName_Line, 1);
						break;
					case ElementTypes.FigureRectangle:
						parts = DefaultPartsRectangle;
						Name = string.Format(Properties.Resources.DefaultPartsName_Rectangle, 1);
						break;
					case ElementTypes.FigureEllipse:
						parts = DefaultPartsEllipse;
						Name = string.Format(Properties.Resources.DefaultPartsName_Ellipse, 1);
						break;
					case ElementTypes.FigurePolygon:
						parts = DefaultPartsPolygon;
						Name = string.Format(Properties.Resources.DefaultPartsName_Polygon, 1);
						break;
					case ElementTypes.FigureArc:
						parts = DefaultPartsArc;
						Name = string.Format(Properties.Resources.DefaultPartsName_Arc, 1);
						break;
					case ElementTypes.FigurePolyline:
						parts = DefaultPartsPolyline;
						Name = string.Format(Properties.Resources.DefaultPartsName_PolyLine, 1);
						break;
					// FreeLine reuses the polyline part, so only the stored _elementType tells the
					// two apart, for example in ElementTypeName.
					case ElementTypes.FigureFreeLine:
						parts = DefaultPartsPolyline;
						Name = string.Format(Properties.Resources.DefaultPartsName_FreeLine, 1);
						break;
					case ElementTypes.FigureBezier:
						parts = DefaultPartsBezier;
						Name = string.Format(Properties.Resources.DefaultPartsName_Bezier, 1);
						break;
					case ElementTypes.Group:
						parts = DefaultPartsGroup;
						Name = string.Format(Properties.Resources.DefaultPartsName_Group, 1);
						break;
				}
				// A value with no case leaves parts null, so the name, unit, stroke, type and part
				// all stay as they were. Otherwise BeginUpdate and EndUpdate(true) bracket all of
				// those changes as one update.
				if(parts != null)
				{
					// 通知開始
					BeginUpdate();

					#region 設定
					// 既定のスタイル
					// 単位
					UnitType unit = UserSettings.Editor.EditingUnit;
					// The unit is taken from the editor setting at the moment the type is chosen.
					// It goes to both the host and its stroke, and the stroke width is set to
					// MinimumStrokeWidth, read in that same unit. The type is stored before
					// ElementParts is assigned.
					base.Unit = unit;
					this._stroke.Unit = unit;
					this._stroke.Width = MinimumStrokeWidth;
					// 要素の種別
					this._elementType = value;

					// 要素情報
					ElementParts = parts;
					#endregion

					// 通知終了
					EndUpdate(true);
				}
			}
		}
		#endregion

		#region 「ElementData」プロパティ
		/// <summary>
		/// 要素のデータを取得または、設定します。
		/// </summary>
		[Browsable(false)]
		public virtual string ElementData
		{
			// Field types return the frame's Text, number types return Index as decimal text
			// (Index 42 gives "42"), and date types return DateTimeString. Figure and group types
			// return an empty string. If ElementParts is null or not the expected wrapper, the
			// as-cast gives null and the member access throws; the exception is traced as a
			// warning and the empty string is returned.
			get
			{
				string value = string.Empty;
				try{
					switch(_elementType)
					{
					case ElementTypes.FieldText:
					case ElementTypes.FieldImage:
					case ElementTypes.FieldBarcode:
						FrameBase baseFrame = this.ElementParts as FrameBase;
						value = baseFrame.Text;
						break;
					case ElementTypes.NumberText:
					case ElementTypes.NumberBarcode:
						NumberBase number = this.ElementParts as NumberBase;
						value = number.Index.ToString();
						break;
					case ElementTypes.DateText:
					case ElementTypes.DateBarcode:
						DateBase date = this.ElementParts as DateBase;
						value = date.DateTimeString;
						break;
					}
				}
				catch(Exception ex)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
				}
				return value;
			}
			set
			{
				#region 入力チェック
				// Only null is thrown back to the caller; failures inside the switch are traced
				// and swallowed.
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				#endregion
				try
				{
					// Figure and group types have no case, so the value is silently ignored for
					// them.
					switch(_elementType)
					{
					case ElementTypes.FieldText:
					case ElementTypes.FieldImage:
					case ElementTypes.FieldBarcode:
						FrameBase baseFrame = this.ElementParts as FrameBase;
						baseFrame.Text = value;
						break;
					case ElementTypes.NumberText:
					case ElementTypes.NumberBarcode:
						NumberBase number = this.ElementParts as NumberBase;
						// uint.Parse accepts only a non-negative integer that fits in a uint: "12"
						// sets Index to 12, while "-1", "abc" or "4294967296" throw, are traced
						// below and leave Index unchanged.
						number.Index = uint.Parse(value);
						break;
					case ElementTypes.DateText:
					case ElementTypes.DateBarcode:
						DateBase date = this.ElementParts as DateBase;
						date.DateTimeString = value;
						break;
					}
				}
				catch(Exception ex)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
				}
			}
		}
		#endregion
		#region 「ElementTypeName」プロパティ
		/// <summary>
		/// 要素の種別名を取得します。
		/// </summary>
		[Browsable(false)]
		public virtual string ElementTypeName
		{
			// Maps _elementType to its resource type name, independent of the element's Name; a
			// value with no case yields an empty string.
			get
			{
				string value = string.Empty;
				switch(_elementType)
				{
				case ElementTypes.FieldText:
					value = Properties.Resources.TypeName_FieldText;
					break;
				case ElementTypes.FieldImage:
					value = Properties.Resources.TypeName_FieldImage;
					break;
				case ElementTypes.FieldBarcode:
					value = Properties.Resources.TypeName_FieldBarcode;
					break;
				case ElementTypes.NumberText:
					value = Properties.Resources.TypeName_NumberText;
					break;
				case ElementTypes.NumberBarcode:
					value = Properties.Resources.TypeName_NumberBarcode;
					break;
				case ElementTypes.DateText:
					value = Properties.Resources.TypeName_DateText;
					break;
				case ElementTypes.DateBarcode:
					value = Properties.Resources.TypeName_DateBarcode;
					break;
				case ElementTypes.FigureLine:
					value = Properties.Resources.TypeName_FigureLine;
					break;
				case ElementTypes.FigureRectangle:
					value = Properties.Resources.TypeName_FigureRectangle;
					break;
				case ElementTypes.FigureEllipse:
					value = Properties.Resources.TypeName_FigureEllipse;
					break;
				case ElementTypes.FigurePolygon:
					value = Properties.Resources.TypeName_FigurePolygon;
					break;
				case ElementTypes.FigureArc:
					value = Properties.Resources.TypeName_FigureArc;
					break;
				case ElementTypes.FigurePolyline:
					value = Properties.Resources.TypeName_FigurePolyline;
					break;
				case ElementTypes.FigureFreeLine:
					value = Properties.Resources.TypeName_FigureFreeLine;
					break;
				case ElementTypes.FigureBezier:
					value = Properties.Resources.TypeName_FigureBezier;
					break;
				case ElementTypes.Group:
					value = Properties.Resources.TypeName_Group;
					break;
				}

				return value;
			}
		}
		#endregion

		#region 「Stroke」プロパティ
		/// <summary>
		/// 輪郭情報を取得または、設定します。
		/// </summary>
		[Browsable(false)]
		public virtual Pen Stroke
		{
			get{ return _stroke; }
			set
			{
				#region 入力チェック
				// A null pen is rejected with ArgumentNullException before any update starts.
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				// Assigning the pen already held returns before BeginUpdate, so no update is
				// raised. Otherwise the old pen's handlers are removed before the swap so it stops
				// forwarding its changes here, and the new pen gets the same three handlers.
				if(value == _stroke)return;
				#endregion

				// 通知開始
				BeginUpdate();

				#region 設定
				// 前回値のイベントハンドラを削除
				_stroke.Changing -= Changing_EventHandler;
				_stroke.ChangingCancel -= ChangingCancel_EventHandler;
				_stroke.Changed -= Changed_EventHandler;

				// 今回値を設定
				_stroke = value;

				// 今回値にイベントハンドラを追加
				_stroke.Changing += Changing_EventHandler;
				_stroke.ChangingCancel += ChangingCancel_EventHandler;
				_stroke.Changed += Changed_EventHandler;
				#endregion

				// 通知終了
				EndUpdate(true);
			}
		}
		#endregion
		#region 「Fill」プロパティ
		/// <summary>
		/// 塗りつぶし情報を取得または、設定します。
		/// </summary>
		[Browsable(false)]
		public virtual Brush Fill
		{
			get{ return _fill; }
			set
			{
				#region 入力チェック
				// A null brush is rejected with ArgumentNullException before any update starts.
				if(value == null)
				{
					throw new ArgumentNullException();
				}
				// Assigning the brush already held returns without an update. Otherwise the
				// handlers move from the old brush to the new one inside the
				// BeginUpdate/EndUpdate(true) block, as with Stroke.
				if(value == _fill)return;
				#endregion

				// 通知開始
				BeginUpdate();

				#region 設定
				// 前回値のイベントハンドラを削除
				_fill.Changing -= Changing_EventHandler;
				_fill.ChangingCancel -= ChangingCancel_EventHandler;
				_fill.Changed -= Changed_EventHandler;

				// 今回値を設定
				_fill = value;

				// 今回値にイベントハンドラを追加
				_fill.Changing += Changing_EventHandler;
				_fill.ChangingCancel += ChangingCancel_EventHandler;
				_fill.Changed += Changed_EventHandler;
				#endregion

				// 通知終了
				EndUpdate(true);
			}
		}
		#endregion

		#region 「FieldText」プロパティ
		/// <summary>
		/// 埋め込み文字情報を取得します。
		/// </summary>
		protected virtual FieldText FieldText
		{
			// Returns the inner FieldText only for the text, number-text and date-text types. Any
			// other type, an inner part of another class (the as-cast gives null) or a traced
			// exception from a mismatched wrapper all give null, so callers must check the result.
			get
			{
				FieldText value = null;
				try{
					switch(ElementType)
					{
					case ElementTypes.FieldText:
						FrameBase field = this.ElementParts as FrameBase;
						value = field.InternalParts as FieldText;
						break;
					case ElementTypes.NumberText:
						NumberBase number = this.ElementParts as NumberBase;
						value = number.InternalParts as FieldText;
						break;
					case ElementTypes.DateText:
						DateBase date = this.ElementParts as DateBase;
						value = date.InternalParts as FieldText;
						break;
					}
				}
				catch(Exception ex)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
				}
				return value;
			}
		}
		#endregion
		#region 「FieldImage」プロパティ
		/// <summary>
		/// バーコード画像情報を取得します。
		/// </summary>
		protected virtual FieldImage FieldImage
		{
			// Only the FieldImage type has an image part; every other type, or a mismatched part,
			// gives null.
			get
			{
				FieldImage value = null;
				try{
					if(ElementType == ElementTypes.FieldImage)
					{
						FrameBase field = this.ElementParts as FrameBase;
						value = field.InternalParts as FieldImage;
					}
				}
				catch(Exception ex)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
				}
				return value;
			}
		}
		#endregion
		#region 「FieldBarcode」プロパティ
		/// <summary>
		/// バーコード情報を取得します。
		/// </summary>
		protected virtual FieldBarcode FieldBarcode
		{
			// Returns the inner FieldBarcode for the field, number and date barcode types, and
			// null for other types or a mismatched part.
			get
			{
				FieldBarcode value = null;
				try{
					switch(ElementType)
					{
					case ElementTypes.FieldBarcode:
						FrameBase field = this.ElementParts as FrameBase;
						value = field.InternalParts as FieldBarcode;
						break;
					case ElementTypes.NumberBarcode:
						NumberBase number = this.ElementParts as NumberBase;
						value = number.InternalParts as FieldBarcode;
						break;
					case ElementTypes.DateBarcode:
						DateBase date = this.ElementParts as DateBase;
						value = date.InternalParts as FieldBarcode;
						break;
					}
				}
				catch(Exception ex)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
				}
				return value;
			}
		}
		#endregion
		#region 「IsDrawing」プロパティ
		/// <summary>
		/// 描画の有無を取得します。
		/// </summary>
		public bool IsDrawing
		{
			// Field types are drawn only when ElementData is non-empty: a text field whose Text is
			// "" reports false. Because ElementData returns an empty string on failure, a broken
			// field part also reports false. Number, date, figure and group types always report
			// true.
			get
			{
				bool value = true;
				switch(ElementType)
				{
				case ElementTypes.FieldText:
				case ElementTypes.FieldImage:
				case ElementTypes.FieldBarcode:
					value = !string.IsNullOrEmpty(ElementData) && ElementData.Length > 0;
					break;
				}
				return value;
			}
		}
		#endregion

		#region 「MinimumStrokeWidth」プロパティ
		/// <summary>
		/// 輪郭幅の最小値を取得します。
		/// </summary>
		protected static double MinimumStrokeWidth
		{
			// This and each limit or default below is read on every call. It comes from the inch
			// setting when the editor unit is In and from the millimetre setting for any other
			// unit, so the result changes as soon as the unit setting changes.
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.StrokeWidth_In_Minimum :
					Properties.Settings.Default.StrokeWidth_Mm_Minimum;
				return value;
			}
		}
		#endregion
		#region 「MaximumStrokeWidth」プロパティ
		/// <summary>
		/// 輪郭幅の最大値を取得します。
		/// </summary>
		protected static double MaximumStrokeWidth
		{
			// Upper bound for stroke width, paired with MinimumStrokeWidth and chosen by the same
			// unit rule.
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.StrokeWidth_In_Maximum :
					Properties.Settings.Default.StrokeWidth_Mm_Maximum;
				return value;
			}
		}
		#endregion
		#region 「MinimumCharacterSpacing」プロパティ
		/// <summary>
		/// 文字列間隔の最小値を取得します。
		/// </summary>
		protected static double MinimumCharacterSpacing
		{
			// Bounds for character spacing, kept in their own inch and millimetre settings apart
			// from the line-spacing ones.
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.CharacterSpacing_In_Minimum :
					Properties.Settings.Default.CharacterSpacing_Mm_Minimum;
				return value;
			}
		}
		#endregion
		#region 「MaximumCharacterSpacing」プロパティ
		/// <summary>
		/// 文字列間隔の最大値を取得します。
		/// </summary>
		protected static double MaximumCharacterSpacing
		{
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.CharacterSpacing_In_Maximum :
					Properties.Settings.Default.CharacterSpacing_Mm_Maximum;
				return value;
			}
		}
		#endregion
		#region 「MinimumLineSpacing」プロパティ
		/// <summary>
		/// 行間隔の最小値を取得します。
		/// </summary>
		protected static double MinimumLineSpacing
		{
			// Bounds for line spacing, chosen by the editor unit as above.
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.LineSpacing_In_Minimum :
					Properties.Settings.Default.LineSpacing_Mm_Minimum;
				return value;
			}
		}
		#endregion
		#region 「MaximumLineSpacing」プロパティ
		/// <summary>
		/// 行間隔の最大値を取得します。
		/// </summary>
		protected static double MaximumLineSpacing
		{
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.LineSpacing_In_Maximum :
					Properties.Settings.Default.LineSpacing_Mm_Maximum;
				return value;
			}
		}
		#endregion
		#region 「MinimumBarHeight」プロパティ
		/// <summary>
		/// バーの高さの最小値を取得します。
		/// </summary>
		protected static double MinimumBarHeight
		{
			// Bounds for barcode bar height, in inch or millimetre settings by the editor unit.
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.BarHeight_In_Minimum :
					Properties.Settings.Default.BarHeight_Mm_Minimum;
				return value;
			}
		}
		#endregion
		#region 「MaximumBarHeight」プロパティ
		/// <summary>
		/// バーの高さの最大値を取得します。
		/// </summary>
		protected static double MaximumBarHeight
		{
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.BarHeight_In_Maximum :
					Properties.Settings.Default.BarHeight_Mm_Maximum;
				return value;
			}
		}
		#endregion
		#region 「MinimumCellPitch」プロパティ
		/// <summary>
		/// バーコードセルピッチの最小値を取得します。
		/// </summary>
		protected static double MinimumCellPitch
		{
			// Bounds for barcode cell pitch, in inch or millimetre settings by the editor unit.
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.CellPitch_In_Minimum :
					Properties.Settings.Default.CellPitch_Mm_Minimum;
				return value;
			}
		}
		#endregion
		#region 「MaximumCellPitch」プロパティ
		/// <summary>
		/// バーコードセルピッチの最大値を取得します。
		/// </summary>
		protected static double MaximumCellPitch
		{
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.CellPitch_In_Maximum :
					Properties.Settings.Default.CellPitch_Mm_Maximum;
				return value;
			}
		}
		#endregion
		#region 「DefaultStrokeWidth」プロパティ
		/// <summary>
		/// 輪郭幅の既定値を取得します。
		/// </summary>
		protected static double DefaultStrokeWidth
		{
			// Default stroke width in the current unit. The ElementType setter initializes new
			// strokes with MinimumStrokeWidth rather than this value.
			get
			{
				double value =
					(UserSettings.Editor.EditingUnit == UnitType.In) ?
					Properties.Settings.Default.StrokeWidth_In_Default :
					Properties.Settings.Default.StrokeWidth_Mm_Default;
				return value;
			}
		}
		#endregion
		#endregion
	}
}
