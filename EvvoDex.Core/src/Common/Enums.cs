using System;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 単位系です。同じ単位に複数の名前があります。
	/// </summary>
	/// <remarks>
	/// Pixel is a screen pixel and Dot an output device dot; both depend on a resolution.
	/// Millimeter is the zero value, the unit of parts: fields without an initializer (006
	/// BarcodeAd's CellUnit, whose CellPitch 0.5 and BarHeight 15 are millimetres; 005 Page's
	/// unit) must start in the unit PartsBase starts in.
	/// </remarks>
	[Serializable()]
	public enum UnitType
	{
		Millimeter = 0,
		Metric = Millimeter,
		Mm = Millimeter,
		Mmetric = Millimeter,
		Unit_mm = Millimeter,
		Inch = 1,
		English = Inch,
		In = Inch,
		Unit_in = Inch,
		Point = 2,
		Pixel = 3,
		Dot = 4,
	}

	/// <summary>
	/// ドキュメントファイルの形式です。
	/// </summary>
	public enum FileFormatType
	{
		Binary = 0,
		Xml = 1,
		SoapXml = Xml,
		Text = 2,
	}

	/// <summary>
	/// 線種です。
	/// </summary>
	[Serializable()]
	public enum DashStyle
	{
		Solid = 0,
		Dash = 1,
		Dot = 2,
		DashDot = 3,
		DashDotDot = 4,
		None = 5,
	}

	/// <summary>
	/// 線端の形です。
	/// </summary>
	[Serializable()]
	public enum LineCap
	{
		Flat = 0,
		Square = 1,
		Round = 2,
		Triangle = 3,
	}

	/// <summary>
	/// 線の結合の形です。
	/// </summary>
	[Serializable()]
	public enum LineJoin
	{
		Miter = 0,
		Bevel = 1,
		Round = 2,
	}

	/// <summary>
	/// 反転の向きです。
	/// </summary>
	[Serializable()]
	public enum FlipType
	{
		None = 0,
		Horizontal = 1,
		Vertical = 2,
	}

	/// <summary>
	/// 塗りの種類です。
	/// </summary>
	[Serializable()]
	public enum BrushType
	{
		Transparent = 0,
		Solid = 1,
	}

	/// <summary>
	/// 文字の書式です。
	/// </summary>
	[Flags()]
	[Serializable()]
	public enum FontStyle
	{
		Regular = 0,
		Default = Regular,
		Bold = 1,
		Italic = 2,
		Underline = 4,
		Strikeout = 8,
		StrikeOut = Strikeout,
	}

	/// <summary>
	/// 白黒化の方法です。
	/// </summary>
	[Serializable()]
	public enum MonochromeTypes
	{
		None = 0,
		Chameleon = 1,
		Slant = 2,
		Dither1 = 3,
		Dither2 = 4,
		ErrorDiffuse1 = 5,
		ErrorDiffuse2 = 6,
	}

	/// <summary>
	/// 透明にする色と透明度（％）です。
	/// </summary>
	[Serializable()]
	public struct TransparentColor
	{
		public Color Color { get; set; }

		public double Ratio { get; set; }
	}

	/// <summary>
	/// グラデーションの色と位置（0～100）です。
	/// </summary>
	[Serializable()]
	public struct GradientColor
	{
		public Color Color { get; set; }

		public double Offset { get; set; }
	}
}
