using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("EvvoDex.Core.Drawing.Fx20")]

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 線・塗り・色を System.Drawing のものに変換します。
	/// </summary>
	internal static class GdiConvert
	{
		/// <summary>
		/// 不透明度を掛けた色を作成します。
		/// </summary>
		internal static System.Drawing.Color ToGdiColor(Color color, double opacity)
		{
			int alpha = (int)Math.Round(color.A * Math.Max(0.0, Math.Min(1.0, opacity)));
			return System.Drawing.Color.FromArgb(alpha, color.R, color.G, color.B);
		}

		/// <summary>
		/// 塗りを作成します。透明な塗りは null です。
		/// </summary>
		internal static System.Drawing.Brush CreateBrush(Brush brush, double opacity)
		{
			SolidBrush solid = brush as SolidBrush;
			if (solid == null || solid.Type == BrushType.Transparent) { return null; }
			return new System.Drawing.SolidBrush(ToGdiColor(solid.Color, opacity));
		}

		/// <summary>
		/// 線を作成します。線幅は unit の単位系に換算します。描かない線は null です。
		/// </summary>
		internal static System.Drawing.Pen CreatePen(Pen pen, UnitType unit, double opacity, System.Drawing.Graphics g)
		{
			if (pen == null || pen.DashStyle == DashStyle.None) { return null; }
			SolidBrush solid = pen.Brush as SolidBrush;
			if (solid == null || solid.Type == BrushType.Transparent) { return null; }

			System.Drawing.Pen result = new System.Drawing.Pen(ToGdiColor(solid.Color, opacity), (float)(UnitTypeConverter.ToValue(unit, pen.Unit, pen.Width) * PageScaleOfPenWidth(g)));
			result.DashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), pen.DashStyle.ToString());
			result.DashCap = pen.DashCap == LineCap.Round ? System.Drawing.Drawing2D.DashCap.Round
				: pen.DashCap == LineCap.Triangle ? System.Drawing.Drawing2D.DashCap.Triangle : System.Drawing.Drawing2D.DashCap.Flat;
			result.StartCap = ToGdiLineCap(pen.StartCap);
			result.EndCap = ToGdiLineCap(pen.EndCap);
			result.LineJoin = (System.Drawing.Drawing2D.LineJoin)Enum.Parse(typeof(System.Drawing.Drawing2D.LineJoin), pen.LineJoin.ToString());
			return result;
		}

		/// <summary>
		/// libgdiplus (Mono) leaves the page unit out of pen widths; there they are widened by it here.
		/// </summary>
		private static float PageScaleOfPenWidth(System.Drawing.Graphics g)
		{
			return Type.GetType("Mono.Runtime") == null ? 1f : PixelsPerPageUnit(g);
		}

		private static float PixelsPerPageUnit(System.Drawing.Graphics g)
		{
			switch (g.PageUnit)
			{
				case System.Drawing.GraphicsUnit.Millimeter: return g.PageScale * g.DpiX / 25.4f;
				case System.Drawing.GraphicsUnit.Inch: return g.PageScale * g.DpiX;
				case System.Drawing.GraphicsUnit.Point: return g.PageScale * g.DpiX / 72f;
				case System.Drawing.GraphicsUnit.Document: return g.PageScale * g.DpiX / 300f;
				default: return g.PageScale;
			}
		}

		/// <summary>
		/// Moves the page unit of g into its transform (page unit Pixel): libgdiplus (Mono) leaves the page unit out of image sizes.
		/// </summary>
		internal static void PageUnitToTransform(System.Drawing.Graphics g)
		{
			float scale = PixelsPerPageUnit(g);
			using (System.Drawing.Drawing2D.Matrix transform = g.Transform)
			{
				transform.Scale(scale, scale, System.Drawing.Drawing2D.MatrixOrder.Append);
				SetPageUnit(g, System.Drawing.GraphicsUnit.Pixel, transform);
			}
		}

		/// <summary>
		/// Sets the page unit of g (page scale 1), then its world transform, the clip kept where it is on the device.
		/// </summary>
		/// <remarks>
		/// libgdiplus keeps the clip in page units and sets it again in the current unit when the transform is set,
		/// so it is first moved into the new unit. It is set again with no world transform, so that a rectangle stays
		/// one, and cut at the visible surface (a printer reports none): libgdiplus can't cut a turned part out of a
		/// clip over about 1448 pixels square.
		/// </remarks>
		internal static void SetPageUnit(System.Drawing.Graphics g, System.Drawing.GraphicsUnit unit, System.Drawing.Drawing2D.Matrix transform)
		{
			g.ResetTransform();
			using (System.Drawing.Region clip = g.Clip)
			{
				float pixels = PixelsPerPageUnit(g);
				g.PageUnit = unit;
				g.PageScale = 1f;
				float toPageUnit = pixels / PixelsPerPageUnit(g);
				using (System.Drawing.Drawing2D.Matrix scale = new System.Drawing.Drawing2D.Matrix(toPageUnit, 0, 0, toPageUnit, 0, 0)) { clip.Transform(scale); }
				g.ResetClip();
				System.Drawing.RectangleF surface = g.VisibleClipBounds;
				if (!surface.IsEmpty) { clip.Intersect(surface); }
				g.Clip = clip;
			}
			g.Transform = transform;
		}

		private static System.Drawing.Drawing2D.LineCap ToGdiLineCap(LineCap cap)
		{
			return (System.Drawing.Drawing2D.LineCap)Enum.Parse(typeof(System.Drawing.Drawing2D.LineCap), cap.ToString());
		}
	}
}
