/*
 * Holds one paper size as plain serializable data: its ID, names, unit, width and height.
 */
using System;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 用紙の情報です。
	/// </summary>
	[Serializable()]
	public class Paper
	{
		public int ID { get; set; }

		public string GroupName { get; set; }

		public string CompanyName { get; set; }

		public string ProductName { get; set; }

		public UnitType Unit { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public Paper Clone()
		{
			// This is a shallow copy, and every member is a value or an immutable string.
			return (Paper)MemberwiseClone();
		}
	}
}
