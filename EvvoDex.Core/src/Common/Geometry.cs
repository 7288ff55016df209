/*
 * Defines double-precision point, size and rectangle values plus angle helpers. Equality uses ==
 * on each field, so a NaN field never compares equal, even with itself. A rectangle is a location
 * plus a size. Its edges and centre are derived from those four values, and a negative width or
 * height is never normalised.
 */
using System;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 倍精度の座標です。
	/// </summary>
	[Serializable()]
	public struct PointD
	{
		/// <summary>
		/// 原点です。
		/// </summary>
		public static readonly PointD Empty = new PointD();

		private double _x;
		private double _y;

		/// <summary>
		/// 座標を作成します。
		/// </summary>
		public PointD(double x, double y)
		{
			_x = x;
			_y = y;
		}

		/// <summary>
		/// X 座標です。
		/// </summary>
		public double X { get { return _x; } set { _x = value; } }

		/// <summary>
		/// Y 座標です。
		/// </summary>
		public double Y { get { return _y; } set { _y = value; } }

		/// <summary>
		/// 座標を大きさだけ移動した座標を返します。
		/// </summary>
		public static PointD Add(PointD pt, SizeD sz)
		{
			// The size is added as an offset, so (1, 2) plus (3, 4) gives (4, 6).
			return new PointD(pt.X + sz.Width, pt.Y + sz.Height);
		}

		public static bool operator ==(PointD a, PointD b) { return a._x == b._x && a._y == b._y; }

		public static bool operator !=(PointD a, PointD b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is PointD && this == (PointD)obj; }

		/// <summary>
		/// Shifting Y's hash breaks the symmetry of XOR, so (1, 2) and (2, 1) do not always hash
		/// alike.
		/// </summary>
		public override int GetHashCode() { return _x.GetHashCode() ^ (_y.GetHashCode() << 1); }

		public override string ToString() { return string.Format("{{X={0}, Y={1}}}", _x, _y); }
	}

	/// <summary>
	/// 倍精度の大きさです。
	/// </summary>
	[Serializable()]
	public struct SizeD
	{
		/// <summary>
		/// 幅と高さが 0 の大きさです。
		/// </summary>
		public static readonly SizeD Empty = new SizeD();

		private double _width;
		private double _height;

		/// <summary>
		/// 大きさを作成します。
		/// </summary>
		public SizeD(double width, double height)
		{
			_width = width;
			_height = height;
		}

		/// <summary>
		/// 幅です。
		/// </summary>
		public double Width { get { return _width; } set { _width = value; } }

		/// <summary>
		/// 高さです。
		/// </summary>
		public double Height { get { return _height; } set { _height = value; } }

		/// <summary>
		/// 幅と高さが共に 0 かを取得します。
		/// </summary>
		public bool IsEmpty { get { return _width == 0 && _height == 0; } }

		public static bool operator ==(SizeD a, SizeD b) { return a._width == b._width && a._height == b._height; }

		public static bool operator !=(SizeD a, SizeD b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is SizeD && this == (SizeD)obj; }

		/// <summary>
		/// The same shift is used here, so a 3 by 4 size and a 4 by 3 size hash differently.
		/// </summary>
		public override int GetHashCode() { return _width.GetHashCode() ^ (_height.GetHashCode() << 1); }

		public override string ToString() { return string.Format("{{Width={0}, Height={1}}}", _width, _height); }
	}

	/// <summary>
	/// 倍精度の矩形です。
	/// </summary>
	[Serializable()]
	public struct RectD
	{
		/// <summary>
		/// 位置と大きさが 0 の矩形です。
		/// </summary>
		public static readonly RectD Empty = new RectD();

		private double _x;
		private double _y;
		private double _width;
		private double _height;

		/// <summary>
		/// 矩形を作成します。
		/// </summary>
		public RectD(double x, double y, double width, double height)
		{
			_x = x;
			_y = y;
			_width = width;
			_height = height;
		}

		public double X { get { return _x; } set { _x = value; } }

		public double Y { get { return _y; } set { _y = value; } }

		public double Width { get { return _width; } set { _width = value; } }

		public double Height { get { return _height; } set { _height = value; } }

		public double Left { get { return _x; } }

		public double Top { get { return _y; } }

		/// <summary>
		/// Right is X plus Width. With X 5 and Width -2, Right is 3, left of Left.
		/// </summary>
		public double Right { get { return _x + _width; } }

		public double Bottom { get { return _y + _height; } }

		/// <summary>
		/// 左上の位置を取得または設定します。
		/// </summary>
		public PointD Location
		{
			get { return new PointD(_x, _y); }
			// Setting the location moves the rectangle and leaves its width and height unchanged.
			set { _x = value.X; _y = value.Y; }
		}

		/// <summary>
		/// 大きさを取得または設定します。
		/// </summary>
		public SizeD Size
		{
			get { return new SizeD(_width, _height); }
			// Setting the size keeps the top-left corner fixed, so Right and Bottom move.
			set { _width = value.Width; _height = value.Height; }
		}

		public PointD TopLeft { get { return new PointD(Left, Top); } }

		public PointD TopRight { get { return new PointD(Right, Top); } }

		/// <summary>
		/// The centre is the midpoint of the derived edges, so (5, 5, 60, 12) gives (35, 11).
		/// </summary>
		public PointD Center { get { return new PointD(_x + _width / 2, _y + _height / 2); } }

		public static bool operator ==(RectD a, RectD b)
		{
			return a._x == b._x && a._y == b._y && a._width == b._width && a._height == b._height;
		}

		public static bool operator !=(RectD a, RectD b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is RectD && this == (RectD)obj; }

		/// <summary>
		/// Location and Size hashes are combined with a shift of 2, so position and size do not
		/// cancel each other out.
		/// </summary>
		public override int GetHashCode() { return Location.GetHashCode() ^ (Size.GetHashCode() << 2); }

		public override string ToString() { return string.Format("{{X={0}, Y={1}, Width={2}, Height={3}}}", _x, _y, _width, _height); }
	}

	/// <summary>
	/// 角度の計算です。
	/// </summary>
	public static class Angles
	{
		/// <summary>
		/// 180 degrees gives π and 90 gives π/2. RadianToDegree is the inverse.
		/// </summary>
		public static double DegreeToRadian(double degree) { return degree * Math.PI / 180.0; }

		public static double RadianToDegree(double radian) { return radian * 180.0 / Math.PI; }

		/// <summary>
		/// 角度を 0 以上 360 未満にします。
		/// </summary>
		public static double NormalizeDegree(double degree)
		{
			// The C# % operator keeps the dividend's sign, so -90 % 360 is -90 and 360 is added to
			// give 270. For 720 the result is 0. NaN and infinity give NaN.
			double result = degree % 360.0;
			return result < 0 ? result + 360.0 : result;
		}

		/// <summary>
		/// 角度を 0 以上 2π 未満にします。
		/// </summary>
		public static double NormalizeRadian(double radian)
		{
			// This is the same fold for radians: -π/2 becomes 3π/2, and 4π becomes 0.
			double result = radian % (2 * Math.PI);
			return result < 0 ? result + 2 * Math.PI : result;
		}
	}
}
