/*
 * Edits a copy of the Manager's PrinterSettings and writes it back only when OK is pressed, so
 * Cancel leaves the manager as it was. Load clones the settings and fills the printer list.
 * Choosing a printer refills the paper size and source lists from the copy through
 * updatePrinterInfo, whose selections write back into the copy through the change handlers. The
 * Properties button seeds the printer driver's document properties sheet with the copy's paper,
 * source and orientation, and rebuilds the copy from the driver's result if the sheet is
 * confirmed. Manager must be set before the form loads.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Quadetix.LayoutUtilities.Common.Printing
{
    /// <summary>
    /// 印刷設定ダイアログ
    /// </summary>
    public class PrintDialog : Form
    {
        #region properties

        private PrintManager _pm;
        /// <summary>
        /// プリントマネージャ PrinterSettings の保持に利用している。
        /// したがって、ページ単位の印刷設定を保存するには利用できない。
        /// </summary>
        public PrintManager Manager
        {
            get
            {
                return _pm;
            }
            set
            {
                // Rejecting null here lets Load read the manager's settings.
                if (value == null)
                {
                    throw new ArgumentNullException("Manager");
                }
                _pm = value;
            }
        }
        /// <summary>
        /// The working copy edited by every control on the form; it is null until Load and is given
        /// to the manager only in the OK handler.
        /// </summary>
        private PrinterSettings _ps;

        #endregion

        #region constructor / destructor

        /// <summary>
        /// constructor
        /// </summary>
        public PrintDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region event

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 印刷可能領域の取得
            Win32spool.UpdatePrintableArea(ref _ps);
            // buttonOK carries DialogResult.OK, so the form closes after this runs. The copy is
            // passed by ref, so UpdatePrintableArea may hand back a different instance, and that
            // instance is the one stored.
            _pm.PrinterSettings = _ps;
        }

        private void PrinterSettingDialog_Load(object sender, EventArgs e)
        {
            // Cloned so that edits made before OK do not reach the manager's settings.
            _ps = (PrinterSettings)_pm.PrinterSettings.Clone();
            // Mono's Clone starts from the default printer, not the one cloned.
            _ps.PrinterName = _pm.PrinterSettings.PrinterName;

            comboBox_PrinterName.BeginUpdate();
            comboBox_PrinterName.Items.Clear();
            // Entries come from PrintManager.TargetPrinterList and show their PrinterName; the
            // combo is sorted.
            foreach (PrintManager.PrinterNameInfo info in PrintManager.TargetPrinterList)
            {
                comboBox_PrinterName.Items.Add(info);
            }
            comboBox_PrinterName.DisplayMember = "PrinterName";
            comboBox_PrinterName.EndUpdate();

            // With no target printers, every control except Cancel and Preview is disabled.
            if (comboBox_PrinterName.Items.Count < 1)
            {
                comboBox_PrinterName.Enabled = false;
                button_Property.Enabled = false;
                comboBox_PaperSize.Enabled = false;
                comboBox_PaperSource.Enabled = false;
                radioButton_Portrait.Enabled = false;
                radioButton_Landscape.Enabled = false;
                buttonOK.Enabled = false;
            }
            else
            {
                // Selecting the current printer fires the printer change handler, which loads the
                // paper lists and enables the controls.
                int selectItem = comboBox_PrinterName.FindStringExact(_ps.PrinterName);
                if (selectItem >= 0)
                {
                    comboBox_PrinterName.SelectedIndex = selectItem;
                }
                else
                {
                    // 設定しているプリンタ名有効ではない
                    button_Property.Enabled = false;
                    // The printer combo stays enabled, so choosing a listed printer re-enables
                    // these controls through its change handler.
                    comboBox_PaperSize.Enabled = false;
                    comboBox_PaperSource.Enabled = false;
                    radioButton_Portrait.Enabled = false;
                    radioButton_Landscape.Enabled = false;
                    buttonOK.Enabled = false;
                }
            }
        }

        private void comboBox_PrinterName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_PrinterName.SelectedItem == null)
            {
                button_Property.Enabled = false;
                comboBox_PaperSize.Enabled = false;
                comboBox_PaperSource.Enabled = false;
                radioButton_Portrait.Enabled = false;
                radioButton_Landscape.Enabled = false;
                buttonOK.Enabled = false;
                return;
            }

            // The wait cursor covers updatePrinterInfo, which reads the paper lists for the
            // selected printer.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            PrintManager.PrinterNameInfo info = (PrintManager.PrinterNameInfo)comboBox_PrinterName.SelectedItem;
            if (_ps.PrinterName != info.PrinterName)
            {
                _ps.PrinterName = info.PrinterName;
            }
            updatePrinterInfo();

            this.Cursor = System.Windows.Forms.Cursors.Default;

            button_Property.Enabled = true;
            comboBox_PaperSize.Enabled = true;
            comboBox_PaperSource.Enabled = true;
            radioButton_Portrait.Enabled = true;
            radioButton_Landscape.Enabled = true;
            buttonOK.Enabled = true;
        }

        private void comboBox_PaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires both for the user and when updatePrinterInfo sets SelectedIndex, so whatever
            // entry that method falls back to also becomes the copy's paper size.
            PaperSize ps = comboBox_PaperSize.SelectedItem as PaperSize;

            if (ps != null)
            {
                // All five fields are compared, so picking an entry equal to the current size
                // leaves the existing object in place.
                if (_ps.DefaultPageSettings.PaperSize.Height != ps.Height
                    || _ps.DefaultPageSettings.PaperSize.Kind != ps.Kind
                    || _ps.DefaultPageSettings.PaperSize.PaperName != ps.PaperName
                    || _ps.DefaultPageSettings.PaperSize.RawKind != ps.RawKind
                    || _ps.DefaultPageSettings.PaperSize.Width != ps.Width
                )
                {
                    _ps.DefaultPageSettings.PaperSize = ps;
                }
            }
        }

        private void comboBox_PaperSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as for paper size, comparing the source name and both kind values.
            PaperSource ps = comboBox_PaperSource.SelectedItem as PaperSource;

            if (ps != null)
            {
                if (_ps.DefaultPageSettings.PaperSource.SourceName != ps.SourceName
                    || _ps.DefaultPageSettings.PaperSource.Kind != ps.Kind
                    || _ps.DefaultPageSettings.PaperSource.RawKind != ps.RawKind
                )
                {
                    _ps.DefaultPageSettings.PaperSource = ps;
                }
            }
        }

        private void radioButton_Portrait_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers run on each switch, one of them for the button losing its check.
            // Writing only from the checked button sets Landscape once, to false here.
            if (radioButton_Portrait.Checked)
            {
                _ps.DefaultPageSettings.Landscape = !radioButton_Portrait.Checked;
            }
        }

        private void radioButton_Landscape_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Landscape.Checked)
            {
                // Counterpart of the portrait handler, setting Landscape to true.
                _ps.DefaultPageSettings.Landscape = radioButton_Landscape.Checked;
            }
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            // Previews the manager document itself; the copy in _ps reaches the manager only
            // through OK.
            PrintPreview(_pm);
        }

        #endregion

        #region method

        /// <summary>
        /// Shows the printer driver's own document properties sheet for the copy's printer. Two
        /// DEVMODE handles come from GetHdevmode. The input one is rewritten with the copy's paper
        /// size, orientation and paper source, and the driver writes the user's choices into the
        /// output one. Both handles are then unlocked and freed and the printer is closed; when
        /// OpenPrinter fails, the click does nothing.
        /// </summary>
        private void button_Property_Click(object sender, EventArgs e)
        {
            IntPtr hprinter = IntPtr.Zero;
            string printerName = _ps.PrinterName;

            if (Win32spool.OpenPrinter(printerName, out hprinter, IntPtr.Zero))
            {
                IntPtr hdevmodeIn;
                // Mono's PrinterSettings does not implement GetHdevmode; there the spooler has no
                // property sheet, so the click ends as a cancelled sheet does.
                try { hdevmodeIn = _ps.GetHdevmode(); }
                catch (NotImplementedException) { Win32spool.ClosePrinter(hprinter); return; }
                IntPtr hdevmodeOut = _ps.GetHdevmode();
                IntPtr pdevmodeIn = Win32spool.GlobalLock(hdevmodeIn);
                IntPtr pdevmodeOut = Win32spool.GlobalLock(hdevmodeOut);
                // Marshals the input DEVMODE into a managed struct so the three fields can be
                // changed and written back.
                Win32spool.DEVMODE currentSettings = (Win32spool.DEVMODE)Win32spool.PtrToStructure(pdevmodeIn, typeof(Win32spool.DEVMODE));

                // DM_ORIENTATION | DM_PAPERSIZE | DM_DEFAULTSOURCE
                currentSettings.dmFields = 0x0203;
                // Convert.ToInt16 throws OverflowException for a RawKind above 32767.
                currentSettings.dmPaperSize = Convert.ToInt16(_ps.DefaultPageSettings.PaperSize.RawKind);
                // DMORIENT_LANDSCAPE : DMORIENT_PORTRAIT
                currentSettings.dmOrientation = (_ps.DefaultPageSettings.Landscape ? (short)2 : (short)1);
                currentSettings.dmDefaultSource = Convert.ToInt16(_ps.DefaultPageSettings.PaperSource.RawKind);
                // Copies the changed struct back into the locked input buffer that
                // DocumentProperties reads.
                Win32spool.StructureToPtr(currentSettings, pdevmodeIn, false);

                // DM_OUT_BUFFER | DM_IN_PROMPT | DM_IN_BUFFER
                int dlg = Win32spool.DocumentProperties(this.Handle, hprinter, printerName, pdevmodeOut, pdevmodeIn, 14);

                // The IDOK result of a confirmed sheet equals DialogResult.OK as an int; any other
                // result keeps the copy unchanged.
                if (dlg == (int)DialogResult.OK)
                {
                    // A fresh PrinterSettings for the same printer takes the driver's output
                    // DEVMODE and replaces the copy, and the paper lists are then rebuilt from it.
                    _ps = new PrinterSettings();
                    _ps.PrinterName = printerName;
                    _ps.SetHdevmode(pdevmodeOut);

                    updatePrinterInfo();
                }

                // Each handle is unlocked before GlobalFree; both were created by GetHdevmode for
                // this method.
                Win32spool.GlobalUnlock(hdevmodeOut);
                Win32spool.GlobalUnlock(hdevmodeIn);
                Win32spool.GlobalFree(hdevmodeOut);
                Win32spool.GlobalFree(hdevmodeIn);
                Win32spool.ClosePrinter(hprinter);
            }
        }

        /// <summary>
        /// Refills the paper size and source lists from the copy and selects the entries that match
        /// its default page settings: first by exact display name, then by Kind, then the first
        /// item. Each selection raises the matching change handler, so a fallback choice is written
        /// back into the copy. The radio buttons are set from Landscape in the same way.
        /// </summary>
        private void updatePrinterInfo()
        {
            comboBox_PaperSize.BeginUpdate();
            comboBox_PaperSize.Items.Clear();
            comboBox_PaperSize.DisplayMember = "PaperName";
            // ここで PrinterSettings#PaperSizes が更新される
            foreach (PaperSize ps in _ps.PaperSizes)
            {
                comboBox_PaperSize.Items.Add(ps);
            }
            comboBox_PaperSize.EndUpdate();

            comboBox_PaperSource.BeginUpdate();
            comboBox_PaperSource.Items.Clear();
            comboBox_PaperSource.DisplayMember = "SourceName";
            // ここで PrinterSettings#PaperSources が更新される
            foreach (PaperSource ps in _ps.PaperSources)
            {
                comboBox_PaperSource.Items.Add(ps);
            }
            comboBox_PaperSource.EndUpdate();

            PageSettings ps_page = _ps.DefaultPageSettings;
            // With an empty size list, nothing is selected and paperName keeps its previous text.
            int count = comboBox_PaperSize.Items.Count;
            if (count > 0)
            {
                int selectItem = comboBox_PaperSize.FindStringExact(ps_page.PaperSize.PaperName);
                if (selectItem >= 0)
                {
                    comboBox_PaperSize.SelectedIndex = selectItem;
                    paperName.Text = ps_page.PaperSize.PaperName;
                }
                else
                {
                    // The stored name is not listed, so the first entry with the same Kind is
                    // taken.
                    for (int index = 0; index < count; index++)
                    {
                        PaperSize ps = comboBox_PaperSize.Items[index] as PaperSize;
                        if (ps.Kind == ps_page.PaperSize.Kind)
                        {
                            comboBox_PaperSize.SelectedIndex = index;
                            paperName.Text = ps.PaperName;
                            break;
                        }
                    }
                }
                // 用紙サイズが未選択状態となるのを回避する
                if (comboBox_PaperSize.SelectedItem == null)
                {
                    comboBox_PaperSize.SelectedIndex = 0;
                    PaperSize ps = comboBox_PaperSize.Items[0] as PaperSize;
                    paperName.Text = ps.PaperName;
                }
            }

            // The same three-step choice for the paper source, with no label to update.
            count = comboBox_PaperSource.Items.Count;
            if (count > 0)
            {
                int selectItem = comboBox_PaperSource.FindStringExact(ps_page.PaperSource.SourceName);
                if (selectItem >= 0)
                {
                    comboBox_PaperSource.SelectedIndex = selectItem;
                }
                else
                {
                    for (int index = 0; index < count; index++)
                    {
                        PaperSource ps = comboBox_PaperSource.Items[index] as PaperSource;
                        if (ps.Kind == ps_page.PaperSource.Kind)
                        {
                            comboBox_PaperSource.SelectedIndex = index;
                            break;
                        }
                    }
                }
                if (comboBox_PaperSource.SelectedItem == null)
                {
                    comboBox_PaperSource.SelectedIndex = 0;
                }
            }
            // Setting Checked fires that radio's handler, which writes the same value back into
            // the copy.
            if (ps_page.Landscape)
            {
                radioButton_Landscape.Checked = true;
            }
            else
            {
                radioButton_Portrait.Checked = true;
            }
        }

        /// <summary>
        /// Shows the standard preview dialog modally for any document and disposes it once it
        /// closes; this form's settings copy is not involved.
        /// </summary>
        public static void PrintPreview(PrintDocument pd)
        {
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = pd;
            dlg.ShowIcon = false;
            dlg.ShowDialog();
            dlg.Dispose();
        }

        #endregion

        #region designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Property;
        private System.Windows.Forms.ComboBox comboBox_PrinterName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_PaperSize;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton_Landscape;
        private System.Windows.Forms.RadioButton radioButton_Portrait;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label paperName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_PaperSource;
        private System.Windows.Forms.Button buttonPreview;

        /// <summary>
        /// Disposes the designer-owned components, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets OK and Cancel as the accept and cancel buttons with their dialog results, makes all
        /// three combos sorted drop-down lists, and caps paperName at 250 pixels wide with '&amp;'
        /// shown literally. Text and layout come from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintDialog));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Property = new System.Windows.Forms.Button();
            this.comboBox_PrinterName = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.paperName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_PaperSource = new System.Windows.Forms.ComboBox();
            this.comboBox_PaperSize = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton_Landscape = new System.Windows.Forms.RadioButton();
            this.radioButton_Portrait = new System.Windows.Forms.RadioButton();
            this.buttonPreview = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button_Property);
            this.groupBox1.Controls.Add(this.comboBox_PrinterName);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_Property
            // 
            resources.ApplyResources(this.button_Property, "button_Property");
            this.button_Property.Name = "button_Property";
            this.button_Property.UseVisualStyleBackColor = true;
            this.button_Property.Click += new System.EventHandler(this.button_Property_Click);
            // 
            // comboBox_PrinterName
            // 
            this.comboBox_PrinterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PrinterName.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_PrinterName, "comboBox_PrinterName");
            this.comboBox_PrinterName.Name = "comboBox_PrinterName";
            this.comboBox_PrinterName.Sorted = true;
            this.comboBox_PrinterName.SelectedIndexChanged += new System.EventHandler(this.comboBox_PrinterName_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.paperName);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboBox_PaperSource);
            this.groupBox2.Controls.Add(this.comboBox_PaperSize);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // paperName
            // 
            resources.ApplyResources(this.paperName, "paperName");
            this.paperName.MaximumSize = new System.Drawing.Size(250, 0);
            this.paperName.Name = "paperName";
            this.paperName.UseMnemonic = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox_PaperSource
            // 
            this.comboBox_PaperSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PaperSource.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_PaperSource, "comboBox_PaperSource");
            this.comboBox_PaperSource.Name = "comboBox_PaperSource";
            this.comboBox_PaperSource.Sorted = true;
            this.comboBox_PaperSource.SelectedIndexChanged += new System.EventHandler(this.comboBox_PaperSource_SelectedIndexChanged);
            // 
            // comboBox_PaperSize
            // 
            this.comboBox_PaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PaperSize.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_PaperSize, "comboBox_PaperSize");
            this.comboBox_PaperSize.Name = "comboBox_PaperSize";
            this.comboBox_PaperSize.Sorted = true;
            this.comboBox_PaperSize.SelectedIndexChanged += new System.EventHandler(this.comboBox_PaperSize_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButton_Landscape);
            this.groupBox3.Controls.Add(this.radioButton_Portrait);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioButton_Landscape
            // 
            resources.ApplyResources(this.radioButton_Landscape, "radioButton_Landscape");
            this.radioButton_Landscape.Name = "radioButton_Landscape";
            this.radioButton_Landscape.TabStop = true;
            this.radioButton_Landscape.UseVisualStyleBackColor = true;
            this.radioButton_Landscape.CheckedChanged += new System.EventHandler(this.radioButton_Landscape_CheckedChanged);
            // 
            // radioButton_Portrait
            // 
            resources.ApplyResources(this.radioButton_Portrait, "radioButton_Portrait");
            this.radioButton_Portrait.Name = "radioButton_Portrait";
            this.radioButton_Portrait.TabStop = true;
            this.radioButton_Portrait.UseVisualStyleBackColor = true;
            this.radioButton_Portrait.CheckedChanged += new System.EventHandler(this.radioButton_Portrait_CheckedChanged);
            // 
            // buttonPreview
            // 
            resources.ApplyResources(this.buttonPreview, "buttonPreview");
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.UseVisualStyleBackColor = true;
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // PrintDialog
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonPreview);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PrinterSettingDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
