using System;

namespace EvvoDex.Core.Parts.Figures
{
	/// <summary>
	/// 閉じた弧の形です。
	/// </summary>
	[Serializable()]
	public enum ArcShape
	{
		/// <summary>両端を中心と結ぶ扇形です。</summary>
		Pie = 0,
		/// <summary>両端を直線で結ぶ弓形です。</summary>
		Chord = 1,
	}

	/// <summary>
	/// 多角形の形です。
	/// </summary>
	[Serializable()]
	public enum PolygonShape
	{
		/// <summary>正多角形です。</summary>
		Polygon = 0,
		/// <summary>星形です。内側の頂点は Ratio の割合の半径にあります。</summary>
		Star = 1,
	}
}
