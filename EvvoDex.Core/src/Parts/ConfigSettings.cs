using EvvoDex.Core.Parts.Figures;

// ConfigSettings is a namespace, not a class: 005 ElementHost.ImageAndBarcode.cs imports both
// EvvoDex.Core.Common and EvvoDex.Core.Parts and means EvvoDex.Core.Common.ConfigSettings there,
// which a class of the same name in EvvoDex.Core.Parts would make ambiguous.
namespace EvvoDex.Core.Parts.ConfigSettings
{
	/// <summary>
	/// 図形の既定値です。
	/// </summary>
	public static class Figures
	{
		/// <summary>
		/// 四角形の既定値です。
		/// </summary>
		public static class Rectangle
		{
			/// <summary>
			/// 角の半径の既定値（部品の単位系）を取得します。0 は角を丸めません。
			/// </summary>
			public static double DefaultRadius { get { return 0.0; } }
		}

		/// <summary>
		/// 多角形の既定値です。
		/// </summary>
		public static class Polygon
		{
			/// <summary>
			/// 形状の既定値を取得します。
			/// </summary>
			public static PolygonShape DefaultShape { get { return PolygonShape.Polygon; } }

			/// <summary>
			/// 角の数の既定値を取得します。
			/// </summary>
			public static int DefaultCorner { get { return 5; } }

			/// <summary>
			/// 星形の内側の頂点の半径の割合（％）の既定値を取得します。
			/// </summary>
			public static double DefaultRatio { get { return 50.0; } }
		}

		/// <summary>
		/// 弧の既定値です。
		/// </summary>
		public static class Arc
		{
			/// <summary>
			/// 閉じた時の形状の既定値を取得します。
			/// </summary>
			public static ArcShape DefaultShape { get { return ArcShape.Pie; } }

			/// <summary>
			/// 開始角度（度）の既定値を取得します。
			/// </summary>
			public static double DefaultStartAngle { get { return 0.0; } }

			/// <summary>
			/// 終了角度（度）の既定値を取得します。
			/// </summary>
			public static double DefaultEndAngle { get { return 90.0; } }

			/// <summary>
			/// 時計回りに描くかの既定値を取得します。
			/// </summary>
			public static bool DefaultIsClockwise { get { return true; } }
		}
	}
}
