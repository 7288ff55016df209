using EvvoDex.Core.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 範囲に内接する楕円の弧です。
	/// </summary>
	/// <remarks>
	/// Angles are degrees from the positive x axis, clockwise on the page. The arc runs from
	/// StartAngle to EndAngle clockwise, or counter-clockwise when IsClockwise is false; equal
	/// angles give the whole ellipse. A closed arc is a pie or a chord by Shape.
	/// </remarks>
	[Serializable()]
	public class Arc : Figure
	{
		private ArcShape _shape = ConfigSettings.Figures.Arc.DefaultShape;
		private double _startAngle = ConfigSettings.Figures.Arc.DefaultStartAngle;
		private double _endAngle = ConfigSettings.Figures.Arc.DefaultEndAngle;
		private bool _isClockwise = ConfigSettings.Figures.Arc.DefaultIsClockwise;

		/// <summary>
		/// 開いた弧を作成します。
		/// </summary>
		public Arc() : base(false)
		{
		}

		/// <summary>
		/// 複製元から弧を作成します。
		/// </summary>
		protected Arc(Arc source) : base(source)
		{
			_shape = source._shape;
			_startAngle = source._startAngle;
			_endAngle = source._endAngle;
			_isClockwise = source._isClockwise;
		}

		/// <summary>
		/// シリアル化されたデータから弧を作成します。
		/// </summary>
		protected Arc(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_shape = (ArcShape)info.GetValue("Arc_Shape", typeof(ArcShape));
			_startAngle = info.GetDouble("Arc_StartAngle");
			_endAngle = info.GetDouble("Arc_EndAngle");
			_isClockwise = info.GetBoolean("Arc_IsClockwise");
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Arc_Shape", _shape);
			info.AddValue("Arc_StartAngle", _startAngle);
			info.AddValue("Arc_EndAngle", _endAngle);
			info.AddValue("Arc_IsClockwise", _isClockwise);
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new Arc(this);
		}

		/// <summary>
		/// 閉じた時の形を取得または設定します。
		/// </summary>
		public ArcShape Shape
		{
			get { return _shape; }
			set { UpdateValue(ref _shape, value); }
		}

		/// <summary>
		/// 開始角度（度）を取得または設定します。
		/// </summary>
		public double StartAngle
		{
			get { return _startAngle; }
			set { UpdateValue(ref _startAngle, value); }
		}

		/// <summary>
		/// 終了角度（度）を取得または設定します。
		/// </summary>
		public double EndAngle
		{
			get { return _endAngle; }
			set { UpdateValue(ref _endAngle, value); }
		}

		/// <summary>
		/// 時計回りに描くかを取得または設定します。
		/// </summary>
		public bool IsClockwise
		{
			get { return _isClockwise; }
			set { UpdateValue(ref _isClockwise, value); }
		}

		internal override GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			RectangleF r;
			if (!TryGetRect(out r)) { return path; }

			double sweep = _isClockwise ? Angles.NormalizeDegree(_endAngle - _startAngle) : -Angles.NormalizeDegree(_startAngle - _endAngle);
			if (sweep == 0) { sweep = _isClockwise ? 360 : -360; }
			if (Closed && _shape == ArcShape.Pie)
			{
				path.AddPie(r.X, r.Y, r.Width, r.Height, (float)_startAngle, (float)sweep);
			}
			else
			{
				path.AddArc(r, (float)_startAngle, (float)sweep);
				if (Closed) { path.CloseFigure(); }
			}
			return path;
		}
	}
}
