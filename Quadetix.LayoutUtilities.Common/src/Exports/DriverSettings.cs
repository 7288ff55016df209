/*
 * A modal Windows Forms dialog for editing the driver options of the ExportObject passed to the
 * constructor. On Load it fills each drop-down with the values of an enum. It also sets each
 * numeric control's range and starting value from application settings, using inch or millimetre
 * limits for paper feed depending on the object's Unit. Picking a paper media rebuilds the cutter
 * mode list, and picking a cutter mode turns the paper feed control on or off. Only the OK handler
 * writes control values back into the ExportObject. Cancel has no handler, so closing with Cancel
 * leaves the object as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Exports
{
    /// <summary>
    /// ドライバ設定ダイアログクラス
    /// </summary>
    public class DriverSettings : Form
    {
        #region メンバ変数

        /// <summary>
        /// The object being edited. buttonOK_Click writes into this same instance, and ExportFiles
        /// later serializes the instance it passed in, so the choices reach the file without being
        /// returned.
        /// </summary>
        private ExportObject _exportObject;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// ドライバ設定ダイアログクラス
        /// コンストラクタ
        /// </summary>
        /// <param name="obj">登録オブジェクト</param>
        public DriverSettings(ExportObject obj)
        {
            // Stored before the form can load, because DriverSettings_Load reads Unit from it.
            this._exportObject = obj;
            this.InitializeComponent();
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void DriverSettings_Load(object sender, EventArgs e)
        {
            // ハーフトーン設定
            this.addRangeItems(typeof(Halftone), this.comboBoxHalftone);
            // SelectedItem is matched against the boxed enum values that addRangeItems added, so
            // the default setting must be one of the Halftone values.
            this.comboBoxHalftone.SelectedItem = Properties.Settings.Default.Driver_Halftone_Default;

            // 用紙メディアタイプ設定(カッタモード設定より先)
            this.addRangeItems(typeof(PaperMedia), this.comboBoxPaperMedia);
            // Setting the media selection raises comboBoxPaperMedia_SelectedIndexChanged, which is
            // the only place the cutter mode list is filled and its first selection made. That
            // handler in turn sets cutter mode, which sets whether paper feed is enabled.
            this.comboBoxPaperMedia.SelectedItem = Properties.Settings.Default.Driver_PaperMedia_Default;

            // 用紙送り設定
            UnitType unit = this._exportObject.Unit;
            // Only In selects the inch limits; every other unit falls through to the millimetre
            // settings.
            if (unit == UnitType.In)
            {
                this.numericUpDownPaperFeed.Minimum = Properties.Settings.Default.Driver_PaperFeed_In_Minimum;
                this.numericUpDownPaperFeed.Maximum = Properties.Settings.Default.Driver_PaperFeed_In_Maximum;
                this.numericUpDownPaperFeed.DecimalPlaces = Properties.Settings.Default.Driver_DecimalPlaces_In;
                // Value is assigned after Minimum and Maximum because NumericUpDown throws when
                // Value lies outside the current range.
                this.numericUpDownPaperFeed.Value = Properties.Settings.Default.Driver_PaperFeed_In_Default;
            }
            else
            {
                this.numericUpDownPaperFeed.Minimum = Properties.Settings.Default.Driver_PaperFeed_Mm_Minimum;
                this.numericUpDownPaperFeed.Maximum = Properties.Settings.Default.Driver_PaperFeed_Mm_Maximum;
                this.numericUpDownPaperFeed.DecimalPlaces = Properties.Settings.Default.Driver_DecimalPlaces_Mm;
                this.numericUpDownPaperFeed.Value = Properties.Settings.Default.Driver_PaperFeed_Mm_Default;
            }
            // Makes the step one unit of the last shown digit, i.e. 10 to the power of minus
            // DecimalPlaces. With 2 places the loop divides twice (1, 0.1, 0.01), giving 0.01;
            // with 0 places it stays 1. Using decimal keeps the step exact.
            decimal increment = 1;
            for (int i = 0; i < this.numericUpDownPaperFeed.DecimalPlaces; ++i)
            {
                increment /= 10;
            }
            this.numericUpDownPaperFeed.Increment = increment;
            // The unit text next to the paper feed box follows the same unit that picked the
            // limits above.
            this.labelUnit.Text = EditorSettings.GetDisplayUnit(unit);

            // マニュアルカット設定
            this.addRangeItems(typeof(DrawerOpen), this.comboBoxDrawerOpen1);
            this.comboBoxDrawerOpen1.SelectedItem = Properties.Settings.Default.Driver_DrawerOpen_Default;

            // 外部機器制御設定
            this.addRangeItems(typeof(DrawerOpen), this.comboBoxDrawerOpen2);
            // Both drawer drop-downs list the same DrawerOpen values and start from the same
            // default, but each is saved to its own field.
            this.comboBoxDrawerOpen2.SelectedItem = Properties.Settings.Default.Driver_DrawerOpen_Default;

            // パルス幅１設定
            this.numericUpDownPulseWidth1.Minimum = Properties.Settings.Default.Driver_PulseWidth_Minimum;
            this.numericUpDownPulseWidth1.Maximum = Properties.Settings.Default.Driver_PulseWidth_Maximum;
            // Both pulse width controls share one range and default. As with paper feed, Value is
            // set last so it is checked against the new range.
            this.numericUpDownPulseWidth1.Value = Properties.Settings.Default.Driver_PulseWidth_Default;

            // パルス幅２設定
            this.numericUpDownPulseWidth2.Minimum = Properties.Settings.Default.Driver_PulseWidth_Minimum;
            this.numericUpDownPulseWidth2.Maximum = Properties.Settings.Default.Driver_PulseWidth_Maximum;
            this.numericUpDownPulseWidth2.Value = Properties.Settings.Default.Driver_PulseWidth_Default;

            // ブザー開始設定
            this.numericUpDownBuzzerStart.Minimum = Properties.Settings.Default.Driver_Buzzer_Minimum;
            this.numericUpDownBuzzerStart.Maximum = Properties.Settings.Default.Driver_Buzzer_Maximum;
            // Start and end use the same limits and the same default, and neither control is
            // bounded by the other.
            this.numericUpDownBuzzerStart.Value = Properties.Settings.Default.Driver_Buzzer_Default;

            // ブザー終了設定
            this.numericUpDownBuzzerEnd.Minimum = Properties.Settings.Default.Driver_Buzzer_Minimum;
            this.numericUpDownBuzzerEnd.Maximum = Properties.Settings.Default.Driver_Buzzer_Maximum;
            this.numericUpDownBuzzerEnd.Value = Properties.Settings.Default.Driver_Buzzer_Default;

            // ロゴ設定(上方)
            this.addRangeItems(typeof(LogoPrinting), this.comboBoxLogoTop);
            this.comboBoxLogoTop.SelectedItem = Properties.Settings.Default.Driver_LogoPrinting_Default;

            // ロゴ設定(下方)
            this.addRangeItems(typeof(LogoPrinting), this.comboBoxLogoBottom);
            // Top and bottom logo lists are filled separately, so each keeps its own selection.
            this.comboBoxLogoBottom.SelectedItem = Properties.Settings.Default.Driver_LogoPrinting_Default;
        }

        /// <summary>
        /// 用紙メディアタイプ選択イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void comboBoxPaperMedia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captured before addRangeItems clears the list, since clearing the items discards the
            // current selection. On the first call, made from Load, the list is still empty, so
            // this is null.
            object selectedItemCache = this.comboBoxCutterMode.SelectedItem;

            PaperMedia item = (PaperMedia)this.comboBoxPaperMedia.SelectedItem;
            // ロール紙なら
            if (item == PaperMedia.Normal_Paper)
            {
                // Roll paper offers every CutterMode value.
                this.addRangeItems(typeof(CutterMode), this.comboBoxCutterMode);
                // 以下の場合は、それぞれのデフォルトをセットしておく
                if (selectedItemCache == null)
                {   // 未選択
                    // The first fill (nothing selected yet) takes the roll paper default and skips
                    // the restore below.
                    this.comboBoxCutterMode.SelectedItem = Properties.Settings.Default.Driver_CutterMode_Normal_Default;
                    return;
                }
            }
            // ラベル紙なら
            else
            {
                // Every other media type offers all modes except PartialCut. For example, if
                // PartialCut was chosen on roll paper, switching media drops it from the list, so
                // the label default is selected instead. Switching back to roll paper then keeps
                // that label default, because it is still valid.
                CutterMode offset = CutterMode.PartialCut;
                this.addRangeItems(typeof(CutterMode), this.comboBoxCutterMode);
                this.comboBoxCutterMode.Items.Remove(offset);
                // 以下の場合は、それぞれのデフォルトをセットしておく
                if (selectedItemCache == null || (CutterMode)selectedItemCache == offset)
                {   // 未選択、またはPartialCutだったので
                    this.comboBoxCutterMode.SelectedItem = Properties.Settings.Default.Driver_CutterMode_Label_Default;
                    return;
                }
            }
            // The earlier choice is still in the rebuilt list here, so it is selected again and
            // the user's pick survives a media change.
            this.comboBoxCutterMode.SelectedItem = (CutterMode)selectedItemCache; // 以前に選択していたものをセットしておく
        }

        /// <summary>
        /// カッタモード選択イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void comboBoxCutterMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selections are read as they stand; the paper media handler has already put a
            // cutter mode in place before this runs. Disabling paper feed does not change its
            // value.
            PaperMedia paperMedia = (PaperMedia)this.comboBoxPaperMedia.SelectedItem;
            CutterMode cutterMode = (CutterMode)this.comboBoxCutterMode.SelectedItem;

            // ロール紙 かつ NoCutの場合のみ有効
            this.numericUpDownPaperFeed.Enabled = paperMedia == PaperMedia.Normal_Paper && cutterMode == CutterMode.NoCut;
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Runs on OK before the form closes with the button's DialogResult.OK; every field is
            // copied whether or not its control is enabled.
            this._exportObject.Halftone = (Halftone)this.comboBoxHalftone.SelectedItem;
            this._exportObject.PaperMedia = (PaperMedia)this.comboBoxPaperMedia.SelectedItem;
            this._exportObject.CutterMode = (CutterMode)this.comboBoxCutterMode.SelectedItem;
            // Saved even when the control is disabled, so it then holds the Load default or the
            // last value entered.
            this._exportObject.PaperFeed = this.numericUpDownPaperFeed.Value;
            this._exportObject.DrawerOpen1 = (DrawerOpen)this.comboBoxDrawerOpen1.SelectedItem;
            this._exportObject.PulseWidth1 = this.numericUpDownPulseWidth1.Value;
            this._exportObject.DrawerOpen2 = (DrawerOpen)this.comboBoxDrawerOpen2.SelectedItem;
            this._exportObject.PulseWidth2 = this.numericUpDownPulseWidth2.Value;
            this._exportObject.BuzzerStart = this.numericUpDownBuzzerStart.Value;
            this._exportObject.BuzzerEnd = this.numericUpDownBuzzerEnd.Value;
            this._exportObject.LogoTop = (LogoPrinting)this.comboBoxLogoTop.SelectedItem;
            this._exportObject.LogoBottom = (LogoPrinting)this.comboBoxLogoBottom.SelectedItem;
        }

        /// <summary>
        /// アイテムを追加する
        /// </summary>
        /// <param name="t">EnumのType</param>
        /// <param name="comboBox">アイテムを追加するコンボボックス</param>
        private void addRangeItems(Type t, ComboBox comboBox)
        {
            // Enum.GetValues returns the values sorted by their underlying numbers, which sets the
            // order in the list.
            Array array = Enum.GetValues(t);
            int length = array.Length;
            // Copied into an object array because Items.AddRange takes object[]. Each element is a
            // boxed enum value, which is what the SelectedItem assignments and casts elsewhere
            // compare against.
            object[] target = new object[length];
            Array.Copy(array, target, length);
            // BeginUpdate and EndUpdate hold off repainting while the old items are cleared and
            // the new ones added.
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            comboBox.Items.AddRange(target);
            comboBox.EndUpdate();
        }

        #endregion

        #region フォームデザイナで作成されたソース

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ComboBox comboBoxHalftone;
        private System.Windows.Forms.ComboBox comboBoxPaperMedia;
        private System.Windows.Forms.ComboBox comboBoxCutterMode;
        private System.Windows.Forms.NumericUpDown numericUpDownPaperFeed;
        private System.Windows.Forms.Label labelUnit;
        private System.Windows.Forms.ComboBox comboBoxDrawerOpen1;
        private System.Windows.Forms.NumericUpDown numericUpDownPulseWidth1;
        private System.Windows.Forms.ComboBox comboBoxDrawerOpen2;
        private System.Windows.Forms.NumericUpDown numericUpDownPulseWidth2;
        private System.Windows.Forms.NumericUpDown numericUpDownBuzzerStart;
        private System.Windows.Forms.NumericUpDown numericUpDownBuzzerEnd;
        private System.Windows.Forms.ComboBox comboBoxLogoTop;
        private System.Windows.Forms.ComboBox comboBoxLogoBottom;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call; base.Dispose then lets
            // Form release its child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Windows.Forms.GroupBox groupBox1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriverSettings));
			this.comboBoxHalftone = new System.Windows.Forms.ComboBox();
			System.Windows.Forms.GroupBox groupBox2;
			this.numericUpDownPaperFeed = new System.Windows.Forms.NumericUpDown();
			this.comboBoxCutterMode = new System.Windows.Forms.ComboBox();
			this.comboBoxPaperMedia = new System.Windows.Forms.ComboBox();
			this.labelUnit = new System.Windows.Forms.Label();
			System.Windows.Forms.GroupBox groupBox5;
			this.numericUpDownBuzzerEnd = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownBuzzerStart = new System.Windows.Forms.NumericUpDown();
			System.Windows.Forms.GroupBox groupBox6;
			this.comboBoxLogoBottom = new System.Windows.Forms.ComboBox();
			this.comboBoxLogoTop = new System.Windows.Forms.ComboBox();
			System.Windows.Forms.GroupBox groupBox3;
			this.numericUpDownPulseWidth1 = new System.Windows.Forms.NumericUpDown();
			this.comboBoxDrawerOpen1 = new System.Windows.Forms.ComboBox();
			System.Windows.Forms.GroupBox groupBox4;
			this.numericUpDownPulseWidth2 = new System.Windows.Forms.NumericUpDown();
			this.comboBoxDrawerOpen2 = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
			groupBox5 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label10 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label15 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label9 = new System.Windows.Forms.Label();
			groupBox6 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label12 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label11 = new System.Windows.Forms.Label();
			groupBox3 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label13 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
			groupBox4 = new System.Windows.Forms.GroupBox();
			System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label14 = new System.Windows.Forms.Label();
			System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPaperFeed)).BeginInit();
			groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBuzzerEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBuzzerStart)).BeginInit();
			groupBox6.SuspendLayout();
			groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWidth1)).BeginInit();
			groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWidth2)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(this.comboBoxHalftone);
			groupBox1.Controls.Add(label1);
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// comboBoxHalftone
			// 
			this.comboBoxHalftone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHalftone.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxHalftone, "comboBoxHalftone");
			this.comboBoxHalftone.Name = "comboBoxHalftone";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(this.numericUpDownPaperFeed);
			groupBox2.Controls.Add(this.comboBoxCutterMode);
			groupBox2.Controls.Add(this.comboBoxPaperMedia);
			groupBox2.Controls.Add(this.labelUnit);
			groupBox2.Controls.Add(label4);
			groupBox2.Controls.Add(label3);
			groupBox2.Controls.Add(label2);
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			// 
			// numericUpDownPaperFeed
			// 
			resources.ApplyResources(this.numericUpDownPaperFeed, "numericUpDownPaperFeed");
			this.numericUpDownPaperFeed.Name = "numericUpDownPaperFeed";
			// 
			// comboBoxCutterMode
			// 
			this.comboBoxCutterMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCutterMode.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxCutterMode, "comboBoxCutterMode");
			this.comboBoxCutterMode.Name = "comboBoxCutterMode";
			this.comboBoxCutterMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxCutterMode_SelectedIndexChanged);
			// 
			// comboBoxPaperMedia
			// 
			this.comboBoxPaperMedia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPaperMedia.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxPaperMedia, "comboBoxPaperMedia");
			this.comboBoxPaperMedia.Name = "comboBoxPaperMedia";
			this.comboBoxPaperMedia.SelectedIndexChanged += new System.EventHandler(this.comboBoxPaperMedia_SelectedIndexChanged);
			// 
			// labelUnit
			// 
			resources.ApplyResources(this.labelUnit, "labelUnit");
			this.labelUnit.Name = "labelUnit";
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// groupBox5
			// 
			groupBox5.Controls.Add(this.numericUpDownBuzzerEnd);
			groupBox5.Controls.Add(label10);
			groupBox5.Controls.Add(this.numericUpDownBuzzerStart);
			groupBox5.Controls.Add(label16);
			groupBox5.Controls.Add(label15);
			groupBox5.Controls.Add(label9);
			resources.ApplyResources(groupBox5, "groupBox5");
			groupBox5.Name = "groupBox5";
			groupBox5.TabStop = false;
			// 
			// numericUpDownBuzzerEnd
			// 
			resources.ApplyResources(this.numericUpDownBuzzerEnd, "numericUpDownBuzzerEnd");
			this.numericUpDownBuzzerEnd.Name = "numericUpDownBuzzerEnd";
			// 
			// label10
			// 
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			// 
			// numericUpDownBuzzerStart
			// 
			resources.ApplyResources(this.numericUpDownBuzzerStart, "numericUpDownBuzzerStart");
			this.numericUpDownBuzzerStart.Name = "numericUpDownBuzzerStart";
			// 
			// label16
			// 
			resources.ApplyResources(label16, "label16");
			label16.Name = "label16";
			// 
			// label15
			// 
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			// 
			// groupBox6
			// 
			groupBox6.Controls.Add(this.comboBoxLogoBottom);
			groupBox6.Controls.Add(label12);
			groupBox6.Controls.Add(this.comboBoxLogoTop);
			groupBox6.Controls.Add(label11);
			resources.ApplyResources(groupBox6, "groupBox6");
			groupBox6.Name = "groupBox6";
			groupBox6.TabStop = false;
			// 
			// comboBoxLogoBottom
			// 
			this.comboBoxLogoBottom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLogoBottom.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxLogoBottom, "comboBoxLogoBottom");
			this.comboBoxLogoBottom.Name = "comboBoxLogoBottom";
			// 
			// label12
			// 
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			// 
			// comboBoxLogoTop
			// 
			this.comboBoxLogoTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLogoTop.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxLogoTop, "comboBoxLogoTop");
			this.comboBoxLogoTop.Name = "comboBoxLogoTop";
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(this.numericUpDownPulseWidth1);
			groupBox3.Controls.Add(this.comboBoxDrawerOpen1);
			groupBox3.Controls.Add(label6);
			groupBox3.Controls.Add(label13);
			groupBox3.Controls.Add(label5);
			resources.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			// 
			// numericUpDownPulseWidth1
			// 
			resources.ApplyResources(this.numericUpDownPulseWidth1, "numericUpDownPulseWidth1");
			this.numericUpDownPulseWidth1.Name = "numericUpDownPulseWidth1";
			// 
			// comboBoxDrawerOpen1
			// 
			this.comboBoxDrawerOpen1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDrawerOpen1.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxDrawerOpen1, "comboBoxDrawerOpen1");
			this.comboBoxDrawerOpen1.Name = "comboBoxDrawerOpen1";
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// label13
			// 
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// groupBox4
			// 
			groupBox4.Controls.Add(this.numericUpDownPulseWidth2);
			groupBox4.Controls.Add(this.comboBoxDrawerOpen2);
			groupBox4.Controls.Add(label8);
			groupBox4.Controls.Add(label14);
			groupBox4.Controls.Add(label7);
			resources.ApplyResources(groupBox4, "groupBox4");
			groupBox4.Name = "groupBox4";
			groupBox4.TabStop = false;
			// 
			// numericUpDownPulseWidth2
			// 
			resources.ApplyResources(this.numericUpDownPulseWidth2, "numericUpDownPulseWidth2");
			this.numericUpDownPulseWidth2.Name = "numericUpDownPulseWidth2";
			// 
			// comboBoxDrawerOpen2
			// 
			this.comboBoxDrawerOpen2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDrawerOpen2.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxDrawerOpen2, "comboBoxDrawerOpen2");
			this.comboBoxDrawerOpen2.Name = "comboBoxDrawerOpen2";
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// label14
			// 
			resources.ApplyResources(label14, "label14");
			label14.Name = "label14";
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// DriverSettings
			// 
			this.AcceptButton = this.buttonOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(groupBox4);
			this.Controls.Add(groupBox6);
			this.Controls.Add(groupBox3);
			this.Controls.Add(groupBox5);
			this.Controls.Add(groupBox2);
			this.Controls.Add(groupBox1);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DriverSettings";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DriverSettings_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPaperFeed)).EndInit();
			groupBox5.ResumeLayout(false);
			groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBuzzerEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBuzzerStart)).EndInit();
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWidth1)).EndInit();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPulseWidth2)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

    }
}
