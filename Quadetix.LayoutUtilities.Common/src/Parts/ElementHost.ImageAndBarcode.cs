/*
 * Exposes the image adjustment, image stroke and barcode settings of an ElementHost as editable
 * properties, each tagged with a category, a description key, an element type and, for barcodes,
 * the code types it applies to. Every getter fetches FieldImage.Adjustment,
 * FieldImage.Attributes.Stroke or FieldBarcode on each call and returns a fixed fallback if that
 * access throws. Every setter writes straight through to the same object. Exceptions in either
 * direction are traced as warnings and never rethrown, so a failed read looks like the default and
 * a failed or out-of-range write leaves the stored value unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using QRMAKERADLib;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Library.Controls;

namespace Quadetix.LayoutUtilities.Common.Parts
{
	public partial class ElementHost : PartsBase, ICustomTypeDescriptor
	{

		#region プロパティ

		#region Image設定用プロパティ

		/// <summary>
		/// Reads the live value from FieldImage.Adjustment on every call; nothing is cached on the
		/// host, so the grid always shows what the image object holds.
		/// </summary>
		[PartsCategory("ImageAdjustment"), PartsDescription("ImageBrightness"), ElementType(ElementTypes.Image)]
		public virtual int Brightness
		{
			get
			{
				// Fallback returned when the read throws, for example when FieldImage or its
				// Adjustment is null.
				int retVal = 0;

				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					retVal = adjustment.Brightness;
				}
				catch (Exception exc)
				{
					// The exception is only traced; the caller receives the fallback and cannot
					// tell a real 0 from a failed read.
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			// No range check here: any limit is left to ImageAdjustment, and a rejection by it is
			// only traced.
			set
			{
				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					adjustment.Brightness = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Same read-through pattern as Brightness, with 0 as the fallback and no range check on
		/// write.
		/// </summary>
		[PartsCategory("ImageAdjustment"), PartsDescription("ImageContrast"), ElementType(ElementTypes.Image)]
		public virtual int Contrast
		{
			get
			{
				int retVal = 0;

				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					retVal = adjustment.Contrast;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					adjustment.Contrast = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// The value passes through PropertyConverter.RoundValue with 2 both on read and on write,
		/// so the shown value and the stored value go through the same rounding.
		/// </summary>
		[PartsCategory("ImageAdjustment"), PartsDescription("ImageGammaCorrection"), ElementType(ElementTypes.Image)]
		public virtual double GammaCorrection
		{
			get
			{
				// Fallback of 1.0 when the read throws, unlike the 0 used by Brightness and
				// Contrast.
				double retVal = 1.0;

				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					retVal = PropertyConverter.RoundValue(adjustment.GammaCorrection, 2);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					// Rounding is applied before storing, so ImageAdjustment never receives the
					// unrounded input.
					adjustment.GammaCorrection = PropertyConverter.RoundValue(value, 2);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Reads and writes the MonochromeTypes value directly with no cast, falling back to
		/// Chameleon when the read throws.
		/// </summary>
		[PartsCategory("ImageAdjustment"), PartsDescription("ImageMonochrome"), ElementType(ElementTypes.Image)]
		public virtual MonochromeTypes Monochrome
		{
			get
			{
				MonochromeTypes retVal = MonochromeTypes.Chameleon;

				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					retVal = adjustment.Monochrome;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					adjustment.Monochrome = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Fallback of 127 when the read fails; the setter stores any int without checking it.
		/// </summary>
		[PartsCategory("ImageAdjustment"), PartsDescription("ImageThresholdValue"), ElementType(ElementTypes.Image)]
		public virtual int ThresholdValue
		{
			get
			{
				int retVal = 127;

				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					retVal = adjustment.ThresholdValue;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAdjustment adjustment = FieldImage.Adjustment;
					adjustment.ThresholdValue = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Converts between the stroke's own Stroke.Unit and the display unit through
		/// PropertyConverter, so the grid value depends on the unit stored on the stroke.
		/// </summary>
		[PartsCategory("ImageStroke"), DisplayName("StrokeWidth"), PartsDescription("ImageStrokeWidth"), ElementType(ElementTypes.Image)]
		public virtual double ImageStrokeWidth
		{
			get
			{
				// The configured default width is returned as is, without the unit conversion
				// applied on success.
				double retVal = ConfigSettings.Pen.DefaultWidth;

				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					retVal = PropertyConverter.ToDisplayUnit(attributes.Stroke.Unit, attributes.Stroke.Width);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					// The bounds are inclusive and checked on the display-unit value, before
					// conversion. The exception thrown here is caught by the same try, so an
					// out-of-range value is only traced and the old width stays.
					if (value < MinimumStrokeWidth || value > MaximumStrokeWidth)
					{
						throw new ArgumentOutOfRangeException();
					}

					ImageAttributes attributes = FieldImage.Attributes;
					// Converts back using the same Stroke.Unit the getter read from, so a value
					// read and written back unchanged maps to the same stored unit.
					attributes.Stroke.Width = PropertyConverter.ToSpecifiedUnit(attributes.Stroke.Unit, value);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		[PartsCategory("ImageStroke"), DisplayName("StrokeDashStyle"), PartsDescription("ImageStrokeDashStyle")]
		[Editor(typeof(DashStyleEditor), typeof(UITypeEditor)), ElementType(ElementTypes.Image)]
		public virtual EvvoDex.Core.Common.DashStyle ImageStrokeDashStyle
		{
			get
			{
				// Fallback from the configured pen default when Attributes or Stroke cannot be
				// read.
				EvvoDex.Core.Common.DashStyle retVal = ConfigSettings.Pen.DefaultDashStyle;

				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					retVal = attributes.Stroke.DashStyle;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					// Stores the dash style on the stroke with no validation; the DashStyleEditor
					// only affects how the value is picked in the grid.
					ImageAttributes attributes = FieldImage.Attributes;
					attributes.Stroke.DashStyle = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		[PartsCategory("ImageStroke"), DisplayName("StrokeDashCap"), PartsDescription("ImageStrokeDashCap")]
		[Editor(typeof(DashCapEditor), typeof(UITypeEditor)), ElementType(ElementTypes.Image)]
		public virtual LineCap ImageStrokeDashCap
		{
			get
			{
				// Fallback from the configured pen dash cap when the read throws.
				LineCap retVal = ConfigSettings.Pen.DefaultDashCap;

				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					retVal = attributes.Stroke.DashCap;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					attributes.Stroke.DashCap = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		[PartsCategory("ImageStroke"), DisplayName("StrokeLineJoin"), PartsDescription("ImageStrokeLineJoin")]
		[Editor(typeof(LineJoinEditor), typeof(UITypeEditor)), ElementType(ElementTypes.Image)]
		public virtual LineJoin ImageStrokeLineJoin
		{
			get
			{
				// Fallback from the configured pen line join when the read throws.
				LineJoin retVal = ConfigSettings.Pen.DefaultLineJoin;

				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					retVal = attributes.Stroke.LineJoin;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					attributes.Stroke.LineJoin = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Presents the stroke colour as a single grey level; it works only when the stroke brush
		/// is a SolidBrush.
		/// </summary>
		[PartsCategory("ImageStroke"), DisplayName("StrokeColor"), PartsDescription("ImageStrokeColor"), ElementType(ElementTypes.Image)]
		public virtual byte ImageStrokeColor
		{
			get
			{
				byte retVal = 0;

				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					// The as cast yields null for any other brush type, and the next line then
					// throws, so the getter returns 0.
					SolidBrush solidBrush = attributes.Stroke.Brush as SolidBrush;
					Color color = solidBrush.Color;
					// Integer mean of the three channels, e.g. (255 + 128 + 0) / 3 = 383 / 3 =
					// 127. The maximum is 765 / 3 = 255, so the conversion to byte cannot
					// overflow.
					retVal = Convert.ToByte((color.R + color.G + color.B) / 3);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					SolidBrush solidBrush = attributes.Stroke.Brush as SolidBrush;
					// The current colour is read first only to keep its alpha channel.
					Color color = solidBrush.Color;
					// Writes the same value to R, G and B, so a coloured stroke becomes grey. For
					// example, (A=200, 255, 128, 0) set to 127 becomes (200, 127, 127, 127).
					solidBrush.Color = Color.FromArgb(color.A, value, value, value);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		[PartsCategory("ImageStroke"), DisplayName("StrokeAlpha"), PartsDescription("ImageStrokeAlpha"), ElementType(ElementTypes.Image)]
		public virtual byte ImageStrokeAlpha
		{
			get
			{
				// Fallback of 0 (fully transparent) when the brush is missing or is not a
				// SolidBrush.
				byte retVal = 0;

				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					SolidBrush solidBrush = attributes.Stroke.Brush as SolidBrush;
					retVal = solidBrush.Color.A;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					ImageAttributes attributes = FieldImage.Attributes;
					SolidBrush solidBrush = attributes.Stroke.Brush as SolidBrush;
					Color color = solidBrush.Color;
					// Keeps R, G and B and replaces only alpha, so this and ImageStrokeColor can
					// be set in either order without overwriting each other.
					solidBrush.Color = Color.FromArgb(value, color.R, color.G, color.B);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		#endregion

		#region Barcode設定用プロパティ

		/// <summary>エレメント：Barcode</summary>
		/// <value>バーコードのバーの高さ</value>
		[PartsCategory("BarcodeSettings"), PartsDescription("BarcodeBarHeight"), BarcodeType(enumCodeType.CodeTypeEAN13, enumCodeType.CodeTypeEAN8, enumCodeType.CodeTypeUPC_A, enumCodeType.CodeTypeUPC_E, enumCodeType.CodeTypeNw7, enumCodeType.CodeTypeInterleaved2of5, enumCodeType.CodeTypeCODE128, enumCodeType.CodeTypeCODE128GS1, enumCodeType.CodeTypeCODE128AIM, enumCodeType.CodeTypeCODE128JAN), ElementType(ElementTypes.Barcode)]
		public virtual double BarHeight
		{
			// Bar height in display units, converted from the barcode's CellUnit, the same unit
			// CellPitch uses.
			get
			{
				// Fallback of 15 when the read throws, returned without unit conversion.
				double retVal = 15;

				try
				{
					// FieldBarcode is read once into a local so that CellUnit and BarHeight come
					// from the same object.
					FieldBarcode barcode = FieldBarcode;
					retVal = PropertyConverter.ToDisplayUnit(barcode.CellUnit, barcode.BarHeight);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;

			}
			set
			{
				try
				{
					// Inclusive bounds on the display-unit value. An out-of-range value throws, is
					// caught below and is only traced, leaving the stored height unchanged.
					if (value < MinimumBarHeight || value > MaximumBarHeight)
					{
						throw new ArgumentOutOfRangeException();
					}

					FieldBarcode barcode = FieldBarcode;
					// Converts with the barcode's current CellUnit, so the stored height depends
					// on that unit.
					barcode.BarHeight = PropertyConverter.ToSpecifiedUnit(barcode.CellUnit, value);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>エレメント：Barcode</summary>
		/// <value>セル・ピッチの調整量。</value>
		[ElementType(ElementTypes.Barcode), PartsDescription("BarcodeCellAdjust"), BarcodeType(enumCodeType.CodeTypePDF417, enumCodeType.CodeTypeQRCODE, enumCodeType.CodeTypeDataMatrix, enumCodeType.CodeTypeDWRSS, enumCodeType.CodeTypeMAXICODE, enumCodeType.CodeTypeVeriCode, enumCodeType.CodeTypeCode1, enumCodeType.CodeTypeEAN13, enumCodeType.CodeTypeEAN8, enumCodeType.CodeTypeUPC_A, enumCodeType.CodeTypeUPC_E, enumCodeType.CodeTypeInterleaved2of5, enumCodeType.CodeTypeNw7, enumCodeType.CodeTypeCODE128, enumCodeType.CodeTypeCODE128GS1, enumCodeType.CodeTypeCODE128AIM, enumCodeType.CodeTypeCODE128JAN), PartsCategory("BarcodeSettings")]
		public virtual short CellAdjust
		{
			// Passes the short through unchanged in both directions with no range check; the
			// fallback is 0.
			get
			{
				short retVal = 0;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.CellAdjust;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.CellAdjust = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>エレメント：Barcode</summary>
		/// <value>セル・ピッチ。</value>
		[PartsCategory("BarcodeSettings"), PartsDescription("BarcodeCellPitch"), BarcodeType(enumCodeType.CodeTypePDF417, enumCodeType.CodeTypeQRCODE, enumCodeType.CodeTypeDataMatrix, enumCodeType.CodeTypeDWRSS, enumCodeType.CodeTypeMAXICODE, enumCodeType.CodeTypeVeriCode, enumCodeType.CodeTypeCode1, enumCodeType.CodeTypeEAN13, enumCodeType.CodeTypeEAN8, enumCodeType.CodeTypeUPC_A, enumCodeType.CodeTypeUPC_E, enumCodeType.CodeTypeInterleaved2of5, enumCodeType.CodeTypeNw7, enumCodeType.CodeTypeCODE128, enumCodeType.CodeTypeCODE128GS1, enumCodeType.CodeTypeCODE128AIM, enumCodeType.CodeTypeCODE128JAN), ElementType(ElementTypes.Barcode)]
		public virtual double CellPitch
		{
			get
			{
				// Fallback of 50 when the read throws, returned without unit conversion, unlike a
				// successful read.
				double retVal = 50;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = PropertyConverter.ToDisplayUnit(barcode.CellUnit, barcode.CellPitch);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					// Same inclusive range pattern as BarHeight, using MinimumCellPitch and
					// MaximumCellPitch; a rejected value is only traced.
					if (value < MinimumCellPitch || value > MaximumCellPitch)
					{
						throw new ArgumentOutOfRangeException();
					}

					FieldBarcode barcode = FieldBarcode;
					barcode.CellPitch = PropertyConverter.ToSpecifiedUnit(barcode.CellUnit, value);
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Its BarcodeType attribute lists only Interleaved 2 of 5, NW-7 and CODE128, but the
		/// accessors read and write FieldBarcode whatever the current code type is.
		/// </summary>
		[ElementType(ElementTypes.Barcode), PartsDescription("BarcodeChkDigit"), BarcodeType(enumCodeType.CodeTypeInterleaved2of5, enumCodeType.CodeTypeNw7, enumCodeType.CodeTypeCODE128), PartsCategory("BarcodeSettings")]
		public virtual enumOnOff ChkDigit
		{
			get
			{
				// Fallback of Off when the read throws.
				enumOnOff retVal = enumOnOff.Off;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.ChkDigit;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.ChkDigit = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		[PartsCategory("BarcodeSettings"), PartsDescription("BarcodeChrDisplay"), ElementType(ElementTypes.Barcode), BarcodeType(enumCodeType.CodeTypeDWRSS, enumCodeType.CodeTypeCode1, enumCodeType.CodeTypeUPC_A, enumCodeType.CodeTypeUPC_E, enumCodeType.CodeTypeEAN13, enumCodeType.CodeTypeEAN8, enumCodeType.CodeTypeInterleaved2of5, enumCodeType.CodeTypeNw7, enumCodeType.CodeTypeCODE128, enumCodeType.CodeTypeCODE128GS1, enumCodeType.CodeTypeCODE128AIM, enumCodeType.CodeTypeCODE128JAN)]
		public virtual enumChrDisplay ChrDisplay
		{
			get
			{
				// Fallback of DOWN when the read throws; the value is passed through with no cast.
				enumChrDisplay retVal = enumChrDisplay.DOWN;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.ChrDisplay;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.ChrDisplay = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>バーコードの種類</summary>
		[PartsCategory("BarcodeSettings"), PartsDescription("BarcodeCodeType"), ElementType(ElementTypes.Barcode), BarcodeType(enumCodeType.CodeTypePDF417, enumCodeType.CodeTypeQRCODE, enumCodeType.CodeTypeDataMatrix, enumCodeType.CodeTypeDWRSS, enumCodeType.CodeTypeMAXICODE, enumCodeType.CodeTypeVeriCode, enumCodeType.CodeTypeCode1, enumCodeType.CodeTypeEAN13, enumCodeType.CodeTypeEAN8, enumCodeType.CodeTypeUPC_A, enumCodeType.CodeTypeUPC_E, enumCodeType.CodeTypeInterleaved2of5, enumCodeType.CodeTypeNw7, enumCodeType.CodeTypeCODE128, enumCodeType.CodeTypeCODE128GS1, enumCodeType.CodeTypeCODE128AIM, enumCodeType.CodeTypeCODE128JAN)]
		public virtual BarcodeTypes CodeType
		{
			// Exposed as BarcodeTypes but stored as enumCodeType. Both casts depend on the two
			// enums sharing underlying numeric values.
			get
			{
				// Fallback of QrCode when the read throws.
				BarcodeTypes retVal = BarcodeTypes.QrCode;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = (BarcodeTypes)barcode.CodeType;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					// The cast does not check that the value is a defined enumCodeType member.
					barcode.CodeType = (enumCodeType) value;
					// Reset to null after the type changes, because many properties here are
					// tagged with the code types they apply to and that set depends on CodeType.
					// It is not reached if the assignment above throws.
					PropertyDescriptors = null;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Converts between QrEccLevel and enumEccLevel by cast, relying on matching numeric
		/// values. Its BarcodeType lists QR Code and VeriCode.
		/// </summary>
		[PartsCategory("BarcodeSettings"), PartsDescription("BarcodeEccLevel"), ElementType(ElementTypes.Barcode), BarcodeType(enumCodeType.CodeTypeQRCODE, enumCodeType.CodeTypeVeriCode)]
		public virtual QrEccLevel EccLevel
		{
			get
			{
				// Fallback of Midium when the read throws.
				QrEccLevel retVal = QrEccLevel.Midium;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = (QrEccLevel)barcode.EccLevel;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.EccLevel = (QRMAKERADLib.enumEccLevel)value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// It carries no category, description or type attributes, unlike the other settings. The
		/// getter returns whatever FieldBarcode.InputDataA returns, or null if the read throws, so
		/// callers must handle null.
		/// </summary>
		public virtual byte[] InputDataA
		{
			get
			{
				byte[] retVal = null;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.InputDataA;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					// Assigns the array as given, null included; any rejection by FieldBarcode is
					// only traced.
					barcode.InputDataA = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Same pass-through pattern as InputDataA, using the barcode's InputDataB and falling back
		/// to null.
		/// </summary>
		public virtual byte[] InputDataB
		{
			get
			{
				byte[] retVal = null;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.InputDataB;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.InputDataB = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>
		/// Converts between QrModelNo and enumModelNo by cast, relying on matching numeric values.
		/// It is tagged for QR Code only.
		/// </summary>
		[PartsCategory("BarcodeSettings"), PartsDescription("BarcodeModelNo"), ElementType(ElementTypes.Barcode), BarcodeType(enumCodeType.CodeTypeQRCODE)]
		public virtual QrModelNo ModelNo
		{
			get
			{
				// Fallback of Model2 when the read throws.
				QrModelNo retVal = QrModelNo.Model2;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = (QrModelNo)barcode.ModelNo;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.ModelNo = (QRMAKERADLib.enumModelNo)value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>エレメント：Barcode</summary>
		[PartsCategory("BarcodeSettings"), PartsDescription("BarcodeNwRatio"), BarcodeType(enumCodeType.CodeTypeInterleaved2of5, enumCodeType.CodeTypeNw7, enumCodeType.CodeTypeCODE128), ElementType(ElementTypes.Barcode)]
		public virtual float NwRatio
		{
			// The float ratio is rounded through PropertyConverter.RoundValue with 2 and converted
			// back to float on both read and write, so both directions share the same rounding.
			get
			{
				// Fallback of 2.5 when the read throws.
				float retVal = 2.5f;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = Convert.ToSingle(PropertyConverter.RoundValue(barcode.NwRatio, 2));
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;

			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					// No range check; the rounded ratio is stored even if the barcode later
					// rejects it, and that rejection is only traced.
					barcode.NwRatio = Convert.ToSingle(PropertyConverter.RoundValue(value, 2));
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>エレメント：Barcode</summary>
		/// <value>EANUPC２桁補助コード、５桁補助コード追加の有無</value>
		[ElementType(ElementTypes.Barcode), PartsDescription("BarcodeOptEANUPC"), BarcodeType(enumCodeType.CodeTypeEAN13, enumCodeType.CodeTypeEAN8, enumCodeType.CodeTypeUPC_A, enumCodeType.CodeTypeUPC_E), PartsCategory("BarcodeSettings")]
		public virtual enumOptEANUPC OptEANUPC
		{
			// Passed through unchanged, falling back to None. It is tagged for the EAN and UPC
			// code types only.
			get
			{
				enumOptEANUPC retVal = enumOptEANUPC.None;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.OptEANUPC;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.OptEANUPC = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>エレメント：Barcode</summary>
		[ElementType(ElementTypes.Barcode), PartsCategory("BarcodeSettings"), PartsDescription("BarcodeOptITF"), BarcodeType(enumCodeType.CodeTypeInterleaved2of5)]
		public virtual enumOptITF OptITF
		{
			get
			{
				// Fallback of NoCheck when the read throws. It is tagged for Interleaved 2 of 5
				// only.
				enumOptITF retVal = enumOptITF.NoCheck;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.OptITF;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.OptITF = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		[PartsDescription("BarcodeOptCODE128"), BarcodeType(enumCodeType.CodeTypeCODE128AIM, enumCodeType.CodeTypeCODE128JAN), PartsCategory("BarcodeSettings"), ElementType(ElementTypes.Barcode)]
		public virtual enumOptCODE128 OptCODE128
		{
			get
			{
				// Fallback of Normal when the read throws. It is tagged for CODE128 AIM and
				// CODE128 JAN only.
				enumOptCODE128 retVal = enumOptCODE128.Normal;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.OptCODE128;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.OptCODE128 = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		[BarcodeType(enumCodeType.CodeTypePDF417), PartsCategory("BarcodeSettings"), ElementType(ElementTypes.Barcode), PartsDescription("BarcodePDF417Column")]
		public virtual short PDF417Column
		{
			// The PDF417 column count is passed through without bounds checks; the fallback 0 is
			// returned only when the read throws.
			get
			{
				short retVal = 0;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.PDF417Column;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.PDF417Column = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}

		/// <summary>エレメント：Barcode</summary>
		[PartsDescription("BarcodePDF417Ecc"), ElementType(ElementTypes.Barcode), PartsCategory("BarcodeSettings"), BarcodeType(enumCodeType.CodeTypePDF417)]
		public virtual enumPDF417Ecc PDF417Ecc
		{
			get
			{
				// Fallback of Level0 when the read throws; the value is stored with no cast or
				// validation.
				enumPDF417Ecc retVal = enumPDF417Ecc.Level0;

				try
				{
					FieldBarcode barcode = FieldBarcode;
					retVal = barcode.PDF417Ecc;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}

				return retVal;
			}
			set
			{
				try
				{
					FieldBarcode barcode = FieldBarcode;
					barcode.PDF417Ecc = value;
				}
				catch (Exception exc)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exc);
				}
			}
		}
		#endregion

		#endregion
	}

}
