using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Parts;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// バーコードパーツ
	/// </summary>
	internal class PartsBarcode : PartsBase
	{
		/// <summary>
		/// 印刷データの取得
		/// </summary>
		public string Data { get; protected set; }

		/// <summary>
		/// バーコード種別の取得
		/// </summary>
		public int Symbol { get; protected set; }

		/// <summary>
		/// バーコード高さの取得
		/// </summary>
		public int BarHeight { get; protected set; }

		/// <summary>
		/// 小さいバーの幅の取得
		/// </summary>
		public int ModuleWidth { get; protected set; }

		/// <summary>
		/// アライメントの取得
		/// </summary>
		public int Alignment { get; protected set; }

		/// <summary>
		/// テキスト表示位置
		/// </summary>
		public int TextPosition { get; protected set; }

		/// <summary>
		/// クワイエットゾーンの取得
		/// </summary>
		public int QuietZone { get; protected set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected PartsBarcode()
		{
			//Noノータス
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="host">LayoutUtilitiesの要素</param>
		/// <param name="option">印刷オプション</param>
		public PartsBarcode(ElementHost host, PrintOption option)
			: base(host, option)
		{
			this.Data = host.DefaultCode;
			// CodeType is used directly as an index. Values 0 and 7 map to -1, and anything above
			// 11 throws IndexOutOfRangeException.
			this.Symbol = ARRAY_SYMBOL[(int)host.CodeType];
			this.BarHeight = option.ToMapMode(host.BarHeight);
			this.ModuleWidth = option.ToMapMode(host.CellPitch);
			this.Alignment = 0;
			// Every nonzero BarcodeChrDisplay value gives 2.
			this.TextPosition = (host.BarcodeChrDisplay == 0) ? 0 : 2;
			// Pitch times zone count is computed before conversion, so it is rounded once. For
			// example, pitch 2 and zone 5 give ToMapMode(10).
			this.QuietZone = option.ToMapMode(host.CellPitch * host.QuietZone);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected PartsBarcode(PartsBarcode source)
			: base(source)
		{
			this.Data = source.Data;
			this.Symbol = source.Symbol;
			this.BarHeight = source.BarHeight;
			this.ModuleWidth = source.ModuleWidth;
			this.Alignment = source.Alignment;
			this.TextPosition = source.TextPosition;
			this.QuietZone = source.QuietZone;
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new PartsBarcode(this);
		}

		/// <summary>
		/// 印刷オフセットの計算
		/// </summary>
		/// <param name="rotateIndex">回転インデックス</param>
		/// <param name="area"></param>
		public override void AddMargin(int rotateIndex, ref System.Drawing.Rectangle area)
		{
			// Only the axis across the bars is trimmed. rotateIndex 1 moves the top edge down, 2
			// trims the right, 3 trims the bottom, and 0 or any other value moves the left edge
			// in. For example, X=0, W=100, QuietZone=10 gives X=10, W=90.
			if (this.QuietZone != 0)
			{
				switch (rotateIndex)
				{
					case 1:
						area.Y += this.QuietZone;
						area.Height -= this.QuietZone;
						break;
					case 2:
						area.Width -= this.QuietZone;
						break;
					case 3:
						area.Height -= this.QuietZone;
						break;
					default:
						area.X += this.QuietZone;
						area.Width -= this.QuietZone;
						break;
				}
			}
		}

		/// <summary>
		/// バーコードシンボル変換表
		/// </summary>
		static readonly int[] ARRAY_SYMBOL = new int[]
		{
			-1,
			104,
			103,
			101,
			102,
			108,
			107,
			-1,
			109,
			110,
			111,
			// Ean128 (11)
			112,
		};
	}
}
