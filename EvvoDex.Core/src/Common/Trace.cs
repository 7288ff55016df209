using System.Diagnostics;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 基本ライブラリのトレースです。
	/// </summary>
	public class Trace
	{
		/// <summary>
		/// Warning レベルで開始します。
		/// </summary>
		public static TraceSource Core = new TraceSource("Core_TraceSource", SourceLevels.Warning);
	}
}
