/*
 * Replaces a System.Drawing.Font in serialized data: ObjectBase writes this object instead of the
 * font, and the formatter converter later calls ToType to get a Font back. Style and unit travel
 * as ints, so they are not read back as enums.
 */
using System;
using System.Drawing;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// シリアル化されるフォントです。要求された型（Font）に変換されて読み出されます（ObjectBase を参照）。
	/// </summary>
	/// <remarks>
	/// Mono's Font writes its style and unit as enums of its own SerializationInfo, which Mono's
	/// SoapFormatter reads back as 0 (regular, world unit); here they are written as numbers.
	/// </remarks>
	[Serializable()]
	internal sealed class SerializedFont : IConvertible
	{
		private readonly string _name;
		private readonly float _size;
		private readonly int _style;
		private readonly int _unit;
		private readonly byte _charSet;
		private readonly bool _vertical;

		/// <summary>
		/// Captures every argument the Font constructor in ToType needs: the name, the size, the
		/// style and unit as ints, the GDI character set and the vertical flag.
		/// </summary>
		internal SerializedFont(Font font)
		{
			_name = font.Name;
			_size = font.Size;
			_style = (int)font.Style;
			_unit = (int)font.Unit;
			_charSet = font.GdiCharSet;
			_vertical = font.GdiVerticalFont;
		}

		public object ToType(Type conversionType, IFormatProvider provider)
		{
			// The requested type is not checked. Any call builds a new Font from the stored
			// values, casting the ints back to FontStyle and GraphicsUnit.
			return new Font(_name, _size, (System.Drawing.FontStyle)_style, (GraphicsUnit)_unit, _charSet, _vertical);
		}

		public TypeCode GetTypeCode() { return TypeCode.Object; }
		public bool ToBoolean(IFormatProvider provider) { throw new InvalidCastException(); }
		public byte ToByte(IFormatProvider provider) { throw new InvalidCastException(); }
		public char ToChar(IFormatProvider provider) { throw new InvalidCastException(); }
		public DateTime ToDateTime(IFormatProvider provider) { throw new InvalidCastException(); }
		public decimal ToDecimal(IFormatProvider provider) { throw new InvalidCastException(); }
		public double ToDouble(IFormatProvider provider) { throw new InvalidCastException(); }
		public short ToInt16(IFormatProvider provider) { throw new InvalidCastException(); }
		public int ToInt32(IFormatProvider provider) { throw new InvalidCastException(); }
		public long ToInt64(IFormatProvider provider) { throw new InvalidCastException(); }
		public sbyte ToSByte(IFormatProvider provider) { throw new InvalidCastException(); }
		public float ToSingle(IFormatProvider provider) { throw new InvalidCastException(); }
		/// <summary>
		/// Returns the font name; every numeric, boolean, char and date conversion throws
		/// InvalidCastException.
		/// </summary>
		public string ToString(IFormatProvider provider) { return _name; }
		public ushort ToUInt16(IFormatProvider provider) { throw new InvalidCastException(); }
		public uint ToUInt32(IFormatProvider provider) { throw new InvalidCastException(); }
		public ulong ToUInt64(IFormatProvider provider) { throw new InvalidCastException(); }
	}
}
