/*
 * Shows a PrintManager document in a WinForms preview with a toolbar to print, step the zoom up or
 * down, pick a zoom from a list, and close. Manager must be set before the form loads, because
 * Load binds it to the preview control and reads its PrinterSettings to decide which tools stay
 * enabled. The preview control and the zoom combo share the zoom. The arrow buttons either move
 * the combo selection, or in Auto mode snap the control's zoom to a list step and reselect the
 * matching entry through ChangeZoomRatioString. With HideMode set before load, the form is
 * transparent and closes itself after the manager's first EndPrint.
 */
using Quadetix.LayoutUtilities.Common.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Quadetix.LayoutUtilities.Common.Printing
{
    /// <summary>
    /// 印刷プレビューダイアログ
    /// </summary>
    public class PreviewDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// The field holds a fraction of 1 while the property reads and writes percent, so setting
        /// 25 stores 0.25; zero or negative values throw.
        /// </summary>
        private double _deltaZoomRatio = 25.0 / 100.0;
        /// <summary>
        /// 拡大縮小倍率の間隔
        /// </summary>
        public double DeltaZoomRatio
        {
            get
            {
                return _deltaZoomRatio * 100.0;
            }
            set
            {
                if (value <= 0.0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _deltaZoomRatio = value / 100.0;
            }
        }

        /// <summary>
        /// The property is in percent and the field is a fraction; the default of 10 percent is
        /// also the lowest value the setter accepts.
        /// </summary>
        private double _minimumZoomRatio = 10.0 / 100.0;
        /// <summary>
        /// 拡大縮小の最小倍率
        /// </summary>
        public double MinimumZoomRatio
        {
            get
            {
                return _minimumZoomRatio * 100.0;
            }
            set
            {
                // The valid range runs from 10 up to the current maximum, in percent, with both
                // ends included.
                if (value < 10.0 || value > MaximumZoomRatio)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _minimumZoomRatio = value / 100.0;
                // Raises the preview's zoom to the new floor if it was below it: setting 50 while
                // the zoom is 0.25 makes the zoom 0.5.
                previewControl.Zoom = Math.Max(previewControl.Zoom, _minimumZoomRatio);
            }
        }

        private double _maximumZoomRatio = 500.0 / 100.0;
        /// <summary>
        /// 拡大縮小の最大倍率
        /// </summary>
        public double MaximumZoomRatio
        {
            get
            {
                return _maximumZoomRatio * 100.0;
            }
            set
            {
                // Only a lower bound applies: the maximum may not go under the current minimum.
                if (value < MinimumZoomRatio)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _maximumZoomRatio = value / 100.0;
                // Lowers the preview's zoom to the new ceiling if it was above it: setting 200
                // while the zoom is 5 makes the zoom 2.
                previewControl.Zoom = Math.Min(previewControl.Zoom, _maximumZoomRatio);
            }
        }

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
                _pm = value;
            }
        }

        /// <summary>
        /// Index 0 is the Auto entry and indexes 1 to 8 are fractions in falling order. The zoom
        /// handler reads this list at the combo's selected index, so the list is matched to the
        /// combo's resource items by position, not by text.
        /// </summary>
        private List<string> _zoomRatio = new List<string> { "Auto", "5", "2", "1.5", "1", "0.75", "0.5", "0.25", "0.1" };

        /// <summary>
        /// constructor
        /// </summary>
        public PreviewDialog()
        {
            InitializeComponent();

            toolViewZoom.ComboBox.DisplayMember = "AccessibleDescription";
            // Lets all nine zoom entries show in the drop-down at once.
            toolViewZoom.MaxDropDownItems = _zoomRatio.Count;
            // Every change of the combo selection goes through this handler and applies a zoom,
            // whether the user makes it or code sets SelectedIndex.
            toolViewZoom.SelectedIndexChanged += new EventHandler(toolViewZoom_ZoomRatioChanged);
        }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewDialog_Load(object sender, EventArgs e)
        {
            // PrintManager is handed to the control as its PrintDocument, so the preview renders
            // the manager's own pages.
            previewControl.Document = _pm;
            previewControl.AutoZoom = false;
            // Starts at a fixed 100 percent rather than auto-fit; ChangeZoomRatioString then
            // selects the combo entry that matches.
            previewControl.Zoom = 1.0;
            ChangeZoomRatioString();

            // Needs Manager to be set already; a null manager fails here.
            PrinterSettings ps = _pm.PrinterSettings;

            // Print stays enabled only when the settings are valid and PrintManager accepts the
            // printer name.
            toolFilePrint.Enabled = (ps.IsValid && PrintManager.IsQuadetixPrinter(ps.PrinterName));

            // With invalid settings, Print and the zoom tools are all disabled and the preview is
            // hidden, so Close is the only tool left working.
            if (!ps.IsValid)
            {
                toolViewReduce.Enabled = false;
                toolViewEnlarge.Enabled = false;
                toolViewZoom.Enabled = false;
                previewControl.Visible = false;
            }
            // setHideMode is called only here, so HideMode must be set before the form loads to
            // have any effect.
            setHideMode();
        }

        private void mainToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The zoom combo and the separators are not ToolStripButtons, so clicks on them stop
            // here.
            System.Windows.Forms.ToolStripButton button = e.ClickedItem as System.Windows.Forms.ToolStripButton;
            if (button == null)
            {
                return;
            }

            if (button == toolFilePrint)
            {
                OnFilePrint();
            }
            else if (button == toolViewReduce)
            {
                // Reduce and Enlarge each move one step through the zoom list.
                DecrementZoomRatio(1);
            }
            else if (button == toolViewEnlarge)
            {
                IncrementZoomRatio(1);
            }
            else if (button == toolFileClose)
            {
                Close();
            }
        }

        protected void OnFilePrint()
        {
            try
            {
                // Mono's PrintPreviewControl leaves its preview controller on the document; .NET's
                // puts back the manager's own.
                previewControl.Document.PrintController = new StandardPrintController();
                // Print errors are caught and traced as a warning, so the dialog stays open and no
                // exception reaches the caller.
                previewControl.Document.Print();
            }
            catch (Exception ex)
            {
                Trace.Customize.TraceData(TraceEventType.Warning, 0, ex);
            }
        }

        private void previewControl_SizeChanged(object sender, EventArgs e)
        {
            // Brings the combo in line with whatever zoom the control holds after the resize.
            ChangeZoomRatioString();
        }

        protected void toolViewZoom_ZoomRatioChanged(object sender, EventArgs e)
        {
            // There is nothing to apply when no entry is selected.
            if (toolViewZoom.SelectedItem == null)
            {
                return;
            }

            double ratio;
            // "Auto" does not parse as a number, so index 0 turns on auto-fit and every other
            // index applies its fraction; index 4, for example, gives zoom 1.
            if (double.TryParse(_zoomRatio[toolViewZoom.SelectedIndex], out ratio))
            {
                previewControl.AutoZoom = false;
                previewControl.Zoom = ratio;
            }
            else // Auto
            {
                previewControl.AutoZoom = true;
            }
        }

        /// <summary>
        /// Enlarges by one step. With a fixed entry selected, it moves the selection to the
        /// previous, larger entry, stopping at index 1, and the combo handler applies it. With Auto
        /// selected, it scans adjacent list pairs for the band holding the current zoom and snaps
        /// to the larger value: 0.6 lies between 0.5 and 0.75, so it becomes 0.75, and 0.75 becomes
        /// 1. A zoom under 0.1 becomes 0.1, and a zoom of 5 or more is left unchanged.
        /// </summary>
        public void IncrementZoomRatio(int level)
        {
            if (toolViewZoom.SelectedIndex <= 0)
            {
                double zoom = previewControl.Zoom;
                for (int index = 1; index < _zoomRatio.Count; index++)
                {
                    // The last entry has no smaller neighbour, so it is only tested as a floor.
                    if (index == _zoomRatio.Count - 1)
                    {
                        double ratio;
                        if (double.TryParse(_zoomRatio[index], out ratio) && zoom < ratio)
                        {
                            previewControl.Zoom = ratio;
                            ChangeZoomRatioString();

                            return;
                        }
                    }
                    else
                    {
                        double low_ratio;
                        double high_ratio;

                        // low_ratio holds the entry at index and high_ratio holds the next,
                        // smaller entry.
                        if (double.TryParse(_zoomRatio[index], out low_ratio) && double.TryParse(_zoomRatio[index + 1], out high_ratio))
                        {
                            if (high_ratio <= zoom && zoom < low_ratio)
                            {
                                previewControl.Zoom = low_ratio;
                                ChangeZoomRatioString();

                                return;
                            }
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            else
            {
                int selectBefore = toolViewZoom.SelectedIndex - 1;

                // Index 1 is the largest fixed zoom; the clamp keeps the selection off Auto, so
                // from index 1 it stays at 1.
                toolViewZoom.SelectedIndex = Math.Max(selectBefore, 1);
            }
        }

        /// <summary>
        /// Reduces by one step, mirroring IncrementZoomRatio. With a fixed entry selected, it moves
        /// to the next, smaller entry, stopping at the last item. With Auto selected, a zoom above
        /// 5 drops to 5. Otherwise it finds the band from the next smaller entry (exclusive) up to
        /// an entry (inclusive) and snaps to its lower end: both 0.75 and 0.6 become 0.5, and 5
        /// becomes 2. A zoom of 0.1 or less is left unchanged.
        /// </summary>
        public void DecrementZoomRatio(int level)
        {
            if (toolViewZoom.SelectedIndex <= 0)
            {
                double zoom = previewControl.Zoom;
                // Stops one short of the end because each pass also reads the entry after index.
                for (int index = 1; index < _zoomRatio.Count - 1; index++)
                {
                    if (index == 1)
                    {
                        double next_ratio;
                        if (double.TryParse(_zoomRatio[index], out next_ratio) && next_ratio < zoom)
                        {
                            previewControl.Zoom = next_ratio;
                            ChangeZoomRatioString();

                            return;
                        }
                    }

                    double low_ratio;
                    double high_ratio;

                    if (double.TryParse(_zoomRatio[index], out low_ratio) && double.TryParse(_zoomRatio[index + 1], out high_ratio))
                    {
                        if (high_ratio < zoom && zoom <= low_ratio)
                        {
                            previewControl.Zoom = high_ratio;
                            ChangeZoomRatioString();
                            return;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            else
            {
                int selectBefore = toolViewZoom.SelectedIndex + 1;

                // Bounded by the combo's item count rather than by the list, so the last combo
                // item is the floor.
                toolViewZoom.SelectedIndex = Math.Min(selectBefore, toolViewZoom.Items.Count - 1);
            }
        }

        /// <summary>
        /// Turns the control's zoom into percent text, so 0.75 becomes "75%" and 1.5 becomes
        /// "150%", and selects the combo item with exactly that text. That selection runs the zoom
        /// handler, which applies the entry's ratio. If no item matches, index 0 is selected, which
        /// the handler treats as auto-fit.
        /// </summary>
        public void ChangeZoomRatioString()
        {
            double zoom = previewControl.Zoom * 100;
            string strZoom = zoom.ToString("#.##"); // 小数点以下の桁数指定
            strZoom += "%";
            int selectItem = toolViewZoom.FindStringExact(strZoom);

            if (selectItem >= 0)
            {
                toolViewZoom.SelectedIndex = selectItem;
            }
            else
            {
                toolViewZoom.SelectedIndex = 0; // Auto
            }
        }

        /// <summary>
        /// Read only while the form loads.
        /// </summary>
        public bool HideMode { get; set; }
        private void setHideMode()
        {
            if (!HideMode)
            {
                return;
            }

            // The form stays open but fully transparent, so the preview runs without being seen.
            this.Opacity = 0.0;
            // Kept in a field so the timer tick can unsubscribe this same delegate.
            onEndPrint = new PrintEventHandler(_pm_EndPrint);
            _pm.EndPrint += onEndPrint;
        }

        /// <summary>
        /// Non-null only between the first EndPrint and the tick that closes the form.
        /// </summary>
        private Timer _timer;
        private PrintEventHandler onEndPrint;
        private void _pm_EndPrint(object sender, PrintEventArgs e)
        {
            // Close is deferred to a UI-thread timer tick 500 ms later rather than run inside the
            // EndPrint notification. Only one close is scheduled.
            if (_timer != null)
            {
                return;
            }
            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(_timer_Tick);
            _timer.Start();
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            // Removes the timer and the EndPrint subscription before closing, so the manager no
            // longer calls into this form once it is closed.
            _timer.Stop();
            _timer.Dispose();
            _timer = null;
            _pm.EndPrint -= onEndPrint;
            onEndPrint = null;
            Close();
        }

        #region designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton toolFilePrint;
        private System.Windows.Forms.ToolStripButton toolViewReduce;
        private System.Windows.Forms.ToolStripButton toolViewEnlarge;
        private System.Windows.Forms.ToolStripComboBox toolViewZoom;
        private System.Windows.Forms.PrintPreviewControl previewControl;
        private System.Windows.Forms.ToolStripButton toolFileClose;

        /// <summary>
        /// Disposes the designer-owned components before the base form's own cleanup.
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
        /// Builds the toolbar in the order Print, separator, Reduce, Enlarge, zoom combo,
        /// separator, Close, and loads the nine combo items from resources. Only the toolbar click,
        /// preview resize and form Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ToolStripSeparator toolStripSeparator101;
            System.Windows.Forms.ToolStripSeparator toolStripSeparator102;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewDialog));
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolFilePrint = new System.Windows.Forms.ToolStripButton();
            this.toolViewReduce = new System.Windows.Forms.ToolStripButton();
            this.toolViewEnlarge = new System.Windows.Forms.ToolStripButton();
            this.toolViewZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolFileClose = new System.Windows.Forms.ToolStripButton();
            this.previewControl = new System.Windows.Forms.PrintPreviewControl();
            toolStripSeparator101 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator102 = new System.Windows.Forms.ToolStripSeparator();
            this.mainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator101
            // 
            toolStripSeparator101.Name = "toolStripSeparator101";
            resources.ApplyResources(toolStripSeparator101, "toolStripSeparator101");
            // 
            // toolStripSeparator102
            // 
            toolStripSeparator102.Name = "toolStripSeparator102";
            resources.ApplyResources(toolStripSeparator102, "toolStripSeparator102");
            // 
            // mainToolStrip
            // 
            resources.ApplyResources(this.mainToolStrip, "mainToolStrip");
            this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFilePrint,
            toolStripSeparator101,
            this.toolViewReduce,
            this.toolViewEnlarge,
            this.toolViewZoom,
            toolStripSeparator102,
            this.toolFileClose});
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mainToolStrip_ItemClicked);
            // 
            // toolFilePrint
            // 
            this.toolFilePrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFilePrint.Image = global::Quadetix.LayoutUtilities.Common.Properties.Resources.ToolMainPrint;
            this.toolFilePrint.Name = "toolFilePrint";
            resources.ApplyResources(this.toolFilePrint, "toolFilePrint");
            // 
            // toolViewReduce
            // 
            this.toolViewReduce.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolViewReduce.Image = global::Quadetix.LayoutUtilities.Common.Properties.Resources.ToolMainReduce;
            this.toolViewReduce.Name = "toolViewReduce";
            resources.ApplyResources(this.toolViewReduce, "toolViewReduce");
            // 
            // toolViewEnlarge
            // 
            this.toolViewEnlarge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolViewEnlarge.Image = global::Quadetix.LayoutUtilities.Common.Properties.Resources.ToolMainEnlarge;
            this.toolViewEnlarge.Name = "toolViewEnlarge";
            resources.ApplyResources(this.toolViewEnlarge, "toolViewEnlarge");
            // 
            // toolViewZoom
            // 
            this.toolViewZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolViewZoom.DropDownWidth = 75;
            this.toolViewZoom.Items.AddRange(new object[] {
            resources.GetString("toolViewZoom.Items"),
            resources.GetString("toolViewZoom.Items1"),
            resources.GetString("toolViewZoom.Items2"),
            resources.GetString("toolViewZoom.Items3"),
            resources.GetString("toolViewZoom.Items4"),
            resources.GetString("toolViewZoom.Items5"),
            resources.GetString("toolViewZoom.Items6"),
            resources.GetString("toolViewZoom.Items7"),
            resources.GetString("toolViewZoom.Items8")});
            this.toolViewZoom.Name = "toolViewZoom";
            resources.ApplyResources(this.toolViewZoom, "toolViewZoom");
            // 
            // toolFileClose
            // 
            this.toolFileClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolFileClose, "toolFileClose");
            this.toolFileClose.Name = "toolFileClose";
            // 
            // previewControl
            // 
            resources.ApplyResources(this.previewControl, "previewControl");
            this.previewControl.Name = "previewControl";
            this.previewControl.SizeChanged += new System.EventHandler(this.previewControl_SizeChanged);
            // 
            // PreviewDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.previewControl);
            this.Controls.Add(this.mainToolStrip);
            this.MinimizeBox = false;
            this.Name = "PreviewDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PreviewDialog_Load);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
