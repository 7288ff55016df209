/*
 * Shows a drop-down list of DashStyle values in which each item is painted as a line with the
 * matching GDI+ dash pattern instead of text. Items are stored as DashStyle values, filled by
 * SetDefaultItems or the DashStyles setter. DashStyles, Value and OnDrawItem recover the enum by
 * parsing each item's string form with Enum.Parse. InitializeComponent switches to owner-draw
 * fixed mode through the hiding DrawMode property, which turns on double buffering, and fixes the
 * style to DropDownList; once the constructor finishes, OnDropDownStyleChanged rejects any other
 * style. ToDashStyle maps the library enum to System.Drawing.Drawing2D.DashStyle for the pen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using PointF = System.Drawing.PointF;
using DashStyle = EvvoDex.Core.Common.DashStyle;

namespace EvvoDex.Library.Controls
{
    /// <summary>
    /// Owner-drawn drop-down list of EvvoDex.Core.Common.DashStyle values, each drawn as a thick
    /// sample line instead of text.
    /// </summary>
    public class DashStyleComboBox : ComboBox
    {
        #region Properties
        /// <summary>
        /// The getter builds a new array from Items on each call, so changing the returned array
        /// does not change the list.
        /// </summary>
        [ReadOnly(true)]
        public DashStyle[] DashStyles
        {
            get
            {
                int i = 0;
                int count = Items.Count;
                DashStyle[] dashStyles = new DashStyle[count];
                foreach (object value in Items)
                {
                    // DashStyle.Parse is the static Enum.Parse reached through the enum type; it
                    // succeeds only while each item's ToString is a member name, as it is for the
                    // values this class adds.
                    dashStyles[i++] = (DashStyle)DashStyle.Parse(
                        typeof(DashStyle), value.ToString());
                }
                return dashStyles;
            }
            set
            {
                if (null == value) throw new ArgumentNullException();
                // An empty array is rejected, so this setter never leaves the list without items.
                if (value.Length < 1) throw new ArgumentException();

                // BeginUpdate and EndUpdate keep the list from redrawing once per added item.
                BeginUpdate();
                Items.Clear();
                foreach (DashStyle dashStyle in value)
                {
                    Items.Add(dashStyle);
                }
                EndUpdate();
            }
        }
        [Browsable(false)]
        public DashStyle Value
        {
            get
            {
                // Solid is returned when nothing is selected, including when the list is empty.
                DashStyle dashStyle = DashStyle.Solid;
                if (null != SelectedItem)
                    dashStyle = (DashStyle)DashStyle.Parse(
                        typeof(DashStyle), this.SelectedItem.ToString());
                return dashStyle;
            }
            set
            {
                // Only named members pass; an undefined numeric value throws
                // InvalidEnumArgumentException before the selection is touched.
                if (!Enum.IsDefined(typeof(DashStyle), value))
                    throw new InvalidEnumArgumentException();
                SelectedItem = value;
            }
        }
        /// <summary>
        /// Hides ComboBox.DrawMode so that owner-draw modes also turn on double buffering while
        /// OnDrawItem paints; any other mode turns it off.
        /// </summary>
        public new DrawMode DrawMode
        {
            get { return base.DrawMode; }
            set
            {
                base.DrawMode = value;
                switch (this.DrawMode)
                {
                    case DrawMode.OwnerDrawFixed:
                    case DrawMode.OwnerDrawVariable:
                        base.DoubleBuffered = true;
                        break;
                    default:
                        base.DoubleBuffered = false;
                        break;
                }
            }
        }
        #endregion

        #region methods

        #region Constructor
        // Mono's ComboBox constructor sets DropDownStyle to DropDown before this class's constructor runs.
        private bool _constructed;
        public DashStyleComboBox()
        {
            InitializeComponent();
            // Set only after InitializeComponent has assigned DropDownList, so that assignment
            // passes OnDropDownStyleChanged without throwing.
            _constructed = true;
        }
        #endregion

        #region Override
        protected override void OnDropDownStyleChanged(EventArgs e)
        {
            base.OnDropDownStyleChanged(e);
            // The base handler has already run and the style has already changed by the time the
            // exception is thrown.
            if (_constructed && this.DropDownStyle != ComboBoxStyle.DropDownList)
                throw new NotSupportedException();
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // A negative index means there is no item to draw, so the default drawing is used.
            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }
            Graphics g = e.Graphics;
            RectangleF rect = e.Bounds;
            DashStyle dashStyle = (DashStyle)DashStyle.Parse(
                        typeof(DashStyle), this.Items[e.Index].ToString());
            // Disabled items use ControlDark; focused or selected items use BackColor so the line
            // contrasts with the highlight background drawn by DrawBackground; all others use
            // ForeColor.
            Color controlColor = this.ForeColor;
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
                controlColor = SystemColors.ControlDark;
            else if (
                (e.State & DrawItemState.Focus) == DrawItemState.Focus ||
                (e.State & DrawItemState.Selected) == DrawItemState.Selected)
                controlColor = this.BackColor;
            // Pen width is half the item height, e.g. 8 pixels for a 16-pixel item.
            Pen pen = new Pen(controlColor, (rect.Height / 2f));
            pen.DashStyle = ToDashStyle(dashStyle);
            // Flat caps keep dashes and line ends square, so the line stops exactly at the inset
            // rectangle's edges.
            pen.DashCap = DashCap.Flat;
            pen.StartCap = LineCap.Flat;
            pen.EndCap = LineCap.Flat;
            // Disabled items skip the background fill.
            if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled)
                e.DrawBackground();
            // Worked example: bounds (0,0,100,16) become (2,2,96,12), midY = (2 + 14) / 2 = 8, and
            // the line runs from x = 2 to x = 98.
            rect.Inflate(-2, -2);
            float midY = (rect.Top + rect.Bottom) / 2f;
            g.DrawLine(pen, rect.Left, midY, rect.Right, midY);
            pen.Dispose();
        }
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
        }
        #endregion

        #region Public
        public void SetDefaultItems()
        {
            // Copying the enum values into object[] lets AddRange take them as boxed DashStyle
            // items, in ascending order of their underlying numbers.
            Array values = System.Enum.GetValues(typeof(DashStyle));
            int count = values.Length;
            object[] items = new object[count];
            Array.Copy(values, items, count);

            BeginUpdate();
            Items.Clear();
            Items.AddRange(items);
            EndUpdate();
        }
        #endregion

        #region Private
        /// <summary>
        /// Maps Dash, DashDot, DashDotDot and Dot to the same-named GDI+ styles; Solid and any
        /// other value give Solid.
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle ToDashStyle(DashStyle style)
        {
            System.Drawing.Drawing2D.DashStyle localDashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            switch (style)
            {
                case DashStyle.Dash:
                    localDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;

                case DashStyle.DashDot:
                    localDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;

                case DashStyle.DashDotDot:
                    localDashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    break;

                case DashStyle.Dot:
                    localDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;

                case DashStyle.Solid:
                    break;
            }

            return localDashStyle;
        }
        #endregion
        #endregion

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
            // DashStyleComboBox
            // 
            this.DrawMode = DrawMode.OwnerDrawFixed;
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ResumeLayout(false);
        }

        #endregion
        #endregion Designer generated code
    }
}
