/*
 * Main first sets ExampleDrawing as the shared Drawing.Instance, then builds the form: a left-hand
 * flow panel of labelled pickers, a horizontal ruler across the top, and a drag-and-drop tab
 * control filling the rest, whose first tab holds a sortable list view. Each picker is filled with
 * SetDefaultItems before a value or index is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvvoDex.Core.Common;

namespace EvvoDex.Library.Controls.Example
{
    /// <summary>GDI+ drawing for FontNameComboBox.SetDefaultItems, which reads the font names from Drawing.Instance.</summary>
    class ExampleDrawing : EvvoDex.Core.Drawing.Fx20.Drawing
    {
        /// <summary>
        /// Millimetres are the unit of this drawing; only its font names are used by the pickers.
        /// </summary>
        public ExampleDrawing() : base(UnitType.Millimeter) { }
    }

    /// <summary>One form hosting each control of EvvoDex.Library.Controls.</summary>
    class ExampleForm : Form
    {
        private readonly FlowLayoutPanel _pickers = new FlowLayoutPanel();

        public ExampleForm()
        {
            Text = "EvvoDex.Library.Controls example";
            ClientSize = new System.Drawing.Size(800, 560);

            var ruler = new RulerControl(RulerType.Horizontal) { Dock = DockStyle.Top, Height = 24, RulerScale = 200 };

            _pickers.Dock = DockStyle.Left;
            _pickers.Width = 400;
            _pickers.AutoScroll = true;

            var dashCombo = new DashStyleComboBox();
            // The items are filled before Value is set, the same order every picker below keeps.
            dashCombo.SetDefaultItems();
            dashCombo.Value = DashStyle.DashDot;
            Add("DashStyleComboBox", dashCombo);
            var dashList = new DashStyleListBox { Height = 90 };
            dashList.SetDefaultItems();
            dashList.Value = DashStyle.Dash;
            Add("DashStyleListBox", dashList);

            // The combo box shows caps at the end of the line and the list box at the start, so
            // both positions appear.
            var capCombo = new LineCapComboBox { LineCapPosition = LineCapPosition.End };
            capCombo.SetDefaultItems();
            capCombo.Value = LineCap.Round;
            Add("LineCapComboBox", capCombo);
            var capList = new LineCapListBox { LineCapPosition = LineCapPosition.Start, Height = 90 };
            capList.SetDefaultItems();
            capList.Value = LineCap.Triangle;
            Add("LineCapListBox", capList);

            var joinCombo = new LineJoinComboBox();
            joinCombo.SetDefaultItems();
            joinCombo.Value = LineJoin.Round;
            Add("LineJoinComboBox", joinCombo);
            var joinList = new LineJoinListBox { Height = 90 };
            joinList.SetDefaultItems();
            joinList.Value = LineJoin.Bevel;
            Add("LineJoinListBox", joinList);

            var fontName = new FontNameComboBox();
            fontName.SetDefaultItems();
            // The font list may be empty, and setting SelectedIndex to 0 on an empty list throws
            // ArgumentOutOfRangeException.
            if (fontName.Items.Count > 0) { fontName.SelectedIndex = 0; }
            Add("FontNameComboBox", fontName);
            var fontSize = new FontSizeComboBox();
            fontSize.SetDefaultItems();
            // This relies on SetDefaultItems adding at least five sizes; with fewer the setter
            // throws ArgumentOutOfRangeException.
            fontSize.SelectedIndex = 4;
            Add("FontSizeComboBox", fontSize);

            var grid = new GridStyleComboBox();
            grid.SetDefaultItems();
            grid.Value = GridStyles.Cross;
            Add("GridStyleComboBox", grid);

            Add("ColorButton", new ColorButton { Color = System.Drawing.Color.SteelBlue, Text = "Color", IsDisplayText = true });

            var list = new SortListView { Dock = DockStyle.Fill, FullRowSelect = true };
            list.Columns.Add("Name", 120);
            list.Columns.Add("Size", 80);
            list.Columns.Add("Modified", 140);
            // One mode per column, in the same order as the columns added above.
            list.ColumnModes = new[] { ComparerMode.String, ComparerMode.Integer, ComparerMode.DateTime };
            list.Items.Add(new ListViewItem(new[] { "receipt.clf", "3.5 KB", "2024-03-01 10:00" }));
            list.Items.Add(new ListViewItem(new[] { "logo.png", "900 B", "2023-12-24 18:30" }));
            list.Items.Add(new ListViewItem(new[] { "coupon.xml", "12 KB", "2024-01-15 09:15" }));

            var tabs = new DragDropTabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add("SortListView (click a column)");
            tabs.TabPages.Add("Drag this tab");
            // Only the first tab gets content; the second stays empty.
            tabs.TabPages[0].Controls.Add(list);

            // WinForms docks the last-added control first, so the ruler takes the full top width,
            // the pickers the left side below it, and the tabs fill what is left.
            Controls.Add(tabs);
            Controls.Add(_pickers);
            Controls.Add(ruler);
        }

        /// <summary>
        /// Each label is 150 wide and each control 200, so a pair fits within the panel's 400
        /// width, and the flow break after the control starts the next pair on a new row.
        /// </summary>
        private void Add(string name, Control control)
        {
            _pickers.Controls.Add(new Label { Text = name, Width = 150, TextAlign = ContentAlignment.MiddleLeft });
            control.Width = 200;
            _pickers.Controls.Add(control);
            _pickers.SetFlowBreak(control, true);
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before the form is built, because FontNameComboBox.SetDefaultItems
            // runs in the form's constructor.
            EvvoDex.Core.Common.Drawing.Instance = new ExampleDrawing();
            Application.Run(new ExampleForm());
        }
    }
}
