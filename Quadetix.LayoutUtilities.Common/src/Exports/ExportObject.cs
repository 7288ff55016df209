/*
 * Converts a layout document to and from an XML exchange format for a receipt printer driver, and
 * separately checks that a layout uses only settings this format can express. WriteXml writes
 * MapMode, Driver and Layout in that order. Each printable page becomes a Frame element; text,
 * image and barcode parts become elements whose positions are shifted by the printer's printable
 * area and scaled to fixed-point integers, while lines and rectangles are rasterized into PNG
 * Image elements. ReadXml walks the same structure with a hand-written pull parser, tracks
 * required children with bit masks, and throws NotSupportedException on anything unexpected or
 * missing. The Unit property is shared state that every conversion scales against; WriteXml does
 * not call CheckDocument and silently skips parts it cannot write.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;
using Quadetix.LayoutUtilities.Common.Printing;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Figures;
using EvvoDex.Core.Parts.Frames;
using EvvoDex.Core.Parts.Group;


namespace Quadetix.LayoutUtilities.Common.Exports
{
	/// <summary>
	/// Implements IXmlSerializable so an XmlSerializer can drive ReadXml and WriteXml. ReadXml and
	/// PrintableAreaForRead are virtual, so subclasses can change parsing and the offset applied to
	/// positions on read.
	/// </summary>
	public class ExportObject : IXmlSerializable
	{
		#region private constants

		/// <summary>
		/// Root element name. ReadXml requires the reader to start on this element, and Root
		/// exposes it to serializers.
		/// </summary>
		private const string KEY_DOCUMENT = "Document";
		/// <summary>
		/// Expected value of the root element's first attribute. ReadXml compares it as a plain
		/// string, so the namespace declaration must be the first attribute on the root.
		/// </summary>
		private const string KEY_NAMESPACE = "http://www.quadetix-systems.co.jp/";

		/// <summary>
		/// MapMode element and its two accepted text values. ReadMapMode maps them to inches and
		/// millimetres and rejects any other text.
		/// </summary>
		private const string KEY_MAPMODE = "MapMode";
		private const string KEY_MAPMODE_INCH = "English";
		private const string KEY_MAPMODE_METRIC = "Metric";

		/// <summary>
		/// Driver settings element names: five group elements holding twelve leaf elements.
		/// ReadDriverInfo requires every leaf to appear at least once.
		/// </summary>
		private const string KEY_DRIVER = "Driver";
		private const string KEY_DRIVER_IMAGE = "Image";
		private const string KEY_DRIVER_IMAGE_HALFTONE = "Halftone";
		private const string KEY_DRIVER_FEEDCUT = "FeedCut";
		private const string KEY_DRIVER_PAPERMEDIA = "PaperMedia";
		private const string KEY_DRIVER_CUTTERMODE = "CutterMode";
		private const string KEY_DRIVER_PAPERFEED = "PaperFeedLength";
		private const string KEY_DRIVER_DRAWER = "CashDrawer";
		private const string KEY_DRIVER_DRAWER1_OPENAT = "OpenAt1";
		private const string KEY_DRIVER_DRAWER1_PULSEWIDTH = "PulseWidth1";
		private const string KEY_DRIVER_DRAWER2_OPENAT = "OpenAt2";
		private const string KEY_DRIVER_DRAWER2_PULSEWIDTH = "PulseWidth2";
		private const string KEY_DRIVER_BUZZER = "Buzzer";
		private const string KEY_DRIVER_BUZZER_START = "StartPrintBeeps";
		private const string KEY_DRIVER_BUZZER_END = "EndPrintBeeps";
		private const string KEY_DRIVER_LOGO = "LogoPrinting";
		private const string KEY_DRIVER_LOGO_TOP = "TopOfPage";
		private const string KEY_DRIVER_LOGO_BOTTOM = "BottomOfPage";

		/// <summary>
		/// Layout element and attribute names. Several keys share the same string, such as Name,
		/// Width and DefaultValue; this works because each is looked up in a different element or
		/// as an attribute rather than a child element.
		/// </summary>
		private const string KEY_LAYOUT = "Layout";
		private const string KEY_LAYOUT_FRAME = "Frame";
		private const string KEY_LAYOUT_FRAME_NAME = "Name";
		private const string KEY_LAYOUT_FRAME_WIDTH = "Width";
		private const string KEY_LAYOUT_FRAME_LENGTH = "Length";
		private const string KEY_LAYOUT_FRAME_PRINTABLEWIDTH = "PrintableWidth";
		private const string KEY_LAYOUT_FRAME_LANDSCAPE = "Landscape";
		private const string KEY_LAYOUT_FRAME_SEARCHFRAME = "SearchFrame";
		private const string KEY_LAYOUT_FRAME_SEARCHPARTS = "SearchParts";
		private const string KEY_LAYOUT_FRAME_SEARCHKEYWORD = "SearchKeyword";
		private const string KEY_LAYOUT_TEXT = "Text";
		private const string KEY_LAYOUT_TEXT_VALUE = "DefaultValue";
		private const string KEY_LAYOUT_TEXT_ALIGNMENT = "TextAlignment";
		private const string KEY_LAYOUT_TEXT_PRINTERFONT = "PrinterFont";
		private const string KEY_LAYOUT_TEXT_FONT = "Font";
		private const string KEY_LAYOUT_TEXT_BOLD = "Bold";
		private const string KEY_LAYOUT_TEXT_REVERSE = "Reverse";
		private const string KEY_LAYOUT_TEXT_UNDERLINE = "Underline";
		private const string KEY_LAYOUT_TEXT_WIDTH = "Width";
		private const string KEY_LAYOUT_TEXT_HEIGHT = "Height";
		private const string KEY_LAYOUT_IMAGE = "Image";
		private const string KEY_LAYOUT_IMAGE_VALUE = "DefaultValue";
		private const string KEY_LAYOUT_IMAGE_SIZEMODE = "SizeMode";
		/// <summary>
		/// Element names for the three barcode families. The reader picks its parser from these
		/// element names, not from a CodeType value.
		/// </summary>
		private const string KEY_LAYOUT_BARCODE_1DCODE = "Barcode";
		private const string KEY_LAYOUT_BARCODE_PDF417 = "PDF417";
		private const string KEY_LAYOUT_BARCODE_QRCODE = "QRCode";
		private const string KEY_LAYOUT_BARCODE_VALUE = "DefaultValue";
		private const string KEY_LAYOUT_BARCODE_CODETYPE = "CodeType";
		private const string KEY_LAYOUT_BARCODE_BARHEIGHT = "BarHeight";
		private const string KEY_LAYOUT_BARCODE_CELLPITCH = "CellPitch";
		private const string KEY_LAYOUT_BARCODE_QUIETZONE = "QuietZone";
		private const string KEY_LAYOUT_BARCODE_CHRDISPLAY = "ChrDisplay";
		private const string KEY_LAYOUT_BARCODE_ECCLEVEL = "EccLevel";
		private const string KEY_LAYOUT_BARCODE_PDF417COLUMN = "PDF417Column";
		private const string KEY_LAYOUT_BARCODE_PDF417ROW = "PDF417Row";
		private const string KEY_LAYOUT_BARCODE_PDF417XYRATIO = "PDF417XYratio";
		private const string KEY_LAYOUT_BARCODE_PDF417ECC = "PDF417Ecc";
		/// <summary>
		/// Attributes shared by every part element. WritePartsAttributes and WriteLineImage write
		/// them, and ReadPartsAttributes requires all four together.
		/// </summary>
		private const string KEY_LAYOUT_PARTS_NAME = "Name";
		private const string KEY_LAYOUT_PARTS_LOCATION = "Location";
		private const string KEY_LAYOUT_PARTS_SIZE = "Size";
		private const string KEY_LAYOUT_PARTS_ROTATION = "Rotation";

		#endregion

		#region properties

		/// <summary>
		/// Unit of every in-memory length; the conversion methods scale between this and the file's
		/// unit. ReadXml overwrites it with the editor's editing unit.
		/// </summary>
		public UnitType Unit { get; set; }
		public Document Document { get; set; }

		/// <summary>
		/// Driver enums are written as display labels through EnumDisplayNameAttribute and turned
		/// back into members with GetObject when reading.
		/// </summary>
		public Halftone Halftone { get; set; }

		public PaperMedia PaperMedia { get; set; }
		public CutterMode CutterMode { get; set; }
		/// <summary>
		/// Cut feed length in Unit. It is written through ConvertValue as a fixed-point integer and
		/// read back with ReverseValue.
		/// </summary>
		public decimal PaperFeed { get; set; }

		public DrawerOpen DrawerOpen1 { get; set; }
		public DrawerOpen DrawerOpen2 { get; set; }
		/// <summary>
		/// Pulse widths and beep counts are written with decimal.ToString and read with int.Parse,
		/// so reading accepts only whole-number text.
		/// </summary>
		public decimal PulseWidth1 { get; set; }
		public decimal PulseWidth2 { get; set; }

		public decimal BuzzerStart { get; set; }
		public decimal BuzzerEnd { get; set; }

		public LogoPrinting LogoTop { get; set; }
		public LogoPrinting LogoBottom { get; set; }

		/// <summary>
		/// Set only while reading, from a Frame's optional PrintableWidth attribute; when several
		/// frames carry it, the last one read is kept. Writing ignores this property and takes the
		/// width from PrintManager.
		/// </summary>
		public decimal PrintableWidth { get; protected set; }

		#endregion

		#region public methods

		/// <summary>
		/// Validates every printable page and throws NotSupportedException for the first
		/// unsupported part, with a message naming the frame, the part and the property. WriteXml
		/// does not call this itself, so callers must invoke it first to refuse layouts the writer
		/// would partly skip.
		/// </summary>
		public void CheckDocument()
		{
			// 帳票情報の取り出し
			CheckLayoutInfo();
		}

		#endregion

		#region IXmlSerializable メンバー

		/// <summary>
		/// Returns no inline schema, as IXmlSerializable expects.
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Expects the reader on the Document start element with the namespace string as its first
		/// attribute value; anything else throws before the Document or Unit properties change.
		/// </summary>
		public virtual void ReadXml(XmlReader reader)
		{
			// 事前チェック
			var valid = false;
			if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == KEY_DOCUMENT))
			{
				if (reader.MoveToFirstAttribute())
				{
					if (reader.Value == KEY_NAMESPACE)
					{
						// Moving back from the attribute to the element lets the following Read
						// loop continue from the root's children.
						valid = reader.MoveToElement();
					}
				}
			}
			if (valid == false)
			{
				throw new NotSupportedException(); 
			}

			// ドキュメントの新規作成
            var document = new Document()
            {
                Paper = UserSettings.Editor.FileNewPaper,
            };
            // Unit is reset to the editor's unit, so every value read is converted into it
            // regardless of what the caller had set.
            Unit = UserSettings.Editor.EditingUnit;
			Document = document;

			// partsタグを読み込む
			var unit = UnitType.Unit_mm;
			// Bit mask of the sections seen: 1 for MapMode, 2 for Driver, 4 for Layout. A repeated
			// section only sets the same bit again, and the final check needs all three.
			var node = 0;
			while (reader.Read())
			{
				if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_DOCUMENT))
				{
					break;
				}

				// 開始タグ
				if (reader.NodeType != XmlNodeType.Element)
				{
					// Non-element nodes at this level, such as whitespace or comments, are logged
					// as warnings and skipped rather than rejected.
					Trace.Customize.TraceData(TraceEventType.Warning, 0, 
						string.Format("Name={0}, Value={1}", reader.Name, reader.Value));
					continue;
				}

				// Each section reader leaves the reader on its own end tag, so the next Read here
				// moves to the following section. Any unknown top-level element aborts the read.
				switch (reader.Name)
				{
					case KEY_MAPMODE:	// 座標系
						node |= 0x00000001;
						unit = ReadMapMode(reader);
						break;
					case KEY_DRIVER:	// ドライバ情報
						node |= 0x00000002;
						ReadDriverInfo(reader, unit);
						break;
					case KEY_LAYOUT:	// レイアウト情報
						node |= 0x00000004;
						ReadLayoutInfo(reader, unit);
						break;
					default:
						throw new NotSupportedException();
				}
			}

			// 要素チェック
			if ((node != 0x00000007) || (Document.Pages.Count <= 0))
			{
				// A file missing a section, or one that produced no page, disposes and clears the
				// Document built so far before throwing.
				Document.Dispose(); Document = null;
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Writes the three sections in the order ReadXml needs. MapMode comes first because the
		/// reader takes its unit from it before parsing the others. The enclosing root element is
		/// not written here.
		/// </summary>
		public void WriteXml(XmlWriter writer)
		{
			// 座標系
			WriteMapMode(writer);

			// ドライバ情報
			WriteDriverInfo(writer);

			// レイアウト情報
			WriteLayoutInfo(writer);

			// 閉じる
			writer.Flush();
		}

		/// <summary>
		/// Builds a new XmlRootAttribute on each access, carrying the element name and namespace
		/// that ReadXml checks for.
		/// </summary>
		public static XmlRootAttribute Root
		{
			get
			{
				// XMLの定義
                var root = new XmlRootAttribute()
                {
                    ElementName = KEY_DOCUMENT,
                    Namespace = KEY_NAMESPACE,
                };

				return root;
			}
		}

		#endregion

		#region protected methods

		/// <summary>
		/// Turns a page position into the file's "x,y" integer form. It subtracts the printer's
		/// printable-area origin, swapping Top and Left for landscape pages, then scales each
		/// coordinate with ConvertValue. For example, a portrait point (10.0, 5.0) with area Left
		/// 2.0 and Top 1.0 becomes (8.0, 4.0) before scaling. ReversePoint undoes this.
		/// </summary>
		protected string ConvertPoint(UnitType unit, PointD point, bool isLandscape)
		{
			//eS-Layoutとの印字可能範囲の差分を調整
			var area = PrintManager.OutputPrintableArea;
			if (isLandscape)
			{
				// On landscape pages the page axes are crossed against the driver's area, so X is
				// offset by Top and Y by Left.
				point.X -= area.Top;
				point.Y -= area.Left;
			}
			else
			{
				point.X -= area.Left;
				point.Y -= area.Top;
			}

			// Point holds integers, so each coordinate has already been rounded by ConvertValue at
			// this point.
			var target = new Point(
				ConvertValue(unit, point.X),
				ConvertValue(unit, point.Y)
			);

			return string.Format("{0},{1}", target.X, target.Y);
		}

		/// <summary>
		/// Uses the same scaling as ConvertPoint but with no printable-area offset, because a size
		/// is not a position.
		/// </summary>
		protected string ConvertSize(UnitType unit, SizeD size)
		{
			var target = new Size(
				ConvertValue(unit, size.Width),
				ConvertValue(unit, size.Height)
				);

			return string.Format("{0},{1}", target.Width, target.Height);
		}

		/// <summary>
		/// Forwards to the double overload; a decimal is rounded to double precision first.
		/// </summary>
		protected int ConvertValue(UnitType unit, decimal value)
		{
			return ConvertValue(unit, (double)value);
		}

		/// <summary>
		/// Converts value from the given unit into Unit, then into the fixed-point integer the file
		/// stores.
		/// </summary>
		protected int ConvertValue(UnitType unit, double value)
		{
			var baseValue = UnitTypeConverter.ToValue(Unit, unit, value);

			return ConvertValue(baseValue);
		}

		// mm→値へ
		protected int ConvertValue(double value)
		{
			// Takes value as already in Unit and multiplies it by 10 once per configured decimal
			// place for Unit, then rounds half away from zero. With 2 places, 12.345 becomes
			// 1234.5 and then 1235, and -0.005 becomes -0.5 and then -1. CellPitch and BarHeight
			// are passed here directly, with no unit conversion.
			double target = value;
			var decimalPlaces = 0;
			if (Unit == UnitType.Unit_in)
			{
				decimalPlaces = Properties.Settings.Default.Driver_DecimalPlaces_In;
			}
			else
			{
				decimalPlaces = Properties.Settings.Default.Driver_DecimalPlaces_Mm;
			}
			for (var n = 0; n < decimalPlaces; n++)
			{
				target *= 10;
			}
			return (int)Math.Round(target, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Parses "x,y" from a Location attribute, removes the fixed-point scaling, and adds back
		/// the printable-area origin that ConvertPoint subtracted. A string with no comma fails
		/// when indexing the second part, and non-integer parts make int.Parse throw.
		/// </summary>
		protected PointD ReversePoint(UnitType unit, string value, bool isLandscape)
		{
			var parts = value.Split(',');
			var source = new Point(int.Parse(parts[0]), int.Parse(parts[1]));
			var target = new PointD(ReverseValue(unit, source.X), ReverseValue(unit, source.Y));

			// The offset comes from PrintableAreaForRead, so a subclass can supply a different
			// area when reading.
			var area = PrintableAreaForRead;
			if (isLandscape)
			{
				target.X += area.Top;
				target.Y += area.Left;
			}
			else
			{
				target.X += area.Left;
				target.Y += area.Top;
			}

			return target;
		}

		/// <summary>
		/// Parses "w,h" the same way as ReversePoint, but applies no area offset.
		/// </summary>
		protected SizeD ReverseSize(UnitType unit, string value)
		{
			var parts = value.Split(',');
			var source = new Size(int.Parse(parts[0]), int.Parse(parts[1]));
			var target = new SizeD(ReverseValue(unit, source.Width), ReverseValue(unit, source.Height));

			return target;
		}

		/// <summary>
		/// Inverse of ConvertValue: divides by 10 once per configured decimal place, then converts
		/// from the file's unit into Unit. With 2 millimetre places, 1235 becomes 12.35 mm before
		/// the conversion.
		/// </summary>
		protected double ReverseValue(UnitType unit, int value)
		{
			double mmValue = value;
			var decimalPlaces = 0;
			// Here the decimal places are chosen from the unit argument, the unit of the file
			// being read.
			if (unit == UnitType.Unit_in)
			{
				decimalPlaces = Properties.Settings.Default.Driver_DecimalPlaces_In;
			}
			else
			{
				decimalPlaces = Properties.Settings.Default.Driver_DecimalPlaces_Mm;
			}
			for (var n = 0; n < decimalPlaces; n++)
			{
				mmValue /= 10;
			}

			var baseValue = UnitTypeConverter.ToValue(Unit, unit, mmValue);
			return baseValue;
		}

		// 印刷範囲（読み込み用）
		protected virtual RectD PrintableAreaForRead
		{
			// Returns the driver's current printable area with its origin at the paper's top-left
			// corner, the same area ConvertPoint uses when writing.
			get
			{
				// ドライバでの印刷範囲（用紙左上原点）
				var area = PrintManager.OutputPrintableArea;

				return area;
			}
		}

		// 座標系
		protected void WriteMapMode(XmlWriter writer)
		{
			// 開始タグ
			writer.WriteStartElement(KEY_MAPMODE);

			// 中身
			if (Unit == UnitType.Unit_in)
			{
				// Only inch units are written as English; every other Unit value is written as
				// Metric.
				writer.WriteValue(KEY_MAPMODE_INCH);
			}
			else
			{
				writer.WriteValue(KEY_MAPMODE_METRIC);
			}

			// 終了タグ
			writer.WriteEndElement();
		}

		// ドライバ情報
		protected void WriteDriverInfo(XmlWriter writer)
		{
			// 開始タグ
			writer.WriteStartElement(KEY_DRIVER);

			// 印刷・画像設定
			writer.WriteStartElement(KEY_DRIVER_IMAGE);

			// ハーフトーン技法
			writer.WriteStartElement(KEY_DRIVER_IMAGE_HALFTONE);
			// Enums are written as display labels so that ReadDriverInfo can map them back with
			// EnumDisplayNameAttribute.GetObject.
			writer.WriteValue(EnumDisplayNameAttribute.GetLabel(this.Halftone));
			writer.WriteEndElement();	// 終了タグ

			// 終了タグ
			writer.WriteEndElement();

			// 用紙・カット設定
			writer.WriteStartElement(KEY_DRIVER_FEEDCUT);

			// 用紙媒体
			writer.WriteStartElement(KEY_DRIVER_PAPERMEDIA);
			writer.WriteValue(EnumDisplayNameAttribute.GetLabel(this.PaperMedia));
			writer.WriteEndElement();	// 終了タグ
			// カットモード
			writer.WriteStartElement(KEY_DRIVER_CUTTERMODE);
			writer.WriteValue(EnumDisplayNameAttribute.GetLabel(this.CutterMode));
			writer.WriteEndElement();	// 終了タグ
			// カット時フィードピッチ
			writer.WriteStartElement(KEY_DRIVER_PAPERFEED);
			// Feed length is the only driver value scaled to fixed point. The pulse widths and
			// beep counts below are written as plain numbers.
			writer.WriteValue(ConvertValue(Unit, this.PaperFeed).ToString());
			writer.WriteEndElement();	// 終了タグ

			// 終了タグ
			writer.WriteEndElement();

			// キャッシュドロワ設定
			writer.WriteStartElement(KEY_DRIVER_DRAWER);

			// 開放戸数
			writer.WriteStartElement(KEY_DRIVER_DRAWER1_OPENAT);
			// The two drawers are written as four sibling elements under CashDrawer, and
			// ReadDriverInfo requires each of them.
			writer.WriteValue(EnumDisplayNameAttribute.GetLabel(this.DrawerOpen1));
			writer.WriteEndElement();	// 終了タグ
			// パルス幅
			writer.WriteStartElement(KEY_DRIVER_DRAWER1_PULSEWIDTH);
			writer.WriteValue(this.PulseWidth1.ToString());
			writer.WriteEndElement();	// 終了タグ
			// 開放戸数（２）
			writer.WriteStartElement(KEY_DRIVER_DRAWER2_OPENAT);
			writer.WriteValue(EnumDisplayNameAttribute.GetLabel(this.DrawerOpen2));
			writer.WriteEndElement();	// 終了タグ
			// パルス幅（２）
			writer.WriteStartElement(KEY_DRIVER_DRAWER2_PULSEWIDTH);
			writer.WriteValue(this.PulseWidth2.ToString());
			writer.WriteEndElement();	// 終了タグ

			// 終了タグ
			writer.WriteEndElement();

			// ブザー設定
			writer.WriteStartElement(KEY_DRIVER_BUZZER);

			// 開始ビープ
			writer.WriteStartElement(KEY_DRIVER_BUZZER_START);
			writer.WriteValue(this.BuzzerStart.ToString());
			writer.WriteEndElement();	// 終了タグ
			// 終了ビープ
			writer.WriteStartElement(KEY_DRIVER_BUZZER_END);
			writer.WriteValue(this.BuzzerEnd.ToString());
			writer.WriteEndElement();	// 終了タグ

			// 終了タグ
			writer.WriteEndElement();

			// ロゴの印字
			writer.WriteStartElement(KEY_DRIVER_LOGO);

			// ページの先頭
			writer.WriteStartElement(KEY_DRIVER_LOGO_TOP);
			// Each WriteStartElement here must stay paired with a WriteEndElement, or the logo
			// settings would nest inside the wrong group.
			writer.WriteValue(EnumDisplayNameAttribute.GetLabel(this.LogoTop));
			writer.WriteEndElement();	// 終了タグ
			// ページの終わり
			writer.WriteStartElement(KEY_DRIVER_LOGO_BOTTOM);
			writer.WriteValue(EnumDisplayNameAttribute.GetLabel(this.LogoBottom));
			writer.WriteEndElement();	// 終了タグ

			// 終了タグ
			writer.WriteEndElement();

			// 終了タグ
			writer.WriteEndElement();
		}

		// 帳票情報
		protected void WriteLayoutInfo(XmlWriter writer)
		{
			// 開始タグ
			writer.WriteStartElement(KEY_LAYOUT);

			// 書き出し
			foreach (var page in Document.Pages)
			{
				// Non-printable pages are left out entirely. CheckLayoutInfo skips the same pages,
				// so the check covers exactly what is written.
				if (page.Printable)
				{
					// 開始タグ
					writer.WriteStartElement(KEY_LAYOUT_FRAME);
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_NAME, page.Name);
					// Width and Length are converted from the page's own unit into fixed-point
					// integers.
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_WIDTH, ConvertValue(page.Unit, page.Width).ToString());
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_LENGTH, ConvertValue(page.Unit, page.Length).ToString());
					// bool.ToString writes True or False, and bool.Parse accepts both on read.
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_LANDSCAPE, page.Landscape.ToString());
					// PrintableWidth comes from the driver's current printable area rather than
					// from the page, and is converted from the drawing output unit.
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_PRINTABLEWIDTH,
						ConvertValue(Drawing.Instance.OutputUnit, PrintManager.OutputPrintableArea.Width).ToString());

					// ReadLayoutInfo requires all three search attributes to be present on every
					// frame.
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_SEARCHFRAME, page.SearchPageName);
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_SEARCHPARTS, page.SearchPartsName);
					writer.WriteAttributeString(KEY_LAYOUT_FRAME_SEARCHKEYWORD, page.SearchKeyword);

					// パーツ出力
					WritePartsCollection(writer, page.ElementHosts, page.Landscape);

					// 終了タグ
					writer.WriteEndElement();
				}
			}

			// 終了タグ
			writer.WriteEndElement();
		}

		// パーツ
		protected void WritePartsCollection(XmlWriter writer, PartsCollection partsList, bool isLandscape)
		{
			// Walks the parts in collection order. Groups are flattened by recursion, so their
			// children are written directly under the Frame with no group element.
			foreach (var parts in partsList)
			{
				// 現在のパーツ
				var host = parts as ElementHost;

				// 出力
				switch (host.ElementType)
				{
					// Part types without a case here are skipped without error;
					// CheckPartsCollection is what rejects them.
					case ElementTypes.FieldText:	// 印字フィールド
						WriteTextParts(writer, host, isLandscape);
						break;
					case ElementTypes.FieldImage:	// 印字フィールド
						WriteImageParts(writer, host, isLandscape);
						break;
					case ElementTypes.FieldBarcode:	// 印字フィールド
						WriteBarcodeParts(writer, host, isLandscape);
						break;
					case ElementTypes.Group:	// グループ
						{
							// グループパーツの作成
							var group = host.ElementParts as GroupBase;
							WritePartsCollection(writer, group.PartsList, isLandscape);
						}
						break;
					// Lines and rectangles have no element of their own in this format and are
					// written as rasterized Image elements.
					case ElementTypes.FigureLine:	// 直線
						WriteLineParts(writer, host, isLandscape);
						break;
					case ElementTypes.FigureRectangle:	// 四角形
						WriteRectangleParts(writer, host, isLandscape);
						break;
				}
			}
		}

		/// <summary>
		/// Writes a Text element: the common attributes, the default text, the alignment as an enum
		/// name, and a PrinterFont block with six children. ReadTextParts requires all eight
		/// values.
		/// </summary>
		protected void WriteTextParts(XmlWriter writer, ElementHost host, bool isLandscape)
		{
			// 開始タグ
			writer.WriteStartElement(KEY_LAYOUT_TEXT);

			// 座標
			WritePartsAttributes(writer, host, isLandscape);

			// 印字値
			writer.WriteStartElement(KEY_LAYOUT_TEXT_VALUE);
			writer.WriteValue(host.DefaultText);
			writer.WriteEndElement();	// 終了タグ

			// テキストアライメント
			writer.WriteStartElement(KEY_LAYOUT_TEXT_ALIGNMENT);
			// Enum.GetName gives the member name that Enum.Parse reads back.
			writer.WriteValue(Enum.GetName(typeof(TextAlignment), host.TextAlignment));
			writer.WriteEndElement();	// 終了タグ

			// プリンタフォント情報
			writer.WriteStartElement(KEY_LAYOUT_TEXT_PRINTERFONT);
			// フォント種類
			writer.WriteStartElement(KEY_LAYOUT_TEXT_FONT);
			writer.WriteValue(Enum.GetName(typeof(PrinterFont), host.PrinterFont));
			writer.WriteEndElement();	// 終了タグ
			// 太字
			writer.WriteStartElement(KEY_LAYOUT_TEXT_BOLD);
			writer.WriteValue(host.PrinterFontBold.ToString());
			writer.WriteEndElement();	// 終了タグ
			// 反転
			writer.WriteStartElement(KEY_LAYOUT_TEXT_REVERSE);
			writer.WriteValue(host.PrinterFontReverse.ToString());
			writer.WriteEndElement();	// 終了タグ
			// アンダーライン
			writer.WriteStartElement(KEY_LAYOUT_TEXT_UNDERLINE);
			writer.WriteValue(host.PrinterFontUnderline.ToString());
			writer.WriteEndElement();	// 終了タグ
			// 横倍角
			writer.WriteStartElement(KEY_LAYOUT_TEXT_WIDTH);
			// PrinterFontWidth and PrinterFontHeight are read back with uint.Parse, so their text
			// must be an unsigned integer.
			writer.WriteValue(host.PrinterFontWidth.ToString());
			writer.WriteEndElement();	// 終了タグ
			// 縦倍角
			writer.WriteStartElement(KEY_LAYOUT_TEXT_HEIGHT);
			writer.WriteValue(host.PrinterFontHeight.ToString());
			writer.WriteEndElement();	// 終了タグ
			writer.WriteEndElement();	// 終了タグ

			// 終了タグ
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes an Image element whose DefaultValue holds the adjusted image bytes as Base64.
		/// When there are no bytes, DefaultValue is written empty, and ReadImageParts accepts that.
		/// </summary>
		protected void WriteImageParts(XmlWriter writer, ElementHost host, bool isLandscape)
		{
			// 開始タグ
			writer.WriteStartElement(KEY_LAYOUT_IMAGE);

			// 座標
			WritePartsAttributes(writer, host, isLandscape);

			// 印字値
			var pngData = host.AdjustmentSource;
			writer.WriteStartElement(KEY_LAYOUT_IMAGE_VALUE);
			if (pngData != null)
			{
				writer.WriteBase64(pngData, 0, pngData.Length);
			}
			writer.WriteEndElement();	// 終了タグ

			// SizeMode
			writer.WriteStartElement(KEY_LAYOUT_IMAGE_SIZEMODE);
			writer.WriteValue(Enum.GetName(typeof(ImageSourceSizeMode), host.SizeMode));
			writer.WriteEndElement();	// 終了タグ

			// 終了タグ
			writer.WriteEndElement();
		}

		/// <summary>
		/// Picks the element by barcode family. QR and PDF417 get dedicated elements, a listed set
		/// of types writes nothing, and every other type, including values not named in the switch,
		/// is written as a one-dimensional Barcode element.
		/// </summary>
		protected void WriteBarcodeParts(XmlWriter writer, ElementHost host, bool isLandscape)
		{
			// バーコードの書き出し
			switch (host.CodeType)
			{
				case BarcodeTypes.QrCode:
					{
						// 開始タグ
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_QRCODE);

						// 座標
						WritePartsAttributes(writer, host, isLandscape);

						// 印字値
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_VALUE);
						writer.WriteValue(host.DefaultCode);
						writer.WriteEndElement();	// 終了タグ

						// セル幅
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_CELLPITCH);
						// CellPitch goes to the single-argument ConvertValue, so it is treated as
						// already in Unit.
						writer.WriteValue(ConvertValue(host.CellPitch).ToString());
						writer.WriteEndElement();	// 終了タグ
						// 左右余白
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_QUIETZONE);
						// The quiet zone is stored in the file as a length, the cell count times
						// the pitch, and the reader divides it back by the pitch. With 2 places, a
						// pitch of 0.254 and 4 cells give pitch 25 (from 25.4) and zone 102 (from
						// 101.6), and 102 / 25 reads back as 4.
						writer.WriteValue(ConvertValue(host.QuietZone * host.CellPitch).ToString());
						writer.WriteEndElement();	// 終了タグ
						// 誤り訂正
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_ECCLEVEL);
						// The host's level is cast to the barcode library's level enum to get a
						// name. ReadQrcodeParts maps that name back through its integer value, so
						// both enums must use the same numbers.
						writer.WriteValue(Enum.GetName(typeof(QRMAKERADLib.enumEccLevel), (QRMAKERADLib.enumEccLevel)host.EccLevel));
						writer.WriteEndElement();	// 終了タグ

						// 終了タグ
						writer.WriteEndElement();
					}
					break;
				case BarcodeTypes.Pdf417:
					{
						// 開始タグ
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_PDF417);

						// 座標
						WritePartsAttributes(writer, host, isLandscape);

						// 印字値
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_VALUE);
						writer.WriteValue(host.DefaultCode);
						writer.WriteEndElement();	// 終了タグ

						// セル幅
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_CELLPITCH);
						writer.WriteValue(ConvertValue(host.CellPitch).ToString());
						writer.WriteEndElement();	// 終了タグ
						// 左右余白
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_QUIETZONE);
						writer.WriteValue(ConvertValue(host.QuietZone * host.CellPitch).ToString());
						writer.WriteEndElement();	// 終了タグ
						// 列数
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_PDF417COLUMN);
						writer.WriteValue(host.PDF417Column.ToString());
						writer.WriteEndElement();	// 終了タグ
						// 行数
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_PDF417ROW);
						writer.WriteValue(host.PDF417Row.ToString());
						writer.WriteEndElement();	// 終了タグ
						// XY比率
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_PDF417XYRATIO);
						writer.WriteValue(host.PDF417XYratio.ToString());
						writer.WriteEndElement();	// 終了タグ
						// 誤り訂正
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_PDF417ECC);
						writer.WriteValue(Enum.GetName(typeof(QRMAKERADLib.enumPDF417Ecc), host.PDF417Ecc));
						writer.WriteEndElement();	// 終了タグ

						// 終了タグ
						writer.WriteEndElement();
					}
					break;
				// These types cannot be expressed in the format and produce no output here;
				// CheckBarcodeParts reports them under CodeType.
				case BarcodeTypes.Stf:
				case BarcodeTypes.Ean128:
				case BarcodeTypes.Msi:
				case BarcodeTypes.Code11:
				case BarcodeTypes.Plessey:
				case BarcodeTypes.MaxiCode:
				case BarcodeTypes.DataMatrix:
				case BarcodeTypes.EanUccComposite:
				case BarcodeTypes.Rss:
				case BarcodeTypes.iQR:
					break;
				case BarcodeTypes.Ean13:
				case BarcodeTypes.Ean8:
				case BarcodeTypes.UpcA:
				case BarcodeTypes.UpcE:
				case BarcodeTypes.Codabar:
				case BarcodeTypes.Itf:
				case BarcodeTypes.Code39:
				case BarcodeTypes.Code128:
				// Values not named in any case fall through to this branch and are written as
				// one-dimensional barcodes.
				default:
					{
						// 開始タグ
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_1DCODE);

						// 座標
						WritePartsAttributes(writer, host, isLandscape);

						// 印字値
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_VALUE);
						writer.WriteValue(host.DefaultCode);
						writer.WriteEndElement();	// 終了タグ

						// バーコード種別
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_CODETYPE);
						// CodeType is written as the name in the barcode library's code type enum;
						// the reader converts it back by numeric value.
						writer.WriteValue(Enum.GetName(typeof(QRMAKERADLib.enumCodeType), (QRMAKERADLib.enumCodeType)host.CodeType));
						writer.WriteEndElement();	// 終了タグ

						// バー高さ
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_BARHEIGHT);
						// BarHeight, like CellPitch, is treated as already in Unit.
						writer.WriteValue(ConvertValue(host.BarHeight).ToString());
						writer.WriteEndElement();	// 終了タグ
						// セル幅
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_CELLPITCH);
						writer.WriteValue(ConvertValue(host.CellPitch).ToString());
						writer.WriteEndElement();	// 終了タグ
						// 左右余白
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_QUIETZONE);
						writer.WriteValue(ConvertValue(host.QuietZone * host.CellPitch).ToString());
						writer.WriteEndElement();	// 終了タグ
						// チャーディスプレイ（マークのみ）
						writer.WriteStartElement(KEY_LAYOUT_BARCODE_CHRDISPLAY);
						writer.WriteValue(Enum.GetName(typeof(QRMAKERADLib.enumChrDisplay), host.ChrDisplay));
						writer.WriteEndElement();	// 終了タグ

						// 終了タグ
						writer.WriteEndElement();
					}
					break;
			}
		}

		/// <summary>
		/// Writes a line as a PNG image of a vertical stroke. Diagonal lines produce nothing. A
		/// horizontal line is replaced by a vertical clone with a rotation angle and written by
		/// recursion. A rotated vertical line is normalised to angle 0 for Rotate180, or to the
		/// orientation angle otherwise, again by recursing on a clone. Only a line that needs no
		/// further change is rendered to a bitmap.
		/// </summary>
		protected void WriteLineParts(XmlWriter writer, ElementHost host, bool isLandscape)
		{
			// 縦横どちらにも幅のある線（斜め線）は、出力しません。
			var drawable = host.DisplayBounds;
			// A line with both extents nonzero is diagonal and produces no output; CheckLineParts
			// rejects such lines beforehand.
			if ((drawable.Width != 0) && (drawable.Height != 0))
			{
				// do nothing.
				return;
			}
			if (drawable.Width != 0)
			{
				// A clone is changed so the host in the document stays untouched; the using block
				// disposes the clone after the recursive write.
				using (var clone = host.Clone() as ElementHost)
				{
					var angle = 0.0;
					if (isLandscape)
					{
						angle = 270;
					}
					else
					{
						angle = 90;
					}
					var matrix = new Matrix();
					// Rotating the top edge by minus the angle about the bounds' centre gives both
					// endpoints the same X, so the recursive call sees a vertical line.
					matrix.Rotate(-angle, drawable.Center);
					clone.LineStartPoint = matrix.Transform(drawable.TopLeft);
					clone.LineEndPoint = matrix.Transform(drawable.TopRight);
					// Clones of parts flagged Rotate90 or Rotate270 get angle 0; all other clones
					// get the orientation angle, 90 for portrait or 270 for landscape.
					if ((host.Rotation == Rotation.Rotate90) || (host.Rotation == Rotation.Rotate270))
					{
						clone.RotationAngle = 0;
					}
					else
					{
						clone.RotationAngle = angle;
					}
					WriteLineParts(writer, clone, isLandscape);
				}
				return;
			}
			else if (host.Rotation != Rotation.Rotate0)
			{
				// A vertical line flagged Rotate180 maps to angle 0, and any other flag maps to 90
				// or 270 by orientation. The method recurses only when this differs from the
				// current angle, which also guarantees the recursion ends.
				var angle = host.RotationAngle;
				if (host.Rotation == Rotation.Rotate180)
				{
					angle = 0;
				}
				else if (isLandscape)
				{
					angle = 270;
				}
				else
				{
					angle = 90;
				}
				if (angle != host.RotationAngle)
				{
					using (var clone = host.Clone() as ElementHost)
					{
						clone.RotationAngle = angle;
						WriteLineParts(writer, clone, isLandscape);
					}
					return;
				}
			}

			// 便宜的に解像度が標準解像度の場合、微小に変更して描画しています。
			// （内部の描画ロジックの都合）
			double printerResolutionX = Document.PrinterResolutionX;
			// The resolutions are read from Document, so Document must be set before writing.
			double printerResolutionY = Document.PrinterResolutionY;
			if (Document.PrinterResolutionX == 203)
			{
				printerResolutionX = 203.2;
			}
			if (Document.PrinterResolutionY == 203)
			{
				printerResolutionY = 203.2;
			}

			// 線幅を考慮した描画ができないので、線幅の細いほうの角線とみなして描画すると共に
			// キャンバスサイズにして出力するようにします。
			var lineWidth = host.FigureStrokeWidth;
			// The bitmap is one stroke wide and as tall as the line, placed half a stroke to the
			// left so the stroke is centred on the line's X.
			var lineOffset = lineWidth / 2;
			var lineSize = new SizeD(lineWidth, drawable.Height);
			// Pixel sizes round to the nearest pixel and never fall below 1, so even a hairline
			// gives at least a one-pixel bitmap.
			var pixelWidth = (int)Math.Max(UnitTypeConverter.ToValue(printerResolutionX, Unit, lineSize.Width) + 0.5, 1);
			var pixelHeight = (int)Math.Max(UnitTypeConverter.ToValue(printerResolutionY, Unit, lineSize.Height) + 0.5, 1);
			// The offset moves drawing so the stroke's left edge lands at the bitmap origin;
			// imagePosition is the matching page location that is written as Location.
			var offset = new PointF((float)(-drawable.Left + lineOffset), (float)(-drawable.Top));
			var imagePosition = new PointD(drawable.Left - lineOffset, drawable.Top);

			// 印刷範囲算出のためのダミー呼び出し
			var drawing = Drawing.Instance;
			// Drawing.Instance is shared global state. Printing mode and DPI are switched to the
			// printer resolution for rendering and restored in the finally block, so an exception
			// does not leave the shared instance in printing mode or at printer DPI.
			drawing.IsPrinting = true;
			var dotX = drawing.DpiX;
			var dotY = drawing.DpiY;
			drawing.DpiX = printerResolutionX;
			drawing.DpiY = printerResolutionY;
			try
			{
				using (var clone = host.Clone() as ElementHost)
				{
					// Only lines taller than they are wide are rendered. A line that reaches this
					// point with width not less than height, such as a zero-length line, throws
					// NotSupportedException.
					if (drawable.Width < drawable.Height)
					{
						// When the bitmap is one pixel wide, the clone's stroke width is replaced
						// by a width converted from the value 2 at the printer resolution; the
						// bitmap size stays as computed above.
						if (pixelWidth == 1)
						{
							clone.FigureStrokeWidth = UnitTypeConverter.ToValue(Unit, printerResolutionX, 2);
						}
						WriteLineImage(writer, clone, isLandscape, pixelWidth, pixelHeight, imagePosition, lineSize, offset);
					}
					else
					{
						throw new NotSupportedException();
					}
				}
			}
			finally
			{
				// 解像度とレンダー解像度を初期値に戻す
				drawing.DpiX = dotX;
				drawing.DpiY = dotY;
				drawing.IsPrinting = false;
			}
		}

		/// <summary>
		/// Splits a rectangle into four line parts written through WriteLineParts, so it comes out
		/// as four Image elements whose names end in _left, _top, _right and _bottom.
		/// </summary>
		protected void WriteRectangleParts(XmlWriter writer, ElementHost host, bool isLandscape)
		{
			var drawable = host.DisplayBounds;
			// For a rotated rectangle, the bounds are transformed by the rotation about their
			// centre before the sides are built from them.
			if (host.Rotation != Rotation.Rotate0)
			{
				var matrix = new Matrix();
				matrix.Rotate(host.RotationAngle, drawable.Center);
				drawable = matrix.Transform(drawable);
			}

			var lineWidth = host.FigureStrokeWidth;
			// Every side is extended by half the stroke at both ends so adjacent sides overlap at
			// the corners. For a stroke of 0.4 on a box from X 10 to 20, the top side runs from
			// 9.8 to 20.2.
			var offset = lineWidth / 2;
			// One new line host is reused for all four sides. Each side is written in full before
			// the next one overwrites its name and end points.
			using (var clone = new ElementHost())
			{
				clone.ElementType = ElementTypes.FigureLine;
				clone.FigureStrokeWidth = lineWidth;
				clone.FigureStrokeDashStyle = host.FigureStrokeDashStyle;
				((PointBase)clone.ElementParts).Points.Add(drawable.TopLeft);
				((PointBase)clone.ElementParts).Points.Add(drawable.TopLeft);

				// 左線
				clone.Name = host.Name + "_left";
				// The vertical sides are extended at top and bottom by the same half-stroke
				// offset.
				clone.LineEndPoint = new PointD(drawable.Left, drawable.Bottom + offset);
				clone.LineStartPoint = new PointD(drawable.Left, drawable.Top - offset);
				WriteLineParts(writer, clone, isLandscape);

				// 上線
				clone.Name = host.Name + "_top";
				clone.LineEndPoint = new PointD(drawable.Right + offset, drawable.Top);
				clone.LineStartPoint = new PointD(drawable.Left - offset, drawable.Top);
				WriteLineParts(writer, clone, isLandscape);

				// 右線
				clone.Name = host.Name + "_right";
				clone.LineEndPoint = new PointD(drawable.Right, drawable.Bottom + offset);
				clone.LineStartPoint = new PointD(drawable.Right, drawable.Top - offset);
				WriteLineParts(writer, clone, isLandscape);

				// 下線
				clone.Name = host.Name + "_bottom";
				clone.LineEndPoint = new PointD(drawable.Right + offset, drawable.Bottom);
				clone.LineStartPoint = new PointD(drawable.Left - offset, drawable.Bottom);
				WriteLineParts(writer, clone, isLandscape);
			}
		}

		/// <summary>
		/// Renders host into a width by height bitmap at the drawing DPI that WriteLineParts set to
		/// the printer resolution, encodes it as PNG, and writes an Image element with Location,
		/// Size, Rotation and ScaleToFit mode.
		/// </summary>
		protected void WriteLineImage(XmlWriter writer, ElementHost host, bool isLandscape, int width, int height, PointD location, SizeD size, PointF offset)
		{
			// 解像度とレンダー解像度を合わせる
			var drawing = Drawing.Instance;
			var dotX = (float)drawing.DpiX;
			var dotY = (float)drawing.DpiY;

			// ビットマップに描画
			byte[] pngData = null;
			// The Bitmap and Graphics objects are disposed by their using blocks before any XML is
			// written; only the PNG bytes outlive them.
			using (var bitmap = new Bitmap(width, height))
			{
				// 解像度の変更とGraphics作成
				bitmap.SetResolution(dotX, dotY);
				using (var graphics = Graphics.FromImage(bitmap))
				{
					// 現在の状態を保存
					var state = graphics.Save();

					// 描画単位はピクセル
					graphics.PageUnit = GraphicsUnit.Pixel;

					// 滑らかに描画
					graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

					// 座標の移動
					graphics.TranslateTransform(offset.X, offset.Y);

					// 回転していたとしても、回転しない前提で描画します。
					var angle = host.RotationAngle;
					// The rotation is cleared only while rendering and then restored, so the
					// Rotation attribute written below still carries the angle.
					host.RotationAngle = 0;

					// 描画
					host.Render(graphics);

					// 回転を元に戻す
					host.RotationAngle = angle;

					// 描画を元に戻す
					graphics.Restore(state);
				}

				// PNGを配列に保存する
				using (var memory = new MemoryStream())
				{
					// MemoryStream.ToArray copies the buffer, so the bytes stay valid after the
					// stream is disposed.
					bitmap.Save(memory, ImageFormat.Png);
					pngData = memory.ToArray();
				}
			}

			// 開始タグ
			if (pngData != null)
			{
				writer.WriteStartElement(KEY_LAYOUT_IMAGE);

				// 座標
				writer.WriteAttributeString(KEY_LAYOUT_PARTS_NAME, host.Name);
				// Location and Size are converted from Unit rather than from the host's unit.
				writer.WriteAttributeString(KEY_LAYOUT_PARTS_LOCATION, ConvertPoint(Unit, location, isLandscape));
				writer.WriteAttributeString(KEY_LAYOUT_PARTS_SIZE, ConvertSize(Unit, size));
				writer.WriteAttributeString(KEY_LAYOUT_PARTS_ROTATION, host.RotationAngle.ToString());

				// 印字値
				writer.WriteStartElement(KEY_LAYOUT_IMAGE_VALUE);
				if (pngData != null)
				{
					writer.WriteBase64(pngData, 0, pngData.Length);
				}
				writer.WriteEndElement();	// 終了タグ

				// SizeMode
				writer.WriteStartElement(KEY_LAYOUT_IMAGE_SIZEMODE);
				// Line images are always marked ScaleToFit, whatever SizeMode the host has.
				writer.WriteValue(Enum.GetName(typeof(ImageSourceSizeMode), ImageSourceSizeMode.ScaleToFit));
				writer.WriteEndElement();	// 終了タグ

				// 終了タグ
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Writes Name, Location, Size and Rotation. Location and size are converted from the
		/// host's own unit, and location is also shifted by the printable area.
		/// </summary>
		protected void WritePartsAttributes(XmlWriter writer, ElementHost host, bool isLandscape)
		{
			writer.WriteAttributeString(KEY_LAYOUT_PARTS_NAME, host.Name);
			writer.WriteAttributeString(KEY_LAYOUT_PARTS_LOCATION, ConvertPoint(host.Unit, host.Location, isLandscape));
			writer.WriteAttributeString(KEY_LAYOUT_PARTS_SIZE, ConvertSize(host.Unit, host.Size));
			writer.WriteAttributeString(KEY_LAYOUT_PARTS_ROTATION, host.RotationAngle.ToString());
		}

		// レイアウトの妥当性
		protected void CheckLayoutInfo()
		{
			// Walks only printable pages, the same set that WriteLayoutInfo writes.
			foreach (var page in Document.Pages)
			{
				if (page.Printable)
				{
					CheckPartsCollection(page.Name, page.ElementHosts);
				}
			}
		}

		// パーツ
		protected void CheckPartsCollection(string frameName, PartsCollection partsList)
		{
			// Recurses into groups the same way WritePartsCollection does, but any part type
			// without a case throws here, where the writer would skip it.
			foreach (var parts in partsList)
			{
				// 現在のパーツ
				var host = parts as ElementHost;

				// チェック
				switch (host.ElementType)
				{
					case ElementTypes.FieldText:	// 印字フィールド
						CheckTextParts(frameName, host);
						break;
					case ElementTypes.FieldImage:	// 印字フィールド
						CheckImageParts(frameName, host);
						break;
					case ElementTypes.FieldBarcode:	// 印字フィールド
						CheckBarcodeParts(frameName, host);
						break;
					case ElementTypes.Group:	// グループ
						{
							var group = host.ElementParts as GroupBase;
							CheckPartsCollection(frameName, group.PartsList);
						}
						break;
					case ElementTypes.FigureLine:	// 直線
						CheckLineParts(frameName, host);
						break;
					case ElementTypes.FigureRectangle:	// 四角形
						CheckRectangleParts(frameName, host);
						break;
					default:
						// The message resource is formatted with the frame name and the part name.
						throw new NotSupportedException(string.Format(Properties.Resources.Message_ExportInvalidParts,
							frameName, host.Name));
				}
			}
		}

		// 印字フィールド
		protected void CheckTextParts(string frameName, ElementHost host)
		{
			var name = string.Empty;
			// For text parts, only justified alignment is refused.
			if (host.TextAlignment == TextAlignment.Justify)
			{
				name = KEY_LAYOUT_TEXT_ALIGNMENT;
			}

			if (string.IsNullOrEmpty(name) == false)
			{
				throw new NotSupportedException(string.Format(Properties.Resources.Message_ExportInvalidSetting,
					frameName, host.Name, name));
			}
		}

		// イメージフィールド
		protected void CheckImageParts(string frameName, ElementHost host)
		{
			// The flip and skew check runs first and throws on its own. After that, Stretch size
			// mode and framed images are refused.
			var name = string.Empty;
			CheckPartsAttributes(frameName, host);
			if (host.SizeMode == ImageSourceSizeMode.Stretch)
			{
				name = KEY_LAYOUT_IMAGE_SIZEMODE;
			}
			else if (host.IsFrame)
			{
				name = "IsFrame";
			}
			if (string.IsNullOrEmpty(name) == false)
			{
				throw new NotSupportedException(string.Format(Properties.Resources.Message_ExportInvalidSetting,
					frameName, host.Name, name));
			}
		}

		// バーコード
		protected void CheckBarcodeParts(string frameName, ElementHost host)
		{
			var name = string.Empty;
			CheckPartsAttributes(frameName, host);
			// Per-type rules, where the first unsupported property found becomes the name in the
			// message. QR needs AtMark and EscapeStr off, Model2 and version 0. PDF417 needs
			// Table0, an XY ratio from 2 to 8 and EscapeStr off. The EAN and UPC types need
			// OptEANUPC set to EAN13. Codabar, ITF and Code39 need check digits on and a
			// narrow-to-wide ratio of exactly 2.5, and ITF also needs automatic mode. Code128
			// needs automatic mode.
			switch (host.CodeType)
			{
				case BarcodeTypes.QrCode:
					if (host.AtMark != QRMAKERADLib.enumOnOff.OFF)
					{
						name = "AtMark";
					}
					else if (host.EscapeStr != QRMAKERADLib.enumOnOff.OFF)
					{
						name = "EscapeStr";
					}
					else if (host.ModelNo != QrModelNo.Model2)
					{
						name = "ModelNo";
					}
					else if (host.QRversion != 0)
					{
						name = "Version";
					}
					break;
				case BarcodeTypes.Pdf417:
					if (host.PDF417Model != QRMAKERADLib.enumPDF417Model.Table0)
					{
						name = "PDF417Model";
					}
					else if ((host.PDF417XYratio < 2) || (8 < host.PDF417XYratio))
					{
						// The range is inclusive: ratios 2 and 8 pass, while 1 and 9 fail.
						name = KEY_LAYOUT_BARCODE_PDF417XYRATIO;
					}
					else if (host.EscapeStr != QRMAKERADLib.enumOnOff.OFF)
					{
						name = "EscapeStr";
					}
					break;
				case BarcodeTypes.Ean13:
				case BarcodeTypes.Ean8:
				case BarcodeTypes.UpcA:
				case BarcodeTypes.UpcE:
					if (host.OptEANUPC != QRMAKERADLib.enumOptEANUPC.EAN13)
					{
						name = "OptEANUPC";
					}
					break;
				case BarcodeTypes.Codabar:
					if (host.ChkDigit != QRMAKERADLib.enumOnOff.ON)
					{
						name = "ChkDigit";
					}
					else if (host.NwRatio != 2.5)
					{
						// The ratio is compared exactly, so only a stored 2.5 passes.
						name = "NwRatio";
					}
					break;
				case BarcodeTypes.Itf:
					if (host.ChkDigit != QRMAKERADLib.enumOnOff.ON)
					{
						name = "ChkDigit";
					}
					else if (host.NwRatio != 2.5)
					{
						name = "NwRatio";
					}
					else if (host.OptITF != QRMAKERADLib.enumOptITF.Auto)
					{
						name = "OptITF";
					}
					break;
				case BarcodeTypes.Code39:
					if (host.ChkDigit != QRMAKERADLib.enumOnOff.ON)
					{
						name = "ChkDigit";
					}
					else if (host.NwRatio != 2.5)
					{
						name = "NwRatio";
					}
					break;
				case BarcodeTypes.Code128:
					if (host.OptCODE128 != QRMAKERADLib.enumOptCODE128.Auto)
					{
						name = "OptCODE128";
					}
					break;
				case BarcodeTypes.Stf:
				case BarcodeTypes.Ean128:
				case BarcodeTypes.Msi:
				case BarcodeTypes.Code11:
				case BarcodeTypes.Plessey:
				case BarcodeTypes.MaxiCode:
				case BarcodeTypes.DataMatrix:
				case BarcodeTypes.EanUccComposite:
				case BarcodeTypes.Rss:
				case BarcodeTypes.iQR:
					// Types the format cannot express are reported under the CodeType name.
					name = KEY_LAYOUT_BARCODE_CODETYPE;
					break;
			}
			// CellAdjust is checked only when no type-specific problem was found, so at most one
			// property is reported per part.
			if (string.IsNullOrEmpty(name))
			{
				if (host.CellAdjust != 0)
				{
					name = "CellAdjust";
				}
			}

			if (string.IsNullOrEmpty(name) == false)
			{
				throw new NotSupportedException(string.Format(Properties.Resources.Message_ExportInvalidSetting,
					frameName, host.Name, name));
			}
		}

		// 直線
		protected void CheckLineParts(string frameName, ElementHost host)
		{
			var name = string.Empty;
			CheckPartsAttributes(frameName, host);
			// Lines must be horizontal or vertical; a line whose start and end differ in both X
			// and Y is diagonal.
			if (host.LineStartPoint.X != host.LineEndPoint.X && host.LineStartPoint.Y != host.LineEndPoint.Y)
			{
				name = "StartPoint / EndPoint";
			}
			else if (host.FigureStrokeAlpha != 255)
			{
				// After the direction check, the stroke must be fully opaque with colour value 0,
				// and the start, end and dash caps must all be Flat.
				name = "StrokeAlpha";
			}
			else if (host.FigureStrokeColor != 0)
			{
				name = "StrokeColor";
			}
			else if (host.FigureStrokeStartCap != LineCap.Flat)
			{
				name = "StrokeStartCap";
			}
			else if (host.FigureStrokeEndCap != LineCap.Flat)
			{
				name = "StrokeEndCap";
			}
			else if (host.FigureStrokeDashCap != LineCap.Flat)
			{
				name = "StrokeDashCap";
			}

			if (string.IsNullOrEmpty(name) == false)
			{
				throw new NotSupportedException(string.Format(Properties.Resources.Message_ExportInvalidSetting,
					frameName, host.Name, name));
			}
		}

		// 四角形
		protected void CheckRectangleParts(string frameName, ElementHost host)
		{
			var name = string.Empty;
			CheckPartsAttributes(frameName, host);
			// Rectangles need zero corner radii, an opaque stroke with colour value 0, miter
			// joins, flat dash caps, fill alpha 0 and fill colour value 255; the first mismatch
			// found is the one reported.
			if (host.RectRadiusX != 0)
			{
				name = "RadiusX";
			}
			else if (host.RectRadiusY != 0)
			{
				name = "RadiusY";
			}
			else if (host.FigureStrokeAlpha != 255)
			{
				name = "StrokeAlpha";
			}
			else if (host.FigureStrokeColor != 0)
			{
				name = "StrokeColor";
			}
			else if (host.FigureStrokeLineJoin != LineJoin.Miter)
			{
				name = "StrokeLineJoin";
			}
			else if (host.FigureStrokeDashCap != LineCap.Flat)
			{
				name = "StrokeDashCap";
			}
			else if (host.FigureFillAlpha != 0)
			{
				name = "FillAlpha";
			}
			else if (host.FigureFillColor != 255)
			{
				name = "FillColor";
			}

			if (string.IsNullOrEmpty(name) == false)
			{
				throw new NotSupportedException(string.Format(Properties.Resources.Message_ExportInvalidSetting,
					frameName, host.Name, name));
			}
		}

		// 共通パーツ属性
		protected void CheckPartsAttributes(string frameName, ElementHost host)
		{
			var name = string.Empty;
			// Shared by the image, barcode, line and rectangle checks: any flip or any nonzero
			// skew makes the part unsupported.
			if (host.FlipType != FlipType.None)
			{
				name = "FlipType";
			}
			else if (host.SkewAngleX != 0)
			{
				name = "SkewAngleX";
			}
			else if (host.SkewAngleY != 0)
			{
				name = "SkewAngleY";
			}

			if (string.IsNullOrEmpty(name) == false)
			{
				throw new NotSupportedException(string.Format(Properties.Resources.Message_ExportInvalidSetting,
					frameName, host.Name, name));
			}
		}

		// 座標系
		protected UnitType ReadMapMode(XmlReader reader)
		{
			// 作業変数
			var unit = UnitType.Unit_mm;

			// 終了タグが現れるまで読む
			while (((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_MAPMODE)) == false)
			{
				// 要素でない場合は要素まで飛ばす
				if (((reader.NodeType == XmlNodeType.Element) && (reader.Name == KEY_MAPMODE)) == false)
				{
					// Inside MapMode only the start tag, a single text node and the end tag are
					// allowed; whitespace or any other node throws.
					if (reader.NodeType != XmlNodeType.Text)
					{
						throw new NotSupportedException();
					}
					// The text must match English or Metric exactly, including case.
					var value = reader.Value;
					if (value == KEY_MAPMODE_INCH)
					{
						unit = UnitType.Unit_in;
					}
					else if (value == KEY_MAPMODE_METRIC)
					{
						unit = UnitType.Unit_mm;
					}
					else
					{
						throw new NotSupportedException();
					}
				}

				// 次へ
				if (reader.Read() == false)
				{
					// If the input runs out, the loop stops and returns the unit read so far.
					break;
				}
			}

			// The reader is left on the MapMode end tag, and ReadXml's next Read moves past it.
			return unit;
		}

		// ドライバ情報
		protected void ReadDriverInfo(XmlReader reader, UnitType baseUnit)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_DRIVER))
			{
				// Must be called with the reader on the Driver start tag.
				throw new NotSupportedException();
			}

			// 作業変数
			var node = 0;

			// 終了タグが現れるまで読む
			while (reader.Read())
			{
				// 終了か？のチェック
				if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_DRIVER))
				{
					// ドライバの終了
					break;
				}

				// 要素以外は無視
				if (reader.NodeType != XmlNodeType.Element)
				{
					// Non-element nodes between groups are rejected here, unlike ReadXml, which
					// logs and skips them.
					throw new NotSupportedException();
				}

				// 現在のノードによって、次の一手を判断する
				switch (reader.Name)
				{
					// Each group has its own inner loop that runs until that group's end tag; an
					// unknown child throws.
					case KEY_DRIVER_IMAGE:
						// 印刷・画像設定
						while (reader.Read())
						{
							if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_DRIVER_IMAGE))
							{
								break;
							}
							if (reader.NodeType != XmlNodeType.Element)
							{
								throw new NotSupportedException();
							}

							// ハーフトーン技法
							switch (reader.Name)
							{
								case KEY_DRIVER_IMAGE_HALFTONE:
									// 読み込み
									node |= 0x00000001;
									// Leaf pattern used throughout: the first Read moves to the
									// text, the value is converted, and a second Read moves to the
									// leaf's end tag so the inner loop's next Read lands on the
									// following sibling. The pattern assumes each leaf holds a
									// text value.
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.Halftone = (Halftone)EnumDisplayNameAttribute.GetObject(typeof(Halftone), reader.Value);
										}
									}
									reader.Read();
									break;
								default:
									throw new NotSupportedException();
							}
						}
						break;

					case KEY_DRIVER_FEEDCUT:
						// 用紙・カット設定
						while (reader.Read())
						{
							if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_DRIVER_FEEDCUT))
							{
								break;
							}
							if (reader.NodeType != XmlNodeType.Element)
							{
								throw new NotSupportedException();
							}

							// 用紙・カット設定
							switch (reader.Name)
							{
								case KEY_DRIVER_PAPERMEDIA:	// 用紙媒体
									node |= 0x00000002;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.PaperMedia = (PaperMedia)EnumDisplayNameAttribute.GetObject(typeof(PaperMedia), reader.Value);
										}
									}
									reader.Read();
									break;
								case KEY_DRIVER_CUTTERMODE:	// カットモード
									node |= 0x00000004;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.CutterMode = (CutterMode)EnumDisplayNameAttribute.GetObject(typeof(CutterMode), reader.Value);
										}
									}
									reader.Read();
									break;
								case KEY_DRIVER_PAPERFEED:	// カット時フィードピッチ
									node |= 0x00000008;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											// PaperFeed is the only driver value that is scaled;
											// it is converted from the file's unit into Unit.
											this.PaperFeed = (decimal)ReverseValue(baseUnit, int.Parse(reader.Value));
										}
									}
									reader.Read();
									break;
								default:
									throw new NotSupportedException();
							}
						}
						break;

					case KEY_DRIVER_DRAWER:
						// キャッシュドロワ設定
						while (reader.Read())
						{
							if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_DRIVER_DRAWER))
							{
								break;
							}
							if (reader.NodeType != XmlNodeType.Element)
							{
								throw new NotSupportedException();
							}

							// 用紙・カット設定
							switch (reader.Name)
							{
								case KEY_DRIVER_DRAWER1_OPENAT:	// 開放戸数
									node |= 0x00000010;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.DrawerOpen1 = (DrawerOpen)EnumDisplayNameAttribute.GetObject(typeof(DrawerOpen), reader.Value);
										}
									}
									reader.Read();
									break;
								case KEY_DRIVER_DRAWER1_PULSEWIDTH:	// パルス幅
									node |= 0x00000020;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											// Pulse widths and beep counts are read as plain
											// integers; int.Parse throws FormatException on any
											// other text.
											this.PulseWidth1 = (decimal)int.Parse(reader.Value);
										}
									}
									reader.Read();
									break;
								case KEY_DRIVER_DRAWER2_OPENAT:	// 開放戸数（２）
									node |= 0x00000040;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.DrawerOpen2 = (DrawerOpen)EnumDisplayNameAttribute.GetObject(typeof(DrawerOpen), reader.Value);
										}
									}
									reader.Read();
									break;
								case KEY_DRIVER_DRAWER2_PULSEWIDTH:	// パルス幅（２）
									node |= 0x00000080;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.PulseWidth2 = (decimal)int.Parse(reader.Value);
										}
									}
									reader.Read();
									break;
								default:
									throw new NotSupportedException();
							}
						}
						break;

					case KEY_DRIVER_BUZZER:
						// ブザー設定
						while (reader.Read())
						{
							if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_DRIVER_BUZZER))
							{
								break;
							}
							if (reader.NodeType != XmlNodeType.Element)
							{
								throw new NotSupportedException();
							}

							// 用紙・カット設定
							switch (reader.Name)
							{
								case KEY_DRIVER_BUZZER_START:	// 開始ビープ
									node |= 0x00000100;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.BuzzerStart = (decimal)int.Parse(reader.Value);
										}
									}
									reader.Read();
									break;
								case KEY_DRIVER_BUZZER_END:	// 終了ビープ
									node |= 0x00000200;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.BuzzerEnd = (decimal)int.Parse(reader.Value);
										}
									}
									reader.Read();
									break;
								default:
									throw new NotSupportedException();
							}
						}
						break;

					case KEY_DRIVER_LOGO:
						// ロゴの印字
						while (reader.Read())
						{
							if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_DRIVER_LOGO))
							{
								break;
							}
							if (reader.NodeType != XmlNodeType.Element)
							{
								throw new NotSupportedException();
							}

							// 用紙・カット設定
							switch (reader.Name)
							{
								case KEY_DRIVER_LOGO_TOP:	// ページの先頭
									node |= 0x00000400;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.LogoTop = (LogoPrinting)EnumDisplayNameAttribute.GetObject(typeof(LogoPrinting), reader.Value);
										}
									}
									reader.Read();
									break;
								case KEY_DRIVER_LOGO_BOTTOM:	// ページの終わり
									node |= 0x00000800;
									if (reader.Read())
									{
										if (reader.NodeType == XmlNodeType.Text)
										{
											this.LogoBottom = (LogoPrinting)EnumDisplayNameAttribute.GetObject(typeof(LogoPrinting), reader.Value);
										}
									}
									reader.Read();
									break;
								default:
									throw new NotSupportedException();
							}
						}
						break;

					default:
						throw new NotSupportedException();
				}
			}

			// 要素チェック
			if (node != 0x00000FFF)
			{
				// 0xFFF means all twelve leaf bits were set. If any setting is missing the file is
				// rejected, but the properties already read remain assigned.
				throw new NotSupportedException();
			}
		}

		// 帳票情報
		protected void ReadLayoutInfo(XmlReader reader, UnitType baseUnit)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT))
			{
				// Must be called with the reader on the Layout start tag.
				throw new NotSupportedException();
			}

			// タグが終了するまで読み込む
			while (reader.Read())
			{
				// 終了か？のチェック
				if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT))
				{
					// レイアウト情報の終了
					break;
				}

				// Frame要素以外は想定外とする
				if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT_FRAME))
				{
					// Only Frame elements may appear under Layout; whitespace nodes also throw
					// here.
					throw new NotSupportedException();
				}

				// ページの作成
				var page = new Page()
				{
					Unit = Unit,
				};
				// The page is created in Unit and disposed if anything below throws, so a frame
				// that fails is never added to the document.
				try
				{
					// 属性の読み込み
					var node = 0;
					// Seven attributes each set a bit, and 0x7F requires all of them;
					// PrintableWidth sets no bit and is optional. A frame with no attributes fails
					// the check.
					if (reader.MoveToFirstAttribute())
					{
						do
						{
							switch (reader.Name)
							{
								case KEY_LAYOUT_FRAME_NAME:
									node |= 0x00000001;
									page.Name = reader.Value;
									break;
								case KEY_LAYOUT_FRAME_WIDTH:
									node |= 0x00000002;
									// Frame width and length are converted from the file's unit
									// into Unit, which matches the page's Unit.
									page.Width = ReverseValue(baseUnit, int.Parse(reader.Value));
									break;
								case KEY_LAYOUT_FRAME_LENGTH:
									node |= 0x00000004;
									page.Length = ReverseValue(baseUnit, int.Parse(reader.Value));
									break;
								case KEY_LAYOUT_FRAME_LANDSCAPE:
									node |= 0x00000008;
									page.Landscape = bool.Parse(reader.Value);
									break;
								case KEY_LAYOUT_FRAME_PRINTABLEWIDTH:
									PrintableWidth = (decimal)ReverseValue(baseUnit, int.Parse(reader.Value));
									break;
								case KEY_LAYOUT_FRAME_SEARCHFRAME:
									node |= 0x00000010;
									page.SearchPageName = reader.Value;
									break;
								case KEY_LAYOUT_FRAME_SEARCHPARTS:
									node |= 0x00000020;
									page.SearchPartsName = reader.Value;
									break;
								case KEY_LAYOUT_FRAME_SEARCHKEYWORD:
									node |= 0x00000040;
									page.SearchKeyword = reader.Value;
									break;
								default:
									throw new NotSupportedException();
							}
						} while (reader.MoveToNextAttribute());

						// Moving back to the element lets ReadPartsCollection check the Frame name
						// and IsEmptyElement.
						reader.MoveToElement();
					}

					// 取得漏れチェック
					if (node != 0x0000007F)
					{
						throw new NotSupportedException();
					}

					// パーツリストを読み込む
					ReadPartsCollection(reader, baseUnit, page);
				}
				catch
				{
					page.Dispose();
					throw;
				}

				// 帳票情報の追加
				page.Document = Document;
				// Pages are appended in file order, after their owning document has been set.
				Document.Pages.Add(page);
			}
		}

		// パーツ
		protected void ReadPartsCollection(XmlReader reader, UnitType baseUnit, Page page)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT_FRAME))
			{
				// Must be called with the reader on the Frame start tag.
				throw new NotSupportedException();
			}

			// 空要素チェック
			if (reader.IsEmptyElement)
			{
				// An empty Frame has no end tag to look for, so returning here stops the loop from
				// reading into the next frame.
				return;
			}

			// タグがなくなるまで読む
			while (reader.Read())
			{
				// 終了か？のチェック
				if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT_FRAME))
				{
					// Partsタグが終了した場合はループを抜ける
					break;
				}

				// 開始タグ以外は読まなばならない
				if (reader.NodeType != XmlNodeType.Element)
				{
					// Only the five part elements are accepted. Lines and rectangles come back as
					// Image elements, because that is how the writer emits them.
					throw new NotSupportedException();
				}

				// Partsタグはばらばらだ
				switch (reader.Name)
				{
					case KEY_LAYOUT_TEXT:	// テキストフィールド
						ReadTextParts(reader, baseUnit, page);
						break;
					case KEY_LAYOUT_IMAGE:	// イメージフィールド
						ReadImageParts(reader, baseUnit, page);
						break;
					case KEY_LAYOUT_BARCODE_QRCODE:	// QRコードフィールド
						ReadQrcodeParts(reader, baseUnit, page);
						break;
					case KEY_LAYOUT_BARCODE_PDF417:	// PDF417フィールド
						ReadPdf417Parts(reader, baseUnit, page);
						break;
					case KEY_LAYOUT_BARCODE_1DCODE:	// バーコードフィールド
						ReadBarcodeParts(reader, baseUnit, page);
						break;
					default:
						throw new NotSupportedException();
				}
			}
		}

		// テキストパーツ
		protected void ReadTextParts(XmlReader reader, UnitType baseUnit, Page page)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT_TEXT))
			{
				throw new NotSupportedException();
			}

			// パーツデータの確保
            var host = new ElementHost()
            {
                Unit = Unit,
                ElementType = ElementTypes.FieldText,
            };
			// The host is disposed on any failure and added to the page only after its mask check
			// passes.
			try
			{
				// 座標系
				ReadPartsAttributes(reader, baseUnit, host, page.Landscape);

				// テキスト
				var value = 0;
				// Mask bits are 0x01 for the value, 0x02 for alignment, and 0x04 to 0x80 for the
				// six PrinterFont children, so 0xFF needs all eight.
				while (reader.Read())
				{
					// 終了か？のチェック
					if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT_TEXT))
					{
						// note ブロックの終了
						break;
					}

					// 開始タグ以外は読まなばならない
					if (reader.NodeType != XmlNodeType.Element)
					{
						throw new NotSupportedException();
					}

					switch (reader.Name)
					{
						case KEY_LAYOUT_TEXT_VALUE:	// 印字値
							value |= 0x00000001;
							// An empty DefaultValue element sets its bit and keeps the default
							// text; the reader is not advanced, because there is no end tag to
							// move past.
							if (reader.IsEmptyElement == false)
							{
								if (reader.Read())
								{
									if (reader.NodeType == XmlNodeType.Text)
									{
										host.DefaultText = reader.Value;
									}
								}
								// An element with start and end tags but no text lands on its end
								// tag after one Read. The continue skips the second Read so that
								// the outer loop's Read moves past the end tag instead of skipping
								// a sibling.
								if (reader.NodeType == XmlNodeType.EndElement)
								{
									continue;
								}
								// After a text node, this Read moves onto the DefaultValue end
								// tag.
								reader.Read();
							}
							break;
						case KEY_LAYOUT_TEXT_ALIGNMENT:	// テキストアライメント（単語間調整）
							value |= 0x00000002;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									// Enum.Parse is case-sensitive and throws ArgumentException
									// for an unknown name.
									host.TextAlignment = (TextAlignment)Enum.Parse(typeof(TextAlignment), reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_TEXT_PRINTERFONT:	// プリンタフォント情報
							// PrinterFont has its own loop that ends at its end tag; its children
							// set their bits in the same mask as the outer elements.
							while (reader.Read())
							{
								if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT_TEXT_PRINTERFONT))
								{
									break;
								}
								if (reader.NodeType != XmlNodeType.Element)
								{
									throw new NotSupportedException();
								}

								switch (reader.Name)
								{
									case KEY_LAYOUT_TEXT_FONT:	// フォント種類
										value |= 0x00000004;
										if (reader.Read())
										{
											if (reader.NodeType == XmlNodeType.Text)
											{
												host.PrinterFont = (PrinterFont)Enum.Parse(typeof(PrinterFont), reader.Value);
											}
										}
										reader.Read();
										break;
									case KEY_LAYOUT_TEXT_BOLD:	// 太字
										value |= 0x00000008;
										if (reader.Read())
										{
											if (reader.NodeType == XmlNodeType.Text)
											{
												host.PrinterFontBold = bool.Parse(reader.Value);
											}
										}
										reader.Read();
										break;
									case KEY_LAYOUT_TEXT_REVERSE:	// 反転
										value |= 0x00000010;
										if (reader.Read())
										{
											if (reader.NodeType == XmlNodeType.Text)
											{
												host.PrinterFontReverse = bool.Parse(reader.Value);
											}
										}
										reader.Read();
										break;
									case KEY_LAYOUT_TEXT_UNDERLINE:	// アンダーライン
										value |= 0x00000020;
										if (reader.Read())
										{
											if (reader.NodeType == XmlNodeType.Text)
											{
												host.PrinterFontUnderline = bool.Parse(reader.Value);
											}
										}
										reader.Read();
										break;
									case KEY_LAYOUT_TEXT_WIDTH:	// 横倍角
										value |= 0x00000040;
										if (reader.Read())
										{
											if (reader.NodeType == XmlNodeType.Text)
											{
												// uint.Parse throws OverflowException for a negative
												// number.
												host.PrinterFontWidth = uint.Parse(reader.Value);
											}
										}
										reader.Read();
										break;
									case KEY_LAYOUT_TEXT_HEIGHT:	// 縦倍角
										value |= 0x00000080;
										if (reader.Read())
										{
											if (reader.NodeType == XmlNodeType.Text)
											{
												host.PrinterFontHeight = uint.Parse(reader.Value);
											}
										}
										reader.Read();
										break;
									default:
										throw new NotSupportedException();
								}
							}
							break;
						default:
							throw new NotSupportedException();
					}
				}

				// 要素チェック
				if ((value != 0x000000FF))
				{
					throw new NotSupportedException();
				}
			}
			catch
			{
				host.Dispose();
				throw;
			}

			// Parts追加
			page.ElementHosts.Add(host);
		}
		// イメージパーツ
		protected void ReadImageParts(XmlReader reader, UnitType baseUnit, Page page)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT_IMAGE))
			{
				throw new NotSupportedException();
			}

			// パーツデータの確保
            var host = new ElementHost()
            {
                Unit = Unit,
                ElementType = ElementTypes.FieldImage,
            };
			// Mask bits are 0x01 for DefaultValue and 0x02 for SizeMode; both are required.
			try
			{
				// 座標系
				ReadPartsAttributes(reader, baseUnit, host, page.Landscape);

				// イメージ
				var value = 0;
				while (reader.Read())
				{
					// 終了か？のチェック
					if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT_IMAGE))
					{
						// note ブロックの終了
						break;
					}

					// 開始タグ以外は読まなばならない
					if (reader.NodeType != XmlNodeType.Element)
					{
						throw new NotSupportedException();
					}

					switch (reader.Name)
					{
						case KEY_LAYOUT_IMAGE_VALUE:	// 印字値
							value |= 0x00000001;
							// An empty DefaultValue leaves ImageSourceData unset but still
							// satisfies the mask.
							if (reader.IsEmptyElement == false)
							{
								if (reader.Read())
								{
									if (reader.NodeType == XmlNodeType.Text)
									{
										using (var memory = new MemoryStream())
										using (var writer = new BinaryWriter(memory))
										{
											var buffer = new byte[1024];
											var copy = 0;
											// ReadContentAsBase64 decodes in 1024-byte chunks
											// until it returns 0, which leaves the reader on the
											// DefaultValue end tag for the loop's next Read.
											while ((copy = reader.ReadContentAsBase64(buffer, 0, buffer.Length)) > 0)
											{
												writer.Write(buffer, 0, copy);
											}
											// The stream is rewound so that its content is read
											// from the start, and it is assigned while still open
											// inside the using blocks.
											memory.Seek(0, SeekOrigin.Begin);
											host.ImageSourceData = memory;
										}
									}
								}
							}
							break;
						case KEY_LAYOUT_IMAGE_SIZEMODE:	// SizeMode
							value |= 0x00000002;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									host.SizeMode = (ImageSourceSizeMode)Enum.Parse(typeof(ImageSourceSizeMode), reader.Value);
								}
							}
							reader.Read();
							break;
						default:
							throw new NotSupportedException();
					}
				}

				// 要素チェック
				if ((value != 0x00000003))
				{
					throw new NotSupportedException();
				}
			}
			catch
			{
				host.Dispose();
				throw;
			}

			// Parts追加
			page.ElementHosts.Add(host);
		}
		// QRコードパーツ
		protected void ReadQrcodeParts(XmlReader reader, UnitType baseUnit, Page page)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT_BARCODE_QRCODE))
			{
				throw new NotSupportedException();
			}

			// パーツデータの確保
            var host = new ElementHost()
            {
                Unit = Unit,
                ElementType = ElementTypes.FieldBarcode,
                CodeType = BarcodeTypes.QrCode,
            };
			try
			{
				// 座標系
				ReadPartsAttributes(reader, baseUnit, host, page.Landscape);

				// バーコード情報
				var value = 0;
				// Pitch and quiet zone are kept as raw file integers until all children are read,
				// because converting the quiet zone needs the pitch.
				var pitch = 0;
				var zone = 0;
				while (reader.Read())
				{
					// 終了か？のチェック
					if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT_BARCODE_QRCODE))
					{
						// note ブロックの終了
						break;
					}

					// 開始タグ以外は読まなばならない
					if (reader.NodeType != XmlNodeType.Element)
					{
						throw new NotSupportedException();
					}

					switch (reader.Name)
					{
						case KEY_LAYOUT_BARCODE_VALUE:	// 印字値
							value |= 0x00000001;
							if (reader.IsEmptyElement == false)
							{
								if (reader.Read())
								{
									if (reader.NodeType == XmlNodeType.Text)
									{
										host.DefaultCode = reader.Value;
									}
								}
								if (reader.NodeType == XmlNodeType.EndElement)
								{
									continue;
								}
								reader.Read();
							}
							break;
						case KEY_LAYOUT_BARCODE_CELLPITCH:	// セル幅
							value |= 0x00000002;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									pitch = int.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_QUIETZONE:	// 左右余白
							value |= 0x00000004;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									zone = int.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_ECCLEVEL:	// 誤り訂正
							value |= 0x00000008;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									// The name is parsed as the barcode library's level enum and
									// converted into QrEccLevel by its integer value.
									host.EccLevel = (QrEccLevel)Enum.ToObject(typeof(QrEccLevel), (int)Enum.Parse(typeof(QRMAKERADLib.enumEccLevel), reader.Value));
								}
							}
							reader.Read();
							break;
						default:
							throw new NotSupportedException();
					};
				}

				// 要素チェック
				if ((value != 0x0000000F))
				{
					// 0x0F means the value, pitch, quiet zone and error-correction level all
					// appeared.
					throw new NotSupportedException();
				}

				// 読み替え
				if (pitch > 0)
				{
					// A zero or absent pitch leaves CellPitch and QuietZone at the host's defaults
					// and avoids dividing by zero.
					host.CellPitch = ReverseValue(baseUnit, pitch);
					// Integer division truncates: zone 102 with pitch 25 gives 4 cells, and zone
					// 99 would give 3.
					host.QuietZone = (short)(zone / pitch);
				}
			}
			catch
			{
				host.Dispose();
				throw;
			}

			// Parts追加
			page.ElementHosts.Add(host);
		}

		// PDF417パーツ
		protected void ReadPdf417Parts(XmlReader reader, UnitType baseUnit, Page page)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT_BARCODE_PDF417))
			{
				throw new NotSupportedException();
			}

			// パーツデータの確保
            var host = new ElementHost()
            {
                Unit = Unit,
                ElementType = ElementTypes.FieldBarcode,
                CodeType = BarcodeTypes.Pdf417,
            };
			try
			{
				// 座標系
				ReadPartsAttributes(reader, baseUnit, host, page.Landscape);

				// バーコード情報
				var value = 0;
				var pitch = 0;
				var zone = 0;
				while (reader.Read())
				{
					// 終了か？のチェック
					if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT_BARCODE_PDF417))
					{
						// note ブロックの終了
						break;
					}

					// 開始タグ以外は読まなばならない
					if (reader.NodeType != XmlNodeType.Element)
					{
						throw new NotSupportedException();
					}

					switch (reader.Name)
					{
						case KEY_LAYOUT_BARCODE_VALUE:	// 印字値
							value |= 0x00000001;
							if (reader.IsEmptyElement == false)
							{
								if (reader.Read())
								{
									if (reader.NodeType == XmlNodeType.Text)
									{
										host.DefaultCode = reader.Value;
									}
								}
								if (reader.NodeType == XmlNodeType.EndElement)
								{
									continue;
								}
								reader.Read();
							}
							break;
						case KEY_LAYOUT_BARCODE_CELLPITCH:	// セル幅
							value |= 0x00000002;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									pitch = int.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_QUIETZONE:	// 左右余白
							value |= 0x00000004;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									zone = int.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_PDF417COLUMN:	// 列数
							value |= 0x00000008;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									// short.Parse throws OverflowException for values outside
									// -32768 to 32767.
									host.PDF417Column = short.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_PDF417ROW:	// 行数
							value |= 0x00000010;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									host.PDF417Row = short.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_PDF417XYRATIO:	// XY比率
							value |= 0x00000020;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									host.PDF417XYratio = short.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_PDF417ECC:	// 誤り訂正
							value |= 0x00000040;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									host.PDF417Ecc = (QRMAKERADLib.enumPDF417Ecc)Enum.Parse(typeof(QRMAKERADLib.enumPDF417Ecc), reader.Value);
								}
							}
							reader.Read();
							break;
						default:
							throw new NotSupportedException();
					};
				}

				// 要素チェック
				if ((value != 0x0000007F))
				{
					// 0x7F covers the value, pitch, quiet zone, column, row, XY ratio and error
					// correction.
					throw new NotSupportedException();
				}

				// 読み替え
				if (pitch > 0)
				{
					// Uses the same pitch and quiet-zone conversion as QR codes.
					host.CellPitch = ReverseValue(baseUnit, pitch);
					host.QuietZone = (short)(zone / pitch);
				}
			}
			catch
			{
				host.Dispose();
				throw;
			}

			// Parts追加
			page.ElementHosts.Add(host);
		}

		// バーコードパーツ
		protected void ReadBarcodeParts(XmlReader reader, UnitType baseUnit, Page page)
		{
			// 事前チェック
			if ((reader.NodeType != XmlNodeType.Element) || (reader.Name != KEY_LAYOUT_BARCODE_1DCODE))
			{
				throw new NotSupportedException();
			}

			// パーツデータの確保
            var host = new ElementHost()
            {
                Unit = Unit,
                ElementType = ElementTypes.FieldBarcode,
            };
			try
			{
				// 座標系
				ReadPartsAttributes(reader, baseUnit, host, page.Landscape);

				// バーコード情報
				var value = 0;
				var pitch = 0;
				var zone = 0;
				while (reader.Read())
				{
					// 終了か？のチェック
					if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == KEY_LAYOUT_BARCODE_1DCODE))
					{
						// note ブロックの終了
						break;
					}

					// 開始タグ以外は読まなばならない
					if (reader.NodeType != XmlNodeType.Element)
					{
						throw new NotSupportedException();
					}

					switch (reader.Name)
					{
						case KEY_LAYOUT_BARCODE_VALUE:	// 印字値
							value |= 0x00000001;
							if (reader.IsEmptyElement == false)
							{
								if (reader.Read())
								{
									if (reader.NodeType == XmlNodeType.Text)
									{
										host.DefaultCode = reader.Value;
									}
								}
								if (reader.NodeType == XmlNodeType.EndElement)
								{
									continue;
								}
								reader.Read();
							}
							break;
						case KEY_LAYOUT_BARCODE_CODETYPE:	// バーコード種別
							value |= 0x00000002;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									// The name is parsed as the barcode library's code type and
									// mapped to BarcodeTypes by numeric value, the reverse of
									// WriteBarcodeParts.
									host.CodeType = (BarcodeTypes)Enum.ToObject(typeof(BarcodeTypes), (int)Enum.Parse(typeof(QRMAKERADLib.enumCodeType), reader.Value));
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_BARHEIGHT:	// バー高さ
							value |= 0x00000004;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									// Bar height is converted from the file's unit into Unit right
									// away; only pitch and zone wait until the end.
									host.BarHeight = ReverseValue(baseUnit, int.Parse(reader.Value));
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_CELLPITCH:	// セル幅
							value |= 0x00000008;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									pitch = int.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_QUIETZONE:	// 左右余白
							value |= 0x00000010;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									zone = int.Parse(reader.Value);
								}
							}
							reader.Read();
							break;
						case KEY_LAYOUT_BARCODE_CHRDISPLAY:	// チャーディスプレイ
							value |= 0x00000020;
							if (reader.Read())
							{
								if (reader.NodeType == XmlNodeType.Text)
								{
									host.ChrDisplay = (QRMAKERADLib.enumChrDisplay)Enum.Parse(typeof(QRMAKERADLib.enumChrDisplay), reader.Value);
								}
							}
							reader.Read();
							break;
						default:
							throw new NotSupportedException();
					};
				}

				// 要素チェック
				if ((value != 0x0000003F))
				{
					// 0x3F means the value, code type, bar height, pitch, quiet zone and character
					// display all appeared.
					throw new NotSupportedException();
				}

				// 読み替え
				if (pitch > 0)
				{
					// Uses the same pitch and quiet-zone conversion as the two-dimensional codes.
					host.CellPitch = ReverseValue(baseUnit, pitch);
					host.QuietZone = (short)(zone / pitch);
				}
			}
			catch
			{
				host.Dispose();
				throw;
			}

			// Parts追加
			page.ElementHosts.Add(host);
		}
		/// <summary>
		/// Reads the four shared attributes of a part element into host. If the element has any
		/// attributes, all four are required and unknown ones throw; an element with no attributes
		/// passes without setting anything.
		/// </summary>
		protected void ReadPartsAttributes(XmlReader reader, UnitType baseUnit, ElementHost host, bool isLandscape)
		{
			// 事前チェック
			if (reader.NodeType != XmlNodeType.Element)
			{
				throw new NotSupportedException();
			}

			// 属性の読み込み
			if (reader.MoveToFirstAttribute())
			{
				var node = 0;
				do
				{
					switch (reader.Name)
					{
						case KEY_LAYOUT_PARTS_NAME:
							node |= 0x00000001;
							host.Name = reader.Value;
							break;
						case KEY_LAYOUT_PARTS_LOCATION:
							node |= 0x00000002;
							// Location is parsed, unscaled, and shifted back by the printable area
							// according to the page orientation.
							host.Location = ReversePoint(baseUnit, reader.Value, isLandscape);
							break;
						case KEY_LAYOUT_PARTS_SIZE:
							node |= 0x00000004;
							host.Size = ReverseSize(baseUnit, reader.Value);
							break;
						case KEY_LAYOUT_PARTS_ROTATION:
							node |= 0x00000008;
							// int.Parse accepts only whole numbers, so an angle such as 90.5
							// throws FormatException.
							host.RotationAngle = (double)int.Parse(reader.Value);
							break;
						default:
							throw new NotSupportedException();
					}
				} while (reader.MoveToNextAttribute());

				// 取得漏れチェック
				if (node != 0x0000000F)
				{
					throw new NotSupportedException();
				}

				// Moving back to the element lets the caller's Read loop continue with the part's
				// children instead of from an attribute.
				reader.MoveToElement();
			}
		}
		#endregion
	}
}
