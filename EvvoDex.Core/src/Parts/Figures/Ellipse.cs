/*
 * Draws the ellipse inscribed in the part's Bounds. It is created closed, so Figure.Render fills
 * it with Fill before drawing its outline with Stroke.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 範囲に内接する楕円です。
	/// </summary>
	[Serializable()]
	public class Ellipse : Figure
	{
		/// <summary>
		/// 楕円を作成します。
		/// </summary>
		public Ellipse() : base(true)
		{
		}

		/// <summary>
		/// 複製元から楕円を作成します。
		/// </summary>
		protected Ellipse(Ellipse source) : base(source)
		{
		}

		/// <summary>
		/// シリアル化されたデータから楕円を作成します。
		/// </summary>
		protected Ellipse(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new Ellipse(this);
		}

		internal override GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			RectangleF r;
			// TryGetRect fails when the width or height is 0 or less; the path then stays empty,
			// and Render draws nothing.
			if (TryGetRect(out r)) { path.AddEllipse(r); }
			return path;
		}
	}
}
