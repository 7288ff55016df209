/*
 * Carries an enum value through serialization as a plain long, written by ObjectBase in place of
 * the enum. When the value is read back, the formatter converter calls ToType or one of the ToX
 * methods, which rebuild the enum or a number from that long.
 */
using System;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// シリアル化される列挙型の値です。要求された列挙型に変換されて読み出されます（ObjectBase を参照）。
	/// </summary>
	[Serializable()]
	internal sealed class SerializedEnum : IConvertible
	{
		private readonly long _value;

		internal SerializedEnum(Enum value)
		{
			// Convert.ToInt64 keeps only the numeric value, so the enum's type is not stored;
			// ToType supplies it on reading.
			_value = Convert.ToInt64(value);
		}

		public object ToType(Type conversionType, IFormatProvider provider)
		{
			// Example: a stored 2 requested as UnitType becomes the UnitType with value 2 through
			// Enum.ToObject. A non-enum type goes through Convert.ChangeType instead.
			return conversionType.IsEnum ? Enum.ToObject(conversionType, _value) : Convert.ChangeType(_value, conversionType, provider);
		}

		public TypeCode GetTypeCode() { return TypeCode.Object; }
		public bool ToBoolean(IFormatProvider provider) { return Convert.ToBoolean(_value); }
		public byte ToByte(IFormatProvider provider) { return Convert.ToByte(_value); }
		public char ToChar(IFormatProvider provider) { return Convert.ToChar(_value); }
		public DateTime ToDateTime(IFormatProvider provider) { return Convert.ToDateTime(_value); }
		public decimal ToDecimal(IFormatProvider provider) { return _value; }
		public double ToDouble(IFormatProvider provider) { return _value; }
		public short ToInt16(IFormatProvider provider) { return Convert.ToInt16(_value); }
		public int ToInt32(IFormatProvider provider) { return Convert.ToInt32(_value); }
		public long ToInt64(IFormatProvider provider) { return _value; }
		public sbyte ToSByte(IFormatProvider provider) { return Convert.ToSByte(_value); }
		public float ToSingle(IFormatProvider provider) { return _value; }
		public string ToString(IFormatProvider provider) { return _value.ToString(provider); }
		public ushort ToUInt16(IFormatProvider provider) { return Convert.ToUInt16(_value); }
		public uint ToUInt32(IFormatProvider provider) { return Convert.ToUInt32(_value); }
		public ulong ToUInt64(IFormatProvider provider) { return Convert.ToUInt64(_value); }
	}
}
