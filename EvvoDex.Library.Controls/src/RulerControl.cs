/*
 * Draws a horizontal or vertical ruler over a view measured in draw units. The control's length
 * spans RulerScale units starting at RulerPosition, so one unit is length divided by RulerScale
 * pixels. The Paint handler clears the background and takes the horizontal or vertical path,
 * chosen by the type fixed at construction. Each path draws four tick layers, a black line at unit
 * zero, numeric labels and a red line at MousePos. Setting the scale, position or mouse position
 * repaints at once, while tick, number and font settings show on the next repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvvoDex.Library.Controls {
	public partial class RulerControl : UserControl {
		private RulerType _type;
		/// <summary>
		/// Pixels per unit is the control's length divided by this.
		/// </summary>
		private float scale;					// Draw scale, the unit is Draw unit.
		/// <summary>
		/// Unit shown at the left or top edge, so pixel p maps to position + p / rate.
		/// </summary>
		private float position;					// Draw position, the unit is Draw unit.

		private float mousePos;					// Mouse position

		private Font _drawFont = new Font("Tahoma", 7f);

		/// <summary>
		/// Unit spacing of the longest ticks, and of the labels before any automatic adjustment.
		/// </summary>
		private float tickBase = 100f;
		/// <summary>
		/// Multiplier applied to each label value before rounding.
		/// </summary>
		private float numberBase = 1f;

		private bool autoTickBase = true;

		#region Properties

		/// <summary>
		/// Returns the system vertical scroll bar width and horizontal scroll bar height while
		/// visible, otherwise an empty size.
		/// </summary>
		public Size CurrentSize {
			get {
				Size result = Size.Empty;

				if (Visible) {
					result = new Size(SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarHeight);
				}

				return result;
			}
		}

		/// <summary>
		/// Gets or sets the font.
		/// </summary>
		public Font DrawFont {
			get { return this._drawFont; }
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				this._drawFont = value;
			}
		}

		/// <summary>
		/// Gets the type of the ruler.
		/// </summary>
		public RulerType Type {
			get { return this._type; }
		}

		/// <summary>
		/// Gets or sets the Draw length of the ruler.
		/// This property must be greater than 0, else nothing will be drawn.
		/// </summary>
		public float RulerScale {
			get { return this.scale; }
			set {
				this.scale = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the Draw start position of the ruler.
		/// </summary>
		public float RulerPosition {
			get { return this.position; }
			set {
				this.position = value;
				Invalidate();
			}
		}

		public float MousePos {
			get { return this.mousePos; }
			set {
				this.mousePos = value;
				Invalidate();
			}
		}

		public float TickBase {
			get { return this.tickBase; }
			set { this.tickBase = value; }
		}

		public float NumberBase {
			get { return this.numberBase; }
			set { this.numberBase = value; }
		}

		/// <summary>
		/// Gets or sets the auto tick base.
		/// </summary>
		public bool AutoTickBase {
			get { return this.autoTickBase; }
			set { this.autoTickBase = value; }
		}

		#endregion

		public RulerControl(RulerType type) {
			InitializeComponent();

			this._type = type;
		}

		private void RulerControl_Paint(object sender, PaintEventArgs e) {
			Graphics g = e.Graphics;

			g.Clear(BackColor);

			// A scale of zero or less would give an infinite or negative pixel rate, so only the
			// cleared background is shown.
			if (this.RulerScale <= 0f) return;

			switch (this.Type) {
				case RulerType.Horizontal:
					DrawRulerHorz(g);
					break;

				case RulerType.Vertical:
					DrawRulerVert(g);
					break;
			}
		}

		private void DrawRulerHorz(Graphics g) {
			GraphicsState beginState = g.Save();
			RectangleF rect = this.ClientRectangle;
			float tickBase = this.TickBase;
			float rate;

			rate = rect.Width / RulerScale;

			// Multiplies the spacing by ten until one major interval is at least 50 pixels. For
			// example, width 500 and scale 1000 give rate 0.5, so the default 100 yields 50 pixels
			// and stays.
			if (this.AutoTickBase) {
				while (rate * tickBase < 50) {	// One piece of ruler must have at least 50px
					tickBase *= 10;
				}
			}
			// Four tick layers, finest first, at 1/20, 1/10, 1/2 and the full spacing, each drawn
			// longer than the last.
			DrawLineHorz(g, rate, tickBase / 20, rect.Height / 10);
			DrawLineHorz(g, rate, tickBase / 10, rect.Height / 4 * 1);
			DrawLineHorz(g, rate, tickBase / 2, rect.Height / 4 * 2);
			DrawLineHorz(g, rate, tickBase, rect.Height / 4 * 3);

			// Pixel of unit zero: position -10 at rate 2 puts it at 20.
			float pos = -(RulerPosition * rate);
			g.DrawLine(Pens.Black, pos, rect.Top, pos, rect.Bottom);

			// Divides the label spacing by 2, 5, 10 and 20 in turn while an interval exceeds 320
			// pixels. For example, rate 10 with spacing 100 goes 100 to 50 to 10, giving 100-pixel
			// label gaps; the result is kept at 1 or more.
			if (this.AutoTickBase) {
				float[] ex = { 2, 5, 10, 20 };
				int num = 0;
				while (rate * tickBase > 320 && num < 4) {	// One piece of ruler must have at most 320px
					tickBase /= ex[num++];
				}
				if (tickBase < 1) {
					tickBase = 1;
				}
			}
			DrawNumberHorz(g, rate, tickBase);

			// Red marker at (MousePos - RulerPosition) * rate.
			pos += MousePos * rate;
			g.DrawLine(Pens.Red, pos, rect.Top, pos, rect.Bottom);

			g.Restore(beginState);
		}

		private void DrawLineHorz(Graphics g, float rate, float step, float height) {
			// Enough ticks to cover the length plus a partial one at each end.
			int num = (int)(RulerScale / step) + 2;
			// The C# remainder keeps the position's sign, so the first tick lands on a multiple of
			// step. Position -7 with step 5 gives +2 units, at unit -5; position 7 gives -2, at
			// unit 5, just off the edge.
			float offset = -(RulerPosition % step) * rate;
			RectangleF rect = this.ClientRectangle;
			float bottom = rect.Bottom;
			float top = bottom - height;

			for (int i = 0; i < num; ++i) {
				float x = i * rate * step + offset;
				g.DrawLine(Pens.Black, x, top, x, bottom);
			}
		}

		private void DrawNumberHorz(Graphics g, float rate, float step) {
			int num = (int)(RulerScale / step) + 2;
			float offset = -(RulerPosition % step) * rate;
			// Truncation toward zero picks the same multiple as the first tick: -7 with step 5
			// gives -5, and 7 gives 5.
			float beginNum = (int)(RulerPosition / step) * step;
			Font font = this.DrawFont;
			string fmt = "{0}";
			float y = 0;

			for (int i = 0; i < num; ++i) {
				float x = i * rate * step + offset;
				string str = string.Format(fmt, Math.Round(beginNum * NumberBase));
				g.DrawString(str, font, Brushes.Black, x, y);
				beginNum += step;
			}
		}

		/// <summary>
		/// Same steps as the horizontal path, with height giving the rate and ticks growing
		/// leftward from the right edge.
		/// </summary>
		private void DrawRulerVert(Graphics g) {
			GraphicsState beginState = g.Save();
			RectangleF rect = this.ClientRectangle;
			float tickBase = this.TickBase;
			float rate;

			rate = rect.Height / RulerScale;

			if (this.AutoTickBase) {
				while (rate * tickBase < 50) {	// One piece of ruler must have at least 50px
					tickBase *= 10;
				}
			}
			DrawLineVert(g, rate, tickBase / 20, rect.Width / 10);
			DrawLineVert(g, rate, tickBase / 10, rect.Width / 4 * 1);
			DrawLineVert(g, rate, tickBase / 2, rect.Width / 4 * 2);
			DrawLineVert(g, rate, tickBase, rect.Width / 4 * 3);

			float pos = -(RulerPosition * rate);
			g.DrawLine(Pens.Black, rect.Left, pos, rect.Right, pos);

			if (this.AutoTickBase) {
				float[] ex = { 2, 5, 10, 20 };
				int num = 0;
				while (rate * tickBase > 320 && num < 4) {	// One piece of ruler must have at most 320px
					tickBase /= ex[num++];
				}
				if (tickBase < 1) {
					tickBase = 1;
				}
			}
			DrawNumberVert(g, rate, tickBase);

			pos += MousePos * rate;
			g.DrawLine(Pens.Red, rect.Left, pos, rect.Right, pos);

			g.Restore(beginState);
		}

		private void DrawLineVert(Graphics g, float rate, float step, float width) {
			int num = (int)(RulerScale / step) + 2;
			float offset = -(RulerPosition % step) * rate;
			RectangleF rect = this.ClientRectangle;
			float right = rect.Right;
			float left = right - width;

			for (int i = 0; i < num; ++i) {
				float y = i * rate * step + offset;
				g.DrawLine(Pens.Black, left, y, right, y);
			}
		}

		private void DrawNumberVert(Graphics g, float rate, float step) {
			int num = (int)(RulerScale / step) + 2;
			float offset = -(RulerPosition % step) * rate;
			float beginNum = (int)(RulerPosition / step) * step;
			Font font = this.DrawFont;
			string fmt = "{0}";
			float x = 0;
			StringFormat format = new StringFormat();

			// Vertical text runs top to bottom; the 180-degree turn about the measured label
			// centre below makes it read bottom to top.
			format.FormatFlags |= StringFormatFlags.DirectionVertical;

			for (int i = 0; i < num; ++i) {
				float y = i * rate * step + offset;
				string str = string.Format(fmt, Math.Round(beginNum * NumberBase));
				PointF point = new PointF(x, y);
				SizeF size = g.MeasureString(str, font, point, format);
				PointF center = new PointF(point.X + size.Width / 2, point.Y + size.Height / 2);
				Matrix transform = new Matrix();

				transform.RotateAt(180f, center);

				GraphicsState beginState = g.Save();
				// Assigning Transform replaces the current one, and the saved state restores it
				// before the next label.
				g.Transform = transform;
				g.DrawString(str, font, Brushes.Black, point, format);
				g.Restore(beginState);
				transform.Dispose();

				beginNum += step;
			}

			format.Dispose();
		}
	}
}
