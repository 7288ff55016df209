/*
 * Prints and previews layout documents on the printers whose driver name begins with one of a
 * fixed list of prefixes, as a subclass of PrintDocument. DoPrint and DoPrintPreview store the
 * document in _printingDocument and call SetPrinterSetting, which picks a printer and paper size
 * and assigns them through the PrinterSettings setter. That setter recomputes the static
 * PrintableArea and raises PrinterSettingsChanged. Print then drives OnBeginPrint and OnPrintPage,
 * which render the stored document through the shared CoreCommon.Drawing instance with its DPI
 * switched to the page's. PrintableArea is static, so every instance, OutputPrintableArea and
 * RenderPrintableArea read whatever printer was last assigned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C = Quadetix.LayoutUtilities.Common;
using Trace = Quadetix.LayoutUtilities.Common.Trace;
using Parts = Quadetix.LayoutUtilities.Common.Parts;
using Documents = Quadetix.LayoutUtilities.Common.Documents;
using CoreCommon = EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Printing
{
	/// <summary>
	/// プリントクラス
	/// </summary>
	public class PrintManager : PrintDocument
	{
		/// <summary>
		/// 印字可能範囲
		/// </summary>
		public static RectangleF PrintableArea = RectangleF.Empty;

		/// <summary>
		/// ドライバ名
		/// </summary>
		private static string[] TargetDriverNames = new string[]
		{
			"quadeTix",
			"CBM",
			"iDP",
			"PPU",
			"CMP",
			"CT-S",
			"BD2",
			"GR-PDK"
		};

		/// <summary>
		/// ページ数を縮める
		/// </summary>
		private bool _isShortingPage = false;

		/// <summary>
		/// Set at the start of each DoPrint or DoPrintPreview call and cleared in its finally
		/// block; OnBeginPrint and OnPrintPage read it while those calls run.
		/// </summary>
		private Quadetix.LayoutUtilities.Common.Documents.Document _printingDocument;

		/// <summary>
		/// 印刷可能域を取得する。
		/// </summary>
		/// <param name="pageSettings"></param>
		/// <returns>取得した印刷可能域</returns>
		public static RectangleF GetPrintableArea(PageSettings pageSettings)
		{
			// Starts from the page settings' printable area. At exactly 203 DPI on both axes, each
			// of the four components is scaled by the same factor; for example, a width of 300
			// becomes about 299.70.
			RectangleF area = pageSettings.PrintableArea;
			//203DPIなら？？
			if ((pageSettings.PrinterResolution.X == 203) && (pageSettings.PrinterResolution.Y == 203))
			{
				//反映されない事がある（反映されているようだが小数点が違う？）ので、下記の対応を取る。
				//１ｍｍ＝８ｄｏｔ
				//８／８．００７８７４＝０．９９９０１５７５
				const float c_magic = 0.99901575f;
				area.X *= c_magic;
				area.Y *= c_magic;
				area.Width *= c_magic;
				area.Height *= c_magic;
			}
			// At any other resolution, including 203 on only one axis, the area is returned
			// unchanged.
			return area;
		}

		/// <summary>
		/// 出力先印刷可能域サイズを取得する。
		/// </summary>
		public static CoreCommon.RectD OutputPrintableArea
		{
			get
			{
				// Each component of the static PrintableArea is converted on its own, with 100 as
				// the first argument, the same convention OnPrintPage and RenderPrintableArea use.
				return new CoreCommon.RectD(CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.X),
					CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Y),
					CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Width),
					CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Height));
			}
		}

		/// <summary>
		/// プリンターからドーライバ名を取得します。
		/// </summary>
		/// <param name="printerName"></param>
		/// <returns></returns>
		public static string GetDriverName(string printerName)
		{
			// Returns an empty string when no installed printer matches.
			string driverName = string.Empty;

			foreach (PrinterNameInfo printerInfo in InstalledPrinterList)
			{
				// Case-insensitive substring test: the given name only has to contain an installed
				// printer's name, and the first match in enumeration order wins. For example,
				// "Office Printer (Copy)" matches an installed "Office Printer" if that printer is
				// listed first.
				if (printerName.ToLower().IndexOf(printerInfo.PrinterName.ToLower()) >= 0)
				{
					driverName = printerInfo.DriverName;
					break;
				}
			}

			return driverName;
		}

		/// <summary>
		/// プリンタストラクト
		/// </summary>
		public struct PrinterNameInfo
		{
			/// <summary>
			/// The three properties are copied from the spooler's PRINTER_INFO_2 strings in
			/// InstalledPrinterList.
			/// </summary>
			public string PrinterName
			{
				get;
				set;
			}

			public string DriverName
			{
				get;
				set;
			}

			public string PortName
			{
				get;
				set;
			}
		}

		/// <summary>
		/// quadetixプリンターのプリンターリスト取得
		/// </summary>
		public static List<PrinterNameInfo> TargetPrinterList
		{
			get
			{
				List<PrinterNameInfo> printerNameList = new List<PrinterNameInfo>();

				int j;
				// When the setting is off, n drops by one, so the last array entry is skipped. A
				// prefix added after "GR-PDK" would be skipped instead, so "GR-PDK" has to stay
				// last.
				int n = TargetDriverNames.Length;
				// 開発注記設定が無い場合。
				if (!C.Properties.Settings.Default.GRPDK_Enabled)
				{
					// 最後のドライバ名を対象から外す。
					--n;
				}

				foreach (PrinterNameInfo printerNameInfo in InstalledPrinterList)
				{
					for (j = 0; j < n; j++)
					{
						string driverName = TargetDriverNames[j];

						// IndexOf == 0 makes this a case-insensitive prefix test; a driver named
						// "CT-S801" matches "CT-S". The break adds each printer at most once, even
						// when several prefixes match.
						if (printerNameInfo.DriverName.ToLower().IndexOf(driverName.ToLower()) == 0)
						{
							printerNameList.Add(printerNameInfo);
							break;
						}
					}
				}

				return printerNameList;
			}
		}

		/// <summary>
		/// インストールされているプリンターのプリンターリスト取得
		/// </summary>
		public static List<PrinterNameInfo> InstalledPrinterList
		{
			get
			{
				List<PrinterNameInfo> list = new List<PrinterNameInfo>();
				try
				{
					// The spooler is queried again on every read of this property, so
					// TargetPrinterList, GetDriverName, IsQuadetixPrinter and SetPrinterSetting
					// each enumerate afresh. An exception on any printer ends the loop, and the
					// printers collected before it are still returned after the warning is traced.
					foreach (string str in PrinterSettings.InstalledPrinters)
					{
						Win32spool.PRINTER_INFO_2 printerInfo2 =
							Win32spool.GetPrinterInfo2(str);
						PrinterNameInfo printerNameInfo =
							new PrinterNameInfo();
						printerNameInfo.PrinterName = printerInfo2.pPrinterName;
						printerNameInfo.DriverName = printerInfo2.pDriverName;
						printerNameInfo.PortName = printerInfo2.pPortName;
						list.Add(printerNameInfo);
					}
				}
				catch (Exception exception)
				{
					Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, exception);
				}
				return list;
			}
		}

		/// <summary>
		/// プリンター名からquadetixプリンターかを判断する
		/// </summary>
		/// <param name="printerName"></param>
		/// <returns></returns>
		public static bool IsQuadetixPrinter(string printerName)
		{
			bool retVal = false;

			foreach (PrinterNameInfo printerNameInfo in TargetPrinterList)
			{
				// Whole-name, case-insensitive equality, unlike the substring test in
				// GetDriverName.
				if (printerNameInfo.PrinterName.ToLower() == printerName.ToLower())
				{
					retVal = true;
					break;
				}
			}

			return retVal;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintManager()
		{
			// StandardPrintController prints without the progress dialog that Windows Forms shows
			// by default.
			PrintController = new StandardPrintController();
		}

		/// <summary>
		/// コンストラクタ．
		/// </summary>
		/// <param name="isShorting">ページを縮める</param>
		public PrintManager(bool isShorting)
			: this()
		{
			this._isShortingPage = isShorting;
		}

		/// <summary>
		/// 既定のプリンタ設定を取得または設定します．
		/// </summary>
		public new PageSettings DefaultPageSettings
		{
			get { return base.DefaultPageSettings; }
			set
			{
				// The event is raised only when the property is set through a PrintManager
				// reference. Because the member hides the base one with new instead of overriding
				// it, an assignment through a PrintDocument reference goes straight to the base
				// and raises nothing.
				base.DefaultPageSettings = value;
				OnDefaultPageSettingsChanged(EventArgs.Empty);
			}
		}


		public new PrinterSettings PrinterSettings
		{
			get { return base.PrinterSettings; }
			set
			{
				base.PrinterSettings = value;
				// .NET's PrintDocument takes the new printer's page settings here; Mono's keeps its first.
				base.DefaultPageSettings = base.PrinterSettings.DefaultPageSettings;
				// If the new printer is not valid, PrintableArea keeps the value from the previous
				// printer, but the change event below is still raised.
				if (base.PrinterSettings.IsValid)
				{
					PrintableArea = PrintManager.GetPrintableArea(PrinterSettings.DefaultPageSettings);
				}
				OnPrinterSettingsChanged(EventArgs.Empty);
			}
		}


		public bool CanPrint
		{
			get { return this.PrinterSettings.IsValid; }
		}

		public bool IsShortingPage
		{
			get { return this._isShortingPage; }
			set { this._isShortingPage = value; }
		}
		/// <summary>
		/// 印刷を行うメソッド
		/// </summary>
		public virtual bool DoPrint(Quadetix.LayoutUtilities.Common.Documents.Document document, bool showDialog)
		{
			bool retVal = false;
			// SetPrinterSetting's result is not checked here, so when no target printer matches,
			// printing goes ahead with the settings already held. A true result means only that no
			// exception escaped: a cancelled dialog still returns true.
			this._printingDocument = document;
			try
			{
				bool doPrinting = true;
				SetPrinterSetting(document);

				if (showDialog)
				{
					PrintDialog dlg = new PrintDialog();
					dlg.Manager = this;
					DialogResult result = dlg.ShowDialog();
					if (result != DialogResult.OK)
					{
						doPrinting = false;
					}
					dlg.Dispose();
				}
				if (doPrinting)
				{
					Print();
				}
				retVal = true;
			}
			catch (Exception err)
			{
				Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, err);
				// The message box appears only when a dialog was requested. Silent printing
				// reports failures only through the trace.
				if (showDialog)
				{
					MessageBox.Show(err.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			finally
			{
				this._printingDocument = null;
			}
			return retVal;
		}

		public virtual bool DoPrint(Quadetix.LayoutUtilities.Common.Documents.Document document)
		{
			return DoPrint(document, true);
		}

		public virtual bool DoPrint(string pathName)
		{
			bool retVal = false;
			// If loading returns null, the method returns false without printing.
			Documents.Document document = C.Documents.Files.LoadDocumentFile(pathName);
			if (document != null)
			{
				retVal = DoPrint(document);
			}
			return retVal;
		}

		public virtual bool DoPrintPreview(Quadetix.LayoutUtilities.Common.Documents.Document document)
		{
			return DoPrintPreview(document,false);
		}

		public virtual bool DoPrintPreview(Quadetix.LayoutUtilities.Common.Documents.Document document, bool isHide)
		{
			bool retVal = false;
			this._printingDocument = document;
			// This runs before the try block, but SetPrinterSetting catches its own exceptions.
			// Unlike DoPrint, a failure here always shows a message box.
			this.SetPrinterSetting(document);
			try
			{
				// プリントプレビューダイアログを生成
				PreviewDialog dlg = new PreviewDialog();
				dlg.Manager = this;
				dlg.HideMode = isHide;
				dlg.ShowDialog();
				dlg.Dispose();
				retVal = true;
			}
			catch (Exception err)
			{
				Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, err);
				MessageBox.Show(err.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				this._printingDocument = null;
			}

			return retVal;
		}

		public virtual bool DoPrintPreview(string pathName)
		{
			bool retVal = false;
			Documents.Document document = C.Documents.Files.LoadDocumentFile(pathName);
			if (document != null)
			{
				retVal = DoPrintPreview(document);
			}
			return retVal;
		}


		/// <summary>
		/// プリンタ設定
		/// </summary>
		/// <param name="document"></param>
		public bool SetPrinterSetting(Documents.Document document)
		{
			// Searches in two passes: first for a target printer whose name equals the document's
			// printer name, then for one whose driver name equals the document's driver name. Both
			// comparisons are case-sensitive, unlike the other lookups in this class. When neither
			// pass matches, or an exception occurs, the current settings are left untouched and
			// false is returned.
			PrinterSettings printerSettings = new PrinterSettings();
			bool retVal = false;
			try
			{
				bool found = false;

				foreach (PrinterNameInfo printerNameInfo in PrintManager.TargetPrinterList)
				{
					if (document.PrinterName == printerNameInfo.PrinterName)
					{
						printerSettings.PrinterName = printerNameInfo.PrinterName;
						// PrinterName is set first, so PaperSizes lists that printer's sizes. If
						// no size name equals the document paper's ProductName, the printer's
						// default paper is kept.
						foreach (System.Drawing.Printing.PaperSize paperSize in printerSettings.PaperSizes)
						{
							if (document.Paper.ProductName == paperSize.PaperName)
							{
								printerSettings.DefaultPageSettings.PaperSize = paperSize;
								break;
							}
						}
						found = true;
						break;
					}
				}

				if (!found)
				{
					foreach (PrinterNameInfo printerNameInfo in PrintManager.TargetPrinterList)
					{
						if (document.PrinterDriverName == printerNameInfo.DriverName)
						{
							printerSettings.PrinterName = printerNameInfo.PrinterName;
							foreach (System.Drawing.Printing.PaperSize paperSize in printerSettings.PaperSizes)
							{
								if (document.Paper.ProductName == paperSize.PaperName)
								{
									printerSettings.DefaultPageSettings.PaperSize = paperSize;
									break;
								}
							}
							found = true;
							break;
						}
					}
				}
				retVal = found;
			}
			catch (Exception err)
			{
				Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, err);
				retVal = false;
			}
			if (retVal)
			{
				// The new settings pass through Win32spool.UpdatePrintableArea before the
				// assignment. The assignment goes through the PrinterSettings setter, which copies
				// their page settings, recomputes the static PrintableArea and raises
				// PrinterSettingsChanged.
				Win32spool.UpdatePrintableArea(ref printerSettings);
				PrinterSettings = printerSettings;
			}
			return retVal;
		}

		/// <summary>
		/// 印刷開始時に発生
		/// </summary>
		/// <param name="e"></param>
		protected override void OnBeginPrint(System.Drawing.Printing.PrintEventArgs e)
		{
			base.OnBeginPrint(e);

			// Names the spool job after the document and limits the range to page 1 only.
			DocumentName = _printingDocument.Name;
			PrinterSettings.MinimumPage = 1;
			PrinterSettings.MaximumPage = 1;
			PrinterSettings.FromPage = PrinterSettings.MinimumPage;
			PrinterSettings.ToPage = PrinterSettings.MaximumPage;
		}

		/// <summary>
		/// 印刷ページ設定時に発生
		/// </summary>
		/// <param name="e"></param>
		protected override void OnQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs e)
		{
			base.OnQueryPageSettings(e);

			PageSettings pageSettings = e.PageSettings;
			PrinterSettings printerSettings = pageSettings.PrinterSettings;

			switch (printerSettings.PrintRange)
			{
				case PrintRange.AllPages:
					break;

				case PrintRange.Selection:
					break;

				case PrintRange.SomePages:
					break;
			}

		}

		/// <summary>
		/// 印刷ページ表示時に発生
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPrintPage(System.Drawing.Printing.PrintPageEventArgs e)
		{
			base.OnPrintPage(e);

			PageSettings pageSettings = e.PageSettings;
			PrinterSettings printerSettings = pageSettings.PrinterSettings;

			if (_printingDocument != null)
			{
				Graphics page = e.Graphics;

				//現在の状態を退避
				System.Drawing.Drawing2D.GraphicsState state = page.Save();
				// The page state is saved above before these modes change, and it is restored once
				// rendering finishes.
				page.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;	// 画像補間時のアルゴリズム高品質
				page.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;		// 滑らかさ高品質
				page.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;		// 画質優先
				page.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;		// 文字の描画品質

				// 出力単位をプリンタ設定に合わせる
				CoreCommon.Drawing drawing = CoreCommon.Drawing.Instance;
				// The Drawing instance is shared. Its DPI and IsPrinting flag are switched for the
				// page and set back after Render, so drawing done elsewhere afterwards uses its
				// previous resolution.
				drawing.IsPrinting = true;
				double dpiX = drawing.DpiX;
				double dpiY = drawing.DpiY;
				drawing.DpiX = (double)page.DpiX;
				drawing.DpiY = (double)page.DpiY;

				// 印刷可能範囲を取得する。
				RectangleF printableArea = GetPrintableArea(pageSettings);
				// プレビューの場合、印刷可能領域が取得できない可能性もあるのでページ設定から取得
				if (this.PrintController.IsPreview)
				{
					// In preview the whole page bounds replace the printable area. Built from the paper
					// as .NET's Bounds is: Mono's leaves out the margins.
					PaperSize paper = pageSettings.PaperSize;
					// Landscape swaps the paper's sides; for example, paper 300 wide and 500 high
					// gives a 500 by 300 area.
					printableArea = pageSettings.Landscape ? new RectangleF(0, 0, paper.Height, paper.Width) : new RectangleF(0, 0, paper.Width, paper.Height);
				}

				// The area is converted with 100 as the first argument, matching
				// OutputPrintableArea, before Render receives it as the clip.
				CoreCommon.RectD clipRect = CoreCommon.Drawing.ToOutputUnit((double)100, (double)100,
					new CoreCommon.RectD((double)printableArea.X, (double)printableArea.Y, (double)printableArea.Width, (double)printableArea.Height));

				// 印刷を実行
				this._printingDocument.Render(page, this._isShortingPage, clipRect);

				// 出力先と出力解像度を元に戻す。
				drawing.DpiX = dpiX;
				// Restored in the reverse order of the setup above.
				drawing.DpiY = dpiY;
				drawing.IsPrinting = false;

				//退避した状態を変更
				page.Restore(state);
			}

		}

		/// <summary>
		/// 印刷終了時に発生
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEndPrint(System.Drawing.Printing.PrintEventArgs e)
		{
			base.OnEndPrint(e);
		}

		/// <summary>
		/// 印刷可能範囲描画
		/// </summary>
		/// <param name="drawingObject">描画オブジェクト</param>
		/// <param name="basePoint">基準座標</param>
		/// <param name="landscape">横長フラグ</param>
		public static void RenderPrintableArea(object drawingObject, CoreCommon.PointD basePoint, bool landscape)
		{
			// Draws the static PrintableArea as an outline, offset by basePoint, in the Drawing
			// instance's current output unit.
			CoreCommon.Drawing drawing = CoreCommon.Drawing.Instance;
			CoreCommon.UnitType outputUnit = drawing.OutputUnit;

			// 印刷可能範囲を描画ペンを作成
			CoreCommon.Pen pen = CoreCommon.Pens.PaleVioletRed;
			pen.Unit = outputUnit;
			// The inch minimum stroke width is used when the output unit is Inch; any other unit
			// uses the millimetre minimum.
			pen.Width = (outputUnit == CoreCommon.UnitType.Inch ? C.Properties.Settings.Default.StrokeWidth_In_Minimum : C.Properties.Settings.Default.StrokeWidth_Mm_Minimum);
			pen.DashStyle = CoreCommon.DashStyle.Solid;

			// 印刷可能範囲矩形を作成する。
			double x = (landscape ? CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Y) : CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.X));
			double y = (landscape ? CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.X) : CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Y));
			double width = (landscape ? CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Height) : CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Width));
			double height = (landscape ? CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Width) : CoreCommon.Drawing.ToOutputUnit((double)100, (double)PrintableArea.Height));
			CoreCommon.RectD rect = new CoreCommon.RectD(
				(basePoint.X + x),
				(basePoint.Y + y),
				width, height);

			// 描画処理を開始
			drawing.BeginDraw(drawingObject, outputUnit);

			// 描画する
			drawing.DrawRectangle(null, pen, rect);

			// 描画処理を終了
			drawing.EndDraw();
		}


		/// <summary>
		/// 既定のページ設定が変更されたときに発生します．
		/// </summary>
		public event EventHandler DefaultPageSettingsChanged;

		/// <summary>
		/// DefaultPageSettingsChangedイベントを発生させます．
		/// </summary>
		protected virtual void OnDefaultPageSettingsChanged(EventArgs e)
		{
			// With no subscribers the event field is null, so the check avoids invoking an empty
			// handler.
			if (DefaultPageSettingsChanged != null)
			{
				DefaultPageSettingsChanged(this, e);
			}
		}

		/// <summary>
		/// プリンタ設定が変更されたときに発生します．
		/// </summary>
		public event EventHandler PrinterSettingsChanged;

		/// <summary>
		/// PrinterSettingsChangedイベントを発生させます．
		/// </summary>
		protected virtual void OnPrinterSettingsChanged(EventArgs e)
		{
			if (PrinterSettingsChanged != null)
			{
				PrinterSettingsChanged(this, e);
			}
		}

		/// <summary>
		/// バーコードアドの機能にアクセスが可能か調べます。
		/// </summary>
		/// <returns>true:できる</returns>
		public virtual bool AccessBarcodeAd()
		{
			// Builds a temporary FieldBarcode only to read CanDraw and then disposes it. Any
			// exception is traced and the result stays false.
			bool retVal = false;
			try
			{
				Parts.FieldBarcode barcode = new Parts.FieldBarcode();
				retVal = barcode.CanDraw;
				barcode.Dispose();
			}
			catch (Exception err)
			{
				Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, err);
			}

			return retVal;
		}
	}
}
