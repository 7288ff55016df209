/*
 * Keeps the data an image part draws: the placement modes, the encoded file bytes with the pixel
 * size and resolution read from them, and the colour adjustment settings. ImageSource loads bytes
 * from a file or stream, checks that they decode, and stores them through SetData, which refreshes
 * the size and resolution. CreateImage decodes the bytes again for each caller. Only the size mode
 * and the bytes are serialized; the size and resolution are read back from the bytes when
 * restored. ImageAdjustment holds brightness, contrast, gamma, monochrome mode and threshold, and
 * reports when they change nothing.
 */
using EvvoDex.Core.Common;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts
{
	/// <summary>
	/// 画像の配置方法です。
	/// </summary>
	[Serializable()]
	public enum ImageSourceSizeMode
	{
		/// <summary>画像の解像度のまま左上に置きます。</summary>
		Normal = 0,
		/// <summary>描画先の解像度で１画素を１ドットとして左上に置きます。</summary>
		ActualSize = 1,
		/// <summary>縦横比を保って枠に収めます。</summary>
		ScaleToFit = 2,
		/// <summary>枠いっぱいに伸縮します。</summary>
		Stretch = 3,
	}

	/// <summary>
	/// 画像のデータです。符号化された画像ファイルのバイト列を持ちます。
	/// </summary>
	[Serializable()]
	public class ImageSource : ObjectBase
	{
		/// <summary>
		/// Null until an image is loaded or restored; CanUse tests only this.
		/// </summary>
		private byte[] _data;
		private int _width;
		private int _height;
		/// <summary>
		/// Horizontal and vertical resolution as read from the decoded image; they are not
		/// serialized.
		/// </summary>
		private float _dpiX;
		private float _dpiY;
		private ImageSourceSizeMode _sizeMode = ImageSourceSizeMode.Normal;

		/// <summary>
		/// 空の画像を作成します。
		/// </summary>
		public ImageSource()
		{
		}

		protected ImageSource(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_sizeMode = (ImageSourceSizeMode)info.GetValue("SizeMode", typeof(ImageSourceSizeMode));
			// SetData re-reads the width, height and resolution from the bytes, so those are not
			// stored separately.
			SetData((byte[])info.GetValue("Data", typeof(byte[])));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("SizeMode", _sizeMode);
			info.AddValue("Data", _data, typeof(byte[]));
		}

		/// <summary>
		/// 画像ファイルのバイト列を取得します。画像がなければ null です。
		/// </summary>
		public byte[] Data { get { return _data; } }

		/// <summary>
		/// 幅（画素）を取得します。
		/// </summary>
		public int Width { get { return _width; } }

		/// <summary>
		/// 高さ（画素）を取得します。
		/// </summary>
		public int Height { get { return _height; } }

		/// <summary>
		/// 画像の解像度（横）を取得します。
		/// </summary>
		internal float DpiX { get { return _dpiX; } }

		/// <summary>
		/// 画像の解像度（縦）を取得します。
		/// </summary>
		internal float DpiY { get { return _dpiY; } }

		/// <summary>
		/// 画像を描画に使えるかを取得します。
		/// </summary>
		public bool CanUse { get { return _data != null; } }

		/// <summary>
		/// 配置方法を取得または設定します。
		/// </summary>
		public ImageSourceSizeMode SizeMode
		{
			get { return _sizeMode; }
			set { UpdateValue(ref _sizeMode, value); }
		}

		/// <summary>
		/// 画像ファイルを読み込みます。パスが空なら今の画像のままです（フレームの既定のデータは空の文字列です）。
		/// </summary>
		/// <remarks>
		/// An empty path loads nothing and keeps the image: a frame passes its text here on every
		/// change, and a new image field's text is empty.
		/// </remarks>
		public void Load(string path)
		{
			if (string.IsNullOrEmpty(path)) { return; }
			using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
			{
				Load(stream);
			}
		}

		/// <summary>
		/// ストリームから画像を読み込みます。画像でないデータは例外になり、元の画像が残ります。
		/// </summary>
		public void Load(Stream stream)
		{
			MemoryStream memory = new MemoryStream();
			stream.CopyTo(memory);
			byte[] data = memory.ToArray();
			// Decoding a throwaway copy first means invalid data throws here, before BeginUpdate,
			// so the current image and its size stay as they were.
			using (System.Drawing.Image.FromStream(new MemoryStream(data))) { }

			BeginUpdate();
			SetData(data);
			EndUpdate(true);
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		internal ImageSource Clone()
		{
			ImageSource clone = new ImageSource();
			clone._sizeMode = _sizeMode;
			// The clone shares the same byte array and reads its size and resolution from it.
			clone.SetData(_data);
			return clone;
		}

		/// <summary>
		/// 画像を作成します。呼び出し側で破棄します。
		/// </summary>
		internal System.Drawing.Image CreateImage()
		{
			// Each call decodes the stored bytes again from a new stream; with no data the
			// MemoryStream constructor throws, which is why Render checks CanUse first.
			return System.Drawing.Image.FromStream(new MemoryStream(_data));
		}

		private void SetData(byte[] data)
		{
			_data = data;
			// The size is reset first so that null data leaves 0×0; in that case the resolution
			// keeps its last value.
			_width = _height = 0;
			if (data == null) { return; }
			using (System.Drawing.Image image = CreateImage())
			{
				_width = image.Width;
				_height = image.Height;
				_dpiX = image.HorizontalResolution;
				_dpiY = image.VerticalResolution;
			}
		}
	}

	/// <summary>
	/// 画像の色調整の設定です。
	/// </summary>
	[Serializable()]
	public class ImageAdjustment : ObjectBase
	{
		private int _brightness;
		private int _contrast;
		private double _gammaCorrection = 1.0;
		private MonochromeTypes _monochrome = MonochromeTypes.None;
		/// <summary>
		/// The default threshold of 128 is the midpoint of the 0–255 range.
		/// </summary>
		private int _thresholdValue = 128;

		public ImageAdjustment()
		{
		}

		protected ImageAdjustment(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_brightness = info.GetInt32("Brightness");
			_contrast = info.GetInt32("Contrast");
			_gammaCorrection = info.GetDouble("GammaCorrection");
			_monochrome = (MonochromeTypes)info.GetValue("Monochrome", typeof(MonochromeTypes));
			_thresholdValue = info.GetInt32("ThresholdValue");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Brightness", _brightness);
			info.AddValue("Contrast", _contrast);
			info.AddValue("GammaCorrection", _gammaCorrection);
			info.AddValue("Monochrome", _monochrome);
			info.AddValue("ThresholdValue", _thresholdValue);
		}

		/// <summary>
		/// 明度（-255～255、0 で変化なし）です。
		/// </summary>
		public int Brightness { get { return _brightness; } set { UpdateValue(ref _brightness, value); } }

		/// <summary>
		/// コントラスト（0 で変化なし）です。
		/// </summary>
		public int Contrast { get { return _contrast; } set { UpdateValue(ref _contrast, value); } }

		/// <summary>
		/// ガンマ値（1.0 で変化なし）です。
		/// </summary>
		public double GammaCorrection { get { return _gammaCorrection; } set { UpdateValue(ref _gammaCorrection, value); } }

		/// <summary>
		/// 白黒化の方法です。
		/// </summary>
		public MonochromeTypes Monochrome { get { return _monochrome; } set { UpdateValue(ref _monochrome, value); } }

		/// <summary>
		/// 閾値による白黒化の閾値（0～255）です。
		/// </summary>
		public int ThresholdValue { get { return _thresholdValue; } set { UpdateValue(ref _thresholdValue, value); } }

		/// <summary>
		/// 調整が何もしないかを取得します。
		/// </summary>
		internal bool IsIdentity
		{
			// None and Chameleon both count as unchanged, and ThresholdValue is not checked, so an
			// adjustment with only a threshold set is still the identity; e.g. Brightness 0,
			// Contrast 0, gamma 1.0 and Chameleon give true.
			get { return _brightness == 0 && _contrast == 0 && _gammaCorrection == 1.0 && (_monochrome == MonochromeTypes.None || _monochrome == MonochromeTypes.Chameleon); }
		}

		/// <summary>
		/// Copies the fields directly, so the clone raises no change notices while it is being
		/// filled.
		/// </summary>
		internal ImageAdjustment Clone()
		{
			ImageAdjustment clone = new ImageAdjustment();
			clone._brightness = _brightness;
			clone._contrast = _contrast;
			clone._gammaCorrection = _gammaCorrection;
			clone._monochrome = _monochrome;
			clone._thresholdValue = _thresholdValue;
			return clone;
		}
	}
}
