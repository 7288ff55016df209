/*
 * Draws a rectangle that fills its bounds, with its corners rounded by quarter ellipses when both
 * radii are positive. The two radii are held in the part's unit, copied on clone, written under
 * their own serialization keys, and converted along with the line width when Unit changes.
 * CreatePath reads them each time the path is built.
 */
using EvvoDex.Core.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 四角形です。RadiusX と RadiusY が共に正なら角を楕円弧で丸めます。
	/// </summary>
	[Serializable()]
	public class Rectangle : Figure
	{
		private double _radiusX = ConfigSettings.Figures.Rectangle.DefaultRadius;
		private double _radiusY = ConfigSettings.Figures.Rectangle.DefaultRadius;

		/// <summary>
		/// 四角形を作成します。
		/// </summary>
		public Rectangle() : base(true)
		{
		}

		/// <summary>
		/// 複製元から四角形を作成します。
		/// </summary>
		protected Rectangle(Rectangle source) : base(source)
		{
			_radiusX = source._radiusX;
			_radiusY = source._radiusY;
		}

		/// <summary>
		/// シリアル化されたデータから四角形を作成します。
		/// </summary>
		protected Rectangle(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_radiusX = info.GetDouble("Rectangle_RadiusX");
			_radiusY = info.GetDouble("Rectangle_RadiusY");
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Rectangle_RadiusX", _radiusX);
			info.AddValue("Rectangle_RadiusY", _radiusY);
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new Rectangle(this);
		}

		/// <summary>
		/// 角の横の半径（部品の単位系）を取得または設定します。
		/// </summary>
		public double RadiusX
		{
			get { return _radiusX; }
			set { UpdateValue(ref _radiusX, value); }
		}

		/// <summary>
		/// 角の縦の半径（部品の単位系）を取得または設定します。
		/// </summary>
		public double RadiusY
		{
			get { return _radiusY; }
			set { UpdateValue(ref _radiusY, value); }
		}

		/// <summary>
		/// 単位系を取得または設定します。半径と線幅も換算されます。
		/// </summary>
		public override UnitType Unit
		{
			get { return base.Unit; }
			set
			{
				UnitType old = base.Unit;
				if (value == old) { return; }
				BeginUpdate();
				// The radii are converted from old to value before base.Unit is set, inside the
				// same update as the line width.
				_radiusX = UnitTypeConverter.ToValue(value, old, _radiusX);
				_radiusY = UnitTypeConverter.ToValue(value, old, _radiusY);
				base.Unit = value;
				EndUpdate(true);
			}
		}

		internal override GraphicsPath CreatePath()
		{
			GraphicsPath path = new GraphicsPath();
			RectangleF r;
			if (!TryGetRect(out r)) { return path; }
			if (_radiusX > 0 && _radiusY > 0)
			{
				// Each corner arc spans twice its radius, capped at the rectangle's size; e.g.
				// RadiusX 30 on a 40-wide rectangle gives w 40, so the two top arcs meet in the
				// middle.
				float w = (float)Math.Min(_radiusX * 2, r.Width);
				float h = (float)Math.Min(_radiusY * 2, r.Height);
				// Arcs are added clockwise from the top-left corner, starting at 180°, 270°, 0°
				// and 90° and sweeping 90° each, and the path joins them with straight sides.
				path.AddArc(r.Left, r.Top, w, h, 180, 90);
				path.AddArc(r.Right - w, r.Top, w, h, 270, 90);
				path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
				path.AddArc(r.Left, r.Bottom - h, w, h, 90, 90);
				path.CloseFigure();
			}
			else
			{
				path.AddRectangle(r);
			}
			return path;
		}
	}
}
