/*
 * Turns a PDF417 layout element into printer values: data, column and row counts, module width,
 * step height, error correction level and quiet zone, with sizes converted by
 * PrintOption.ToMapMode. Clone copies through the protected copy constructor. AddMargin shrinks a
 * print area by the quiet zone on the edges that the rotation index selects.
 */
using System;
using System.Linq;

using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Parts;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// PDF417パーツ
	/// </summary>
	internal class PartsPdf417 : PartsBase
	{
		/// <summary>
		/// 印刷データの取得
		/// </summary>
		public string Data { get; protected set; }

		/// <summary>
		/// 横列の取得
		/// </summary>
		public int Digits { get; protected set; }

		/// <summary>
		/// 縦列の取得
		/// </summary>
		public int Steps { get; protected set; }

		/// <summary>
		/// モジュールの幅の取得
		/// </summary>
		public int ModuleWidth { get; protected set; }

		/// <summary>
		/// The default 4 holds only until the setter runs; every assignment goes through the clamp
		/// below.
		/// </summary>
		int _stepHeight = 4;
		/// <summary>
		/// ステップ高さの取得
		/// </summary>
		public int StepHeight
		{
			get
			{
				return _stepHeight;
			}
			protected set
			{
				// Limits the value to 2 through 8, e.g. 1 becomes 2, 12 becomes 8 and 5 stays 5.
				int height = value;
				height = Math.Max(height, 2);
				height = Math.Min(height, 8);
				_stepHeight = height;
			}
		}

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
		protected PartsPdf417()
		{
			//Noノータス
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="host">LayoutUtilitiesの要素</param>
		/// <param name="option"></param>
		public PartsPdf417(ElementHost host, PrintOption option)
			: base(host, option)
		{
			this.Data = host.DefaultCode;
			this.Digits = host.PDF417Column;
			this.Steps = host.PDF417Row;
			this.ModuleWidth = option.ToMapMode(host.CellPitch);
			this.StepHeight = host.PDF417XYratio;
			// PDF417EccLevel is used as an index into the ten-entry table, so only 0 through 9 are
			// accepted; others throw IndexOutOfRangeException. Index 0 and index 3 both give 0x32.
			this.EccLevel = ARRAY_ECC_LEVEL[host.PDF417EccLevel];
			this.Alignment = 0;
			// The zone is measured in modules: a cell pitch of 3 and a zone of 4 give 12 source
			// units before conversion.
			this.QuietZone = option.ToMapMode(host.CellPitch * host.QuietZone);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected PartsPdf417(PartsPdf417 source)
			: base(source)
		{
			this.Data = source.Data;
			this.Digits = source.Digits;
			this.Steps = source.Steps;
			this.ModuleWidth = source.ModuleWidth;
			// The copy passes through the clamping setter again; a value already in range is
			// unchanged.
			this.StepHeight = source.StepHeight;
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
			return new PartsPdf417(this);
		}

		/// <summary>
		/// 印刷オフセットの計算
		/// </summary>
		/// <param name="rotateIndex">回転インデックス</param>
		/// <param name="area"></param>
		public override void AddMargin(int rotateIndex, ref System.Drawing.Rectangle area)
		{
			// A zero zone leaves the area as it is.
			if (this.QuietZone != 0)
			{
				switch (rotateIndex)
				{
					// Rotation 1 moves the top edge down and reduces width and height by the zone
					// while X stays put.
					case 1:
						area.Y += this.QuietZone;
						area.Height -= this.QuietZone;
						area.Width -= this.QuietZone;
						break;
					// Rotation 2 keeps the origin and only reduces width and height.
					case 2:
						area.Width -= this.QuietZone;
						area.Height -= this.QuietZone;
						break;
					// Rotation 3 moves the left edge right and reduces width and height.
					case 3:
						area.Height -= this.QuietZone;
						area.X += this.QuietZone;
						area.Width -= this.QuietZone;
						break;
					// Index 0 and any value outside 1 to 3 trim the left and top: area
					// (0,0,100,50) with zone 4 becomes (4,4,96,46).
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
			0x32, //2
			0x30, //0
			0x31, //1
			0x32, //2 -
			0x33, //3
			0x34, //4
			0x35, //5
			0x36, //6
			0x37, //7
			0x38, //8
		};
	}
}
