/*
 * Holds an immutable ARGB colour whose equality compares all four bytes. ColorTypeConverter turns
 * strings into colours in two forms: "A, R, G, B" or a known colour name. ConvertTo writes a
 * colour back in the four-number form that ConvertFrom reads.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// ARGB の色です。
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ColorTypeConverter))]
	public struct Color
	{
		private byte _a;
		private byte _r;
		private byte _g;
		private byte _b;

		/// <summary>
		/// There is no range check. In the default unchecked context the byte cast keeps only the
		/// low 8 bits, so 256 becomes 0 and -1 becomes 255.
		/// </summary>
		private Color(int a, int r, int g, int b)
		{
			_a = (byte)a;
			_r = (byte)r;
			_g = (byte)g;
			_b = (byte)b;
		}

		public byte A { get { return _a; } }

		public byte R { get { return _r; } }

		public byte G { get { return _g; } }

		public byte B { get { return _b; } }

		/// <summary>
		/// 成分から色を作成します。
		/// </summary>
		public static Color FromArgb(int a, int r, int g, int b)
		{
			return new Color(a, r, g, b);
		}

		/// <summary>
		/// 色の不透明度だけを変えた色を作成します。
		/// </summary>
		public static Color FromArgb(int alpha, Color baseColor)
		{
			return new Color(alpha, baseColor.R, baseColor.G, baseColor.B);
		}

		public static bool operator ==(Color a, Color b) { return a._a == b._a && a._r == b._r && a._g == b._g && a._b == b._b; }

		public static bool operator !=(Color a, Color b) { return !(a == b); }

		public override bool Equals(object obj) { return obj is Color && this == (Color)obj; }

		/// <summary>
		/// The four bytes are packed into one int, so distinct colours never share a hash. An alpha
		/// of 128 or more gives a negative hash.
		/// </summary>
		public override int GetHashCode() { return (_a << 24) | (_r << 16) | (_g << 8) | _b; }

		/// <summary>
		/// The output has the comma form that ConvertFrom parses back, for example "255, 211, 211,
		/// 211".
		/// </summary>
		public override string ToString() { return string.Format("{0}, {1}, {2}, {3}", _a, _r, _g, _b); }
	}

	/// <summary>
	/// 色名（"LightGray" など）や "A, R, G, B" の文字列と色を相互に変換します。設定の既定値の読み込みに使います。
	/// </summary>
	public class ColorTypeConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null) { return base.ConvertFrom(context, culture, value); }

			// Exactly four comma-separated parts are read as numbers, with each part trimmed and
			// parsed in the invariant culture. Any other count falls through to the colour-name
			// lookup.
			string[] parts = text.Split(',');
			if (parts.Length == 4)
			{
				return Color.FromArgb(int.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), int.Parse(parts[1].Trim(), CultureInfo.InvariantCulture),
					int.Parse(parts[2].Trim(), CultureInfo.InvariantCulture), int.Parse(parts[3].Trim(), CultureInfo.InvariantCulture));
			}

			System.Drawing.Color named = System.Drawing.Color.FromName(text.Trim());
			// FromName accepts any text but marks unknown names as not known. Such text, including
			// "1, 2, 3", raises a FormatException here.
			if (!named.IsKnownColor) { throw new FormatException(text); }
			return Color.FromArgb(named.A, named.R, named.G, named.B);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Color) { return value.ToString(); }
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
