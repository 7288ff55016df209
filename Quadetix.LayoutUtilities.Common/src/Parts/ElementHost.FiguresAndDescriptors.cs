/*
 * Exposes the figure and group settings of the wrapped element part as flat properties of
 * ElementHost for a property grid, and implements ICustomTypeDescriptor so each host lists only
 * the properties that fit its element type. Each getter casts ElementParts to the part type it
 * expects and reads the value, falling back to a configured default, false, 0 or null when the
 * cast or the read fails. Each setter writes through the same cast and logs any failure as a
 * warning instead of throwing. GetProperties builds a filtered descriptor list once and caches it.
 * Assigning PropertyDescriptors, as RefleshPropertyDescriptors does with null, clears that cache
 * and calls OnPropertyRefresh, so the list is rebuilt on the next call.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Figures;
using EvvoDex.Core.Parts.Group;
using EvvoDex.Library.Controls;
using QRMAKERADLib;

namespace Quadetix.LayoutUtilities.Common.Parts
{
	/// <summary>
	/// プロパティストア
	/// </summary>
	public partial class ElementHost : PartsBase, ICustomTypeDescriptor
	{
		#region 図形要素

		#region 弧の形状
		/// <summary>
		/// 弧の形状
		/// </summary>
		[ElementType(ElementTypes.Figures), FigureType(FigureTypes.Arc)]
		[PartsCategory("FigureShape"), PartsDescription("ArcShape"), DisplayName("Shape")]
		public virtual ArcShape ArcShape
		{
			get
			{
				// The configured default survives when ElementParts is not an Arc: the as cast
				// yields null, the member access throws, and the catch only logs it.
				ArcShape arcShape = EvvoDex.Core.Parts.ConfigSettings.Figures.Arc.DefaultShape;
				try
				{
					Arc arc = this.ElementParts as Arc;
					arcShape = arc.Shape;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return arcShape;
			}
			set
			{
				try
				{
					Arc arc = this.ElementParts as Arc;
					arc.Shape = value;
				}
				catch (Exception e)
				{
					// A failed write is only traced, so the caller sees no error and the part
					// keeps its previous shape.
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 弧の開始角度
		/// <summary>
		/// 弧の開始角度
		/// </summary>
		[ElementType(ElementTypes.Figures), FigureType(FigureTypes.Arc)]
		[PartsCategory("FigureShape"), PartsDescription("ArcStartAngle"), DisplayName("StartAngle")]
		public virtual int ArcStartAngle
		{
			get
			{
				double startAngle = EvvoDex.Core.Parts.ConfigSettings.Figures.Arc.DefaultStartAngle;
				try
				{
					Arc arc = this.ElementParts as Arc;
					startAngle = arc.StartAngle;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				// Arc keeps the angle as a double; the value shown is passed through
				// PropertyConverter.RoundAngle and then cast to int, so the grid only ever shows
				// whole numbers.
				return (int)PropertyConverter.RoundAngle(startAngle, true);
			}
			set
			{
				try
				{
					Arc arc = this.ElementParts as Arc;
					// The int widens to double on assignment; this setter does no rounding or
					// range check of its own.
					arc.StartAngle = value;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 弧の終了角度
		/// <summary>
		/// 弧の終了角度
		/// </summary>
		[ElementType(ElementTypes.Figures), FigureType(FigureTypes.Arc)]
		[PartsCategory("FigureShape"), PartsDescription("ArcEndAngle"), DisplayName("EndAngle")]
		public virtual int ArcEndAngle
		{
			get
			{
				double endAngle = EvvoDex.Core.Parts.ConfigSettings.Figures.Arc.DefaultEndAngle;
				try
				{
					Arc arc = this.ElementParts as Arc;
					endAngle = arc.EndAngle;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				// Same conversion as the start angle: PropertyConverter.RoundAngle on the stored
				// double, then a cast to int.
				return (int)PropertyConverter.RoundAngle(endAngle, true);
			}
			set
			{
				try
				{
					Arc arc = this.ElementParts as Arc;
					arc.EndAngle = value;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 方向（弧の方向）
		/// <summary>
		/// 方向（弧の方向）
		/// </summary>
		[ElementType(ElementTypes.Figures), FigureType(FigureTypes.Arc)]
		[PartsCategory("FigureShape"), PartsDescription("ArcIsClockwise"), DisplayName("IsClockwise")]
		public virtual bool ArcIsClockwise
		{
			get
			{
				// A host whose part is not an Arc reports the configured default direction rather
				// than failing.
				bool isClockwise = EvvoDex.Core.Parts.ConfigSettings.Figures.Arc.DefaultIsClockwise;
				try
				{
					Arc arc = this.ElementParts as Arc;
					isClockwise = arc.IsClockwise;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return isClockwise;
			}
			set
			{
				try
				{
					Arc arc = this.ElementParts as Arc;
					arc.IsClockwise = value;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 外縁を閉じるかどうかを設定する値
		/// <summary>
		/// 外縁を閉じるかどうかを設定する値
		/// </summary>
		[ElementType(ElementTypes.Figures), FigureType( FigureTypes.Arc | FigureTypes.Bezier | FigureTypes.Polygon )]
		[PartsCategory("FigureShape"), PartsDescription("PointsClosed"), DisplayName("Closed")]
		public virtual bool PointsClosed
		{
			get
			{
				// Arc, Bezier and polygon hosts share this property, so it reads through the
				// common Figure type; a part that is not a Figure reports false.
				bool isClosed = false;
				try
				{
					Figure figure = this.ElementParts as Figure;
					isClosed = figure.Closed;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return isClosed;
			}
			set
			{
				try
				{
					// Changing Closed can move the figure's outline, so the write and the bounds
					// sync are grouped between BeginUpdate and EndUpdate(false).
					base.BeginUpdate();
					Figure figure = this.ElementParts as Figure;
					figure.Closed = value;
					// Copying figure.Bounds back keeps the host's Bounds equal to the part's; the
					// comparison skips the assignment when closing leaves the outline as it was.
					if (figure.Bounds != this.Bounds)
					{
						this.Bounds = figure.Bounds;
					}
					base.EndUpdate(false);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 頂点座標を取得または設定するための座標配列
		/// <summary>
		/// 頂点座標を取得または設定するための座標配列
		/// </summary>
		[ElementType(ElementTypes.Figures), FigureType( FigureTypes.Arc | FigureTypes.Bezier | FigureTypes.Polygon )]
		[Browsable(false)]
		[PartsCategory("FigureShape"), PartsDescription("PointsPoints"), DisplayName("Points")]
		public virtual PointCollection PointsPoints
		{
			get
			{
				// Get-only and hidden from the grid by Browsable(false); it returns null when the
				// part is not a PointBase.
				PointCollection pointCollection = null;
				try
				{
					PointBase pointBase = this.ElementParts as PointBase;
					pointCollection = pointBase.Points;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return pointCollection;
			}
		}
		#endregion

		#endregion

		#region グループ要素

		#region 線の幅
		/// <summary>
		/// 線の幅
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupStroke"), PartsDescription("GroupStrokeWidth"), DisplayName("StrokeWidth")]
		public virtual double GroupStrokeWidth
		{
			get
			{
				double width = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultWidth;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					// The stored width is in the stroke's own unit;
					// PropertyConverter.ToDisplayUnit turns it into the unit shown to the user,
					// and the setter applies ToSpecifiedUnit in the other direction.
					width = PropertyConverter.ToDisplayUnit(group.Stroke.Unit, group.Stroke.Width);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return width;
			}
			set
			{
				try
				{
					// The range check is done on the display value, before conversion. The
					// exception is caught by the catch below, so an out-of-range entry is only
					// traced and the width stays unchanged.
					if (value < MinimumStrokeWidth || MaximumStrokeWidth < value)
						throw new ArgumentOutOfRangeException();

					GroupBase group = this.ElementParts as GroupBase;
					group.Stroke.Width = PropertyConverter.ToSpecifiedUnit(group.Stroke.Unit, value);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 線の形式
		/// <summary>
		/// 線の形式
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupStroke"), PartsDescription("GroupStrokeDashStyle"), DisplayName("StrokeDashStyle")]
		[Editor(typeof(DashStyleEditor), typeof(UITypeEditor))]
		public virtual DashStyle GroupStrokeDashStyle
		{
			get
			{
				DashStyle dashStyle = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultDashStyle;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					dashStyle = group.Stroke.DashStyle;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return dashStyle;
			}
			set
			{
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					group.Stroke.DashStyle = value;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 線の終点
		/// <summary>
		/// 線の終点
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupStroke"), PartsDescription("GroupStrokeDashCap"), DisplayName("StrokeDashCap")]
		[Editor(typeof(DashCapEditor), typeof(UITypeEditor))]
		public virtual LineCap GroupStrokeDashCap
		{
			get
			{
				LineCap dashCap = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultDashCap;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					dashCap = group.Stroke.DashCap;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return dashCap;
			}
			set
			{
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					group.Stroke.DashCap = value;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 線を結合するときに使用する方法
		/// <summary>
		/// 線を結合するときに使用する方法
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupStroke"), PartsDescription("GroupStrokeLineJoin"), DisplayName("StrokeLineJoin")]
		[Editor(typeof(LineJoinEditor), typeof(UITypeEditor))]
		public virtual LineJoin GroupStrokeLineJoin
		{
			get
			{
				LineJoin lineJoin = EvvoDex.Core.Common.ConfigSettings.Pen.DefaultLineJoin;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					lineJoin = group.Stroke.LineJoin;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return lineJoin;
			}
			set
			{
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					group.Stroke.LineJoin = value;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 線の色
		/// <summary>
		/// 線の色
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupStroke"), PartsDescription("GroupStrokeColor"), DisplayName("StrokeColor")]
		public virtual byte GroupStrokeColor
		{
			get
			{
				byte colorByte = 0;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					// Only a SolidBrush stroke has a colour here; any other brush makes the cast
					// null, and the getter returns 0.
					SolidBrush brush = group.Stroke.Brush as SolidBrush;
					Color color = brush.Color;
					// The colour is reduced to a grey level by integer average: R=255, G=128, B=0
					// gives 383 / 3 = 127. The sum is at most 765, so the result always fits in a
					// byte.
					colorByte = Convert.ToByte(
						((int)color.R + (int)color.G + (int)color.B) / 3
					);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return colorByte;
			}
			set
			{
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					SolidBrush brush = group.Stroke.Brush as SolidBrush;
					Color color = brush.Color;
					// Writes the grey level to all three channels and keeps the current alpha, so
					// setting 127 turns any colour into (A, 127, 127, 127).
					brush.Color = Color.FromArgb(
						(int)color.A, (int)value, (int)value, (int)value
					);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 線の透過率
		/// <summary>
		/// 線の透過率
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupStroke"), PartsDescription("GroupStrokeAlpha"), DisplayName("StrokeAlpha")]
		public virtual byte GroupStrokeAlpha
		{
			get
			{
				byte alpha = 0;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					SolidBrush brush = group.Stroke.Brush as SolidBrush;
					// 0 is also what the getter returns on failure, so a failed read shows the
					// same value as a fully transparent stroke.
					alpha = brush.Color.A;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return alpha;
			}
			set
			{
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					SolidBrush brush = group.Stroke.Brush as SolidBrush;
					Color color = brush.Color;
					// Only alpha changes; R, G and B are copied from the current colour.
					brush.Color = Color.FromArgb(
						(int)value, (int)color.R, (int)color.G, (int)color.B
					);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 塗りつぶしの色
		/// <summary>
		/// 塗りつぶしの色
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupFill"), PartsDescription("GroupFillColor"), DisplayName("FillColor")]
		public virtual byte GroupFillColor
		{
			get
			{
				byte colorByte = 0;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					// Reads the group's Fill brush rather than the stroke, with the same grey
					// averaging: (10, 20, 30) gives 20.
					SolidBrush brush = group.Fill as SolidBrush;
					Color color = brush.Color;
					colorByte = Convert.ToByte(
						((int)color.R + (int)color.G + (int)color.B) / 3
					);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return colorByte;
			}
			set
			{
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					SolidBrush brush = group.Fill as SolidBrush;
					Color color = brush.Color;
					// Same as the stroke colour: all three channels get the grey level and the
					// alpha is kept.
					brush.Color = Color.FromArgb(
						(int)color.A, (int)value, (int)value, (int)value
					);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#region 塗りつぶしの透過率
		/// <summary>
		/// 塗りつぶしの透過率
		/// </summary>
		[ElementType(ElementTypes.Group)]
		[PartsCategory("GroupFill"), PartsDescription("GroupFillAlpha"), DisplayName("FillAlpha")]
		public virtual byte GroupFillAlpha
		{
			get
			{
				byte alpha = 0;
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					SolidBrush brush = group.Fill as SolidBrush;
					alpha = brush.Color.A;
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
				return alpha;
			}
			set
			{
				try
				{
					GroupBase group = this.ElementParts as GroupBase;
					SolidBrush brush = group.Fill as SolidBrush;
					Color color = brush.Color;
					// Only alpha changes; the fill's R, G and B are copied unchanged.
					brush.Color = Color.FromArgb(
						(int)value, (int)color.R, (int)color.G, (int)color.B
					);
				}
				catch (Exception e)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion

		#endregion

		#region プロパティ記述子コレクションの操作
		/// <summary>
		/// プロパティ記述子コレクション
		/// </summary>
		protected virtual PropertyDescriptorCollection PropertyDescriptors
		{
			get
			{
				return _propertyDescriptors;
			}
			set
			{
				// Assigning the same instance does nothing. Any other value, including null,
				// replaces the cache and calls OnPropertyRefresh; ElementHostCollection subscribes
				// to each host's PropertyRefresh event.
				if (value != _propertyDescriptors)
				{
					_propertyDescriptors = value;
					this.OnPropertyRefresh(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The ICustomTypeDescriptor members below pass true for noCustomTypeDesc, so
		/// TypeDescriptor uses the reflected metadata of the type instead of calling back into this
		/// implementation, which would recurse.
		/// </summary>
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public PropertyDescriptorCollection GetProperties()
		{
			// This overload returns the unfiltered reflected properties and neither reads nor
			// fills the cache.
			return TypeDescriptor.GetProperties(this, true);
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// The filtered list is built once and cached. Later calls return it as it is, whatever
			// attributes they pass, until PropertyDescriptors is reset.
			if (_propertyDescriptors == null)
			{
				// The field is written directly, not through PropertyDescriptors, so building the
				// cache raises no refresh notification.
				_propertyDescriptors = new PropertyDescriptorCollection(null);

				// Only descriptors whose attributes match an ElementTypeAttribute built from this
				// host's ElementType are considered at all.
				ElementTypeAttribute elementAttribute = new ElementTypeAttribute(this.ElementType);

				PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(this, attributes, true);
				foreach (PropertyDescriptor pd in descriptors)
				{
					// プロパティグリッドに表示すべきオブジェクトを決定
					if (pd.Attributes.Matches(elementAttribute))
					{
						bool add = true;
						// Starts from the property's own read-only state; only the FieldText
						// branch below changes it.
						bool readOnly = pd.IsReadOnly;
						
						// Figure properties are narrowed further by the concrete figure kind: each
						// case keeps the descriptor only if it also matches that kind's attribute.
						// An element type with no case leaves add true.
						if (pd.Attributes.Matches(figureAll))
						{
							switch (this.ElementType)
							{
								case ElementTypes.FigureLine:
									add = pd.Attributes.Matches(figureLine);
									break;
								case ElementTypes.FigureRectangle:
									add = pd.Attributes.Matches(figureRect);
									break;
								case ElementTypes.FigureEllipse:
									add = pd.Attributes.Matches(figureEllipse);
									break;
								case ElementTypes.FigurePolygon:
									add = pd.Attributes.Matches(figurePolygon);
									break;
								case ElementTypes.FigureArc:
									add = pd.Attributes.Matches(figureArc);
									break;
								case ElementTypes.FigurePolyline:
									add = pd.Attributes.Matches(figurePolyline);
									break;
								case ElementTypes.FigureFreeLine:
									add = pd.Attributes.Matches(figureFreeLine);
									break;
								case ElementTypes.FigureBezier:
									add = pd.Attributes.Matches(figureBezier);
									break;
							}
						}
						else if (pd.Attributes.Matches(barcodeAll))
						{
							// Barcode properties depend on the current CodeType of FieldBarcode,
							// so what is shown only changes after the cache is reset. A code type
							// with no case leaves the property visible.
							FieldBarcode fieldBarcode = this.FieldBarcode;
							switch (fieldBarcode.CodeType)
							{
								case enumCodeType.enumCommonCodeQR:
									add = pd.Attributes.Matches(barcodeQrCode);
									break;
								case enumCodeType.enumCodePDF417:
									add = pd.Attributes.Matches(barcodePdf417);
									break;
								case enumCodeType.enumCodeMaxiCode:
									add = pd.Attributes.Matches(barcodeMaxiCode);
									break;
								case enumCodeType.enumCodeDataMatrix:
									add = pd.Attributes.Matches(barcodeDataMatrix);
									break;
								case enumCodeType.enumCodeQRSymbolModelA:
									add = pd.Attributes.Matches(barcodeiQRCode);
									break;
								case enumCodeType.enumCodeCCCX:	// 合成
									add = pd.Attributes.Matches(barcodeComposite);
									break;
								case enumCodeType.enumCodeRSSX:
									add = pd.Attributes.Matches(barcodeRSS);
									break;
								case enumCodeType.enumCodeJANEAN13:
									add = pd.Attributes.Matches(barcodeEan13);
									break;
								case enumCodeType.enumCodeJANEAN8:
									add = pd.Attributes.Matches(barcodeEan8);
									break;
								case enumCodeType.enumCodeUPC:
									add = pd.Attributes.Matches(barcodeUpcA);
									break;
								case enumCodeType.enumCodeUPCE:
									add = pd.Attributes.Matches(barcodeUpcE);
									break;
								case enumCodeType.enumCodeCODABAR:
									add = pd.Attributes.Matches(barcodeCodabar);
									break;
								case enumCodeType.enumCodeITF:
									add = pd.Attributes.Matches(barcodeItf);
									break;
								case enumCodeType.enumCodeCODE39:
									add = pd.Attributes.Matches(barcodeCode39);
									break;
								case enumCodeType.enumCodeCODE93:
									add = pd.Attributes.Matches(barcodeCode93);
									break;
								case enumCodeType.enumCodeCODE128:
									add = pd.Attributes.Matches(barcodeCode128);
									break;
								case enumCodeType.enumCodeEANUCC128:
									add = pd.Attributes.Matches(barcodeEan128);
									break;
							}
						}
						else if (this.ElementType == ElementTypes.FieldText)
						{
							// For text fields, the listed layout properties keep their own
							// read-only state. The printer-font properties are editable only when
							// PrinterFontEnable is on, and every other property is read-only when
							// it is on. With PrinterFontEnable true, for example, PrinterFont is
							// editable but any property not listed is locked.
							switch (pd.Name)
							{
								case "Name":
								case "DefaultText":
								case "TextAlignment":
								case "Location":
								case "Size":
								case "Rotation":
								case "Locked":
									break;
								case "PrinterFont":
								case "PrinterFontBold":
								case "PrinterFontUnderline":
								case "PrinterFontReverse":
								case "PrinterFontWidth":
								case "PrinterFontHeight":
									readOnly = !UserSettings.Editor.PrinterFontEnable;
									break;
								default:
									readOnly = UserSettings.Editor.PrinterFontEnable;
									break;
							}
						}
						if (add)
						{
							// Wrapping the descriptor in PartsPropertyDescriptor carries the
							// computed read-only flag to the grid.
							_propertyDescriptors.Add(new PartsPropertyDescriptor(pd, readOnly));
						}
					}
				}
			}
			return _propertyDescriptors;
		}

		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			// The properties listed by these descriptors are declared on the host itself, so the
			// host is returned as the owner for every descriptor.
			return this;
		}
		#endregion

		#region バーコードフィールドでプロパティを切り替える場合に呼び出す
		/// <summary>
		/// バーコードフィールドでプロパティを切り替える場合に呼び出す
		/// </summary>
		public void RefleshPropertyDescriptors()
		{
			// Only FieldText hosts drop their cache here; for any other element type the call has
			// no effect.
			if (this.ElementType == ElementTypes.FieldText)
			{
				this.PropertyDescriptors = null;
			}
		}
		#endregion
	}
}
