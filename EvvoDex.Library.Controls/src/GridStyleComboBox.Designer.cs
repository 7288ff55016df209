namespace EvvoDex.Library.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GridStyleComboBox : ComboBox
    {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Gets or sets the current grid style.</summary>
        [Browsable(false)]
        public GridStyles Value
        {
            get
            {
                GridStyles value = GridStyles.Line;
                if (SelectedItem != null)
                {
                    value = (GridStyles)Enum.Parse(
                        typeof(GridStyles), SelectedItem.ToString());
                }
                return (value);
            }
            set
            {
                if (!Enum.IsDefined(typeof(GridStyles), value))
                {
                    throw new InvalidEnumArgumentException();
                }
                SelectedItem = value;
            }
        }

        /// <summary>Gets or sets the mode to be used to draw elements in a GridStyleComboBox.</summary>
        public new DrawMode DrawMode
        {
            get
            {
                return (base.DrawMode);
            }
            set
            {
                base.DrawMode = value;
                switch (base.DrawMode)
                {
                    case DrawMode.Normal:
                        // Do nothing.
                        break;
                    case DrawMode.OwnerDrawFixed:
                    case DrawMode.OwnerDrawVariable:
                        base.DoubleBuffered = true;
                        return;
                }
                base.DoubleBuffered = false;
            }
        }

        // Mono's ComboBox constructor sets DropDownStyle to DropDown before this class's constructor runs.
        private bool _constructed;
        public GridStyleComboBox()
        {
            InitializeComponent();
            _constructed = true;
        }

        /// <summary>Raises the System.Windows.Forms.ComboBox.DropDownStyleChanged event.</summary>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        protected override void OnDropDownStyleChanged(EventArgs e)
        {
            base.OnDropDownStyleChanged(e);

            // Keep DropDownStyle at ComboBoxStyle.DropDownList always.
            if (_constructed && DropDownStyle != ComboBoxStyle.DropDownList)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>Raises the System.Windows.Forms.ComboBox.DrawItem event.</summary>
        /// <param name="e">A System.Windows.Forms.DrawItemEventArgs that contains the event data.</param>
        /// <remarks>When overridden in a derived class, it can customize drawing of the items through the supplied Graphics instance and DrawItemEventArgs properties.</remarks>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }

            Graphics g = e.Graphics;

            RectangleF r = e.Bounds;

            GridStyles value = (GridStyles)Enum.Parse(
                typeof(GridStyles), Items[e.Index].ToString());

            Color forecolor = ForeColor;
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                forecolor = SystemColors.ControlDark;
            }
            else if ((e.State & DrawItemState.Focus) == DrawItemState.Focus ||
                (e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                forecolor = BackColor;
            }

            float marginx = r.Width / 2f;
            r.X += (marginx / 2f);
            r.Width = marginx;
            r.Inflate(-2, -2);

            Pen p = new Pen(forecolor);
            if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled)
            {
                e.DrawBackground();     // Clean up a bit.
            }

            const float tick = 5f;
            const float size = 1f;
            const float ellipse = 0.5f;

            PointF mid = new PointF(
                (r.Left + r.Right) / 2, (r.Top + r.Bottom) / 2);

            switch (value)
            {
                case GridStyles.Line:
                    // Horizontal line.
                    for (float y = mid.Y; y >= r.Top; y -= tick)
                    {
                        g.DrawLine(p, r.Left, y, r.Right, y);
                    }
                    for (float y = mid.Y + tick; y <= r.Bottom; y += tick)
                    {
                        g.DrawLine(p, r.Left, y, r.Right, y);
                    }
                    // Vertical line.
                    for (float x = mid.X; x >= r.Left; x -= tick)
                    {
                        g.DrawLine(p, x, r.Top, x, r.Bottom);
                    }
                    for (float x = mid.X + tick; x <= r.Right; x += tick)
                    {
                        g.DrawLine(p, x, r.Top, x, r.Bottom);
                    }
                    break;
                case GridStyles.Cross:
                    for (float y = mid.Y; y >= r.Top; y -= tick)
                    {
                        for (float x = mid.X; x >= r.Left; x -= tick)
                        {
                            g.DrawLine(p, x, y - size, x, y + size);
                            g.DrawLine(p, x - size, y, x + size, y);
                        }
                        for (float x = mid.X + tick; x <= r.Right; x += tick)
                        {
                            g.DrawLine(p, x, y - size, x, y + size);
                            g.DrawLine(p, x - size, y, x + size, y);
                        }
                    }
                    for (float y = mid.Y + tick; y <= r.Bottom; y += tick)
                    {
                        for (float x = mid.X; x >= r.Left; x -= tick)
                        {
                            g.DrawLine(p, x, y - size, x, y + size);
                            g.DrawLine(p, x - size, y, x + size, y);
                        }
                        for (float x = mid.X + tick; x <= r.Right; x += tick)
                        {
                            g.DrawLine(p, x, y - size, x, y + size);
                            g.DrawLine(p, x - size, y, x + size, y);
                        }
                    }
                    break;
                case GridStyles.Dot:
                    for (float y = mid.Y; y >= r.Top; y -= tick)
                    {
                        for (float x = mid.X; x >= r.Left; x -= tick)
                        {
                            g.DrawEllipse(p,
                                x - ellipse, y - ellipse, ellipse * 2, ellipse * 2);
                        }
                        for (float x = mid.X + tick; x <= r.Right; x += tick)
                        {
                            g.DrawEllipse(p,
                                x - ellipse, y - ellipse, ellipse * 2, ellipse * 2);
                        }
                    }
                    for (float y = mid.Y + tick; y <= r.Bottom; y += tick)
                    {
                        for (float x = mid.X; x >= r.Left; x -= tick)
                        {
                            g.DrawEllipse(p,
                                x - ellipse, y - ellipse, ellipse * 2, ellipse * 2);
                        }
                        for (float x = mid.X + tick; x <= r.Right; x += tick)
                        {
                            g.DrawEllipse(p,
                                x - ellipse, y - ellipse, ellipse * 2, ellipse * 2);
                        }
                    }
                    break;
            }

            p.Dispose();
        }

        /// <summary>Raises the System.Windows.Forms.ComboBox.MeasureItem event.</summary>
        /// <param name="e">A System.Windows.Forms.MeasureItemEventArgs that contains the event data.</param>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);

            if (e.Index >= 0)
            {
                // Set preferred height from half of the greater of Width or DropDownWidth.
                e.ItemHeight = Math.Max(Width, DropDownWidth) / 2;
            }
        }

        /// <summary>Resets the items collection with items as defined ComboBoxGridStyle.</summary>
        /// <remarks>Fills the ComboBox with all default values defined by the GridStyles enumeration.</remarks>
        public void SetDefaultItems()
        {
            Array styles = Enum.GetValues(typeof(GridStyles));
            int len = styles.Length;
            object[] items = new object[len];
            Array.Copy(styles, items, len);

            BeginUpdate();
            Items.Clear();
            Items.AddRange(items);
            EndUpdate();
        }

        /// <summary> 
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GridStyleComboBox
            // 
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.DropDownHeight = 200;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResumeLayout(false);

        }
    }
}
