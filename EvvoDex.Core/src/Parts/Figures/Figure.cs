using EvvoDex.Core.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 図形の基底クラスです。
	/// </summary>
	/// <remarks>
	/// A figure is an outline in the part's unit (CreatePath). Render fills it with Fill when the
	/// figure is Closed, then draws it with Stroke, centred on the outline. The stroke width
	/// follows Unit.
	/// </remarks>
	[Serializable()]
	public abstract class Figure : PartsBase
	{
		private Common.Pen _stroke;
		private Common.Brush _fill;
		private bool _closed;

		#region コンストラクタ

		/// <summary>
		/// 黒の線、透明の塗りの図形を作成します。
		/// </summary>
		/// <param name="closed">外縁を閉じるか。</param>
		protected Figure(bool closed)
		{
			_closed = closed;
			SetChildren(new Common.Pen(Common.Color.FromArgb(255, 0, 0, 0)), Common.Brushes.Transparent);
		}

		/// <summary>
		/// 複製元から図形を作成します。
		/// </summary>
		protected Figure(Figure source) : base(source)
		{
			_closed = source._closed;
			SetChildren(source._stroke.Clone(), source._fill.Clone());
		}

		/// <summary>
		/// シリアル化されたデータから図形を作成します。
		/// </summary>
		protected Figure(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_closed = info.GetBoolean("Figure_Closed");
			SetChildren((Common.Pen)info.GetValue("Figure_Stroke", typeof(Common.Pen)), (Common.Brush)info.GetValue("Figure_Fill", typeof(Common.Brush)));
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Figure_Closed", _closed);
			info.AddValue("Figure_Stroke", _stroke, typeof(Common.Pen));
			info.AddValue("Figure_Fill", _fill, typeof(Common.Brush));
		}

		private void SetChildren(Common.Pen stroke, Common.Brush fill)
		{
			_stroke = stroke;
			_fill = fill;
			AttachChild(_stroke);
			AttachChild(_fill);
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 線を取得します。
		/// </summary>
		public Common.Pen Stroke
		{
			get { return _stroke; }
		}

		/// <summary>
		/// 塗りを取得します。閉じた図形だけを塗ります。
		/// </summary>
		public Common.Brush Fill
		{
			get { return _fill; }
		}

		/// <summary>
		/// 外縁を閉じるかを取得または設定します。
		/// </summary>
		public bool Closed
		{
			get { return _closed; }
			set { UpdateValue(ref _closed, value); }
		}

		/// <summary>
		/// 単位系を取得または設定します。線幅も換算されます。
		/// </summary>
		public override UnitType Unit
		{
			get { return base.Unit; }
			set
			{
				if (value == base.Unit) { return; }
				BeginUpdate();
				_stroke.Unit = value;
				base.Unit = value;
				EndUpdate(true);
			}
		}

		#endregion

		#region 描画

		/// <summary>
		/// 外縁を部品の単位系で作成します。呼び出し側で破棄します。
		/// </summary>
		internal abstract GraphicsPath CreatePath();

		/// <summary>
		/// 図形を描画します。
		/// </summary>
		/// <param name="drawingObject">描画先のオブジェクト（Graphics）です。</param>
		public override void Render(object drawingObject)
		{
			Common.Drawing drawing = Common.Drawing.Instance;
			Graphics g = (Graphics)drawing.BeginDraw(drawingObject, Unit, RenderMatrix, Opacity);
			try
			{
				using (GraphicsPath path = CreatePath())
				{
					if (path.PointCount == 0) { return; }
					using (System.Drawing.Brush fill = _closed ? GdiConvert.CreateBrush(_fill, Opacity) : null)
					{
						if (fill != null) { g.FillPath(fill, path); }
					}
					using (System.Drawing.Pen stroke = GdiConvert.CreatePen(_stroke, Unit, Opacity, g))
					{
						if (stroke != null) { g.DrawPath(stroke, path); }
					}
				}
			}
			finally
			{
				drawing.EndDraw();
			}
		}

		/// <summary>
		/// 座標を System.Drawing の座標にします。
		/// </summary>
		internal static PointF ToPointF(PointD point)
		{
			return new PointF((float)point.X, (float)point.Y);
		}

		/// <summary>
		/// 部品の範囲を System.Drawing の矩形にします。幅か高さが 0 以下なら false です。
		/// </summary>
		internal bool TryGetRect(out RectangleF rect)
		{
			RectD bounds = Bounds;
			rect = new RectangleF((float)bounds.X, (float)bounds.Y, (float)bounds.Width, (float)bounds.Height);
			return bounds.Width > 0 && bounds.Height > 0;
		}

		#endregion
	}
}
