/*
 * Holds the pen used for an image's border, attached as a child so that its changes reach this
 * object. The pen starts black, is restored from serialized data, and is copied by Clone.
 */
using EvvoDex.Core.Common;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts
{
	/// <summary>
	/// 画像の枠線です。
	/// </summary>
	[Serializable()]
	public class ImageAttributes : ObjectBase
	{
		private Pen _stroke;

		/// <summary>
		/// 黒の枠線を作成します。
		/// </summary>
		public ImageAttributes()
		{
			_stroke = new Pen(Color.FromArgb(255, 0, 0, 0));
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化されたデータから作成します。
		/// </summary>
		protected ImageAttributes(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			_stroke = (Pen)info.GetValue("ImageAttributes_Stroke", typeof(Pen));
			AttachChild(_stroke);
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ImageAttributes_Stroke", _stroke, typeof(Pen));
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		internal ImageAttributes Clone()
		{
			ImageAttributes clone = new ImageAttributes();
			// The new object's default black pen is detached and replaced by a copy of this pen,
			// so the clone is attached only to its own pen.
			clone.DetachChild(clone._stroke);
			clone._stroke = _stroke.Clone();
			clone.AttachChild(clone._stroke);
			return clone;
		}

		/// <summary>
		/// 画像の枠線を取得します。
		/// </summary>
		public Pen Stroke
		{
			get { return _stroke; }
		}
	}
}
