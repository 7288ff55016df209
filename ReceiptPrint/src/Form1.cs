/*
 * Drives a receipt-printing form: on load it lists layout files and searches for printers over the
 * chosen interface, and on Print it fills a layout template with the form's text and sends it to
 * the selected printer. print() gathers the form values and passes them to the first doPrint
 * overload, which opens the layout engine and adds frames in a fixed order: header, one item frame
 * per line, footer, then the cut-line frame. It then calls the second doPrint overload, which
 * connects an ESC/POS printer and renders the frames. The printOption field carries settings
 * between the option dialog and each print. Every engine or printer return code is shown in a
 * message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using com.quadetix.sdk;
using com.quadetix.sdk.poslayout;
using CSJPOSLib;

namespace ReceiptPrint
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Holds the last option set accepted in the option dialog. It is used for printing only
        /// while the "Enable print option" box is checked.
        /// </summary>
        PrintOption printOption = new PrintOption();
        /// <summary>
        /// Bound as the interface combo's data source, so its Key side supplies the int
        /// connect-type constant that the other methods read.
        /// </summary>
        ConnectTypeList connectTypeList = new ConnectTypeList();

        /// <summary>
        /// Passed to the layout engine as written. Unlike the layout directory, it is not joined to
        /// Application.StartupPath, so it is resolved however the engine treats relative paths.
        /// </summary>
        private string replaceLogo = @"..\..\newlogo.png";

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Layout files are looked up two directory levels above the executable, and each combo
            // holds FileInfo objects rather than strings.
            DirectoryInfo dir
                = new DirectoryInfo(Path.Combine(Application.StartupPath, @"..\..\"));
            comboBox_LayoutFile_CLF.Items.AddRange(dir.GetFiles("*.CLF"));
            if (comboBox_LayoutFile_CLF.Items.Count > 0)
            {
                comboBox_LayoutFile_CLF.SelectedIndex = 0;
            }
            comboBox_LayoutFile_XML.Items.AddRange(dir.GetFiles("*.XML"));
            if (comboBox_LayoutFile_XML.Items.Count > 0)
            {
                comboBox_LayoutFile_XML.SelectedIndex = 0;
            }

            // DisplayMember and ValueMember are set before the initial SelectedValue so that the
            // default can be matched by Key. The SelectedIndexChanged handler is attached only
            // after that, so binding and defaulting do not trigger a printer search.
            comboBox_ConnectType.DataSource = connectTypeList;
            comboBox_ConnectType.DisplayMember = "Value";
            comboBox_ConnectType.ValueMember = "Key";
            comboBox_ConnectType.SelectedValue = (int)CT_CONSTANTS.CT_USB;

            button_Print.Click += new EventHandler(button_Print_Click);
            button_SearchPrinter.Click += new EventHandler(button_SearchPrinter_Click);
            button_PrintOption.Click += new EventHandler(button_PrintOption_Click);
            checkBox_PrintOption.CheckedChanged += new EventHandler(checkBox_PrintOption_CheckedChanged);
            radioButton_Layout_CLF.CheckedChanged += new EventHandler(radioButton_Layout_CLF_CheckedChanged);
            comboBox_ConnectType.SelectedIndexChanged += new EventHandler(comboBox_ConnectType_SelectedIndexChanged);

            // These are set after the handlers are attached so the handlers run once and bring the
            // dependent controls into their enabled or disabled state. The designer leaves both
            // unchecked, so each assignment is a real change.
            checkBox_PrintOption.Checked = true;
            radioButton_Layout_CLF.Checked = true;
            // Runs one initial search for the default interface, because the default selection
            // happened before the change handler was attached.
            listPrinterPort();
        }

        #region polish accessor
        /// <summary>
        /// Returns the full path of the file chosen in the combo that matches the active radio
        /// button, or null when that combo is empty.
        /// </summary>
        private string getSelectedLayoutFile()
        {
            int selected;

            if (radioButton_Layout_CLF.Checked)
            {
                selected = comboBox_LayoutFile_CLF.SelectedIndex;
                if (selected < 0)
                    return null;
                return ((FileInfo)comboBox_LayoutFile_CLF.Items[selected]).FullName;
            }
            else
            {
                selected = comboBox_LayoutFile_XML.SelectedIndex;
                if (selected < 0)
                    return null;
                return ((FileInfo)comboBox_LayoutFile_XML.Items[selected]).FullName;
            }
        }

        /// <summary>
        /// Returns the first column of the selected row, which listPrinterPort fills with the
        /// address to connect to. If no row is selected, it returns an empty string.
        /// </summary>
        private string getSelectedPrinter()
        {
            if (listView_Printer.SelectedItems.Count == 0)
                return "";
            return listView_Printer.SelectedItems[0].Text;
        }

        /// <summary>
        /// A null result tells the second doPrint overload to use the engine call without an option
        /// argument.
        /// </summary>
        private PrintOption getPrintOption()
        {
            PrintOption option = null;
            if (checkBox_PrintOption.Checked)
            {
                option = printOption;
            }
            return option;
        }

        private int getSelectedConnectType()
        {
            // SelectedValue is the Key of the bound entry, which is a boxed int.
            return (int)comboBox_ConnectType.SelectedValue;
        }
        #endregion

        #region event handler

        /// <summary>
        /// CLF□XMLチェックボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void radioButton_Layout_CLF_CheckedChanged(object sender, EventArgs e)
        {
            // Only the CLF button has this handler. It still covers the XML button, because
            // checking one radio in the group unchecks the other and CheckedChanged fires on both
            // transitions.
            RadioButton rb = (RadioButton)sender;
            bool isChecked = rb.Checked;
            comboBox_LayoutFile_CLF.Enabled = isChecked;
            comboBox_LayoutFile_XML.Enabled = !isChecked;

        }

        void checkBox_PrintOption_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            bool isChecked = cb.Checked;
            button_PrintOption.Enabled = isChecked;
        }

        /// <summary>
        /// Print Optionボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void button_PrintOption_Click(object sender, EventArgs e)
        {
            // The form is disabled while the modal dialog runs and re-enabled after the dialog is
            // disposed.
            this.Enabled = false;
            // ダイヤログを初期状態に
            Form_PrintOption dialog = new Form_PrintOption();
            // PrintOptionを仮設定。
            dialog.setPrintOption(printOption);
            // ダイヤログを表示
            if (dialog.ShowDialog(this) == DialogResult.OK) {
                // PrintOption取得
                PrintOption po = dialog.getPrintOption();
                // The field is replaced only on OK, so Cancel keeps the previous settings. The
                // dialog is seeded with those current settings.
                printOption = po.Clone();
            }
            dialog.Dispose();
            this.Enabled = true;
        }

        void comboBox_ConnectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The form is disabled during each search or print so that repeated clicks cannot
            // start a second operation while one is running.
            this.Enabled = false;
            listPrinterPort();
            this.Enabled = true;
        }

        void button_SearchPrinter_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            listPrinterPort();
            this.Enabled = true;
        }

        void button_Print_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            print();
            this.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Collects every input from the form in one place. The five item boxes become an ordered
        /// array, and each entry produces one item frame.
        /// </summary>
        private void print()
        {
            // 画面からのパラメータ取得
            int connectType = getSelectedConnectType();
            string address = getSelectedPrinter();
            string layoutFile = getSelectedLayoutFile();
            PrintOption option = getPrintOption();
            bool isUpsideDown = checkBox_UpsideDown.Checked;
            bool isReplaceLogo = checkBox_ReplaceLogo.Checked;
            string header = textBox_Header.Text;
            string footer = textBox_Footer.Text;
            List<string> items = new List<string>();
            items.Add(textBox_Item01.Text);
            items.Add(textBox_Item02.Text);
            items.Add(textBox_Item03.Text);
            items.Add(textBox_Item04.Text);
            items.Add(textBox_Item05.Text);
            // 印刷実行
            doPrint(connectType, address, layoutFile, option, isUpsideDown, isReplaceLogo, header, footer, items.ToArray());
        }

        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="connectType">接続タイプ</param>
        /// <param name="address">プリンタアドレス</param>
        /// <param name="layoutFile">レイアウトファイル名</param>
        /// <param name="option">PrintOption(または、null)</param>
        /// <param name="isUpsideDown">上下印刷</param>
        /// <param name="isReplaceLogo">ロゴ差し替え</param>
        /// <param name="header">ヘッダー</param>
        /// <param name="footer">フッター</param>
        /// <param name="items">明細</param>
        private void doPrint(int connectType, string address, string layoutFile,
                                PrintOption option, bool isUpsideDown, bool isReplaceLogo,
                                string header, string footer, string[] items)
        {
            // 戻り値
            int result, frame;
            // LayoutPrintEngine
            LayoutPrintEngine lpe = new LayoutPrintEngine();
            // LayoutPrintEngine を Openする。
            result = lpe.Open(layoutFile);
            // If the layout cannot be opened, the failing path and the return code are shown, and
            // nothing is sent to the printer.
            if (result != (int)CMPPE.POS_SUCCESS)
            {
                string message = "Please check the layout file. : " + layoutFile;
                Console.WriteLine(message);
                MessageBoxIcon icon = MessageBoxIcon.Asterisk;
                MessageBox.Show(message + "  (" + result + ")", "Result",
                                MessageBoxButtons.OK, icon);
                return;
            }
            ////////////////////////////////
            // レイアウトファイルに印刷内容を詰め込む。
            //
            // 印刷データ生成を開始する。
            lpe.BeginPrint();

            // Frame1(ヘッダー部)
            // - Text1(ヘッダー)
            frame = lpe.InitFrame("Frame1");
            // Frame and part names such as "Frame1" and "Text1" must match the names defined in
            // the opened layout file.
            result = lpe.SetPartsData(frame, "Text1", header);
            // - Image1(ロゴ)
            if (isReplaceLogo)
            {
                // ロゴ差し替え
                string newPath = replaceLogo;
                // The logo part is overwritten only when requested. Otherwise the image defined in
                // the layout is used.
                result = lpe.SetPartsData(frame, "Image1", newPath);
            }
            // フレームを追加する。
            result = lpe.AddFrame(frame);

            // Frame2(明細部)
            int itemCount = 0;
            // A new Frame2 is initialized and added for each item. With five items the receipt has
            // five item rows, priced 0.99, 9.99, 99.99, 999.99 and 9,999.99 in turn.
            foreach (string line in items)
            {
                frame = lpe.InitFrame("Frame2");
                // - Text1(アイテム名)
                result = lpe.SetPartsData(frame, "Text1", line);
                // - Text2(アイテム価格)
                string price = makeDummyPrice(itemCount++);
                result = lpe.SetPartsData(frame, "Text2", price);
                // フレームを追加する。
                result = lpe.AddFrame(frame);
            }

            // Frame3(フッター部)
            frame = lpe.InitFrame("Frame3");
            result = lpe.SetPartsData(frame, "Text1", footer);
            // The footer text fills both the text part and the barcode part of Frame3.
            result = lpe.SetPartsData(frame, "Barcode1", footer);
            // フレームを追加する。
            result = lpe.AddFrame(frame);
            // Frame4(切取線部)
            frame = lpe.InitFrame("Frame4");
            // フレームを追加する。
            result = lpe.AddFrame(frame);

            ////////////////////////////////
            // 印刷実行
            result = doPrint(connectType, address, lpe, isUpsideDown, option);
            // The printing result is shown before EndPrint and Close. The engine is closed
            // whatever the print outcome was.
            showWindowsPOSPrintSDKMessage(result);

            // 印刷データ生成を終了する。
            lpe.EndPrint();

            // LayoutPrintEngine を閉じる。
            lpe.Close();
        }

        /// <summary>
        /// LayoutPrintEngineから生成された印刷データを印刷する
        /// </summary>
        /// <param name="connectType">接続タイプ</param>
        /// <param name="address">プリンタアドレス</param>
        /// <param name="lpe">LayoutPrintEngine</param>
        /// <param name="isUpsideDown">上下印刷</param>
        /// <param name="option">PrintOption(または、null)</param>
        /// <returns>戻り値</returns>
        private int doPrint(int connectType, string address, LayoutPrintEngine lpe, bool isUpsideDown, PrintOption option)
        {
            // 戻り値
            int result;
            // 印刷結果
            int printResult = -1;
            // ESC/POS コマンドを生成するプリンタオブジェクトを生成する。
            ESCPOSPrinter ePrinter = new ESCPOSPrinter();

            // 文字コードをShift_JISに設定する。
            result = ePrinter.SetEncoding("Shift_JIS");

            // The encoding is set before connecting so that the generated commands use it. If
            // Connect fails, printResult stays -1 and that value is returned to the caller for
            // display.
            result = ePrinter.Connect(connectType, address);
            if (result == (int)CMPPE.POS_SUCCESS)
            {
                if (option == null)
                {
                    // The overload is chosen by whether an option was supplied. The call with an
                    // option also passes false for one extra flag.
                    printResult = lpe.DoPrint(ePrinter, isUpsideDown);
                }
                else
                {
                    printResult = lpe.DoPrint(ePrinter, isUpsideDown, false, option);
                }
                // On a busy result, pending output is cleared before disconnecting. Disconnect
                // runs only when the connection succeeded.
                if (printResult == (int)CMPPE.POS_E_BUSY)
                {
                    // ビジーエラー時は、印刷バッファをクリアする。
                    ePrinter.ClearOutput();
                }
                // プリンタの切断
                result = ePrinter.Disconnect();
            }
            else
            {
                Console.WriteLine("ESCPOSPrinter connect() error result : " + result);
            }
            return printResult;
        }

        private string makeDummyPrice(int digit)
        {
            // Produces 10^digit minus 0.01 in the current culture's "N" format with two decimals.
            // For example, digit 2 gives 100 - 0.01, shown as 99.99.
            return (Math.Pow(10, digit) - 0.01).ToString("N");
        }

        private void listPrinterPort()
        {
            // Columns and rows are rebuilt on every search. A width of -2 lets the list view
            // auto-size the last column.
            listView_Printer.Columns.Clear();
            listView_Printer.Columns.Add("Address", 200, HorizontalAlignment.Left);
            listView_Printer.Columns.Add("note", -2, HorizontalAlignment.Left);
            listView_Printer.Items.Clear();

            // 戻り値
            int result = 0;
            // 接続タイプ
            int connectType;

            try
            {
                Console.WriteLine(comboBox_ConnectType.SelectedValue);
                // If SelectedValue is not a boxed int, the exception is logged and the method
                // returns, leaving the list empty.
                connectType = (int)comboBox_ConnectType.SelectedValue;
            }
            catch (InvalidCastException cte)
            {
                Console.WriteLine(cte + " : " + comboBox_ConnectType.SelectedValue);
                return ;
            }

            QuadetixPrinterInfo[] infos
                = new ESCPOSPrinter().SearchQuadetixPrinter(connectType, 5, ref result);
            // On a failed search, the SDK's message for the code is shown and the list stays
            // empty.
            if (result != (int)CMPPE.POS_SUCCESS)
            {
                showWindowsPOSPrintSDKMessage(result);
                return;
            }

            listView_Printer.BeginUpdate();
            for (int i = 0; i < infos.Length; i++)
            {
                String[] item = new String[2];
                // Column 0 must hold the value that Connect expects, because getSelectedPrinter
                // reads it. For this reason the Bluetooth case puts bdAddress first and the device
                // name second. Interfaces without a case produce a row with both columns empty.
                switch (connectType)
                {
                    case (int)CT_CONSTANTS.CT_TCPIP:
                        item[0] = infos[i].ipAddress;
                        item[1] = infos[i].macAddress;
                        break;
                    case (int)CT_CONSTANTS.CT_USB:
                        item[0] = infos[i].deviceName;
                        item[1] = infos[i].printerModel;
                        break;
                    case (int)CT_CONSTANTS.CT_BLUETOOTH_WINDOWS:
                        item[0] = infos[i].deviceName;
                        break;
                    case (int)CT_CONSTANTS.CT_IRDA:
                        item[0] = infos[i].deviceName;
                        break;
                    case (int)CT_CONSTANTS.CT_BLUETOOTH:
                        item[1] = infos[i].deviceName;
                        item[0] = infos[i].bdAddress;
                        break;
                    default:
                        break;
                }
                listView_Printer.Items.Add(new ListViewItem(item));
            }
            listView_Printer.EndUpdate();
            listView_Printer.Focus();
            // The first found printer is preselected so that Print works without a manual choice.
            if (listView_Printer.Items.Count > 0)
            {
                listView_Printer.Items[0].Selected = true;
            }
        }

        private void showWindowsPOSPrintSDKMessage(int result)
        {
            // The return code is turned into text by the SDK's description lookup. An error icon
            // is used for any code other than success.
            string resultMessage = WindowsPOSPrintSDKReturnValue.getDescription(result);
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;
            if (result != (int)CMPPE.POS_SUCCESS)
            {
                icon = MessageBoxIcon.Error;
            }
            MessageBox.Show(resultMessage + "  (" + result + ")", "Result",
                            MessageBoxButtons.OK, icon);
        }
    }
}
