using EvvoDex.Core.Common;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 頂点の並びで決まる図形の基底クラスです。
	/// </summary>
	/// <remarks>
	/// Points are page coordinates in Unit. Setting Bounds moves and scales the points from the
	/// old bounds into the new ones (along an axis where the old bounds have no extent, the points
	/// only move), which is how a host that owns this figure resizes it. Derived classes that set
	/// points call UpdateBounds to make Bounds enclose them again.
	/// </remarks>
	[Serializable()]
	public abstract class PointBase : Figure
	{
		private readonly PointCollection _points = new PointCollection();

		#region コンストラクタ

		/// <summary>
		/// 頂点のない図形を作成します。
		/// </summary>
		/// <param name="closed">外縁を閉じるか。</param>
		protected PointBase(bool closed) : base(closed)
		{
		}

		/// <summary>
		/// 複製元から図形を作成します。
		/// </summary>
		protected PointBase(PointBase source) : base(source)
		{
			foreach (PointD point in source._points) { _points.Add(point); }
		}

		/// <summary>
		/// シリアル化されたデータから図形を作成します。頂点は１つずつ保存されています。
		/// </summary>
		protected PointBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			int count = info.GetInt32("PointBase_Count");
			for (int i = 0; i < count; i++)
			{
				_points.Add((PointD)info.GetValue("PointBase_Point" + i, typeof(PointD)));
			}
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("PointBase_Count", _points.Count);
			for (int i = 0; i < _points.Count; i++)
			{
				info.AddValue("PointBase_Point" + i, _points[i]);
			}
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 頂点の並びを取得します。
		/// </summary>
		public PointCollection Points
		{
			get { return _points; }
		}

		/// <summary>
		/// 位置と大きさを取得または設定します。頂点は新しい範囲に合わせて移動・伸縮します。
		/// </summary>
		public override RectD Bounds
		{
			get { return base.Bounds; }
			set
			{
				RectD old = base.Bounds;
				if (value == old) { return; }
				BeginUpdate();
				for (int i = 0; i < _points.Count; i++)
				{
					PointD p = _points[i];
					double x = old.Width != 0 ? (p.X - old.X) * value.Width / old.Width : p.X - old.X;
					double y = old.Height != 0 ? (p.Y - old.Y) * value.Height / old.Height : p.Y - old.Y;
					_points[i] = new PointD(value.X + x, value.Y + y);
				}
				base.Bounds = value;
				EndUpdate(true);
			}
		}

		/// <summary>
		/// 単位系を取得または設定します。頂点と線幅も換算されます。
		/// </summary>
		public override UnitType Unit
		{
			get { return base.Unit; }
			set
			{
				UnitType old = base.Unit;
				if (value == old) { return; }
				BeginUpdate();
				for (int i = 0; i < _points.Count; i++)
				{
					_points[i] = new PointD(UnitTypeConverter.ToValue(value, old, _points[i].X), UnitTypeConverter.ToValue(value, old, _points[i].Y));
				}
				base.Unit = value;
				EndUpdate(true);
			}
		}

		#endregion

		#region 更新処理

		/// <summary>
		/// 範囲を頂点を囲む矩形にします。頂点がなければ何もしません。
		/// </summary>
		protected void UpdateBounds()
		{
			if (_points.Count == 0) { return; }
			double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
			foreach (PointD p in _points)
			{
				left = Math.Min(left, p.X);
				top = Math.Min(top, p.Y);
				right = Math.Max(right, p.X);
				bottom = Math.Max(bottom, p.Y);
			}
			base.Bounds = new RectD(left, top, right - left, bottom - top);
		}

		/// <summary>
		/// 頂点を System.Drawing の座標の配列にします。
		/// </summary>
		internal System.Drawing.PointF[] GetPointsF(int count)
		{
			System.Drawing.PointF[] result = new System.Drawing.PointF[count];
			for (int i = 0; i < count; i++) { result[i] = ToPointF(_points[i]); }
			return result;
		}

		#endregion
	}
}
