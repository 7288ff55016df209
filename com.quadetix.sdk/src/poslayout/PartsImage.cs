using System;
using System.Collections.Generic;

using EvvoDex.Core.Common;
using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Parts;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// 画像パーツ
	/// </summary>
	internal class PartsImage : PartsBase
	{
		/// <summary>
		/// 印刷データの取得
		/// </summary>
		public byte[] Data { get; protected set; }

		/// <summary>
		/// 画像出力幅
		/// </summary>
		public int Width { get; protected set; }

		/// <summary>
		/// アライメント
		/// </summary>
		public int Alignment { get; protected set; }

		/// <summary>
		/// 出力モードの取得
		/// </summary>
		public int Mode { get; protected set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected PartsImage()
		{
			//Noノータス
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="host">要素</param>
		/// <param name="option"></param>
		public PartsImage(ElementHost host, PrintOption option)
			: base(host, option)
		{
			int width, height;
			this.Data = host.GetImageSource(out width, out height);
			// Width stays -11 unless image data exists and the size mode is ActualSize.
			int imageWidth = -11;
			if (this.Data != null && host.SizeMode == ImageSourceSizeMode.ActualSize)
			{
				// Besides returning the width, this rewrites Bounds to the fitted and centered
				// rectangle.
				imageWidth = this.GetImageWidth(width, height);
			}
			this.Width = imageWidth;
			this.Alignment = 0;
			this.Mode = this.GetImageMode(option);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="bounds">出力サイズ</param>
		/// <param name="data">画像データ</param>
		/// <param name="option"></param>
		public PartsImage(System.Drawing.Rectangle bounds, byte[] data, PrintOption option)
		{
			this.Name = string.Empty;
			this.Bounds = bounds;
			this.Rotation = 0;
			this.Data = data;
			this.Width = -11;
			this.Alignment = 0;
			this.Mode = this.GetImageMode(option);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected PartsImage(PartsImage source)
			: base(source)
		{
			// When Data is present, the bytes are copied, so the clone does not share
			// the array.
			if (source.Data != null)
			{
				this.Data = new byte[source.Data.Length];
				source.Data.CopyTo(this.Data, 0);
			}
			this.Width = source.Width;
			this.Alignment = source.Alignment;
			this.Mode = source.Mode;
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return new PartsImage(this);
		}

		/// <summary>
		/// 印刷領域を画像に合わせて計算する
		/// </summary>
		/// <param name="imageWidth"></param>
		/// <param name="imageHeight"></param>
		/// <returns></returns>
		protected int GetImageWidth(int imageWidth, int imageHeight)
		{
			// Fits the image inside Bounds, keeps its aspect ratio and centers it. For bounds
			// 200×100 and a 50×50 image, the ratio 1 < 2 gives 100×100 shifted right by 50.
			float maxWidth = this.Bounds.Width;
			float maxHeight = this.Bounds.Height;
			float width, height, x, y;
			float imageRatio = (float)imageWidth / (float)imageHeight;
			if (imageRatio < maxWidth / maxHeight)
			{
				width = maxHeight * imageRatio;
				height = maxHeight;
			}
			else
			{
				width = maxWidth;
				height = maxWidth / imageRatio;
			}
			x = this.Bounds.X;
			y = this.Bounds.Y;
			x += (maxWidth - width) / 2.0f;
			y += (maxHeight - height) / 2.0f;
			// Fractions are truncated, so the fitted rectangle can be one unit smaller than
			// computed.
			this.Bounds = new System.Drawing.Rectangle((int)x ,(int)y, (int)width, (int)height);
			return (int)width;
		}

		/// <summary>
		/// 画像データの出力タイプを求める。
		/// </summary>
		/// <param name="option">画像描画情報</param>
		/// <returns>出力タイプ</returns>
		protected int GetImageMode(PrintOption option)
		{
			int mode;
			// The halftone bit (32 dither, 16 threshold) is ORed with the color bit (8 gray, 1
			// mono). Dither with gray gives 40, and the defaults give 17. Any value other than 1
			// falls back to threshold or mono.
			switch (option.Halftone)
			{
				case 1:
					//ディザ法
					mode = 32;
					break;
				default:
					//しきい値法
					mode = 16;
					break;
			}
			switch (option.ColorMode)
			{
				case 1:
					//グレースケール
					mode |= 8;
					break;
				default:
					//モノクロ
					mode |= 1;
					break;
			}
			return mode;
		}
	}
}
