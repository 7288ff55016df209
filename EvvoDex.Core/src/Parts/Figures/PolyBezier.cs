using System;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// ３次ベジェ曲線の連なりです。
	/// </summary>
	/// <remarks>
	/// Points are the start point followed by three points (two control points and an end point)
	/// per segment; points left over after the last whole segment are not drawn.
	/// </remarks>
	[Serializable()]
	public class PolyBezier : PointBase
	{
		/// <summary>
		/// 開いた曲線を作成します。
		/// </summary>
		public PolyBezier() : base(false)
		{
		}

		/// <summary>
		/// 複製元から曲線を作成します。
		/// </summary>
		protected PolyBezier(PolyBezier source) : base(source)
		{
		}

		/// <summary>
		/// シリアル化されたデータから曲線を作成します。
		/// </summary>
		protected PolyBezier(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new PolyBezier(this);
		}

		internal override GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			int count = Points.Count < 4 ? 0 : 1 + (Points.Count - 1) / 3 * 3;
			if (count > 0)
			{
				path.AddBeziers(GetPointsF(count));
				if (Closed) { path.CloseFigure(); }
			}
			return path;
		}
	}
}
