using EvvoDex.Core.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Images
{
	/// <summary>
	/// 画像を描く部品の基底クラスです。
	/// </summary>
	/// <remarks>
	/// Render draws _adjustmentSource when a derived class has set it (the colour-adjusted copy
	/// of Source), otherwise Source, placed by Source.SizeMode and cut at Bounds:
	/// Normal - the image's own size (pixels at the image's resolution) at the top left;
	/// ActualSize - one image pixel per output dot (Drawing.Instance.DpiX/DpiY) at the top left;
	/// Stretch - the whole bounds; ScaleToFit - as large as fits with the aspect ratio kept,
	/// centred. Attributes.Stroke is then drawn around the bounds. A change of Source or
	/// Adjustment calls ImageSourceChanged.
	/// </remarks>
	[Serializable()]
	public abstract class ImageBase : PartsBase
	{
		/// <summary>
		/// 色調整済みの画像です。派生クラスが設定した時は Source の代わりに描画します。
		/// </summary>
		protected ImageSource _adjustmentSource;

		private ImageSource _source;
		private ImageAdjustment _adjustment;
		private ImageAttributes _attributes;

		[NonSerialized()]
		private EventHandler _imageSourceChanged_EventHandler;

		#region コンストラクタ

		/// <summary>
		/// 画像のない部品を作成します。
		/// </summary>
		public ImageBase()
		{
			SetChildren(new ImageSource(), new ImageAdjustment(), new ImageAttributes());
		}

		/// <summary>
		/// 複製元から部品を作成します。
		/// </summary>
		protected ImageBase(ImageBase source) : base(source)
		{
			SetChildren(source._source.Clone(), source._adjustment.Clone(), source._attributes.Clone());
			_adjustmentSource = source._adjustmentSource;
		}

		/// <summary>
		/// シリアル化されたデータから部品を作成します。
		/// </summary>
		protected ImageBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SetChildren((ImageSource)info.GetValue("ImageBase_Source", typeof(ImageSource)),
				(ImageAdjustment)info.GetValue("ImageBase_Adjustment", typeof(ImageAdjustment)),
				(ImageAttributes)info.GetValue("ImageBase_Attributes", typeof(ImageAttributes)));
			_adjustmentSource = (ImageSource)info.GetValue("ImageBase_AdjustmentSource", typeof(ImageSource));
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ImageBase_Source", _source, typeof(ImageSource));
			info.AddValue("ImageBase_Adjustment", _adjustment, typeof(ImageAdjustment));
			info.AddValue("ImageBase_Attributes", _attributes, typeof(ImageAttributes));
			info.AddValue("ImageBase_AdjustmentSource", _adjustmentSource, typeof(ImageSource));
		}

		private void SetChildren(ImageSource source, ImageAdjustment adjustment, ImageAttributes attributes)
		{
			_source = source;
			_adjustment = adjustment;
			_attributes = attributes;
			HookImage(_source);
			HookImage(_adjustment);
			AttachChild(_attributes);
		}

		private void HookImage(ObjectBase child)
		{
			child.Changing += Changing_EventHandler;
			child.ChangingCancel += ChangingCancel_EventHandler;
			child.Changed += _imageSourceChanged_EventHandler;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 画像を取得します。
		/// </summary>
		public ImageSource Source
		{
			get { return _source; }
		}

		/// <summary>
		/// 色調整の設定を取得します。
		/// </summary>
		public ImageAdjustment Adjustment
		{
			get { return _adjustment; }
		}

		/// <summary>
		/// 枠線を取得します。
		/// </summary>
		public ImageAttributes Attributes
		{
			get { return _attributes; }
		}

		/// <summary>
		/// 単位系を取得または設定します。枠線の幅も換算されます。
		/// </summary>
		public override UnitType Unit
		{
			get { return base.Unit; }
			set
			{
				if (value == base.Unit) { return; }
				BeginUpdate();
				_attributes.Stroke.Unit = value;
				base.Unit = value;
				EndUpdate(true);
			}
		}

		#endregion

		#region イベントハンドラ

		protected override void CreateEventHandler()
		{
			base.CreateEventHandler();
			_imageSourceChanged_EventHandler = new EventHandler(ImageSource_Changed);
		}

		private void ImageSource_Changed(object sender, EventArgs e)
		{
			ImageSourceChanged(sender, e);
		}

		/// <summary>
		/// 画像または色調整の設定が変更された時に呼び出されます。部品の変更として通知します。
		/// </summary>
		/// <param name="sender">変更元のオブジェクト。</param>
		/// <param name="e">イベントデータ。</param>
		protected virtual void ImageSourceChanged(object sender, EventArgs e)
		{
			OnChanged(sender);
		}

		#endregion

		#region 描画

		/// <summary>
		/// 画像を描画します。
		/// </summary>
		/// <param name="drawingObject">描画先のオブジェクト（Graphics）です。</param>
		public override void Render(object drawingObject)
		{
			Common.Drawing drawing = Common.Drawing.Instance;
			Graphics g = (Graphics)drawing.BeginDraw(drawingObject, Unit, RenderMatrix, Opacity);
			try
			{
				ImageSource source = _adjustmentSource != null && _adjustmentSource.CanUse ? _adjustmentSource : _source;
				if (source.CanUse)
				{
					RectD bounds = Bounds;
					RectD rect = GetImageRect(source, drawing, bounds);
					GraphicsState state = g.Save();
					GdiConvert.PageUnitToTransform(g);
					g.IntersectClip(new RectangleF((float)bounds.X, (float)bounds.Y, (float)bounds.Width, (float)bounds.Height));
					g.PixelOffsetMode = (PixelOffsetMode)drawing.ImagePixelOffsetMode;
					using (Image image = source.CreateImage())
					{
						// The image's pixels are placed by the transform: libgdiplus scales an integer destination only,
						// and on a printer draws no image from a source rectangle, so that is for opacity alone.
						g.TranslateTransform((float)rect.Left, (float)rect.Top);
						g.ScaleTransform((float)(rect.Width / image.Width), (float)(rect.Height / image.Height));
						System.Drawing.Rectangle whole = new System.Drawing.Rectangle(0, 0, image.Width, image.Height);
						if (Opacity < 1.0)
						{
							using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
							{
								System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
								matrix.Matrix33 = (float)Math.Max(0.0, Opacity);
								attributes.SetColorMatrix(matrix);
								g.DrawImage(image, whole, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
							}
						}
						else
						{
							g.DrawImage(image, whole);
						}
					}
					g.Restore(state);
				}
				drawing.DrawRectangle(null, _attributes.Stroke, Bounds);
			}
			finally
			{
				drawing.EndDraw();
			}
		}

		/// <summary>
		/// 配置方法による画像の描画範囲を部品の単位系で返します。
		/// </summary>
		private RectD GetImageRect(ImageSource source, Common.Drawing drawing, RectD bounds)
		{
			double dpiX = source.DpiX > 0 ? source.DpiX : 96.0;
			double dpiY = source.DpiY > 0 ? source.DpiY : 96.0;
			switch (_source.SizeMode)
			{
				case ImageSourceSizeMode.ActualSize:
					dpiX = drawing.DpiX;
					dpiY = drawing.DpiY;
					goto default;
				case ImageSourceSizeMode.Stretch:
					return bounds;
				case ImageSourceSizeMode.ScaleToFit:
					double width = source.Width / dpiX;
					double height = source.Height / dpiY;
					double scale = Math.Min(bounds.Width / width, bounds.Height / height);
					width *= scale;
					height *= scale;
					return new RectD(bounds.X + (bounds.Width - width) / 2, bounds.Y + (bounds.Height - height) / 2, width, height);
				default:
					return new RectD(bounds.X, bounds.Y, UnitTypeConverter.ToValue(Unit, UnitType.Inch, source.Width / dpiX),
						UnitTypeConverter.ToValue(Unit, UnitType.Inch, source.Height / dpiY));
			}
		}

		#endregion
	}
}
