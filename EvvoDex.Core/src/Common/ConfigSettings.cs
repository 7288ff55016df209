/*
 * Holds the library's default pen settings as static read-only properties: a 0.25 mm solid line
 * with flat caps and dash caps and mitred joins.
 */
namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 基本ライブラリの既定値です。
	/// </summary>
	public sealed class ConfigSettings
	{
		/// <summary>
		/// 線の既定値です。線幅はミリメートルです。
		/// </summary>
		public struct Pen
		{
			public static double DefaultWidth { get { return 0.25; } }

			public static DashStyle DefaultDashStyle { get { return DashStyle.Solid; } }

			public static LineCap DefaultDashCap { get { return LineCap.Flat; } }

			public static LineCap DefaultStartCap { get { return LineCap.Flat; } }

			public static LineCap DefaultEndCap { get { return LineCap.Flat; } }

			public static LineJoin DefaultLineJoin { get { return LineJoin.Miter; } }
		}
	}
}
