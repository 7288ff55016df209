using System;

using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Parts;
using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// テキストパーツ
	/// </summary>
	internal class PartsText : PartsBase
	{
		/// <summary>
		/// 印刷データの取得
		/// </summary>
		public string Data { get; protected set; }

		/// <summary>
		/// 行の揃え
		/// </summary>
		public int Alignment { get; protected set; }

		/// <summary>
		/// 文字属性
		/// </summary>
		public int Attribute { get; protected set; }

		/// <summary>
		/// 文字サイズ
		/// </summary>
		public int TextSize { get; protected set; }

		/// <summary>
		/// 印刷プロパティ
		/// </summary>
		public string PrintData
		{
			get
			{
				string result = this.Data;
				// Every part ends its own line. Empty Data prints as a single "\n", and null Data
				// throws.
				if (!result.EndsWith("\n"))
				{
					result += "\n";
				}
				return result;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected PartsText()
		{
			//Noノータス
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="host">LayoutUtilitiesの要素</param>
		/// <param name="option"></param>
		public PartsText(ElementHost host, PrintOption option)
			: base(host, option)
		{
			this.Data = host.DefaultText;
			// TextAlignment indexes a 4-entry table. Index 3 prints left, the same as 0.
			this.Alignment = ARRAY_TEXT_ALIGNMENT[(int)host.TextAlignment];
			int attribute;
			// The font number sits in the low bits, with bold 8, reverse 16 and underline 128 ORed
			// in. Font B, bold and underline give 2|8|128 = 138.
			switch (host.PrinterFont)
			{
				case PrinterFont.FontA:
					//フォントA
					attribute = 1;
					break;
				case PrinterFont.FontB:
					//フォントB
					attribute = 2;
					break;
				default:
					//既定フォント
					attribute = 0;
					break;
			}
			if (host.PrinterFontBold)
			{
				//太字
				attribute |= 8;
			}
			if (host.PrinterFontReverse)
			{
				//反転
				attribute |= 16;
			}
			if (host.PrinterFontUnderline)
			{
				//下線
				attribute |= 128;
			}
			this.Attribute = attribute;
			// Width and height are 1-based, from 1 to 8. Width goes in the high nibble and height
			// in the low one, so width 2 and height 3 give 16|2 = 18. A value of 0 or above 8
			// throws.
			int textSize = ARRAY_TEXT_WIDTH[(int)host.PrinterFontWidth - 1];
			textSize |= ARRAY_TEXT_HEIGHT[(int)host.PrinterFontHeight - 1];
			this.TextSize = textSize;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected PartsText(PartsText source)
			: base(source)
		{
			this.Data = source.Data;
			this.Alignment = source.Alignment;
			this.Attribute = source.Attribute;
			this.TextSize = source.TextSize;
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new PartsText(this);
		}

		/// <summary>
		/// 行揃え変換表
		/// </summary>
		static readonly int[] ARRAY_TEXT_ALIGNMENT = new int[]
		{
			0, //左
			1, //中央
			2, //右
			0, //左
		};

		/// <summary>
		/// 文字幅変換表
		/// </summary>
		static readonly int[] ARRAY_TEXT_WIDTH = new int[]
		{
			0,   //1倍
			16,  //2倍
			32,  //3倍
			48,  //4倍
			64,  //5倍
			80,  //6倍
			96,  //7倍
			112, //8倍
		};

		/// <summary>
		/// 文字高さ変換表
		/// </summary>
		static readonly int[] ARRAY_TEXT_HEIGHT = new int[]
		{
			0, //1倍
			1, //2倍
			2, //3倍
			3, //4倍
			4, //5倍
			5, //6倍
			6, //7倍
			7, //8倍
		};
	}
}
