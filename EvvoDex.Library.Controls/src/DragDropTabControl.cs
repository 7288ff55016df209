/*
 * Extends TabControl so tab headers can be reordered by dragging with the left mouse button, and
 * so a right-click on a header selects that tab and shows an optional tab-only context menu. A
 * left-button mouse move starts a drag of the selected TabPage. OnDragOver moves that page to the
 * index of the header under the cursor, and OnQueryContinueDrag raises TabDragMoved when the drag
 * is dropped or cancelled. GetTabPage hit-tests the headers for both the right-click and the drag,
 * shrinking each header during a drag. AllowDrop, set in InitializeComponent, lets the control
 * receive its own drag-over events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoDex.Library.Controls
{
    public class DragDropTabControl : TabControl
    {
        #region DragDropTabControl

        #region Constructor
        public DragDropTabControl()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Declaration
        private ContextMenuStrip _contextMenuStripOnlyTab;
        #endregion Declaration

        #region Properties
        /// <summary>
        /// Shown only for right-clicks on a tab header; when null, no menu is shown.
        /// </summary>
        public ContextMenuStrip ContextMenuStripOnlyTab
        {
            get { return _contextMenuStripOnlyTab; }
            set { _contextMenuStripOnlyTab = value; }
        }
        #endregion Properties

        #region Events
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Unshrunk header rectangles are used, so a click anywhere on a header counts.
            TabPage page = this.GetTabPage(e.Location, false);
            if (page != null && e.Button == MouseButtons.Right)
            {
                this.SelectedTab = page;
                if (ContextMenuStripOnlyTab != null)
                {
                    // The menu opens at the click position converted to screen coordinates.
                    ContextMenuStripOnlyTab.Show(PointToScreen(e.Location));
                }
            }
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // The drag carries the currently selected tab, not necessarily the tab under the
            // cursor.
            TabPage page = this.SelectedTab;

            // コントロールをドラッグする
            if (page != null && e.Button == MouseButtons.Left)
            {
                // DoDragDrop returns only when the drag ends; OnDragOver and OnQueryContinueDrag
                // run while it waits.
                this.DoDragDrop(page, DragDropEffects.All);
            }
        }
        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);

            if (e.Data.GetDataPresent(typeof(TabPage)))
            {
                TabPage tab = (TabPage)e.Data.GetData(
                    typeof(TabPage));
                // DragEventArgs gives screen coordinates, which are converted before hit-testing
                // headers.
                Point point = new Point(e.X, e.Y);
                point = this.PointToClient(point);
                // Shrunk headers leave a 3-pixel dead zone at each end, so a cursor right at a
                // boundary swaps nothing.
                TabPage hoverTab = this.GetTabPage(point, true);

                // ドロップ先なし
                if (hoverTab == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                else
                {
                    // 移動
                    e.Effect = DragDropEffects.Move;
                }

                // タブの位置
                TabControl.TabPageCollection pages = this.TabPages;
                int tabIndex = pages.IndexOf(tab);
                int hoverTabIndex = pages.IndexOf(hoverTab);

                if (tabIndex != hoverTabIndex)
                {
                    // 位置を入れ替える
                    pages.Remove(tab);
                    // Removing and then inserting at the hovered index puts the dragged tab where
                    // the hovered tab was; e.g. dragging A over C in A, B, C, D gives B, C, A, D.
                    pages.Insert(hoverTabIndex, tab);
                    // Headers of different widths can leave the cursor over another tab after the
                    // move; the move is undone then so the next drag-over does not swap back.
                    if (this.GetTabPage(point, false) != tab)
                    {
                        pages.Remove(tab);
                        pages.Insert(tabIndex, tab);
                    }
                    // Keeps the dragged tab selected after its removal and reinsertion, whether or
                    // not the move was undone.
                    this.SelectedTab = tab;
                }
            }
        }
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
        {
            base.OnQueryContinueDrag(e);

            // 移動が終了したら
            switch (e.Action)
            {
                // Drop and Cancel both raise TabDragMoved, since any reordering has already
                // happened during drag-over.
                case DragAction.Continue:
                    break;
                case DragAction.Drop:
                case DragAction.Cancel:
                    // タブ移動が完了したことを伝える
                    OnTabDragMoved(System.EventArgs.Empty);
                    break;
            }
        }
        #endregion Events

        #region Event
        public event EventHandler TabDragMoved;
        /// <summary>
        /// Raises TabDragMoved only if handlers are attached.
        /// </summary>
        protected virtual void OnTabDragMoved(EventArgs e)
        {
            if (TabDragMoved != null)
            {
                TabDragMoved(this, e);
            }
        }
        #endregion Event

        #region Methods
        /// <summary>
        /// Returns the first page whose header rectangle contains point, or null. With isDragOver
        /// the rectangle loses 3 pixels at each end along the tab strip, height for Left or Right
        /// alignment and width otherwise, e.g. a header (0,0,80,20) becomes (3,0,74,20).
        /// </summary>
        protected TabPage GetTabPage(Point point, bool isDragOver)
        {
            // タブのサイズ
            Size size = new Size(0, 0);
            if (isDragOver)
            {
                if (this.Alignment == TabAlignment.Left ||
                    this.Alignment == TabAlignment.Right)
                {
                    size.Height = -3;
                }
                else
                {
                    size.Width = -3;
                }
            }

            // カーソル位置のタブを探す
            TabPage hoverTab = null;
            for (int i = 0; i < this.TabPages.Count; i++)
            {
                Rectangle rectangle = this.GetTabRect(i);
                rectangle.Inflate(size);
                if (rectangle.Contains(point))
                {
                    hoverTab = this.TabPages[i];
                    break;
                }
            }
            return hoverTab;
        }
        #endregion Methods
        #endregion DragDropTabControl

        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; the base dispose runs in both
            // cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DragDropTabControl
            // 
            this.AllowDrop = true;
            this.ResumeLayout(false);
        }
        #endregion
        #endregion Designer generated code
    }
}
