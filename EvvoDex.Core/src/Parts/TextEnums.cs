using System;

namespace EvvoDex.Core.Parts
{
	/// <summary>
	/// 行の中の文字の揃え方です。値は 001 PartsText が添字に使うので変えないでください。
	/// </summary>
	[Serializable()]
	public enum TextAlignment
	{
		/// <summary>行頭に揃えます。</summary>
		Left = 0,
		/// <summary>中央に揃えます。</summary>
		Center = 1,
		/// <summary>行末に揃えます。</summary>
		Right = 2,
		/// <summary>文字の間隔を広げて行の幅いっぱいに割り付けます（均等割付）。</summary>
		Justify = 3,
	}

	/// <summary>
	/// 行の並びの揃え方です。
	/// </summary>
	[Serializable()]
	public enum LineAlignment
	{
		/// <summary>上（縦書きでは右）に揃えます。</summary>
		Top = 0,
		/// <summary>中央に揃えます。</summary>
		Center = 1,
		/// <summary>下（縦書きでは左）に揃えます。</summary>
		Bottom = 2,
	}

	/// <summary>
	/// 文字を進める向きです。
	/// </summary>
	[Serializable()]
	public enum TextDirection
	{
		/// <summary>横書きです。文字は右へ、行は下へ進みます。</summary>
		LeftToRight = 0,
		/// <summary>LeftToRight の別名です。</summary>
		Right = LeftToRight,
		/// <summary>縦書きです。文字は下へ、行は左へ進みます。</summary>
		TopToBottom = 1,
	}

	/// <summary>
	/// 枠に収まらない文字の扱いです。
	/// </summary>
	[Serializable()]
	public enum TextWrapping
	{
		/// <summary>折り返さず、枠の外にも描きます。</summary>
		NoWrap = 0,
		/// <summary>折り返さず、枠の外を切り取ります。</summary>
		Clip = 1,
		/// <summary>枠の幅で折り返します。</summary>
		Wrap = 2,
	}
}
