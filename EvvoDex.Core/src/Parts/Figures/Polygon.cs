using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 範囲に内接する正多角形または星形です。
	/// </summary>
	/// <remarks>
	/// The Corner vertices lie on the ellipse inscribed in Bounds, the first one at the top,
	/// going clockwise. A star puts one more vertex between each pair, at Ratio percent of the
	/// radius. An open polygon leaves out the side from the last vertex back to the first.
	/// </remarks>
	[Serializable()]
	public class Polygon : Figure
	{
		private PolygonShape _shape = ConfigSettings.Figures.Polygon.DefaultShape;
		private int _corner = ConfigSettings.Figures.Polygon.DefaultCorner;
		private double _ratio = ConfigSettings.Figures.Polygon.DefaultRatio;

		/// <summary>
		/// 多角形を作成します。
		/// </summary>
		public Polygon() : base(true)
		{
		}

		/// <summary>
		/// 複製元から多角形を作成します。
		/// </summary>
		protected Polygon(Polygon source) : base(source)
		{
			_shape = source._shape;
			_corner = source._corner;
			_ratio = source._ratio;
		}

		/// <summary>
		/// シリアル化されたデータから多角形を作成します。
		/// </summary>
		protected Polygon(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_shape = (PolygonShape)info.GetValue("Polygon_Shape", typeof(PolygonShape));
			_corner = info.GetInt32("Polygon_Corner");
			_ratio = info.GetDouble("Polygon_Ratio");
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Polygon_Shape", _shape);
			info.AddValue("Polygon_Corner", _corner);
			info.AddValue("Polygon_Ratio", _ratio);
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new Polygon(this);
		}

		/// <summary>
		/// 形を取得または設定します。
		/// </summary>
		public PolygonShape Shape
		{
			get { return _shape; }
			set { UpdateValue(ref _shape, value); }
		}

		/// <summary>
		/// 角（星形では外側の頂点）の数を取得または設定します。３以上です。
		/// </summary>
		public int Corner
		{
			get { return _corner; }
			set
			{
				if (value < 3) { throw new ArgumentOutOfRangeException(); }
				UpdateValue(ref _corner, value);
			}
		}

		/// <summary>
		/// 星形の内側の頂点の半径の割合（％）を取得または設定します。
		/// </summary>
		public double Ratio
		{
			get { return _ratio; }
			set { UpdateValue(ref _ratio, value); }
		}

		internal override GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			RectangleF r;
			if (!TryGetRect(out r)) { return path; }

			bool star = _shape == PolygonShape.Star;
			int count = star ? _corner * 2 : _corner;
			PointF[] points = new PointF[count];
			for (int i = 0; i < count; i++)
			{
				double angle = -Math.PI / 2 + 2 * Math.PI * i / count;
				double radius = star && i % 2 == 1 ? _ratio / 100.0 : 1.0;
				points[i] = new PointF((float)(r.X + r.Width / 2 * (1 + radius * Math.Cos(angle))), (float)(r.Y + r.Height / 2 * (1 + radius * Math.Sin(angle))));
			}
			if (Closed) { path.AddPolygon(points); }
			else { path.AddLines(points); }
			return path;
		}
	}
}
