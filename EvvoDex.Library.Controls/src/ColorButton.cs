/*
 * Paints a push button whose face is filled with a chosen color, and can draw the button's text
 * over it in a contrasting color. The focus and mouse overrides store a ButtonControlState in
 * _btnCtrlState and call Invalidate. OnPaint reads that state to pick a visual-style push-button
 * element, or falls back to a ControlPaint button when visual styles are unavailable. _focus lets
 * the mouse-up and mouse-leave handlers go back to Defaulted rather than Normal while the control
 * has focus. The color and text are drawn only while Enabled, and the focus rectangle only outside
 * design mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EvvoDex.Library.Controls
{
    public class ColorButton : Button
    {
        #region Members
        protected Color _color = Color.Black;
        /// <summary>
        /// When true, OnPaint draws Text over the color fill; it is false by default, so a new
        /// button shows only the color.
        /// </summary>
        protected bool _isDisplayText;
        /// <summary>
        /// Set by OnGotFocus and cleared by OnLostFocus; OnMouseUp and OnMouseLeave read it to
        /// choose Defaulted over Normal.
        /// </summary>
        protected bool _focus;
        #region Native VisualStyles
        /// <summary>
        /// Logical button state that OnPaint maps onto the matching
        /// VisualStyleElement.Button.PushButton element; the fallback painter tells apart only the
        /// disabled and Pressed cases.
        /// </summary>
        protected enum ButtonControlState
        {
            Normal = 1,
            Hot = 2,
            Pressed = 3,
            Disabled = 4,
            Defaulted = 5
        }
        /// <summary>
        /// Holds 0 until a focus or mouse handler assigns it; 0 matches no member, so OnPaint's
        /// switch falls to the default branch and draws the Default push button.
        /// </summary>
        protected ButtonControlState _btnCtrlState;

        #endregion Native VisualStyles
        #endregion Members
        #region Constructor
        public ColorButton()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// Setting the color does not invalidate the control, so the new fill shows at the next
        /// repaint.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
        public bool IsDisplayText
        {
            get { return _isDisplayText; }
            set { _isDisplayText = value; }
        }
        #endregion Properties

        #region Overrides
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            Rectangle edge = this.ClientRectangle;
            Rectangle buttonClientRect = edge;
            // Fallback content area 3 pixels inside each edge, e.g. a 100x30 button gives 94x24 at
            // (3,3); it is replaced by the theme's content rectangle when a style element is
            // drawn.
            buttonClientRect.Inflate(-3, -3);
            // Writes the state field, not a local, so the button keeps Disabled until a later
            // focus or mouse event replaces it.
            if (Enabled == false)
                _btnCtrlState = ButtonControlState.Disabled;

            // Draws VisualStyle button base.
            if (VisualStyleRenderer.IsSupported)
            {
                VisualStyleElement styleElement = null;
                switch (_btnCtrlState)
                {
                    case ButtonControlState.Normal:
                        styleElement = VisualStyleElement.Button.PushButton.Normal;
                        break;
                    case ButtonControlState.Hot:
                        styleElement = VisualStyleElement.Button.PushButton.Hot;
                        break;
                    case ButtonControlState.Pressed:
                        styleElement = VisualStyleElement.Button.PushButton.Pressed;
                        break;
                    case ButtonControlState.Disabled:
                        styleElement = VisualStyleElement.Button.PushButton.Disabled;
                        break;
                    case ButtonControlState.Defaulted:
                    default:
                        styleElement = VisualStyleElement.Button.PushButton.Default;
                        break;
                }
                if (VisualStyleRenderer.IsElementDefined(styleElement))
                {
                    VisualStyleRenderer styleRenderer = new VisualStyleRenderer(styleElement);
                    // Transparent corners of the themed background would otherwise show stale
                    // pixels, so the parent's background is painted under them first.
                    if (styleRenderer.IsBackgroundPartiallyTransparent())
                    {
                        styleRenderer.DrawParentBackground(g, edge, this);
                    }
                    styleRenderer.DrawBackground(g, edge);
                    // The color fill and text are placed inside the theme's content area so they
                    // do not cover the themed border.
                    buttonClientRect = styleRenderer.GetBackgroundContentRectangle(g, edge);
                }
            }
            // Draws base button.
            else
            {
                // Hot and Defaulted have no distinct look here; only Inactive and Pushed change
                // the classic button.
                ButtonState state = ButtonState.Normal;
                if (Enabled == false)
                    state |= ButtonState.Inactive;
                else if (_btnCtrlState == ButtonControlState.Pressed)
                    state |= ButtonState.Pushed;
                ControlPaint.DrawButton(g, edge, state);
            }
            // Draws button color.
            if (Enabled == true)
            {
                Rectangle colorRect = buttonClientRect;
                // Leaves a 1-pixel margin between the color fill and the border.
                colorRect.Inflate(-1, -1);
                Brush brush = new SolidBrush(_color);
                g.FillRectangle(brush, colorRect);
                brush.Dispose();
                // Draws button text.
                if (_isDisplayText == true)
                {
                    // Text uses the inverse RGB of the fill; it is opaque because no alpha is
                    // passed.
                    Color textColor = Color.FromArgb(255 - _color.R, 255 - _color.G, 255 - _color.B);
                    byte d = 3;
                    // Near mid-gray the inverse is almost the fill itself: a channel c differs
                    // from its inverse by |255 - 2c|, which is at most 3 only for c from 126 to
                    // 129, so e.g. (128,128,128) against (127,127,127) switches to black text.
                    if (Math.Abs(textColor.R - _color.R) <= d &&
                        Math.Abs(textColor.G - _color.G) <= d &&
                        Math.Abs(textColor.B - _color.B) <= d)
                    {
                        textColor = Color.Black;
                    }
                    brush = new SolidBrush(textColor);
                    // Text is centered both ways on one unwrapped line within the content
                    // rectangle, not the 1-pixel-inset fill rectangle.
                    StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Trimming = StringTrimming.None;
                    g.DrawString(Text, Font, brush, buttonClientRect, sf);
                    sf.Dispose();
                    brush.Dispose();
                }
            }
            // Focus.
            if (DesignMode == false && base.Focused == true)
            {
                ControlPaint.DrawFocusRectangle(g, buttonClientRect);
            }
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus puts the button in Defaulted and marks _focus so later mouse-up and
            // mouse-leave return to Defaulted.
            _btnCtrlState = ButtonControlState.Defaulted;
            _focus = true;
            Invalidate();
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            _btnCtrlState = ButtonControlState.Normal;
            _focus = false;
            Invalidate();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Pressed is set for any mouse button; OnMouseUp replaces it on release.
            _btnCtrlState = ButtonControlState.Pressed;
            Invalidate();
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_focus == true)
                _btnCtrlState = ButtonControlState.Defaulted;
            else
                _btnCtrlState = ButtonControlState.Normal;
            Invalidate();
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Hot is set only while enabled; a disabled button stays Disabled under the cursor.
            if (Enabled == true)
                _btnCtrlState = ButtonControlState.Hot;
            else
                _btnCtrlState = ButtonControlState.Disabled;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (Enabled == false)
                _btnCtrlState = ButtonControlState.Disabled;
            else if (_focus == true)
                _btnCtrlState = ButtonControlState.Defaulted;
            else
                _btnCtrlState = ButtonControlState.Normal;
            Invalidate();
        }
        #endregion Overrides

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
            // ColorButton
            // 
            this.ResumeLayout(false);
        }
        #endregion
        #endregion Designer generated code
    }
}
