namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 単位系の間で値を変換します。引数の順は（変換先, 変換元, 値）です。
	/// </summary>
	/// <remarks>
	/// Pixel and Dot depend on a resolution. The overloads that take a dpi use it (a dpi of 0 or
	/// less means the 96 dpi screen); the unit-to-unit overloads use the resolution of the current
	/// Drawing.Instance, which is the printer's while printing.
	/// </remarks>
	public static class UnitTypeConverter
	{
		private const double ScreenDpi = 96.0;

		private static double UnitsPerInch(UnitType unit, double dpi)
		{
			switch (unit)
			{
				case UnitType.Millimeter: return 25.4;
				case UnitType.Inch: return 1.0;
				case UnitType.Point: return 72.0;
				default: return dpi;
			}
		}

		private static double ValidDpi(double dpi)
		{
			return dpi > 0 ? dpi : ScreenDpi;
		}

		private static double CurrentDpi
		{
			get { return Drawing.Instance != null ? ValidDpi(Drawing.Instance.DpiX) : ScreenDpi; }
		}

		/// <summary>
		/// 単位系の間で値を変換します。
		/// </summary>
		public static double ToValue(UnitType to, UnitType from, double value)
		{
			if (to == from) { return value; }
			double dpi = CurrentDpi;
			return value / UnitsPerInch(from, dpi) * UnitsPerInch(to, dpi);
		}

		/// <summary>
		/// 値を指定解像度のドット数に変換します。
		/// </summary>
		public static double ToValue(double toDpi, UnitType from, double value)
		{
			double dpi = ValidDpi(toDpi);
			return value / UnitsPerInch(from, dpi) * dpi;
		}

		/// <summary>
		/// 指定解像度のドット数を単位系の値に変換します。
		/// </summary>
		public static double ToValue(UnitType to, double fromDpi, double value)
		{
			double dpi = ValidDpi(fromDpi);
			return value / dpi * UnitsPerInch(to, dpi);
		}

		/// <summary>
		/// 矩形を単位系の間で変換します。
		/// </summary>
		public static RectD ToRect(UnitType to, UnitType from, RectD value)
		{
			return new RectD(ToValue(to, from, value.X), ToValue(to, from, value.Y), ToValue(to, from, value.Width), ToValue(to, from, value.Height));
		}

		/// <summary>
		/// 矩形を指定解像度のドット数に変換します。
		/// </summary>
		public static RectD ToRect(double dpiX, double dpiY, UnitType from, RectD value)
		{
			return new RectD(ToValue(dpiX, from, value.X), ToValue(dpiY, from, value.Y), ToValue(dpiX, from, value.Width), ToValue(dpiY, from, value.Height));
		}

		/// <summary>
		/// 大きさを指定解像度のドット数に変換します。
		/// </summary>
		public static SizeD ToSize(double dpiX, double dpiY, UnitType from, SizeD value)
		{
			return new SizeD(ToValue(dpiX, from, value.Width), ToValue(dpiY, from, value.Height));
		}
	}
}
