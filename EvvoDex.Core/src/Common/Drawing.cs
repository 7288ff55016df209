using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Figures;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 部品を描画する描画先の基底クラスです。Instance に登録された描画先が全ての部品の描画に使われます。
	/// </summary>
	/// <remarks>
	/// BeginDraw prepares the drawing object (a System.Drawing.Graphics) so that coordinates are in
	/// the given unit, transformed by the part's matrix, on top of any transform the caller already
	/// set, and returns it; EndDraw restores it. The output unit is the page unit of the graphics.
	/// </remarks>
	public abstract class Drawing
	{
		/// <summary>
		/// 共有の描画先を取得または設定します。
		/// </summary>
		public static Drawing Instance { get; set; }

		/// <summary>
		/// 描画先を作成します。
		/// </summary>
		protected Drawing()
		{
			DpiX = 96.0;
			DpiY = 96.0;
			OutputUnit = UnitType.Millimeter;
		}

		/// <summary>
		/// 印刷中かを取得または設定します。印刷中は編集用の枠などを描画しません。
		/// </summary>
		public bool IsPrinting { get; set; }

		/// <summary>
		/// 横方向の解像度を取得または設定します。
		/// </summary>
		public double DpiX { get; set; }

		/// <summary>
		/// 縦方向の解像度を取得または設定します。
		/// </summary>
		public double DpiY { get; set; }

		/// <summary>
		/// 出力の単位系を取得します。
		/// </summary>
		public UnitType OutputUnit { get; protected set; }

		/// <summary>
		/// 画像描画時のピクセルオフセットモード（System.Drawing.Drawing2D.PixelOffsetMode の値）を取得または設定します。
		/// </summary>
		public int ImagePixelOffsetMode { get; set; }

		/// <summary>
		/// 指定単位系で描画を開始します。
		/// </summary>
		public object BeginDraw(object drawingObject, UnitType unit)
		{
			return BeginDraw(drawingObject, unit, null, 1.0);
		}

		/// <summary>
		/// 指定単位系、変換行列、不透明度で描画を開始します。
		/// </summary>
		/// <returns>描画に使うオブジェクトです。</returns>
		public abstract object BeginDraw(object drawingObject, UnitType unit, Matrix matrix, double opacity);

		/// <summary>
		/// 直前の BeginDraw の前の状態に戻します。
		/// </summary>
		public abstract void EndDraw();

		/// <summary>
		/// 矩形を描画します。塗りと線はそれぞれ null にできます。
		/// </summary>
		public abstract void DrawRectangle(Brush brush, Pen pen, RectD rect);

		/// <summary>
		/// 明度・コントラスト・ガンマ・白黒化を適用した画像を作成します。
		/// </summary>
		public abstract ImageSource GetAdjustmentSource(ImageSource source, ImageAdjustment adjustment);

		/// <summary>
		/// 使用できるフォント名を取得します。
		/// </summary>
		public abstract string[] GetFontNames();

		/// <summary>
		/// 解像度 dpi の値を出力単位系に変換します。
		/// </summary>
		public static double ToOutputUnit(double dpi, double value)
		{
			return UnitTypeConverter.ToValue(Instance.OutputUnit, dpi, value);
		}

		/// <summary>
		/// 解像度 dpi の矩形を出力単位系に変換します。
		/// </summary>
		public static RectD ToOutputUnit(double dpiX, double dpiY, RectD rect)
		{
			return new RectD(ToOutputUnit(dpiX, rect.X), ToOutputUnit(dpiY, rect.Y), ToOutputUnit(dpiX, rect.Width), ToOutputUnit(dpiY, rect.Height));
		}
	}
}
