namespace EvvoDex.Core.Parts.Frames
{
	/// <summary>
	/// コンフィグ設定のクラスです。
	/// </summary>
	public sealed class ConfigSettings
	{
	
		#region 標準設定を読み取る

		/// <summary>
		/// フレームの共通の設定をします。
		/// </summary>
		public struct FrameBase
		{
			/// <summary>
			/// 既定の線種の先頭の文字に挿入される文字列を取得します。
			/// </summary>
			public static string DefaultPrefixText { get { return Properties.Settings.Default.FrameBase_PrefixText; } }

			/// <summary>
			/// 既定の線種の末尾の文字に挿入される文字列を取得します。
			/// </summary>
			public static string DefaultSuffixText { get { return Properties.Settings.Default.FrameBase_SuffixText; } }

			/// <summary>
			/// フレームエレメントの枠線の既定値を取得します。
			/// </summary>
			public static Common.Pen DefaultPen { get { return new Common.Pen(Properties.Settings.Default.FrameBase_Stroke_Color); } }

			/// <summary>
			/// フレームエレメントの塗りの既定値を取得します。
			/// </summary>
			public static Common.Brush DefaultBrush { get { return new Common.SolidBrush(Properties.Settings.Default.FrameBase_Fill_Color); } }
		}

		/// <summary>
		/// 数値表記の共通の設定をします。
		/// </summary>
		public struct NumberBase
		{
			/// <summary>
			/// 数値の初期値を取得します。
			/// </summary>
			public static double DefaultInitial { get { return Properties.Settings.Default.NumberBase_Initial; } }

			/// <summary>
			/// 数値の増加配分値を取得します。
			/// </summary>
			public static double DefaultIncrement { get { return Properties.Settings.Default.NumberBase_Increment; } }

			/// <summary>
			/// 整数部の桁数の既定値を取得します。
			/// </summary>
			public static int DefaultIntegralDigits { get { return Properties.Settings.Default.NumberBase_IntegralDigits; } }

			/// <summary>
			/// 整数部の桁数の最小値を取得します。
			/// </summary>
			public static int MinimumIntegralDigits { get { return Properties.Settings.Default.NumberBase_IntegralDigits_Minimum; } }

			/// <summary>
			/// 整数部の桁数の最大値を取得します。
			/// </summary>
			public static int MaximumIntegralDigits { get { return Properties.Settings.Default.NumberBase_IntegralDigits_Maximum; } }

			/// <summary>
			/// 小数部の桁数の既定値を取得します。
			/// </summary>
			public static int DefaultDecimalDigits { get { return Properties.Settings.Default.NumberBase_DecimalDigits; } }

			/// <summary>
			/// 小数部の桁数の最小値を取得します。
			/// </summary>
			public static int MinimumDecimalDigits { get { return Properties.Settings.Default.NumberBase_DecimalDigits_Minimum; } }

			/// <summary>
			/// 小数部の桁数の最大値を取得します。
			/// </summary>
			public static int MaximumDecimalDigits { get { return Properties.Settings.Default.NumberBase_DecimalDigits_Maximum; } }

			/// <summary>
			/// 16進数で表示する場合の有無の既定値を取得します。
			/// </summary>
			public static bool DefaultHexadecimal { get { return Properties.Settings.Default.NumberBase_Hexadecimal; } }

			/// <summary>
			/// 桁区切り記号で区切る場合の有無の既定値を取得します。
			/// </summary>
			public static bool DefaultThousandsSeparator { get { return Properties.Settings.Default.NumberBase_ThousandsSeparator; } }

			/// <summary>
			/// ゼロ詰めする場合の有無の既定値を取得します。
			/// </summary>
			public static bool DefaultZeroFill { get { return Properties.Settings.Default.NumberBase_ZeroFill; } }
		}

		/// <summary>
		/// フレーム表の共通の設定をします。
		/// </summary>
		public struct FrameTable
		{
			/// <summary>
			/// フレーム表の最大列数を取得します。
			/// </summary>
			public static int MaximumColumns { get { return Properties.Settings.Default.FrameTable_Columns_Maximum; } }

			/// <summary>
			/// フレーム表の最大レコード数を取得します。
			/// </summary>
			public static int MaximumRows { get { return Properties.Settings.Default.FrameTable_Rows_Maximum; } }
		}

		#endregion
	}
}
