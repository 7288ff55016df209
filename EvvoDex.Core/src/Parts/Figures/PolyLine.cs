/*
 * Turns a polyline's points into a drawing path of connected segments in point order, closed back
 * to the first point when Closed is set; the points, cloning and serialization come from
 * PointBase.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 折れ線です。閉じると最後の頂点から最初の頂点へ結びます。
	/// </summary>
	[Serializable()]
	public class PolyLine : PointBase
	{
		/// <summary>
		/// 開いた折れ線を作成します。
		/// </summary>
		public PolyLine() : base(false)
		{
		}

		/// <summary>
		/// 複製元から折れ線を作成します。
		/// </summary>
		protected PolyLine(PolyLine source) : base(source)
		{
		}

		/// <summary>
		/// シリアル化されたデータから折れ線を作成します。
		/// </summary>
		protected PolyLine(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new PolyLine(this);
		}

		internal override GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			// Fewer than two points draw nothing and give an empty path.
			if (Points.Count >= 2)
			{
				path.AddLines(GetPointsF(Points.Count));
				if (Closed) { path.CloseFigure(); }
			}
			return path;
		}
	}
}
