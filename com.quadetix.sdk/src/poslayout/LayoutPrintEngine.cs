/*
 * Loads a print layout and sends it to an ESC/POS printer. A path ending in .XML is imported
 * through XmlFile; any other path is opened by the base class, and a PrintOption is built from the
 * document's unit, resolution and printable area. The DoPrint overloads all lead to the
 * four-argument printer version. The connection overloads first create, connect and set up an
 * ESCPOSPrinter, and the others fill any omitted argument from the stored fields. That version
 * builds a list of PrintFrame from the opened documents with MakePrintList and passes it to
 * PrintManager.DoPrint. Open must succeed before DoPrint, and Close drops the stored option.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

using com.quadetix.sdk.poslayout;
using CSJPOSLib;
using EvvoDex.Core.Common;
using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;
using Quadetix.LayoutUtilities.Common;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// LayoutPrintEngine SDKの実現クラス
	/// </summary>
	[ProgId("CSJPOSSDK.LayoutPrintEngine")]
	[Guid("29E050F0-8880-4284-834A-EE24F7F86502")]
	[ClassInterface(ClassInterfaceType.None)]
	public class LayoutPrintEngine : PrintEngine, IPrintEngine
	{
		/// <summary>
		/// Set by Open or OpenXml and cleared by Close; DoPrint copies its geometry into any other
		/// option it is given.
		/// </summary>
		internal protected PrintOption _printOption = null;
		/// <summary>
		/// Readonly and false, so every overload without a font flag prints with the alternative
		/// font setting off.
		/// </summary>
		readonly bool _isAlternativeFont = false;
		/// <summary>
		/// Import source used only by OpenXml; one instance serves every XML open on this engine.
		/// </summary>
		XmlFile _xmlFile = new XmlFile();

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		public LayoutPrintEngine()
			: base()
		{
		}



		#region レイアウト操作

		/// <summary>
		/// 印刷データ(.XMLファイル又は.POSPageファイル)を読み込み、印刷データを作成します。
		/// 印字できるデータは1枚です。複数のデータは印刷できません。
		/// </summary>
		/// <param name="pathName">.XMLファイル又は.POSPageファイルへのパス</param>
		/// <returns>LPEConst定数</returns>
		public override int Open(string pathName)
		{
			// Any exception, including one from FileInfo on a bad path, is turned into CPE_E_OTHER
			// by the outer catch.
			int result = LPEConst.CPE_SUCCESS;
			try
			{
				//-----------------------------------
				//拡張子がXMLならばXMLファイルを開く
				FileInfo fileInfo = new FileInfo(pathName);
				// The comparison ignores case, so "receipt.xml" and "RECEIPT.XML" both take the
				// XML path; a path with no extension gives "" and goes to base.Open.
				bool isXmlFile = fileInfo.Extension.ToUpper().Equals(".XML");

				if (isXmlFile)
				{
					result = this.OpenXml(pathName);
				}
				else
				{
					//------------------
					//POSPageを開く
					result = base.Open(pathName);

					// When base.Open leaves no document, no option is built and its own result is
					// returned unchanged.
					if (_docSource != null)
					{
						//印刷オプションを作成して、初期化を行う
						int printerResolution = Math.Max(_docSource.PrinterResolutionX, _docSource.PrinterResolutionY);
						if (printerResolution <= 0)
						{
							// Closing here leaves no half-opened document behind a CPE_E_FORMAT
							// result.
							this.Close();
							result = LPEConst.CPE_E_FORMAT;
						}
						else
						{
							_printOption = new PrintOption();
							// The map mode comes from the document's save unit, and the area
							// values below are set after it.
							_printOption.SetMapMode(_docSource.SaveUnit);
							RectD area = _docSource.PrinterPrintableArea;
							//DPIと、印刷可能エリアを、印刷オプションに設定する
							_printOption.Dpi = printerResolution;
							_printOption.SetMarginX(area.X);
							_printOption.SetMarginY(area.Y);
							_printOption.SetPrintableWidth(area.Width);
						}
					}
				}
			}
			catch
			{
				result = LPEConst.CPE_E_OTHER;
			}

			return result;
		}

		/// <summary>
		/// XMLファイルを開きます。
		/// </summary>
		/// <param name="pathName"></param>
		/// <returns></returns>
		protected internal virtual int OpenXml(string pathName)
		{
			int result = LPEConst.CPE_SUCCESS;
			try
			{
				// PreOpen runs outside the inner try, so a failure there gives CPE_E_OTHER instead
				// of CPE_E_FORMAT.
				base.PreOpen(pathName);
				//-----------
				//作成する
				try
				{
					PrintOption option = new PrintOption();
					// Import fills the fresh option; it becomes _printOption only when a document
					// comes back.
					this._docSource = _xmlFile.Import(pathName, option);
					if (this._docSource == null)
					{
						// Handled by the inner catch, so an empty import is reported as
						// CPE_E_FORMAT.
						throw new FormatException();
					}

					//自プロパティに設定する。
					this._printOption = option;
				}
				catch
				{
					result = LPEConst.CPE_E_FORMAT;
				}
			}
			catch
			{
				result = LPEConst.CPE_E_OTHER;
			}

			return result;
		}

		/// <summary>
		/// データをクローズします。
		/// </summary>
		public override void Close()
		{
			//-------------------
			//ドキュメントを閉じる
			base.Close();

			if (this._printOption != null)
			{
				this._printOption = null;
			}
		}

		#endregion
		#region プリンタ操作

		/// <summary>
		/// 現在開いているデータを指定されたプリンタに印刷します。
		/// </summary>
		/// <param name="connectType">CSJPOSConst.CPOS_PORT_*</param>
		/// <param name="addr">アドレス文字列</param>
		/// <param name="charset">キャラクタセット</param>
		/// <param name="isReverse">天地逆データであるかどうか</param>
		/// <returns>LPEConst.CPE_*</returns>
		public virtual int DoPrint(int connectType, string addr, string charset, bool isReverse)
		{
			// Uses the readonly default for the font flag.
			return this.DoPrint(connectType, addr, charset, isReverse, _isAlternativeFont);
		}

		/// <summary>
		/// 現在開いているデータを指定されたプリンタに印刷します。
		/// </summary>
		/// <param name="connectType">CSJPOSConst.CPOS_PORT_*</param>
		/// <param name="addr">アドレス文字列</param>
		/// <param name="charset">キャラクタセット</param>
		/// <param name="isReverse">天地逆データであるかどうか</param>
		/// <param name="isAlternativeFont">代替フォントを使用する場合はTrue</param>
		/// <returns>LPEConst.CPE_*</returns>
		public virtual int DoPrint(int connectType, string addr, string charset, bool isReverse, bool isAlternativeFont)
		{
			int result = LPEConst.CPE_SUCCESS;

			// The using block disposes the printer on every path; Disconnect is reached only when
			// Connect returned success. If SetEncoding fails, nothing is printed but the printer
			// is still disconnected.
			using (ESCPOSPrinter printer = new ESCPOSPrinter())
			{
				result = printer.Connect(connectType, addr);
				if (result == LPEConst.CPE_SUCCESS)
				{
					result = printer.SetEncoding(charset);
					if (result == LPEConst.CPE_SUCCESS)
					{
						// This overload catches its own exceptions and returns a code, so
						// Disconnect below still runs after a print error.
						result = this.DoPrint(printer, isReverse, isAlternativeFont);
					}
					printer.Disconnect();
				}
			}
			return result;
		}

		/// <summary>
		/// 現在開いているデータを指定されたプリンタに印刷します。
		/// </summary>
		/// <param name="printer">ESCPOSPrinterオブジェクト</param>
		/// <param name="isReverse">天地逆データであるかどうか</param>
		/// <returns>LPEConst.CPE_*</returns>
		public virtual int DoPrint(ESCPOSPrinter printer, bool isReverse)
		{
			// Prints with the option built by Open.
			return this.DoPrint(printer, isReverse, _isAlternativeFont, _printOption);
		}

		/// <summary>
		/// 現在開いているデータを指定されたプリンタに印刷します。
		/// </summary>
		/// <param name="printer">ESCPOSPrinterオブジェクト</param>
		/// <param name="isReverse">天地逆データであるかどうか</param>
		/// <param name="isAlternativeFont">代替フォントを使用する場合はTrue</param>
		/// <returns>LPEConst.CPE_*</returns>
		public virtual int DoPrint(ESCPOSPrinter printer, bool isReverse, bool isAlternativeFont)
		{
			return this.DoPrint(printer, isReverse, isAlternativeFont, _printOption);
		}

		/// <summary>
		/// 現在開いているデータを指定されたプリンタに印刷します。
		/// </summary>
		/// <param name="printer">ESCPOSPrinterオブジェクト</param>
		/// <param name="isReverse">天地逆データであるかどうか</param>
		/// <param name="option">印刷オプション</param>
		/// <returns>LPEConst.CPE_*</returns>
		public virtual int DoPrint(ESCPOSPrinter printer, bool isReverse, PrintOption option)
		{
			return this.DoPrint(printer, isReverse, _isAlternativeFont, option);
		}

		/// <summary>
		/// 現在開いているデータを指定されたプリンタに印刷します。
		/// </summary>
		/// <param name="printer">ESCPOSPrinterオブジェクト</param>
		/// <param name="isReverse">天地逆データであるかどうか</param>
		/// <param name="isAlternativeFont">代替フォントを使用する場合はTrue</param>
		/// <param name="option">印刷オプション</param>
		/// <returns>LPEConst.CPE_*</returns>
		public virtual int DoPrint(ESCPOSPrinter printer, bool isReverse, bool isAlternativeFont, PrintOption option)
		{
			// Starts as a failure and becomes success only after PrintManager.DoPrint returns
			// without an exception.
			int result = LPEConst.CPE_E_OTHER;
			try
			{
				//--------------------
				//引数チェック
				if (printer == null)
				{
					// The argument checks throw into the general catch below, so a null printer, a
					// null option or no opened document all return CPE_E_OTHER.
					throw new ArgumentNullException("printer");
				}

				if (option == null)
				{
					throw new ArgumentNullException("option");
				}

				if (_docPrint == null)
				{
					throw new InvalidOperationException();
				}

				//代替フォント使用の有無をエディタ設定の「プリンタフォント使用有無」に入れる
				UserSettings.Editor.PrinterFontEnable = isAlternativeFont;

				// A caller-supplied option is changed in place: its unit, DPI, margins and
				// printable width are overwritten with those of the opened document, so only its
				// other settings affect the output.
				if (option != _printOption)
				{
					//引数によって渡された印刷オプションに有効なサイズを設定する
					option.MapMode = _printOption.MapMode;
					option.Dpi = _printOption.Dpi;
					option.MarginX = _printOption.MarginX;
					option.MarginY = _printOption.MarginY;
					option.PrintableWidth = _printOption.PrintableWidth;
				}

				// The list is built fresh on each call and cleared in the finally block whether or
				// not printing succeeds.
				List<PrintFrame> printList = new List<PrintFrame>();

				try
				{
					//---------------------
					//印刷データを作る
					this.MakePrintList(printList, option);

					//---------------
					//印刷する
					PrintManager.DoPrint(printer, isReverse, option, printList);
				}
				finally
				{
					printList.Clear();
				}
				result = LPEConst.CPE_SUCCESS;
			}
			catch (ESCPOSPrinterException ex)
			{
				//PrintFrameの生成中にエラーが発生した場合
				result = ex.Result;
				// The printer's own result code is passed back to the caller instead of a CPE_*
				// value.
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}
			catch (Exception ex)
			{
				result = LPEConst.CPE_E_OTHER;
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}

			return result;
		}

		/// <summary>
		/// 印刷データを作る
		/// </summary>
		/// <param name="printList">印刷リスト</param>
		/// <param name="option">印刷オプション</param>
		internal virtual void MakePrintList(List<PrintFrame> printList, PrintOption option)
		{
			// Both documents are needed, otherwise the list stays empty. Every _docPrint page is
			// added first. A _docWork page is added only when its search page name, parts name and
			// keyword are all set and a _docPrint page of that name has a FieldText element with
			// that name whose data equals the keyword. Only the first element with a matching name
			// is checked. For example, a work page searching page "P1", part "Type" and keyword
			// "A" is added once for each page named "P1" whose first "Type" field holds "A".
			if (_docWork == null || _docPrint == null)
			{
				//ドキュメントが保持されていないならば何もしない
				return;
			}

			{
				//POSPage部分のページをループする
				foreach (Page page in _docPrint.Pages)
				{
					//印刷リストに追加
					printList.Add(new PrintFrame(page, option));
				}
			}

			{
				//POSPrint部分の印刷ページをループする
				foreach (Page page in _docWork.Pages)
				{
					//二つ目以降(左右連結データ内のレシートデータ)
					//追加印刷判定
					if (!(string.IsNullOrEmpty(page.SearchPageName)
						|| string.IsNullOrEmpty(page.SearchPartsName)
						|| string.IsNullOrEmpty(page.SearchKeyword)))
					{
						//-------------
						//追加印刷判定
						//POSPage部分のページをループ
						foreach (Page pageKp in _docPrint.Pages)
						{
							//ページの名前が同じ
							if (pageKp.Name == page.SearchPageName)
							{
								//POSPage上の部品をすべて取得する
								foreach (ElementHost host in pageKp.ElementHosts)
								{
									//部品の名前が一緒
									if (host.ElementType == ElementTypes.FieldText && host.Name == page.SearchPartsName)
									{
										//文言が一緒
										if (host.ElementData == page.SearchKeyword)
										{
											//印刷リスト追加
											printList.Add(new PrintFrame(page, option));
										}
										//念のため、ループを抜ける
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		#endregion
	}
}
