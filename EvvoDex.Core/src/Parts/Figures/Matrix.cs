using EvvoDex.Core.Common;
using System;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 2次元のアフィン変換行列です。点 (x, y) は (x*M11 + y*M21 + OffsetX, x*M12 + y*M22 + OffsetY) に移ります。
	/// </summary>
	/// <remarks>
	/// Each operation is appended: it acts after the transformation already held, as with
	/// MatrixOrder.Append in System.Drawing. Angles are degrees, clockwise on a y-down page.
	/// </remarks>
	[Serializable()]
	public class Matrix
	{
		private double _m11 = 1, _m12, _m21, _m22 = 1, _dx, _dy;

		/// <summary>
		/// 単位行列を作成します。
		/// </summary>
		public Matrix()
		{
		}

		private Matrix(double m11, double m12, double m21, double m22, double dx, double dy)
		{
			_m11 = m11; _m12 = m12; _m21 = m21; _m22 = m22; _dx = dx; _dy = dy;
		}

		/// <summary>
		/// 単位行列かを取得します。
		/// </summary>
		public bool IsIdentity
		{
			get { return _m11 == 1 && _m12 == 0 && _m21 == 0 && _m22 == 1 && _dx == 0 && _dy == 0; }
		}

		/// <summary>
		/// 指定点を中心に回転します。
		/// </summary>
		public void Rotate(double angle, PointD center)
		{
			double r = Angles.DegreeToRadian(angle);
			double cos = Math.Cos(r), sin = Math.Sin(r);
			AppendAt(new Matrix(cos, sin, -sin, cos, 0, 0), center);
		}

		/// <summary>
		/// 指定点を中心に拡大縮小します（負の倍率は反転です）。
		/// </summary>
		internal void ScaleAt(double scaleX, double scaleY, PointD center)
		{
			AppendAt(new Matrix(scaleX, 0, 0, scaleY, 0, 0), center);
		}

		/// <summary>
		/// 指定点を中心に傾斜させます。
		/// </summary>
		internal void ShearAt(double shearX, double shearY, PointD center)
		{
			AppendAt(new Matrix(1, shearY, shearX, 1, 0, 0), center);
		}

		/// <summary>
		/// 指定行列の変換を後に続けます。
		/// </summary>
		internal void Multiply(Matrix m)
		{
			double m11 = _m11 * m._m11 + _m12 * m._m21;
			double m12 = _m11 * m._m12 + _m12 * m._m22;
			double m21 = _m21 * m._m11 + _m22 * m._m21;
			double m22 = _m21 * m._m12 + _m22 * m._m22;
			double dx = _dx * m._m11 + _dy * m._m21 + m._dx;
			double dy = _dx * m._m12 + _dy * m._m22 + m._dy;
			_m11 = m11; _m12 = m12; _m21 = m21; _m22 = m22; _dx = dx; _dy = dy;
		}

		private void AppendAt(Matrix m, PointD center)
		{
			Multiply(new Matrix(1, 0, 0, 1, -center.X, -center.Y));
			Multiply(m);
			Multiply(new Matrix(1, 0, 0, 1, center.X, center.Y));
		}

		/// <summary>
		/// 点を変換します。
		/// </summary>
		public PointD Transform(PointD p)
		{
			return new PointD(p.X * _m11 + p.Y * _m21 + _dx, p.X * _m12 + p.Y * _m22 + _dy);
		}

		/// <summary>
		/// 矩形の４隅を変換し、それを囲む矩形を返します。
		/// </summary>
		public RectD Transform(RectD r)
		{
			PointD[] points = { Transform(r.TopLeft), Transform(r.TopRight), Transform(new PointD(r.Left, r.Bottom)), Transform(new PointD(r.Right, r.Bottom)) };
			double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
			foreach (PointD p in points)
			{
				left = Math.Min(left, p.X); top = Math.Min(top, p.Y);
				right = Math.Max(right, p.X); bottom = Math.Max(bottom, p.Y);
			}
			return new RectD(left, top, right - left, bottom - top);
		}

		/// <summary>
		/// System.Drawing の行列を作成します。
		/// </summary>
		internal System.Drawing.Drawing2D.Matrix ToGdiMatrix()
		{
			return new System.Drawing.Drawing2D.Matrix((float)_m11, (float)_m12, (float)_m21, (float)_m22, (float)_dx, (float)_dy);
		}
	}

	/// <summary>
	/// 部品の中心に対する追加の変形です。この製品の中で変形を設定するものはなく、恒等変換です。
	/// </summary>
	[Serializable()]
	public class Transform
	{
		/// <summary>
		/// 指定した中心に対する変換行列を取得します。
		/// </summary>
		public Matrix GetMatrix(PointD center)
		{
			return new Matrix();
		}
	}
}
