using System.Windows.Forms;
namespace ReceiptPrint
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コードエディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_UpsideDown = new System.Windows.Forms.CheckBox();
            this.button_Print = new System.Windows.Forms.Button();
            this.groupBox_Printer = new System.Windows.Forms.GroupBox();
            this.button_SearchPrinter = new System.Windows.Forms.Button();
            this.listView_Printer = new System.Windows.Forms.ListView();
            this.label_ConnectType = new System.Windows.Forms.Label();
            this.comboBox_ConnectType = new System.Windows.Forms.ComboBox();
            this.groupBox_Contents = new System.Windows.Forms.GroupBox();
            this.checkBox_ReplaceLogo = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label_Item06 = new System.Windows.Forms.Label();
            this.label_Item05 = new System.Windows.Forms.Label();
            this.label_Item04 = new System.Windows.Forms.Label();
            this.label_Item03 = new System.Windows.Forms.Label();
            this.label_Item02 = new System.Windows.Forms.Label();
            this.textBox_Footer = new System.Windows.Forms.TextBox();
            this.textBox_Header = new System.Windows.Forms.TextBox();
            this.textBox_Item05 = new System.Windows.Forms.TextBox();
            this.textBox_Item04 = new System.Windows.Forms.TextBox();
            this.textBox_Item03 = new System.Windows.Forms.TextBox();
            this.textBox_Item02 = new System.Windows.Forms.TextBox();
            this.textBox_Item01 = new System.Windows.Forms.TextBox();
            this.label_Item01 = new System.Windows.Forms.Label();
            this.groupBox_Layout = new System.Windows.Forms.GroupBox();
            this.checkBox_PrintOption = new System.Windows.Forms.CheckBox();
            this.radioButton_Layout_XML = new System.Windows.Forms.RadioButton();
            this.radioButton_Layout_CLF = new System.Windows.Forms.RadioButton();
            this.button_PrintOption = new System.Windows.Forms.Button();
            this.comboBox_LayoutFile_XML = new System.Windows.Forms.ComboBox();
            this.comboBox_LayoutFile_CLF = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox_Printer.SuspendLayout();
            this.groupBox_Contents.SuspendLayout();
            this.groupBox_Layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBox_UpsideDown);
            this.groupBox1.Controls.Add(this.button_Print);
            this.groupBox1.Controls.Add(this.groupBox_Printer);
            this.groupBox1.Controls.Add(this.groupBox_Contents);
            this.groupBox1.Controls.Add(this.groupBox_Layout);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 578);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // checkBox_UpsideDown
            // 
            this.checkBox_UpsideDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_UpsideDown.Location = new System.Drawing.Point(412, 550);
            this.checkBox_UpsideDown.Name = "checkBox_UpsideDown";
            this.checkBox_UpsideDown.Size = new System.Drawing.Size(136, 19);
            this.checkBox_UpsideDown.TabIndex = 6;
            this.checkBox_UpsideDown.Text = "&Upside Down";
            this.checkBox_UpsideDown.UseVisualStyleBackColor = true;
            // 
            // button_Print
            // 
            this.button_Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Print.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Print.Location = new System.Drawing.Point(262, 540);
            this.button_Print.Name = "button_Print";
            this.button_Print.Size = new System.Drawing.Size(136, 32);
            this.button_Print.TabIndex = 5;
            this.button_Print.Text = "&Print";
            this.button_Print.UseVisualStyleBackColor = true;
            // 
            // groupBox_Printer
            // 
            this.groupBox_Printer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Printer.Controls.Add(this.button_SearchPrinter);
            this.groupBox_Printer.Controls.Add(this.listView_Printer);
            this.groupBox_Printer.Controls.Add(this.label_ConnectType);
            this.groupBox_Printer.Controls.Add(this.comboBox_ConnectType);
            this.groupBox_Printer.Location = new System.Drawing.Point(6, 354);
            this.groupBox_Printer.Name = "groupBox_Printer";
            this.groupBox_Printer.Size = new System.Drawing.Size(548, 180);
            this.groupBox_Printer.TabIndex = 3;
            this.groupBox_Printer.TabStop = false;
            this.groupBox_Printer.Text = "Printe&r";
            // 
            // button_SearchPrinter
            // 
            this.button_SearchPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SearchPrinter.Location = new System.Drawing.Point(407, 19);
            this.button_SearchPrinter.Name = "button_SearchPrinter";
            this.button_SearchPrinter.Size = new System.Drawing.Size(136, 28);
            this.button_SearchPrinter.TabIndex = 2;
            this.button_SearchPrinter.Text = "&Search Printer";
            this.button_SearchPrinter.UseVisualStyleBackColor = true;
            // 
            // listView_Printer
            // 
            this.listView_Printer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Printer.FullRowSelect = true;
            this.listView_Printer.GridLines = true;
            this.listView_Printer.HideSelection = false;
            this.listView_Printer.Location = new System.Drawing.Point(92, 52);
            this.listView_Printer.MultiSelect = false;
            this.listView_Printer.Name = "listView_Printer";
            this.listView_Printer.Size = new System.Drawing.Size(449, 122);
            this.listView_Printer.TabIndex = 3;
            this.listView_Printer.UseCompatibleStateImageBehavior = false;
            this.listView_Printer.View = System.Windows.Forms.View.Details;
            // 
            // label_ConnectType
            // 
            this.label_ConnectType.Location = new System.Drawing.Point(7, 22);
            this.label_ConnectType.Name = "label_ConnectType";
            this.label_ConnectType.Size = new System.Drawing.Size(80, 23);
            this.label_ConnectType.TabIndex = 0;
            this.label_ConnectType.Text = "&Interface:";
            this.label_ConnectType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_ConnectType
            // 
            this.comboBox_ConnectType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_ConnectType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_ConnectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ConnectType.FormattingEnabled = true;
            this.comboBox_ConnectType.Location = new System.Drawing.Point(92, 22);
            this.comboBox_ConnectType.Name = "comboBox_ConnectType";
            this.comboBox_ConnectType.Size = new System.Drawing.Size(300, 23);
            this.comboBox_ConnectType.TabIndex = 1;
            // 
            // groupBox_Contents
            // 
            this.groupBox_Contents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Contents.Controls.Add(this.checkBox_ReplaceLogo);
            this.groupBox_Contents.Controls.Add(this.label6);
            this.groupBox_Contents.Controls.Add(this.label_Item06);
            this.groupBox_Contents.Controls.Add(this.label_Item05);
            this.groupBox_Contents.Controls.Add(this.label_Item04);
            this.groupBox_Contents.Controls.Add(this.label_Item03);
            this.groupBox_Contents.Controls.Add(this.label_Item02);
            this.groupBox_Contents.Controls.Add(this.textBox_Footer);
            this.groupBox_Contents.Controls.Add(this.textBox_Header);
            this.groupBox_Contents.Controls.Add(this.textBox_Item05);
            this.groupBox_Contents.Controls.Add(this.textBox_Item04);
            this.groupBox_Contents.Controls.Add(this.textBox_Item03);
            this.groupBox_Contents.Controls.Add(this.textBox_Item02);
            this.groupBox_Contents.Controls.Add(this.textBox_Item01);
            this.groupBox_Contents.Controls.Add(this.label_Item01);
            this.groupBox_Contents.Location = new System.Drawing.Point(6, 114);
            this.groupBox_Contents.Name = "groupBox_Contents";
            this.groupBox_Contents.Size = new System.Drawing.Size(548, 234);
            this.groupBox_Contents.TabIndex = 2;
            this.groupBox_Contents.TabStop = false;
            this.groupBox_Contents.Text = "Contents";
            // 
            // checkBox_ReplaceLogo
            // 
            this.checkBox_ReplaceLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_ReplaceLogo.Location = new System.Drawing.Point(406, 26);
            this.checkBox_ReplaceLogo.Name = "checkBox_ReplaceLogo";
            this.checkBox_ReplaceLogo.Size = new System.Drawing.Size(136, 19);
            this.checkBox_ReplaceLogo.TabIndex = 2;
            this.checkBox_ReplaceLogo.Text = "Replace &Logo";
            this.checkBox_ReplaceLogo.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 0;
            this.label6.Text = "&Header:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Item06
            // 
            this.label_Item06.Location = new System.Drawing.Point(6, 198);
            this.label_Item06.Name = "label_Item06";
            this.label_Item06.Size = new System.Drawing.Size(80, 23);
            this.label_Item06.TabIndex = 13;
            this.label_Item06.Text = "&Footer:";
            this.label_Item06.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Item05
            // 
            this.label_Item05.Location = new System.Drawing.Point(6, 169);
            this.label_Item05.Name = "label_Item05";
            this.label_Item05.Size = new System.Drawing.Size(80, 23);
            this.label_Item05.TabIndex = 11;
            this.label_Item05.Text = "Item0&5:";
            this.label_Item05.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Item04
            // 
            this.label_Item04.Location = new System.Drawing.Point(6, 140);
            this.label_Item04.Name = "label_Item04";
            this.label_Item04.Size = new System.Drawing.Size(80, 23);
            this.label_Item04.TabIndex = 9;
            this.label_Item04.Text = "Item0&4:";
            this.label_Item04.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Item03
            // 
            this.label_Item03.Location = new System.Drawing.Point(6, 111);
            this.label_Item03.Name = "label_Item03";
            this.label_Item03.Size = new System.Drawing.Size(80, 23);
            this.label_Item03.TabIndex = 7;
            this.label_Item03.Text = "Item0&3:";
            this.label_Item03.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Item02
            // 
            this.label_Item02.Location = new System.Drawing.Point(6, 82);
            this.label_Item02.Name = "label_Item02";
            this.label_Item02.Size = new System.Drawing.Size(80, 23);
            this.label_Item02.TabIndex = 5;
            this.label_Item02.Text = "Item0&2:";
            this.label_Item02.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Footer
            // 
            this.textBox_Footer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Footer.Location = new System.Drawing.Point(92, 198);
            this.textBox_Footer.Name = "textBox_Footer";
            this.textBox_Footer.Size = new System.Drawing.Size(300, 23);
            this.textBox_Footer.TabIndex = 14;
            this.textBox_Footer.Text = "http://www.sample-shop.example";
            // 
            // textBox_Header
            // 
            this.textBox_Header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Header.Location = new System.Drawing.Point(92, 24);
            this.textBox_Header.Name = "textBox_Header";
            this.textBox_Header.Size = new System.Drawing.Size(300, 23);
            this.textBox_Header.TabIndex = 1;
            this.textBox_Header.Text = "SAMPLE SHOP";
            // 
            // textBox_Item05
            // 
            this.textBox_Item05.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Item05.Location = new System.Drawing.Point(92, 169);
            this.textBox_Item05.Name = "textBox_Item05";
            this.textBox_Item05.Size = new System.Drawing.Size(300, 23);
            this.textBox_Item05.TabIndex = 12;
            this.textBox_Item05.Text = "Coupon";
            // 
            // textBox_Item04
            // 
            this.textBox_Item04.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Item04.Location = new System.Drawing.Point(92, 140);
            this.textBox_Item04.Name = "textBox_Item04";
            this.textBox_Item04.Size = new System.Drawing.Size(300, 23);
            this.textBox_Item04.TabIndex = 10;
            this.textBox_Item04.Text = "Sample 789";
            // 
            // textBox_Item03
            // 
            this.textBox_Item03.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Item03.Location = new System.Drawing.Point(92, 111);
            this.textBox_Item03.Name = "textBox_Item03";
            this.textBox_Item03.Size = new System.Drawing.Size(300, 23);
            this.textBox_Item03.TabIndex = 8;
            this.textBox_Item03.Text = "Sample 456";
            // 
            // textBox_Item02
            // 
            this.textBox_Item02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Item02.Location = new System.Drawing.Point(92, 82);
            this.textBox_Item02.Name = "textBox_Item02";
            this.textBox_Item02.Size = new System.Drawing.Size(300, 23);
            this.textBox_Item02.TabIndex = 6;
            this.textBox_Item02.Text = "Sample 123";
            // 
            // textBox_Item01
            // 
            this.textBox_Item01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Item01.Location = new System.Drawing.Point(92, 53);
            this.textBox_Item01.Name = "textBox_Item01";
            this.textBox_Item01.Size = new System.Drawing.Size(300, 23);
            this.textBox_Item01.TabIndex = 4;
            this.textBox_Item01.Text = "Sample ABC";
            // 
            // label_Item01
            // 
            this.label_Item01.Location = new System.Drawing.Point(6, 52);
            this.label_Item01.Name = "label_Item01";
            this.label_Item01.Size = new System.Drawing.Size(80, 23);
            this.label_Item01.TabIndex = 3;
            this.label_Item01.Text = "Item0&1:";
            this.label_Item01.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox_Layout
            // 
            this.groupBox_Layout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Layout.Controls.Add(this.checkBox_PrintOption);
            this.groupBox_Layout.Controls.Add(this.radioButton_Layout_XML);
            this.groupBox_Layout.Controls.Add(this.radioButton_Layout_CLF);
            this.groupBox_Layout.Controls.Add(this.button_PrintOption);
            this.groupBox_Layout.Controls.Add(this.comboBox_LayoutFile_XML);
            this.groupBox_Layout.Controls.Add(this.comboBox_LayoutFile_CLF);
            this.groupBox_Layout.Location = new System.Drawing.Point(6, 18);
            this.groupBox_Layout.Name = "groupBox_Layout";
            this.groupBox_Layout.Size = new System.Drawing.Size(548, 90);
            this.groupBox_Layout.TabIndex = 1;
            this.groupBox_Layout.TabStop = false;
            this.groupBox_Layout.Text = "Layout";
            // 
            // checkBox_PrintOption
            // 
            this.checkBox_PrintOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_PrintOption.Location = new System.Drawing.Point(406, 53);
            this.checkBox_PrintOption.Name = "checkBox_PrintOption";
            this.checkBox_PrintOption.Size = new System.Drawing.Size(136, 19);
            this.checkBox_PrintOption.TabIndex = 5;
            this.checkBox_PrintOption.Text = "&Enable print option";
            this.toolTip1.SetToolTip(this.checkBox_PrintOption, "Overwrite the Driver Settings of XML export.");
            this.checkBox_PrintOption.UseVisualStyleBackColor = true;
            // 
            // radioButton_Layout_XML
            // 
            this.radioButton_Layout_XML.Location = new System.Drawing.Point(26, 51);
            this.radioButton_Layout_XML.Name = "radioButton_Layout_XML";
            this.radioButton_Layout_XML.Size = new System.Drawing.Size(60, 19);
            this.radioButton_Layout_XML.TabIndex = 2;
            this.radioButton_Layout_XML.Text = "&XML";
            this.radioButton_Layout_XML.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.radioButton_Layout_XML, "Printer font printing");
            this.radioButton_Layout_XML.UseVisualStyleBackColor = true;
            // 
            // radioButton_Layout_CLF
            // 
            this.radioButton_Layout_CLF.Location = new System.Drawing.Point(26, 23);
            this.radioButton_Layout_CLF.Name = "radioButton_Layout_CLF";
            this.radioButton_Layout_CLF.Size = new System.Drawing.Size(60, 19);
            this.radioButton_Layout_CLF.TabIndex = 0;
            this.radioButton_Layout_CLF.Text = "&CLF";
            this.radioButton_Layout_CLF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.radioButton_Layout_CLF, "PC font printing (Full graphic printing)");
            this.radioButton_Layout_CLF.UseVisualStyleBackColor = true;
            // 
            // button_PrintOption
            // 
            this.button_PrintOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PrintOption.Location = new System.Drawing.Point(406, 18);
            this.button_PrintOption.Name = "button_PrintOption";
            this.button_PrintOption.Size = new System.Drawing.Size(136, 28);
            this.button_PrintOption.TabIndex = 4;
            this.button_PrintOption.Text = "Print &Option";
            this.button_PrintOption.UseVisualStyleBackColor = true;
            // 
            // comboBox_LayoutFile_XML
            // 
            this.comboBox_LayoutFile_XML.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_LayoutFile_XML.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LayoutFile_XML.FormattingEnabled = true;
            this.comboBox_LayoutFile_XML.Location = new System.Drawing.Point(92, 51);
            this.comboBox_LayoutFile_XML.Name = "comboBox_LayoutFile_XML";
            this.comboBox_LayoutFile_XML.Size = new System.Drawing.Size(300, 23);
            this.comboBox_LayoutFile_XML.TabIndex = 3;
            // 
            // comboBox_LayoutFile_CLF
            // 
            this.comboBox_LayoutFile_CLF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_LayoutFile_CLF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LayoutFile_CLF.FormattingEnabled = true;
            this.comboBox_LayoutFile_CLF.Location = new System.Drawing.Point(92, 22);
            this.comboBox_LayoutFile_CLF.Name = "comboBox_LayoutFile_CLF";
            this.comboBox_LayoutFile_CLF.Size = new System.Drawing.Size(300, 23);
            this.comboBox_LayoutFile_CLF.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(584, 602);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(600, 640);
            this.Name = "Form1";
            this.Text = "ReceiptPrint (via POS Print SDK.)";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox_Printer.ResumeLayout(false);
            this.groupBox_Contents.ResumeLayout(false);
            this.groupBox_Contents.PerformLayout();
            this.groupBox_Layout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox_Layout;
        private System.Windows.Forms.GroupBox groupBox_Printer;
        private System.Windows.Forms.GroupBox groupBox_Contents;
        private System.Windows.Forms.Label label_Item01;
        private System.Windows.Forms.Button button_Print;
        private System.Windows.Forms.Label label_ConnectType;
        private System.Windows.Forms.ComboBox comboBox_ConnectType;
        private System.Windows.Forms.TextBox textBox_Item01;
        private System.Windows.Forms.TextBox textBox_Item02;
        private System.Windows.Forms.TextBox textBox_Item05;
        private System.Windows.Forms.TextBox textBox_Item04;
        private System.Windows.Forms.TextBox textBox_Item03;
        private System.Windows.Forms.TextBox textBox_Footer;
        private System.Windows.Forms.TextBox textBox_Header;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_Item06;
        private System.Windows.Forms.Label label_Item05;
        private System.Windows.Forms.Label label_Item04;
        private System.Windows.Forms.Label label_Item03;
        private System.Windows.Forms.Label label_Item02;
        private CheckBox checkBox_ReplaceLogo;
        private ComboBox comboBox_LayoutFile_CLF;
        private Button button_SearchPrinter;
        private ListView listView_Printer;
        private CheckBox checkBox_UpsideDown;
        private ComboBox comboBox_LayoutFile_XML;
        private RadioButton radioButton_Layout_CLF;
        private Button button_PrintOption;
        private RadioButton radioButton_Layout_XML;
        private ToolTip toolTip1;
        private CheckBox checkBox_PrintOption;
    }
}
