using EvvoDex.Core.Common;
using System;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 直線です。
	/// </summary>
	/// <remarks>
	/// The first point is the start and the last the end. Until two points exist the line runs
	/// from the top-left to the bottom-right corner of Bounds; setting either end stores both
	/// ends as points and makes Bounds enclose them.
	/// </remarks>
	[Serializable()]
	public class Line : PointBase
	{
		/// <summary>
		/// 直線を作成します。
		/// </summary>
		public Line() : base(false)
		{
		}

		/// <summary>
		/// 複製元から直線を作成します。
		/// </summary>
		protected Line(Line source) : base(source)
		{
		}

		/// <summary>
		/// シリアル化されたデータから直線を作成します。
		/// </summary>
		protected Line(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new Line(this);
		}

		/// <summary>
		/// 始点を取得または設定します。
		/// </summary>
		public PointD StartPoint
		{
			get { return Points.Count > 0 ? Points[0] : Bounds.TopLeft; }
			set
			{
				BeginUpdate();
				EnsureEnds();
				Points[0] = value;
				UpdateBounds();
				EndUpdate(true);
			}
		}

		/// <summary>
		/// 終点を取得または設定します。
		/// </summary>
		public PointD EndPoint
		{
			get { return Points.Count > 1 ? Points[Points.Count - 1] : new PointD(Bounds.Right, Bounds.Bottom); }
			set
			{
				BeginUpdate();
				EnsureEnds();
				Points[Points.Count - 1] = value;
				UpdateBounds();
				EndUpdate(true);
			}
		}

		private void EnsureEnds()
		{
			if (Points.Count >= 2) { return; }
			PointD start = StartPoint;
			PointD end = EndPoint;
			Points.Clear();
			Points.Add(start);
			Points.Add(end);
		}

		internal override GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			path.AddLine(ToPointF(StartPoint), ToPointF(EndPoint));
			return path;
		}
	}
}
