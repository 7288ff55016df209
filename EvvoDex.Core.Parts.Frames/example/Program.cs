// Example of EvvoDex.Core.Parts.Frames: a FrameTable filled from a DataTable of receipt items, a
// DataFrame bound to its Item column and shown through a 005 FieldText, paged row by row with
// Previous and Next.
using System;
using System.Data;
using System.Windows.Forms;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts.Text;
using Quadetix.LayoutUtilities.Common.Parts;

namespace EvvoDex.Core.Parts.Frames.Example
{
    /// <summary>GDI+ drawing in millimetres, for the frame preview.</summary>
    class ExampleDrawing : EvvoDex.Core.Drawing.Fx20.Drawing
    {
        public ExampleDrawing() : base(UnitType.Millimeter) { }
    }

    /// <summary>A table of items, the frame bound to its Item column, and buttons that page through the rows.</summary>
    class ExampleForm : Form
    {
        private readonly FrameTable _table = new FrameTable();
        private readonly DataFrame _frame = new DataFrame();
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Top, Height = 140, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        private readonly Panel _preview = new Panel { Dock = DockStyle.Fill, BackColor = System.Drawing.Color.White };
        private readonly Label _status = new Label { Dock = DockStyle.Bottom, Height = 24, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };

        public ExampleForm()
        {
            Text = "EvvoDex.Core.Parts.Frames example";
            ClientSize = new System.Drawing.Size(480, 320);

            var items = new DataTable("Items");
            items.Columns.Add("Item");
            items.Columns.Add("Price");
            items.Rows.Add("Coffee", "3.20");
            items.Rows.Add("Bagel", "2.50");
            items.Rows.Add("Orange juice", "4.10");
            items.Rows.Add("Muffin", "2.80");
            _table.DataTable = items;

            // As a layout's field frame does: the frame makes its text part, a FieldText, from the
            // registered type, and the part draws the frame's text.
            _frame.Unit = UnitType.Millimeter;
            _frame.Regist(typeof(FieldText));
            _frame.FrameType = FrameTypes.Text;
            _frame.Bounds = new RectD(5, 5, 60, 12);
            var text = (FieldText)_frame.InternalParts;
            text.Font.Size = 20;
            text.Frame.TextAlignment = TextAlignment.Center;
            text.Frame.LineAlignment = LineAlignment.Center;
            _frame.FrameTable = _table;
            _frame.ColumnIndex = 0;
            _frame.Changed += delegate { _preview.Invalidate(); };

            _grid.DataSource = items;
            _preview.Paint += delegate(object sender, PaintEventArgs e) { _frame.Render(e.Graphics); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            AddButton(buttons, "Previous", -1);
            AddButton(buttons, "Next", 1);
            Controls.Add(_preview);
            Controls.Add(_grid);
            Controls.Add(_status);
            Controls.Add(buttons);
            ShowRow(0);
        }

        private void AddButton(Control parent, string text, int step)
        {
            var button = new Button { Text = text };
            button.Click += delegate { ShowRow(_table.RowIndex + step); };
            parent.Controls.Add(button);
        }

        /// <summary>Moves the table to a row; the bound frame follows its page.</summary>
        private void ShowRow(int row)
        {
            int count = _table.DataTable.Rows.Count;
            _table.RowIndex = Math.Max(0, Math.Min(count - 1, row));
            _status.Text = string.Format("Row {0} of {1}: frame text \"{2}\"", _table.RowIndex + 1, count, _frame.Text);
            if (_grid.Rows.Count > _table.RowIndex) { _grid.CurrentCell = _grid.Rows[_table.RowIndex].Cells[0]; }
            _preview.Invalidate();
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            EvvoDex.Core.Common.Drawing.Instance = new ExampleDrawing();
            Application.Run(new ExampleForm());
        }
    }
}
