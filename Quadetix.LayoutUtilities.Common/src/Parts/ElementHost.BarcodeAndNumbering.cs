/*
 * Exposes barcode and numbering settings of a layout element as virtual properties that forward
 * either to the element's barcode field object (FieldBarcode) or to its parts object cast to
 * NumberBase. Each getter starts from a hard-coded fallback, tries to read the underlying value,
 * and if that throws, writes a warning through Trace.Customize.TraceData and returns the fallback.
 * Each setter tries the write and, on failure, only traces it. Exceptions from the underlying
 * reads and writes therefore never reach callers. The attributes tag every property with an
 * element type, a category and a description key, and tag barcode settings with the code types
 * they belong to.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Diagnostics;
using EvvoDex.Core.Common;

using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;
using QRMAKERADLib;

namespace Quadetix.LayoutUtilities.Common.Parts
{
	/// <summary>
	/// Elementクラスの1つ上の階層のクラス。Showクラスの配下。
	/// PartsBaseは、ElementHost配下の部品を全て継承しているクラス。
	/// </summary>
	public partial class ElementHost
		: EvvoDex.Core.Parts.PartsBase, System.ComponentModel.ICustomTypeDescriptor
	{

		#region プロパティを定義
		/// <summary>
		/// PDF417要素のモデル設定
		/// default: 1
		/// </summary>
		[BarcodeType(QRMAKERADLib.enumCodeType.enumCodeTypePDF417),
		ElementType(ElementTypes.Barcode),
		PartsDescription("BarcodePDF417Model"),
		PartsCategory("BarcodeSettings")]
		public virtual QRMAKERADLib.enumPDF417Model PDF417Model
		{
			get
			{
				// The local is seeded with a fallback before the read. If FieldBarcode or its
				// property throws, the getter still returns a defined enum value instead of
				// failing.
				QRMAKERADLib.enumPDF417Model value = QRMAKERADLib.enumPDF417Model.enumPDF417ModeTruncated;
				try
				{
					// This is the only statement that can replace the fallback. Once it completes,
					// the getter returns whatever the barcode object reports.
					value = this.FieldBarcode.PDF417Model;
				}
				catch (System.Exception e)
				{
					// The exception object is passed as trace data with event id 0 at warning
					// level. Execution then falls through to return the fallback, so callers
					// cannot tell a failed read from a real value.
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				// A failed write is swallowed after tracing. The barcode keeps its previous
				// setting, and the caller gets no error or return value to detect this.
				try
				{
					this.FieldBarcode.PDF417Model = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// PDF417要素の行方向のセル数指定
		/// default: 0
		/// </summary>
		[BarcodeType(QRMAKERADLib.enumCodeType.enumCodeTypePDF417),
		ElementType(ElementTypes.Barcode),
		PartsDescription("BarcodePDF417Row"),
		PartsCategory("BarcodeSettings")]
		public virtual short PDF417Row
		{
			get
			{
				// The row count falls back to 0, which is also the default named in the summary.
				short value = 0;
				try
				{
					value = this.FieldBarcode.PDF417Row;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.PDF417Row = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// PDF417要素のモジュール（X：セルの幅／Y：セルの高さ）の比
		/// default: 4
		/// </summary>
		[BarcodeType(QRMAKERADLib.enumCodeType.enumCodeTypePDF417),
		ElementType(ElementTypes.Barcode),
		PartsDescription("BarcodePDF417XYratio"),
		PartsCategory("BarcodeSettings")]
		public virtual short PDF417XYratio
		{
			get
			{
				// The fallback of 4 equals the default named in the summary, so a failed read
				// reports the documented ratio.
				short value = 4;
				try
				{
					value = this.FieldBarcode.PDF417XYratio;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.PDF417XYratio = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}


		/// <summary>
		/// バージョンを設定または取得する。
		/// default: 0
		/// </summary>
		[System.ComponentModel.DisplayName("Version"),
		ElementType(ElementTypes.Barcode),
		PartsDescription("BarcodeQRversion"),
		BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeQR,
			QRMAKERADLib.enumCodeType.enumCodeTypeDMATRIX,
			QRMAKERADLib.enumCodeType.enumCodeTypeMiCRo),
		PartsCategory("BarcodeSettings")]
		public virtual short QRversion
		{
			// One property serves the QR, DataMatrix and MiCRo code types listed in the attribute.
			// DisplayName makes a property grid show it as "Version" rather than QRversion.
			get
			{
				short value = 0;
				try
				{
					value = this.FieldBarcode.QRversion;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.QRversion = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// クワイエットゾーンの設定をします。
		/// default: 5
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeQR,
			QRMAKERADLib.enumCodeType.enumCodeTypePDF417,
			QRMAKERADLib.enumCodeType.enumCodeTypeMaxiCode,
			QRMAKERADLib.enumCodeType.enumCodeTypeDMATRIX,
			QRMAKERADLib.enumCodeType.enumCodeTypeMiCRo,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN128,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN13,
			QRMAKERADLib.enumCodeType.enumCodeTypeI25,
			QRMAKERADLib.enumCodeType.enumCodeTypeITF14,
			QRMAKERADLib.enumCodeType.enumCodeTypeNW7,
			QRMAKERADLib.enumCodeType.enumCodeTypeS25,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCA,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCE,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP2,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP5),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeQuietZone")]
		public virtual short QuietZone
		{
			get
			{
				// The fallback of 5 equals the summary's default. The attribute lists both the 2D
				// types and the linear types, so every listed code type shares this one quiet-zone
				// value.
				short value = 5;
				try
				{
					value = this.FieldBarcode.QuietZone;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					// The value is handed over unchecked; any range limits are left to the barcode
					// object, whose rejection surfaces only as a trace.
					this.FieldBarcode.QuietZone = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}


		/// <summary>
		/// バーコードの文字列フォントを設定します。
		/// ポイント単位以外のフォントは設定されません。
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN128,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN13,
			QRMAKERADLib.enumCodeType.enumCodeTypeI25,
			QRMAKERADLib.enumCodeType.enumCodeTypeITF14,
			QRMAKERADLib.enumCodeType.enumCodeTypeNW7,
			QRMAKERADLib.enumCodeType.enumCodeTypeS25,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCA,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCE,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP2,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP5),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		System.ComponentModel.DisplayName("Font"),
		PartsDescription("BarcodeFontName")]
		public virtual System.Drawing.Font BarcodeFont
		{
			get
			{
				// Null is the fallback, so callers must handle a null Font whenever the read
				// fails.
				System.Drawing.Font value = null;
				try
				{
					// The getter returns a clone, not the stored Font. Changing or disposing the
					// returned object does not touch FieldBarcode.Font, and the caller owns the
					// clone, which is IDisposable. If the stored Font is null, calling Clone
					// throws, and the getter returns null after tracing.
					value = (System.Drawing.Font)this.FieldBarcode.Font.Clone();
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					// Only point-based fonts are accepted. For example, new Font("Arial", 10f)
					// uses GraphicsUnit.Point and is stored. new Font("Arial", 10f,
					// GraphicsUnit.Pixel) takes the early return and leaves the previous font in
					// place. A null value throws here and is traced.
					if (value.Unit != GraphicsUnit.Point)
					{
						// This return sits inside the try, so a font rejected for its unit is
						// dropped silently, without a trace entry.
						return;
					}
					this.FieldBarcode.Font = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// GS1コンポジットのタイプを指定します。
		/// default: RSS14StdCCA
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeCompositeModel")]
		public virtual GS1CompositeModel CompositeModel
		{
			get
			{
				// The fallback is RSS14StdCCA, which matches the default in the summary.
				GS1CompositeModel value = GS1CompositeModel.RSS14StdCCA;
				try
				{
					// The conversion is a plain enum cast by underlying number, so
					// GS1CompositeModel must keep the same numeric values as enumCompositeModel.
					// Enum casts never throw, so a mismatch yields a wrong member rather than the
					// fallback.
					value = (GS1CompositeModel)this.FieldBarcode.CompositeModel;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					// The reverse cast follows the same numeric-value rule. A GS1CompositeModel
					// value with no counterpart is passed through as a raw number, and any refusal
					// comes from the barcode object.
					this.FieldBarcode.CompositeModel = (QRMAKERADLib.enumCompositeModel)value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// DataMatrixの場合に型番を指定できます。
		/// default: ECC200
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeDMATRIX),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeDmxModel")]
		public virtual QRMAKERADLib.enumDmxModel DmxModel
		{
			get
			{
				// The fallback is ECC200, which matches the default in the summary.
				QRMAKERADLib.enumDmxModel value = QRMAKERADLib.enumDmxModel.enumDmxModelECC200;
				try
				{
					value = this.FieldBarcode.DmxModel;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.DmxModel = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// MaxiCodeの場合にモードを指定できる
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeMaxiCode),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeMaxiCodeMode")]
		public virtual QRMAKERADLib.enumMaxiCodeMode MaxiCodeMode
		{
			get
			{
				// The fallback is mode 2; the summary names no default for MaxiCode.
				QRMAKERADLib.enumMaxiCodeMode value = QRMAKERADLib.enumMaxiCodeMode.enumMaxiCodeMode2;
				try
				{
					value = this.FieldBarcode.MaxiCodeMode;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.MaxiCodeMode = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// RSS Expandedの場合にカラム数を指定できる
		/// default: 4
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeRssExpColumn")]
		public virtual short RssExpColumn
		{
			get
			{
				// The fallback of 4 equals the summary's column default for RSS Expanded.
				short value = 4;
				try
				{
					value = this.FieldBarcode.RssExpColumn;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.RssExpColumn = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// RSSコードの高さ
		/// default: 33
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeRssHeight")]
		public virtual short RssHeight
		{
			get
			{
				// The fallback of 33 equals the summary's default height. One value serves both
				// RSS types listed in the attribute.
				short value = 33;
				try
				{
					value = this.FieldBarcode.RssHeight;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.RssHeight = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// RSS Expandedの場合にサブタイプを指定できる
		/// default : RSS14Std
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeRssModel")]
		public virtual GS1DatabarModel RssModel
		{
			get
			{
				GS1DatabarModel value = GS1DatabarModel.RSS14Std;
				try
				{
					// This read uses the same numeric enum cast as CompositeModel, so
					// GS1DatabarModel and enumRSSModel must keep matching underlying values.
					value = (GS1DatabarModel)this.FieldBarcode.RssModel;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					// The write casts back by number, under the same matching-value rule as the
					// read.
					this.FieldBarcode.RssModel = (QRMAKERADLib.enumRSSModel)value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// アットマークの設定
		/// default: enum.OFF
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeQR,
			QRMAKERADLib.enumCodeType.enumCodeTypeMiCRo),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeAtMark")]
		public virtual QRMAKERADLib.enumOnOff AtMark
		{
			get
			{
				// Off is both the fallback and the default named in the summary.
				QRMAKERADLib.enumOnOff value = QRMAKERADLib.enumOnOff.enumOnOffOff;
				try
				{
					value = this.FieldBarcode.AtMark;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.AtMark = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// GS1コンポジットの場合にCompositeシンボル部分の文字列の表示・非表示を指定する
		/// default: enum.OFF
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeDsp2dStr")]
		public virtual QRMAKERADLib.enumOnOff Dsp2dStr
		{
			get
			{
				// Off is the fallback here as well. The attribute limits this setting to the RSS
				// code type.
				QRMAKERADLib.enumOnOff value = QRMAKERADLib.enumOnOff.enumOnOffOff;
				try
				{
					value = this.FieldBarcode.Dsp2dStr;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.Dsp2dStr = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 【未対応】
		/// </summary>
		[ElementType(ElementTypes.Barcode),
		System.ComponentModel.Editor(
			typeof(System.ComponentModel.Design.MultilineStringEditor),
			typeof(System.Drawing.Design.UITypeEditor)),
		PartsDescription("BarcodeDspPString"),
		BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN128,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN13,
			QRMAKERADLib.enumCodeType.enumCodeTypeI25,
			QRMAKERADLib.enumCodeType.enumCodeTypeITF14,
			QRMAKERADLib.enumCodeType.enumCodeTypeNW7,
			QRMAKERADLib.enumCodeType.enumCodeTypeS25,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCA,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCE,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP2,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP5),
		PartsCategory("BarcodeSettings"),
	System.ComponentModel.Browsable(false)]
		public virtual string DspPString
		{
			get
			{
				// Browsable(false) keeps this property and the three Dsp properties below out of a
				// PropertyGrid, although code can still read and write them. Only an exception
				// triggers the empty-string fallback. A null returned by the underlying property
				// passes straight through.
				string value = string.Empty;
				try
				{
					value = this.FieldBarcode.DspPString;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.DspPString = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 【未対応】
		/// </summary>
		[ElementType(ElementTypes.Barcode),
		BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN128,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN13,
			QRMAKERADLib.enumCodeType.enumCodeTypeI25,
			QRMAKERADLib.enumCodeType.enumCodeTypeITF14,
			QRMAKERADLib.enumCodeType.enumCodeTypeNW7,
			QRMAKERADLib.enumCodeType.enumCodeTypeS25,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCA,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCE,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP2,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP5),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeDspStrSrc"),
		System.ComponentModel.Browsable(false)]
		public virtual short DspStrSrc
		{
			get
			{
				// Unlike the neighbouring Dsp properties, this one falls back to 1 instead of 0.
				short value = 1;
				try
				{
					value = this.FieldBarcode.DspStrSrc;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.DspStrSrc = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 【未対応】
		/// </summary>
		[PartsCategory("BarcodeSettings"),
		BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN128,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN13,
			QRMAKERADLib.enumCodeType.enumCodeTypeI25,
			QRMAKERADLib.enumCodeType.enumCodeTypeITF14,
			QRMAKERADLib.enumCodeType.enumCodeTypeNW7,
			QRMAKERADLib.enumCodeType.enumCodeTypeS25,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCA,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCE,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP2,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP5),
	ElementType(ElementTypes.Barcode),
		PartsDescription("BarcodeDspStrWidth"),
	System.ComponentModel.Browsable(false)]
		public virtual short DspStrWidth
		{
			get
			{
				// The fallback is 0; like the other Dsp properties, the value is forwarded without
				// any check.
				short value = 0;
				try
				{
					value = this.FieldBarcode.DspStrWidth;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.DspStrWidth = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 【未対応】
		/// </summary>
		[ElementType(ElementTypes.Barcode),
		BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeRSS,
			QRMAKERADLib.enumCodeType.enumCodeTypeRSSEXP,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN128,
			QRMAKERADLib.enumCodeType.enumCodeTypeEAN13,
			QRMAKERADLib.enumCodeType.enumCodeTypeI25,
			QRMAKERADLib.enumCodeType.enumCodeTypeITF14,
			QRMAKERADLib.enumCodeType.enumCodeTypeNW7,
			QRMAKERADLib.enumCodeType.enumCodeTypeS25,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCA,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCE,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP2,
			QRMAKERADLib.enumCodeType.enumCodeTypeUPCP5),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeDspWideSel"),
		System.ComponentModel.Browsable(false)]
		public virtual short DspWideSel
		{
			get
			{
				// The fallback is 0, and the value is read and written unchanged.
				short value = 0;
				try
				{
					value = this.FieldBarcode.DspWideSel;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.DspWideSel = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 入力データにエスケープシークエンスを含む場合、ONにセットする
		///  default: enum.OFF
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeQR,
			QRMAKERADLib.enumCodeType.enumCodeTypePDF417,
			QRMAKERADLib.enumCodeType.enumCodeTypeMaxiCode,
			QRMAKERADLib.enumCodeType.enumCodeTypeDMATRIX,
			QRMAKERADLib.enumCodeType.enumCodeTypeMiCRo),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeEscapeStr")]
		public virtual QRMAKERADLib.enumOnOff EscapeStr
		{
			get
			{
				// The fallback is Off, matching the summary's default. The attribute restricts
				// this flag to the 2D code types.
				QRMAKERADLib.enumOnOff value = QRMAKERADLib.enumOnOff.enumOnOffOff;
				try
				{
					value = this.FieldBarcode.EscapeStr;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.EscapeStr = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// iQRCodeの圧縮設定
		/// default: enum.OFF
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeMiCRo),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeiQRCompress")]
		public virtual QRMAKERADLib.enumOnOff iQRCompress
		{
			get
			{
				QRMAKERADLib.enumOnOff value = QRMAKERADLib.enumOnOff.enumOnOffOff;
				try
				{
					// Only the MiCRo code type carries this flag; its fallback is Off.
					value = this.FieldBarcode.iQRCompress;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.iQRCompress = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// iQRCodeの場合に型番を指定できます。
		/// default: ECC200
		/// </summary>
		[BarcodeType(
			QRMAKERADLib.enumCodeType.enumCodeTypeMiCRo),
		ElementType(ElementTypes.Barcode),
		PartsCategory("BarcodeSettings"),
		PartsDescription("BarcodeiQRModel")]
		public virtual QRMAKERADLib.enumDmxModel iQRModel
		{
			get
			{
				// This uses the same enumDmxModel type and ECC200 fallback as DmxModel, but it
				// reads a separate iQRModel field. Changing one does not change the other through
				// this code.
				QRMAKERADLib.enumDmxModel value = QRMAKERADLib.enumDmxModel.enumDmxModelECC200;
				try
				{
					value = this.FieldBarcode.iQRModel;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					this.FieldBarcode.iQRModel = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の一意を示すインデックス
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberIndex"),
		PartsCategory("Numbering")]
		public virtual uint Index
		{
			get
			{
				// The numbering properties use `as NumberBase`, which yields null when
				// ElementParts is not a NumberBase. The member access then throws
				// NullReferenceException, which is caught and traced, so a non-numbering element
				// reads 0 here.
				uint value = 0;
				try
				{
					value = (this.ElementParts as NumberBase).Index;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				// For a non-numbering element, the null cast result makes this write throw. The
				// index is dropped and only a warning is traced.
				try
				{
					(this.ElementParts as NumberBase).Index = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の初期値
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberInitial"),
		PartsCategory("Numbering")]
		public virtual double Initial
		{
			get
			{
				// The fallback is 0 for the initial value whenever the parts object is missing or
				// is not a NumberBase.
				double value = 0;
				try
				{
					value = (this.ElementParts as NumberBase).Initial;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					(this.ElementParts as NumberBase).Initial = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の増分値
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberIncrement"),
		PartsCategory("Numbering")]
		public virtual double Increment
		{
			get
			{
				// The fallback is 1 rather than 0. For example, on a barcode element the cast
				// yields null, the read throws and is traced, and the getter reports a step of 1.
				double value = 1;
				try
				{
					value = (this.ElementParts as NumberBase).Increment;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				// A failed cast or write leaves the increment unchanged and produces only a trace
				// entry.
				try
				{
					(this.ElementParts as NumberBase).Increment = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の現在値の整数部分の桁数
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberIntegralDigits"),
		PartsCategory("Numbering")]
		public virtual int IntegralDigits
		{
			get
			{
				// The integer-digit count falls back to 0; no range check is made on either read
				// or write.
				int value = 0;
				try
				{
					value = (this.ElementParts as NumberBase).IntegralDigits;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					(this.ElementParts as NumberBase).IntegralDigits = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の現在値の小数部分の桁数
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberDecimalDigits"),
		PartsCategory("Numbering")]
		public virtual int DecimalDigits
		{
			get
			{
				// The decimal-digit count falls back to 0 under the same cast-and-catch rule as
				// the other numbering properties.
				int value = 0;
				try
				{
					value = (this.ElementParts as NumberBase).DecimalDigits;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					(this.ElementParts as NumberBase).DecimalDigits = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の現在値を16進数で表示するかどうか
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberHexadecimal"),
		PartsCategory("Numbering")]
		public virtual bool Hexadecimal
		{
			get
			{
				// The flag falls back to false when the cast or the read fails.
				bool value = false;
				try
				{
					value = (this.ElementParts as NumberBase).Hexadecimal;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					(this.ElementParts as NumberBase).Hexadecimal = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の現在値が桁数毎に区切り文字を入れるかどうか
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberThousandsSeparator"),
		PartsCategory("Numbering")]
		public virtual bool ThousandsSeparator
		{
			get
			{
				// The flag reads false on any failure, including when the element is not a
				// NumberBase.
				bool value = false;
				try
				{
					value = (this.ElementParts as NumberBase).ThousandsSeparator;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				try
				{
					(this.ElementParts as NumberBase).ThousandsSeparator = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}

		/// <summary>
		/// 連番要素の現在値の桁埋めをするかどうか
		/// </summary>
		[ElementType(ElementTypes.Numbering),
		PartsDescription("NumberZeroFill"),
		PartsCategory("Numbering")]
		public virtual bool ZeroFill
		{
			get
			{
				// The flag falls back to false, like the other numbering flags.
				bool value = false;
				try
				{
					value = (this.ElementParts as NumberBase).ZeroFill;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
				return value;
			}
			set
			{
				// As with every numbering setter, a null cast result or a throwing write is traced
				// and the value is discarded.
				try
				{
					(this.ElementParts as NumberBase).ZeroFill = value;
				}
				catch (System.Exception e)
				{
					Trace.Customize.TraceData(TraceEventType.Warning, 0, e);
				}
			}
		}
		#endregion プロパティを定義
	}
}
