/*
 * Shows a dialog for editing the label printer command and merge settings of one page of a
 * document, and hands that page to an external LabelExporter.exe process. The constructor clones
 * the user's label settings, LabelExport_Load fills the controls from the clone, and
 * updateExportSettings writes the controls back: into the clone before an export run, or into the
 * shared user settings when OK is pressed. CheckDocument walks the page's elements, recursing into
 * groups, and rejects barcode and transform settings the export cannot carry. An export saves the
 * document and the settings to temporary files, passes their paths on the command line, waits for
 * the process to exit and then deletes both files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;
using Quadetix.LayoutUtilities.Common.Properties;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Group;

namespace Quadetix.LayoutUtilities.Common.Exports
{
    /// <summary>
    /// ラベルプリント用クラスを表します。
    /// </summary>
    public partial class LabelExport : Form
    {
        /// <summary>
        /// Command-line switches for the exporter; buttonExport_Click writes each value right after
        /// its switch with no space, and puts the path values in double quotes.
        /// </summary>
        private const string ARGUMENT_TYPE = "/type:";
        private const string ARGUMENT_INFILE = "/in:";
        private const string ARGUMENT_OUTFILE = "/out:";
        private const string ARGUMENT_FRAME = "/frame:";
        private const string ARGUMENT_SETTING_FILE = "/setting:";
        /// <summary>
        /// Resolved against the directory of the executing assembly, not the current working
        /// directory.
        /// </summary>
        private const string LABEL_EXPORTER_FILENAME = "LabelExporter.exe";

        /// <summary>
        /// The whole document is saved for an export run; _frame tells the exporter which page to
        /// use.
        /// </summary>
        Document _doc;
        /// <summary>
        /// Zero-based index into _doc.Pages of the page to check and export; it is also sent as the
        /// /frame: value.
        /// </summary>
        int _frame;
        /// <summary>
        /// Working copy of the user's label settings; export runs write into it, so the shared
        /// settings change only when OK is pressed.
        /// </summary>
        LabelPrinterSettings _label;

        /// <summary>
        /// LabelExport クラスのインスタンスを初期化します。
        /// </summary>
        public LabelExport(Document doc, int index)
        {
            InitializeComponent();
            _doc = doc;
            _frame = index;
            _label = UserSettings.Label.Clone();
        }

        /// <summary>
        /// エクスポートを行うドキュメントをチェックします。
        /// </summary>
        public bool CheckDocument()
        {
            Page page = _doc.Pages[_frame];
            bool flag = true;

            try
            {
                // The scan throws at the first offending element, so one call reports at most one
                // problem.
                CheckPartsCollection(page.Name, page.ElementHosts);
            }
            catch (NotSupportedException ex)
            {
                // NotSupportedException signals an unsupported element setting; the user may still
                // go on, and OK makes the method return true.
                Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);

                DialogResult result = MessageBox.Show(
                    Resources.Message_ExportNotSupport,
                    Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                flag = result == DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any other exception from the scan is shown to the user and blocks the export.
                Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);

                MessageBox.Show(
                    ex.Message,
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                flag = false;
            }

            // True when the scan found nothing or the user chose to go on despite a warning.
            return flag;
        }

        private void LabelExport_Load(object sender, EventArgs e)
        {
            LabelCommandSettings cs = _label.CommandSettings;
            LabelMergeSettings ms = _label.MergeSettings;
            // The editing unit picks the decimal places and the start-offset range; any unit other
            // than Inch uses the millimetre settings.
            UnitType unit = UserSettings.Editor.EditingUnit;
            int digits;
            decimal minOffset;
            decimal maxOffset;
            // 小数点以下の桁数を取得
            if (unit == UnitType.Inch)
            {
                digits = Settings.Default.Label_DecimalPlaces_Inch;
                minOffset = Settings.Default.Label_Command_StartOffset_Inch_Minimum;
                maxOffset = Settings.Default.Label_Command_StartOffset_Inch_Maximum;
            }
            else
            {
                digits = Settings.Default.Label_DecimalPlaces_Mm;
                minOffset = Settings.Default.Label_Command_StartOffset_Mm_Minimum;
                maxOffset = Settings.Default.Label_Command_StartOffset_Mm_Maximum;
            }

            // One step of the offset spinners is 10^-digits; for example, 2 digits gives 0.1 and
            // then 0.01.
            decimal increment = 1;
            for (int cnt = 0; cnt < digits; cnt++)
            {
                increment /= 10;
            }
            // Ranges in the settings are counts of steps, so they are scaled into display units;
            // with increment 0.01 a stored minimum of -500 becomes -5.00.
            minOffset *= increment;
            maxOffset *= increment;
            // Stop, horizontal and vertical offsets share one stored range for both units; only
            // the step size differs between units.
            decimal minimum = Settings.Default.Label_Command_Offset_Minimum * increment;
            decimal maximum = Settings.Default.Label_Command_Offset_Maximum * increment;

            // Minimum and Maximum must be set before Value further down, because
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside its range.
            startOffset.Minimum = minOffset;
            startOffset.Maximum = maxOffset;
            startOffset.DecimalPlaces = digits;
            startOffset.Increment = increment;
            stopOffset.Minimum = minimum;
            stopOffset.Maximum = maximum;
            stopOffset.DecimalPlaces = digits;
            stopOffset.Increment = increment;

            horizontalOffset.Minimum = minimum;
            horizontalOffset.Maximum = maximum;
            horizontalOffset.DecimalPlaces = digits;
            horizontalOffset.Increment = increment;
            verticalOffset.Minimum = minimum;
            verticalOffset.Maximum = maximum;
            verticalOffset.DecimalPlaces = digits;
            verticalOffset.Increment = increment;

            // All four unit labels show the same text, taken from the editing unit.
            labelUnit1.Text = EditorSettings.GetDisplayUnit(unit);
            labelUnit2.Text = labelUnit1.Text;
            labelUnit3.Text = labelUnit1.Text;
            labelUnit4.Text = labelUnit1.Text;

            quantity.Minimum = Settings.Default.Label_Command_Quantity_Minimum;
            quantity.Maximum = Settings.Default.Label_Command_Quantity_Maximum;
            quantity.Value = cs.Quantity;

            // Each combo box holds boxed enum values, so selecting the stored setting works, and
            // updateExportSettings can cast SelectedItem straight back to the enum.
            addRangeItems(typeof(LabelSensor), labelSensor);
            labelSensor.SelectedItem = cs.LabelSensor;

            addRangeItems(typeof(PrintMethod), printMethod);
            printMethod.SelectedItem = cs.PrintMethod;

            addRangeItems(typeof(SensorLocation), sensorLocation);
            sensorLocation.SelectedItem = cs.SensorLocation;

            addRangeItems(typeof(MediaHandling), mediaHandling);
            mediaHandling.SelectedItem = cs.MediaHandling;

            // Stored offsets are counts of steps; with increment 0.01 a stored 150 shows as 1.50.
            // Because the step depends on the unit, the same stored count reads differently in
            // inches and in millimetres.
            startOffset.Value = cs.StartOffset * increment;
            stopOffset.Value = cs.StopOffset * increment;

            // Checking the box raises checkBox_CheckedChanged, which disables the media handling
            // and start/stop offset controls.
            printMedia.Checked = cs.IsPrintMedia;
            // Tag is set only after mediaHandling has its initial selection, so
            // mediaHandling_SelectedIndexChanged ignores that selection; any non-null Tag arms the
            // handler.
            mediaHandling.Tag = true;

            addRangeItems(typeof(SpeedSetting), printSpeed);
            printSpeed.SelectedItem = cs.PrintSpeed;

            addRangeItems(typeof(SpeedSetting), slewSpeed);
            slewSpeed.SelectedItem = cs.SlewSpeed;

            addRangeItems(typeof(SpeedSetting), feedSpeed);
            feedSpeed.SelectedItem = cs.FeedSpeed;

            // addRangeItems gives backupSpeed a shorter item list than the other speed boxes.
            addRangeItems(typeof(SpeedSetting), backupSpeed);
            backupSpeed.SelectedItem = cs.BackupSpeed;

            horizontalOffset.Value = cs.HorizontalOffset * increment;
            verticalOffset.Value = cs.VerticalOffset * increment;

            printOffset.Checked = cs.IsPrintOffset;

            addRangeItems(typeof(PrintDarkness), printDarkness);
            printDarkness.SelectedItem = cs.PrintDarkness;

            addRangeItems(typeof(DoubleHeat), doubleHeat);
            doubleHeat.SelectedItem = cs.DoubleHeat;

            // printType must be filled and selected before inputDevice, because addRangeItems
            // reads printType.SelectedItem when it fills the InputDevice list. The selection here
            // raises printType_SelectedIndexChanged while inputDevice is still empty, so that
            // handler only sets whether the CSV controls are enabled.
            addRangeItems(typeof(PrintType), printType);
            printType.SelectedItem = ms.PrintType;

            addRangeItems(typeof(InputDevice), inputDevice);
            inputDevice.SelectedItem = ms.InputDevice;

            // csvPath is read-only in the designer, so apart from this line only
            // buttonBrowse_Click changes it.
            csvPath.Text = ms.CsvFile;

            descText.MaxLength = Settings.Default.Label_Description_MaxLength;
            descText.Text = ms.Description;
        }

        /// <summary>
        /// Fills a combo box with the values of enum type t, in Enum.GetValues order, and trims the
        /// list for two controls. The InputDevice list depends on the current print type, and
        /// backupSpeed gets only part of the SpeedSetting values.
        /// </summary>
        private void addRangeItems(Type t, ComboBox comboBox)
        {
            Array values = Enum.GetValues(t);
            int index;
            int length;

            // Under CsvBulk only the last InputDevice value is offered; otherwise every value but
            // the last is offered. With four values that means index 3 alone, or indexes 0 to 2.
            if (t == typeof(InputDevice))
            {
                if (PrintType.CsvBulk == (PrintType)printType.SelectedItem)
                {
                    length = 1;
                    index = values.Length - 1;
                }
                else
                {
                    length = values.Length - 1;
                    index = 0;
                }
            }
            else
            {
                // backupSpeed takes the first n-4 values, and the last of those slots is then
                // overwritten below. With eight values the list becomes values 0, 1, 2 and 7, so
                // the enum needs at least five values.
                if (comboBox == backupSpeed)
                {
                    length = values.Length - 4;
                    index = 0;
                }
                else
                {
                    length = values.Length;
                    index = 0;
                }
            }

            object[] items = new object[length];
            Array.Copy(values, index, items, 0, length);

            // Replaces the final copied item with the enum's last value.
            if (comboBox == backupSpeed)
            {
                items[length - 1] = values.GetValue(values.Length - 1);
            }

            // Clear also drops the current selection, so callers must select an item again
            // afterwards.
            comboBox.BeginUpdate();
            comboBox.Items.Clear();
            comboBox.Items.AddRange(items);
            comboBox.EndUpdate();
        }

        /// <summary>
        /// Writes the controls into the shared UserSettings.Label; the designer gives this button
        /// DialogResult.OK, so the dialog then closes. Export runs write into _label instead.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            updateExportSettings(UserSettings.Label);
        }

        private void updateExportSettings(LabelPrinterSettings label)
        {
            LabelCommandSettings cs = label.CommandSettings;
            LabelMergeSettings ms = label.MergeSettings;

            // Every combo box must have a selection here, because casting a null SelectedItem to
            // an enum throws.
            cs.Quantity = (int)quantity.Value;
            cs.LabelSensor = (LabelSensor)labelSensor.SelectedItem;
            cs.PrintMethod = (PrintMethod)printMethod.SelectedItem;
            cs.SensorLocation = (SensorLocation)sensorLocation.SelectedItem;
            cs.IsPrintMedia = printMedia.Checked;
            cs.MediaHandling = (MediaHandling)mediaHandling.SelectedItem;
            // Turns display values back into step counts: 1.50 / 0.01 = 150. Math.Round absorbs
            // any fractional remainder before the int cast.
            cs.StartOffset = (int)Math.Round(startOffset.Value / startOffset.Increment);
            cs.StopOffset = (int)Math.Round(stopOffset.Value / stopOffset.Increment);
            cs.PrintSpeed = (SpeedSetting)printSpeed.SelectedItem;
            cs.SlewSpeed = (SpeedSetting)slewSpeed.SelectedItem;
            cs.FeedSpeed = (SpeedSetting)feedSpeed.SelectedItem;
            cs.BackupSpeed = (SpeedSetting)backupSpeed.SelectedItem;
            cs.IsPrintOffset = printOffset.Checked;
            cs.HorizontalOffset = (int)Math.Round(horizontalOffset.Value / horizontalOffset.Increment);
            cs.VerticalOffset = (int)Math.Round(verticalOffset.Value / verticalOffset.Increment);
            cs.PrintDarkness = (PrintDarkness)printDarkness.SelectedItem;
            cs.DoubleHeat = (DoubleHeat)doubleHeat.SelectedItem;

            ms.PrintType = (PrintType)printType.SelectedItem;
            ms.InputDevice = (InputDevice)inputDevice.SelectedItem;
            ms.CsvFile = csvPath.Text;
            ms.Description = descText.Text;
        }

        /// <summary>
        /// Shared handler for both checkboxes; a checked box disables the inputs it governs, and an
        /// unchecked box enables them again.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == printMedia)
            {
                mediaHandling.Enabled =
                    startOffset.Enabled =
                    stopOffset.Enabled = !printMedia.Checked;
            }
            else if (sender == printOffset)
            {
                horizontalOffset.Enabled =
                    verticalOffset.Enabled = !printOffset.Checked;
            }
        }

        /// <summary>
        /// Returns while Tag is null, which is the case during LabelExport_Load until
        /// mediaHandling's initial selection has been made.
        /// </summary>
        private void mediaHandling_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mediaHandling.Tag == null)
            {
                return;
            }

            LabelCommandSettings cs = _label.CommandSettings;
            // Stores the current stop offset and the new media handling in _label, in the same
            // step units as updateExportSettings. It then shows whatever StopOffset holds once
            // MediaHandling has been assigned.
            cs.StopOffset = (int)Math.Round(stopOffset.Value / stopOffset.Increment);
            cs.MediaHandling = (MediaHandling)mediaHandling.SelectedItem;

            stopOffset.Value = cs.StopOffset * stopOffset.Increment;
        }

        /// <summary>
        /// Rebuilds the input device list for the new print type and sets whether the CSV controls
        /// are enabled.
        /// </summary>
        private void printType_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrintType type = (PrintType)printType.SelectedItem;

            // Skipped while inputDevice has no selection, as on the first call during
            // LabelExport_Load.
            if (inputDevice.SelectedItem != null)
            {
                InputDevice selected = (InputDevice)inputDevice.SelectedItem;
                // Rebuilding the list clears the selection, so the earlier choice is kept in a
                // local and applied again below.
                addRangeItems(typeof(InputDevice), inputDevice);

                // CsvBulk forces UMS. For other print types a UMS choice is replaced by USC, and
                // any other choice is kept.
                if (type == PrintType.CsvBulk)
                {
                    selected = InputDevice.UMS;
                }
                else
                {
                    if (selected == InputDevice.UMS)
                    {
                        selected = InputDevice.USC;
                    }
                }

                inputDevice.SelectedItem = selected;
            }

            // The CSV file can be chosen only for CsvConvert; other print types disable both the
            // path box and the browse button.
            csvPath.Enabled = csvBrowse.Enabled = type == PrintType.CsvConvert;
        }

        /// <summary>
        /// Lets the user pick the CSV file for CsvConvert printing.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Resources.DialogLabelCsvFilter;
                dialog.DefaultExt = "CSV";

                string path = csvPath.Text;
                // An existing file reopens the dialog in its own folder with its name filled in;
                // otherwise the editor's initial directory is used.
                if (File.Exists(path))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(path);
                    dialog.FileName = Path.GetFileName(path);
                }
                else
                {
                    dialog.InitialDirectory = UserSettings.Editor.InitialDirectory;
                    dialog.FileName = "";
                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    csvPath.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Runs the exporter in one of three modes, depending on which button raised the click:
        /// test, register or save-as.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Mode codes sent as /type: are 0 for test, 1 for register and 2 for save-as; clicks
            // from any other sender are ignored.
            int type = -1;
            if (sender == testButton)
            {
                type = 0;
            }
            else if (sender == registButton)
            {
                type = 1;
            }
            else if (sender == saveButton)
            {
                type = 2;
            }
            else
            {
                return;
            }

            string fileName = null;
            // A test run (type 0) skips all file checks and sends no /out: argument.
            if (type > 0)
            {
                PrintType pType = (PrintType)printType.SelectedItem;
                // CsvConvert needs a non-empty CSV path that names an existing file.
                if (pType == PrintType.CsvConvert)
                {
                    string csv = csvPath.Text;
                    if (string.IsNullOrEmpty(csv))
                    {
                        MessageBox.Show(Resources.DialogLabelErrorMessage5);
                        csvPath.Focus();
                        return;
                    }
                    if (!File.Exists(csv))
                    {
                        MessageBox.Show(Resources.DialogLabelErrorMessage6);
                        csvPath.Focus();
                        return;
                    }
                }

                // The output name must be non-empty and free of invalid path characters before the
                // extension and 8.3-style checks run.
                fileName = registFile.Text;
                if (string.IsNullOrEmpty(fileName))
                {
                    MessageBox.Show(Resources.DialogLabelErrorMessage4);
                    registFile.Focus();
                    return;
                }
                if (fileName.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                {
                    MessageBox.Show(Resources.DialogLabelErrorMessage2);
                    registFile.Focus();
                    return;
                }
                // A name without an extension gets the configured one, so "LABEL1" becomes
                // "LABEL1" plus that extension; the extension must then pass the length check in
                // checkFileName.
                if (!Path.HasExtension(fileName))
                {
                    fileName += Settings.Default.LabelExport_FileExtension;
                }
                // checkFileName shows its own error message, so this line only moves focus back to
                // the name box.
                if (!checkFileName(fileName))
                {
                    registFile.Focus();
                    return;
                }
                // Save-as asks for a full path; an empty result means the user cancelled.
                if (type == 2) // 名前を付けて保存
                {
                    fileName = getPathName(fileName);
                    if (string.IsNullOrEmpty(fileName))
                    {
                        // キャンセル
                        return;
                    }
                }
            }

            // The wait cursor is reset on every exit path below.
            Cursor.Current = Cursors.WaitCursor;

            // Visual Layout Utility ドキュメントファイル
            string vludocPath = Path.GetTempFileName();
            // The whole document goes into the temporary file; if saving fails, that file is
            // deleted before the error is shown.
            if (!Files.SaveDocumentFile(vludocPath, _doc, false))
            {
                Cursor.Current = Cursors.Default;
                File.Delete(vludocPath);
                MessageBox.Show(Resources.DialogLabelErrorMessage3);
                return;
            }

            // The controls are copied into _label, not into the shared settings, so a run does not
            // change saved preferences.
            updateExportSettings(_label);

            // ラベルプリンタ設定ファイル
            string settingPath = Path.GetTempFileName();
            // On failure both temporary files are removed, because the document file already
            // exists at this point.
            if (!_label.Save(settingPath))
            {
                Cursor.Current = Cursors.Default;
                File.Delete(settingPath);
                File.Delete(vludocPath);
                MessageBox.Show(Resources.DialogLabelErrorMessage3);
                return;
            }

            // For a register run the result reads: /type:1 /in:"docpath" /out:"LABEL1.ext"
            // /frame:0 /setting:"settingpath".
            string arguments = string.Empty;
            arguments += string.Format("{0}{1}", ARGUMENT_TYPE, type);
            arguments += " ";
            arguments += string.Format("{0}\"{1}\"", ARGUMENT_INFILE, vludocPath);
            arguments += " ";
            // Present only for register and save-as runs; a test run has no output file.
            if (!string.IsNullOrEmpty(fileName))
            {
                arguments += string.Format("{0}\"{1}\"", ARGUMENT_OUTFILE, fileName);
                arguments += " ";
            }
            arguments += string.Format("{0}{1}", ARGUMENT_FRAME, _frame);
            arguments += " ";
            arguments += string.Format("{0}\"{1}\"", ARGUMENT_SETTING_FILE, settingPath);

            ProcessStartInfo info = new ProcessStartInfo();
            string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            info.FileName = Path.Combine(location, LABEL_EXPORTER_FILENAME);
            info.Arguments = arguments;
            // Starts the executable directly with no console window, instead of going through the
            // shell.
            info.CreateNoWindow = true;
            info.UseShellExecute = false;

            // Stays -1 if starting or waiting throws, so the finally block then reports failure;
            // any exit code of 0 or more counts as success.
            int exitCode = -1;
            try
            {
                using (Process process = Process.Start(info))
                {
                    // Blocks the UI thread until the exporter exits.
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                }
            }
            catch (Exception ex)
            {
                Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                if (exitCode < 0)
                {
                    MessageBox.Show(Resources.DialogLabelErrorMessage3);
                }
                else
                {
                    MessageBox.Show(Resources.DialogLabelSuccessMessage);
                }
                // Both temporary files are deleted whether or not the process ran.
                File.Delete(settingPath);
                File.Delete(vludocPath);
            }
        }

        /// <summary>
        /// Shows a save dialog until the user picks a name that passes checkFileName or cancels;
        /// returns the full path, or an empty string on cancel.
        /// </summary>
        private string getPathName(string fileName)
        {
            string pathName;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = Resources.DialogLabelExportTitle;
                dialog.Filter = Resources.DialogLabelExportFilter;
                // SaveFileDialog expects DefaultExt without the leading dot.
                dialog.DefaultExt = Settings.Default.LabelExport_FileExtension.Replace(".", "");
                dialog.AddExtension = true;
                dialog.FileName = fileName;
                // Starts in the document's own folder if the document file exists, otherwise in
                // the editor's initial directory.
                if (File.Exists(_doc.PathName))
                {
                    dialog.InitialDirectory = Path.GetDirectoryName(_doc.PathName);
                }
                else
                {
                    dialog.InitialDirectory = UserSettings.Editor.InitialDirectory;
                }

                while (true)
                {
                    pathName = string.Empty;
                    // Drops the extension before each showing, so AddExtension attaches the
                    // default one again; a name rejected by checkFileName shows the dialog again.
                    dialog.FileName = Path.GetFileNameWithoutExtension(dialog.FileName);

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (!checkFileName(dialog.FileName))
                        {
                            continue;
                        }
                        pathName = dialog.FileName;
                    }

                    break;
                }
            }

            return pathName;
        }

        /// <summary>
        /// Checks an 8.3-style name: a base name of 1 to 8 printable ASCII characters with no
        /// spaces or invalid file-name characters, and an extension of exactly four characters
        /// including the dot. "LABEL1.abc" passes, while "LABELS123.abc" (nine characters) and
        /// "LBL.abcd" fail. Each failure shows a message and returns false.
        /// </summary>
        private bool checkFileName(string pathName)
        {
            string fileName = Path.GetFileNameWithoutExtension(pathName);
            string extension = Path.GetExtension(pathName);
            if (fileName.Length > 8 || extension.Length != 4)
            {
                MessageBox.Show(Resources.DialogLabelErrorMessage1);
                return false;
            }
            // The pattern allows only characters from space to tilde; the + also rejects an empty
            // base name.
            if (!System.Text.RegularExpressions.Regex.IsMatch(fileName, "^[ -~]+$"))
            {
                MessageBox.Show(Resources.DialogLabelErrorMessage2);
                return false;
            }
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                MessageBox.Show(Resources.DialogLabelErrorMessage2);
                return false;
            }
            // The pattern above allows spaces, so they are rejected here on their own.
            if (fileName.Contains(" "))
            {
                MessageBox.Show(Resources.DialogLabelErrorMessage2);
                return false;
            }

            return true;
        }

        /// <summary>
        /// プリミティブの設定を確認します。（再帰）
        /// </summary>
        private void CheckPartsCollection(string frameName, PartsCollection partsList)
        {
            // Only barcode fields and groups are checked; every other element type passes without
            // checks.
            foreach (PartsBase parts in partsList)
            {
                ElementHost host = parts as ElementHost;

                switch (host.ElementType)
                {
                    case ElementTypes.FieldBarcode:
                        CheckBarcodeParts(frameName, host);
                        break;
                    // Recurses into the group's members and keeps the page name for any error
                    // message.
                    case ElementTypes.Group:
                        GroupBase group = host.ElementParts as GroupBase;
                        CheckPartsCollection(frameName, group.PartsList);
                        break;
                }
            }
        }

        /// <summary>
        /// バーコードの設定を確認します。
        /// </summary>
        private void CheckBarcodeParts(string frameName, ElementHost host)
        {
            // Holds the name of the first property found with an unsupported value; empty means
            // the barcode is accepted.
            string check = string.Empty;
            // Flip and skew are checked first and throw before any barcode-specific check runs.
            CheckPartsAttributes(frameName, host);

            // Each case needs fixed option values, tested in order, and the first mismatch is
            // recorded; for example, a QR code needs AtMark and EscapeStr off, Model2 and version
            // 0.
            switch (host.CodeType)
            {
                case BarcodeTypes.QrCode:
                    if (host.AtMark != QRMAKERADLib.enumOnOff.onoffOFF)
                    {
                        check = "AtMark";
                    }
                    else if (host.EscapeStr != QRMAKERADLib.enumOnOff.onoffOFF)
                    {
                        check = "EscapeStr";
                    }
                    else if (host.ModelNo != QrModelNo.Model2)
                    {
                        check = "ModelNo";
                    }
                    else if (host.QRversion != 0)
                    {
                        check = "Version";
                    }
                    break;

                case BarcodeTypes.Ean13:
                case BarcodeTypes.Ean8:
                case BarcodeTypes.UpcA:
                case BarcodeTypes.UpcE:
                    if (host.OptEANUPC != QRMAKERADLib.enumOptEANUPC.optEANUPCnormal)
                    {
                        check = "OptEANUPC";
                    }
                    break;

                case BarcodeTypes.Codabar:
                case BarcodeTypes.Code39:
                    // An exact comparison with 2.5; any other ratio is rejected.
                    if (host.NwRatio != 2.5)
                    {
                        check = "NwRatio";
                    }
                    break;

                case BarcodeTypes.Itf:
                    if (host.NwRatio != 2.5)
                    {
                        check = "NwRatio";
                    }
                    else if (host.OptITF != QRMAKERADLib.enumOptITF.optITFnormal)
                    {
                        check = "OptITF";
                    }
                    break;

                case BarcodeTypes.Code128:
                case BarcodeTypes.Ean128:
                    if (host.OptCODE128 != QRMAKERADLib.enumOptCODE128.optCODE128all)
                    {
                        check = "OptCODE128";
                    }
                    break;

                case BarcodeTypes.MaxiCode:
                    if (host.EscapeStr != QRMAKERADLib.enumOnOff.onoffOFF)
                    {
                        check = "EscapeStr";
                    }
                    else if (host.MaxiCodeMode != QRMAKERADLib.enumMaxiCodeMode.MaxiCodeModeC)
                    {
                        check = "MaxiCodeMode";
                    }
                    break;

                case BarcodeTypes.Pdf417:
                    if (host.PDF417Model != QRMAKERADLib.enumPDF417Model.PDF417ModelAll)
                    {
                        check = "PDF417Model";
                    }
                    else if (host.PDF417XYratio != 4)
                    {
                        check = "PDF417XYratio";
                    }
                    else if (host.PDF417Column != 0)
                    {
                        check = "PDF417Column";
                    }
                    else if (host.PDF417Row != 0)
                    {
                        check = "PDF417Row";
                    }
                    else if (host.EscapeStr != QRMAKERADLib.enumOnOff.onoffOFF)
                    {
                        check = "EscapeStr";
                    }
                    break;

                case BarcodeTypes.DataMatrix:
                    if (host.DmxModel != QRMAKERADLib.enumDmxModel.DmxModeAsi)
                    {
                        check = "DmxModel";
                    }
                    else if (host.EscapeStr != QRMAKERADLib.enumOnOff.onoffOFF)
                    {
                        check = "EscapeStr";
                    }
                    else if (host.QRversion != 0)
                    {
                        check = "Version";
                    }
                    break;

                case BarcodeTypes.Rss:
                    if (host.RssExpColumn != 4)
                    {
                        check = "RssExpColumn";
                    }
                    else if (host.RssHeight != 33)
                    {
                        check = "RssHeight";
                    }
                    break;

                // Code93 has no type-specific requirement, but the CellAdjust check below still
                // applies.
                case BarcodeTypes.Code93:
                    break;

                // iQR and any type not listed are rejected outright, with "CodeType" as the
                // property.
                case BarcodeTypes.iQR:
                default:
                    check = "CodeType";
                    break;
            }

            // CellAdjust is checked only when no type-specific problem was found, so it never
            // hides an earlier finding.
            if (string.IsNullOrEmpty(check) && host.CellAdjust != 0)
            {
                check = "CellAdjust";
            }

            if (!string.IsNullOrEmpty(check))
            {
                // The message gets the page name, the element name and the property name, in that
                // order.
                throw new NotSupportedException(string.Format(
                    Resources.Message_ExportInvalidSetting, frameName, host.Name, check));
            }
        }

        /// <summary>
        /// 設定を確認します。
        /// </summary>
        private void CheckPartsAttributes(string frameName, ElementHost host)
        {
            // Any flip, or a non-zero skew on either axis, is rejected; only the first of these
            // found, in the order flip, X skew, Y skew, is reported.
            string check = string.Empty;
            if (host.FlipType != FlipType.None)
            {
                check = "FlipType";
            }
            else if (host.SkewAngleX != 0)
            {
                check = "SkewAngleX";
            }
            else if (host.SkewAngleY != 0)
            {
                check = "SkewAngleY";
            }

            if (!string.IsNullOrEmpty(check))
            {
                throw new NotSupportedException(string.Format(
                    Resources.Message_ExportInvalidSetting, frameName, host.Name, check));
            }
        }
    }
}
