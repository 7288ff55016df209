/*
 * Draws parts onto a GDI+ Graphics and builds colour-adjusted copies of images. BeginDraw pushes
 * the Graphics with its saved state, the part's unit and the opacity onto three stacks. It then
 * sets the page unit to the output unit, scales to the part's unit and applies the part's matrix.
 * EndDraw pops all three stacks and restores the state. DrawRectangle reads the tops of the
 * stacks, so it only works between a BeginDraw and its EndDraw. GetAdjustmentSource decodes the
 * image bytes, edits the raw pixels and returns a new PNG-encoded ImageSource.
 */
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;

namespace EvvoDex.Core.Drawing.Fx20
{
	/// <summary>
	/// System.Drawing（GDI+）で描画する描画先です。
	/// </summary>
	public class Drawing : EvvoDex.Core.Common.Drawing
	{
		/// <summary>
		/// Each saved state is kept with its own Graphics, so EndDraw restores the right object
		/// even when nested calls use different Graphics. The three stacks are pushed and popped
		/// together, so they always have the same depth.
		/// </summary>
		private readonly Stack<KeyValuePair<Graphics, GraphicsState>> _states = new Stack<KeyValuePair<Graphics, GraphicsState>>();
		private readonly Stack<UnitType> _units = new Stack<UnitType>();
		private readonly Stack<double> _opacities = new Stack<double>();

		/// <summary>
		/// 出力の単位系を指定して描画先を作成します。
		/// </summary>
		protected Drawing(UnitType unit)
		{
			// This unit becomes the page unit of every Graphics passed to BeginDraw.
			OutputUnit = unit;
		}

		/// <summary>
		/// Graphics の座標を単位系 unit、変換行列 matrix にして返します。呼び出し側が設定済みの変換は保たれ、出力単位系で解釈されます。
		/// </summary>
		public override object BeginDraw(object drawingObject, UnitType unit, EvvoDex.Core.Parts.Figures.Matrix matrix, double opacity)
		{
			Graphics g = (Graphics)drawingObject;
			_states.Push(new KeyValuePair<Graphics, GraphicsState>(g, g.Save()));
			_units.Push(unit);
			_opacities.Push(opacity);

			// libgdiplus keeps a transform set under the old page unit in the old unit until the
			// transform is set again (GDI+ reads it in the new unit, as Document.Render expects).
			using (System.Drawing.Drawing2D.Matrix transform = g.Transform) { GdiConvert.SetPageUnit(g, ToGraphicsUnit(OutputUnit), transform); }
			if (unit != OutputUnit)
			{
				// This is the size of one part unit in the output unit. For example, with a
				// millimetre output and a part in inches the scale is 25.4, so x = 2 lands 50.8 mm
				// along.
				float scale = (float)UnitTypeConverter.ToValue(OutputUnit, unit, 1.0);
				g.ScaleTransform(scale, scale);
			}
			// MultiplyTransform prepends by default, so the part's matrix acts before the unit
			// scale and its offsets are in the part's unit.
			if (matrix != null && !matrix.IsIdentity)
			{
				using (System.Drawing.Drawing2D.Matrix gdiMatrix = matrix.ToGdiMatrix())
				{
					g.MultiplyTransform(gdiMatrix);
				}
			}
			return g;
		}

		/// <summary>
		/// 直前の BeginDraw の前の状態に戻します。
		/// </summary>
		public override void EndDraw()
		{
			// Each EndDraw must match one BeginDraw. An extra call pops an empty stack and throws.
			KeyValuePair<Graphics, GraphicsState> state = _states.Pop();
			_units.Pop();
			_opacities.Pop();
			state.Key.Restore(state.Value);
		}

		/// <summary>
		/// 矩形を直前の BeginDraw の単位系で描画します。
		/// </summary>
		public override void DrawRectangle(EvvoDex.Core.Common.Brush brush, EvvoDex.Core.Common.Pen pen, RectD rect)
		{
			// The innermost BeginDraw supplies the Graphics, the opacity and, below, the unit that
			// the pen width is converted into.
			Graphics g = _states.Peek().Key;
			double opacity = _opacities.Peek();
			RectangleF r = new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
			// CreateBrush returns null for a transparent or non-solid brush, and then the fill is
			// skipped. The fill is drawn before the outline so the outline stays on top.
			using (System.Drawing.Brush fill = GdiConvert.CreateBrush(brush, opacity))
			{
				if (fill != null) { g.FillRectangle(fill, r); }
			}
			using (System.Drawing.Pen stroke = GdiConvert.CreatePen(pen, _units.Peek(), opacity, g))
			{
				if (stroke != null) { g.DrawRectangle(stroke, r.X, r.Y, r.Width, r.Height); }
			}
		}

		/// <summary>
		/// 明度・コントラスト・ガンマと白黒化を適用した画像を作成します。
		/// </summary>
		public override ImageSource GetAdjustmentSource(ImageSource source, ImageAdjustment adjustment)
		{
			// A missing or unusable source, or no adjustment, returns the source itself rather
			// than a copy.
			if (source == null || !source.CanUse || adjustment == null) { return source; }

			using (Image image = Image.FromStream(new MemoryStream(source.Data)))
			using (Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
			{
				// The source resolution is copied so the PNG keeps the same physical size.
				bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.DrawImage(image, 0, 0, image.Width, image.Height);
				}

				Rectangle area = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
				BitmapData data = bitmap.LockBits(area, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
				// The array covers Stride times Height bytes, row padding included. The colour
				// routines are given the stride so they can step over that padding.
				byte[] pixels = new byte[data.Stride * data.Height];
				System.Runtime.InteropServices.Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
				EvvoDex.Library.Image.ColorConverter.ColorConvert(bitmap.Width, bitmap.Height, data.Stride, pixels,
					adjustment.Brightness, adjustment.Contrast, adjustment.GammaCorrection);
				// The monochrome step runs on pixels that have already been brightness, contrast
				// and gamma adjusted.
				EvvoDex.Library.Image.ColorConverter.Monochrome(bitmap.Width, bitmap.Height, data.Stride, pixels,
					adjustment.Monochrome, adjustment.ThresholdValue);
				System.Runtime.InteropServices.Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
				// The bits are unlocked before Save, because a locked bitmap cannot be saved.
				bitmap.UnlockBits(data);

				using (MemoryStream stream = new MemoryStream())
				{
					bitmap.Save(stream, ImageFormat.Png);
					// The stream is rewound so that Load reads the PNG from its first byte.
					stream.Position = 0;
					ImageSource result = new ImageSource();
					result.Load(stream);
					// Only SizeMode is carried over from the source.
					result.SizeMode = source.SizeMode;
					return result;
				}
			}
		}

		/// <summary>
		/// インストールされているフォントの名前を取得します。
		/// </summary>
		/// <remarks>Each family once: Mono lists a family once per font file.</remarks>
		public override string[] GetFontNames()
		{
			using (InstalledFontCollection fonts = new InstalledFontCollection())
			{
				return fonts.Families.Select(family => family.Name).Distinct().ToArray();
			}
		}

		private static GraphicsUnit ToGraphicsUnit(UnitType unit)
		{
			switch (unit)
			{
				case UnitType.Millimeter: return GraphicsUnit.Millimeter;
				case UnitType.Inch: return GraphicsUnit.Inch;
				case UnitType.Point: return GraphicsUnit.Point;
				// Pixel, Dot and any other value all map to GraphicsUnit.Pixel.
				default: return GraphicsUnit.Pixel;
			}
		}
	}
}
