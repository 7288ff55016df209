using System.Runtime.InteropServices;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// LayoutPrintEngineクラスの戻り値およびプロパティの定数を定義します。
	/// </summary>
	[ComVisible(false)]
	public class LPEConst
	{
		#region 戻り値

		/// <summary>
		/// 成功
		/// </summary>
		public const int CPE_SUCCESS = 0;

		/// <summary>
		/// 失敗
		/// </summary>
		public const int CPE_E_OTHER = -1;

		/// <summary>
		/// 送信データが異常
		/// </summary>
		public const int CPE_E_FORMAT = -2;

		#endregion

		#region PageUnit

		/// <summary>
		/// 単位：ミリ（英表記）
		/// </summary>
		public const int CPE_MM_ENGLISH = 3;

		/// <summary>
		/// 単位：ミリ（仏表記）
		/// </summary>
		public const int CPE_MM_METRIC = 4;

		#endregion

		#region Halftone

		/// <summary>
		/// 2値化方式：しきい値法
		/// </summary>
		public const int CPE_HT_THRESHOLD = 0;

		/// <summary>
		/// 2値化方式：ディザ法
		/// </summary>
		public const int CPE_HT_DITHER = 1;
		
		#endregion

		#region ColorMode

		/// <summary>
		/// 画像出力モード：モノクロ
		/// </summary>
		public const int CPE_CMD_MONO = 0;

		/// <summary>
		/// 画像出力モード：グレースケール
		/// </summary>
		public const int CPE_CMD_GRAY = 1;

		#endregion

		#region PaperType

		/// <summary>
		/// 印刷対象紙：KPページ
		/// </summary>
		public const int CPE_PAPER_NORMAL = 0;

		/// <summary>
		/// 印刷対象紙：ラベル（下黒マーク）
		/// </summary>
		public const int CPE_PAPER_LABEL_BM = 1;
		
		#endregion

		#region CutType

		/// <summary>
		/// カットモード：カットしない
		/// </summary>
		public const int CPE_CUT_NONE = 0;

		/// <summary>
		/// カットモード：部分カット
		/// </summary>
		public const int CPE_CUT_PARTIAL = 1;

		/// <summary>
		/// カットモード：全カット
		/// </summary>
		public const int CPE_CUT_FULL = 2;
		
		#endregion

		#region DrawerType

		/// <summary>
		/// ドロワー出力：しない
		/// </summary>
		public const int CPE_DRAWER_NEVER = 0;

		/// <summary>
		/// ドロワー出力：開始時
		/// </summary>
		public const int CPE_DRAWER_START = 1;

		/// <summary>
		/// ドロワー出力：最終時
		/// </summary>
		public const int CPE_DRAWER_END = 2;
		
		#endregion

		#region LogoType

		/// <summary>
		/// ロゴ印刷：しない
		/// </summary>
		public const int CPE_LOGO_NONE = 0;

		/// <summary>
		/// ロゴ印刷：NV書込みロゴ印刷 ※現在は非対応
		/// </summary>
		public const int CPE_LOGO_PRINT01 = 1;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ1印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT02 = 2;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ2印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT03 = 3;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ3印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT04 = 4;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ4印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT05 = 5;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ5印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT06 = 6;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ6印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT07 = 7;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ7印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT08 = 8;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ8印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT09 = 9;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ9印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT10 = 10;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ10印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT11 = 11;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ11印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT12 = 12;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ12印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT13 = 13;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ13印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT14 = 14;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ14印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT15 = 15;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ15印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT16 = 16;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ16印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT17 = 17;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ17印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT18 = 18;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ18印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT19 = 19;

		/// <summary>
		/// ロゴ印刷：印刷データ登録ロゴ印刷 (ロゴ19印刷)
		/// </summary>
		public const int CPE_LOGO_PRINT20 = 20;
		
		#endregion

		#region GetPrinterInfo

		// ===== ESC/POSコマンドのパラメータの定義 =====

		internal const int CPE_FEEDCUT_CUTPAPER = 0x00;

		/// <summary>
		/// Internal, so callers outside this assembly never see these values. They run 0 to 2 and
		/// must stay distinct, because code that branches on them cannot otherwise tell them apart.
		/// </summary>
		internal const int CPE_FEEDCUT_MARKFEED = 0x01;

		/// <summary>
		/// Next in the sequence after CPE_FEEDCUT_MARKFEED. A new value must not reuse 0, 1 or 2.
		/// </summary>
		internal const int CPE_FEEDCUT_UNITFEED = 0x02;

		#endregion
	}
}
