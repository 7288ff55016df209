/*
 * Represents a guide bar as an orientation plus a page location, and a collection of such bars.
 * GuideBar copies itself through a protected copy constructor that Clone calls. Serialization
 * writes a version tag with both values, and deserialization reads the values back only when that
 * tag is at least 1.0. GuideBarCollection copies another collection by clearing itself and adding
 * a clone of each bar.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Documents
{
	#region [GuideBar]

	/// <summary>
	/// ガイドバーのクラス
	/// </summary>
    [Serializable]
	public class GuideBar : ObjectBase
	{
		private Orientation _orientation;
		private PointF _location;

		#region [Orientation]
        /// <summary>
        /// ガイドバーの方向を取得または設定します
        /// </summary>
		public virtual Orientation Orientation
		{
			get
			{
				return _orientation;
			}
			set
			{
				_orientation = value;
			}
		}
		#endregion
		#region [Location]
        /// <summary>
        /// ガイドバーのページ上の位置を取得または設定します
        /// </summary>
		public virtual PointF Location
		{
			get
			{
				return _location;
			}
			set
			{
				_location = value;
			}
		}
		#endregion

        /// <summary>
        /// GuideBarクラスのデフォルト初期化を行います
        /// </summary>
		public GuideBar()
		{
		}

        /// <summary>
        /// GuideBarクラスの指定したオブジェクトによる初期化を行います
        /// </summary>
        /// <param name="source">GuideBar のオブジェクト</param>
		protected GuideBar(GuideBar source) : base(source)
		{
			// Both values are value types (an enum and a PointF), so the copy shares no mutable
			// state with the source.
			this.Orientation = source.Orientation;
			this.Location = source.Location;
		}

        /// <summary>
        /// このインスタンスの複製を作成します
        /// </summary>
        /// <returns>複製された GuideBar</returns>
		public GuideBar Clone()
		{
			// This always constructs a GuideBar, so cloning an instance of a derived class yields
			// a plain GuideBar.
			return new GuideBar(this);
		}

        #region [Serializable]

        private Version CurrentVersion
        {
            get
            {
                // This is the version written under GuideBar_Version, which the deserialization
                // constructor compares against.
                return new Version(1, 0);
            }
        }
        /// <summary>
        /// GuideBarクラスの逆シリアル化コンストラクタです
        /// </summary>
        protected GuideBar(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo.GetValue throws when the key is absent, so data without
            // GuideBar_Version cannot be read.
            Version version = (Version)info.GetValue("GuideBar_Version", typeof(Version));
            // A stored 1.0 passes and both values are read; a lower stored version such as 0.9
            // skips the block, leaving Orientation at enum value 0 and Location at (0,0).
            if (version >= new Version(1, 0))
            {
                this._orientation = (Orientation)info.GetValue("Orientation", typeof(Orientation));
                this.Location = (PointF)info.GetValue("Location", typeof(PointF));
            }
        }

        /// <summary>
        /// GuideBarへのシリアル化を行います
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must match those read in the deserialization constructor.
            info.AddValue("GuideBar_Version", this.CurrentVersion);
            info.AddValue("Orientation", this.Orientation);
            info.AddValue("Location", this.Location);
        }
        #endregion
    }
	#endregion

    #region [GuideBarCollection]

    /// <summary>
    /// ガイドバーのコレクションクラス
    /// </summary>
    [Serializable]
    public sealed class GuideBarCollection : CollectionBase<GuideBar>
    {
        /// <summary>
        /// GuideBarCollectionクラスのデフォルト初期化を行います
        /// </summary>
        public GuideBarCollection()
        {
        }

        /// <summary>
        /// GuideBarCollectionクラスの逆シリアル化コンストラクタです
        /// </summary>
        public GuideBarCollection(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        /// <summary>
        /// コレクションの複製を作成します
        /// </summary>
        public override void CloneCopy(CollectionBase<GuideBar> source)
        {
            // コレクションのアイテムをクリアする
            this.Clear();
            // コレクションのコピーを作成する
            foreach (GuideBar bar in source)
            {
                // Adding clones keeps later edits to this collection's bars from reaching the
                // source; an empty source leaves this collection empty after Clear.
                this.Add(bar.Clone());
            }
        }
    }
    #endregion
}
