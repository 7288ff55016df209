using System;

using EvvoDex.Core.Drawing;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Parts;

namespace com.quadetix.sdk.poslayout
{
	/// <summary>
	/// 部品の基底。
	/// </summary>
	internal abstract class PartsBase : ICloneable
	{
		/// <summary>
		/// 名称の取得
		/// </summary>
		public string Name { get; protected set; }

		/// <summary>
		/// 座標とサイズの取得
		/// </summary>
		public System.Drawing.Rectangle Bounds { get; protected set; }

		/// <summary>
		/// 回転角の取得
		/// </summary>
		public int Rotation { get; protected set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected PartsBase()
		{
			//Noノータス
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="host">元要素</param>
		/// <param name="option"></param>
		protected PartsBase(ElementHost host, PrintOption option)
			: this()
		{
			this.Name = host.Name;
			// Location and size are converted with option.ToMapMode, so option's map mode must
			// already be set.
			this.Bounds = new System.Drawing.Rectangle(
							option.ToMapMode(host.Location.X),
							option.ToMapMode(host.Location.Y),
							option.ToMapMode(host.Size.Width),
							option.ToMapMode(host.Size.Height));
			this.Rotation = (int)host.RotationAngle;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="source">複製元</param>
		protected PartsBase(PartsBase source)
			: this()
		{
			// Rectangle is a struct, so the copy gets its own Bounds value.
			this.Name = source.Name;
			this.Bounds = source.Bounds;
			this.Rotation = source.Rotation;
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			// Every concrete part overrides this. A subclass that does not would clone to null.
			return null;
		}

		/// <summary>
		/// 印刷オフセットの計算
		/// </summary>
		/// <param name="rotateIndex">回転中心</param>
		/// <param name="area"></param>
		public virtual void AddMargin(int rotateIndex, ref System.Drawing.Rectangle area)
		{
			//Noノータス
		}
	}
}
