/*
 * Turns a QR code layout element into printer values: data, module size, error correction level
 * and quiet zone, with sizes converted by PrintOption.ToMapMode. Clone copies through the
 * protected copy constructor. AddMargin shrinks a print area by the quiet zone on the edges that
 * the rotation index selects.
 */
using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Parts;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// QRコードパーツ
	/// </summary>
	internal class PartsQrcode : PartsBase
	{
		/// <summary>
		/// 印刷データの取得
		/// </summary>
		public string Data { get; protected set; }

		/// <summary>
		/// 1モジュールの出力サイズの取得
		/// </summary>
		public int ModuleSize { get; protected set; }

		/// <summary>
		/// 誤り訂正レベルの取得
		/// </summary>
		public int EccLevel { get; protected set; }

		/// <summary>
		/// アライメントの取得
		/// </summary>
		public int Alignment { get; protected set; }

		/// <summary>
		/// クワイエットゾーンの取得
		/// </summary>
		public int QuietZone { get; protected set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected PartsQrcode()
		{
			//Noノータス
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="host">LayoutUtilitiesの要素</param>
		/// <param name="option"></param>
		public PartsQrcode(ElementHost host, PrintOption option)
			: base(host, option)
		{
			this.Data = host.DefaultCode;
			this.ModuleSize = option.ToMapMode(host.CellPitch);
			// EccLevel is cast to an index into the five-entry table; index 4 gives -1, and
			// anything above 4 throws IndexOutOfRangeException.
			this.EccLevel = ARRAY_ECC_LEVEL[(int)host.EccLevel];
			this.Alignment = 0;
			// Pitch times zone count, converted once: a pitch of 2 and a zone of 4 give 8 source
			// units.
			this.QuietZone = option.ToMapMode(host.CellPitch * host.QuietZone);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected PartsQrcode(PartsQrcode source)
			: base(source)
		{
			this.Data = source.Data;
			this.ModuleSize = source.ModuleSize;
			this.EccLevel = source.EccLevel;
			this.Alignment = source.Alignment;
			this.QuietZone = source.QuietZone;
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new PartsQrcode(this);
		}

		/// <summary>
		/// 印刷オフセットの計算
		/// </summary>
		/// <param name="rotateIndex">回転インデックス</param>
		/// <param name="area"></param>
		public override void AddMargin(int rotateIndex, ref System.Drawing.Rectangle area)
		{
			// A zero zone leaves the area unchanged.
			if (this.QuietZone != 0)
			{
				switch (rotateIndex)
				{
					// Rotation 1 moves the top edge and reduces width and height, keeping X.
					case 1:
						area.Y += this.QuietZone;
						area.Height -= this.QuietZone;
						area.Width -= this.QuietZone;
						break;
					// Rotation 2 keeps the origin and reduces both sizes.
					case 2:
						area.Width -= this.QuietZone;
						area.Height -= this.QuietZone;
						break;
					// Rotation 3 moves the left edge and reduces both sizes, keeping Y.
					case 3:
						area.Height -= this.QuietZone;
						area.X += this.QuietZone;
						area.Width -= this.QuietZone;
						break;
					// Index 0 and values outside 1 to 3 trim left and top: (10,10,80,80) with zone
					// 8 becomes (18,18,72,72).
					default:
						area.X += this.QuietZone;
						area.Width -= this.QuietZone;
						area.Y += this.QuietZone;
						area.Height -= this.QuietZone;
						break;
				}
			}
		}

		/// <summary>
		/// 誤り訂正レベル変換表
		/// </summary>
		static readonly int[] ARRAY_ECC_LEVEL = new int[]
		{
			0x30, //7%
			0x31, //15%
			0x32, //25%
			0x33, //30%
			-1,
		};
	}
}
