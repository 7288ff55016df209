/*
 * Holds a page index and raises PageIndexChanged, inside an update batch, whenever the index
 * changes to a different value. The parameterless constructor calls the virtual Reset, so a
 * derived class's Reset runs before that class's constructor body. FrameTable derives from this
 * class, and DataFrame listens to the event to refresh its text.
 */
using EvvoDex.Core.Common;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Frames
{
	/// <summary>
	/// ページ情報の抽象化クラスです。
	/// </summary>
	[Serializable()]
	public class FramePages : Common.ObjectBase
	{
		#region イベント

		/// <summary>
		/// ページインデックスが変更されたときに発生します。
		/// </summary>
		public event EventHandler PageIndexChanged;

		#endregion

		#region フィールド

		/// <summary>
		/// ページインデックスフィールドです。
		/// </summary>
		private int _pageIndex = -1;

		#endregion

		#region プロパティ

		/// <summary>
		/// ページインデックスを取得または設定します。
		/// </summary>
		public virtual int PageIndex
		{
			get { return _pageIndex; }
			set
			{
				// Assigning the current value raises nothing. There is no range check, so any int,
				// including a negative one, is stored.
				if (value != _pageIndex)
				{
					BeginUpdate();
					{
						_pageIndex = value;

						OnPageIndexChanged();
					}
					EndUpdate(true);
				}
			}
		}

		#endregion

		#region メソッド

		#region コンストラクタ

		/// <summary>
		/// ページ情報の抽象化クラスのインスタンスを作成します。
		/// </summary>
		public FramePages()
		{
			// The field starts at -1, so Reset to 0 always counts as a change and raises the
			// event, before any handler can be attached.
			Reset();
		}

		/// <summary>
		/// ページ情報の抽象化クラスのインスタンスを作成します。
		/// </summary>
		/// <param name="source">元になるインスタンスです。</param>
		protected FramePages(FramePages source) : base(source)
		{
			// The index is copied through the setter, so the event fires on the new instance,
			// which has no subscribers yet.
			PageIndex = source.PageIndex;
		}

		/// <summary>
		/// インスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製されたインスタンスです。</returns>
		public FramePages Clone()
		{
			return new FramePages(this);
		}

		#endregion

		#region ISerializableインターフェイス

		/// <summary>
		/// ページ情報の抽象化クラスのバージョンを取得します。
		/// </summary>
		public Version CurrentVersion { get { return new Version(1, 0); } }

		// シリアライズされた値を読み込むため、protectedである必要がある。
		/// <summary>
		/// 指定したシリアル化、ストリーミング コンテキストデータを使用して、ページ情報の抽象化クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="info">オブジェクトに関するシリアライズ データを保持している SerializationInfo。 </param>
		/// <param name="context">シリアライズされたデータの転送元または転送先を含んでいる StreamingContext。 </param>
		protected FramePages(SerializationInfo info, StreamingContext context)
		{
			Version ver = (Version)info.GetValue("FramePages_Version", typeof(Version));
			if (ver >= new Version(1, 0))
			{
				// Below version 1.0 the index stays at -1, since Reset is not called on this path.
				PageIndex = (int)info.GetValue("PageIndex", typeof(int));
			}
		}

		/// <summary>
		/// オブジェクトをシリアル化するために必要なデータを取得します。
		/// </summary>
		/// <param name="info">オブジェクトをシリアル化するために必要なデータを保持した SerializationInfo。</param>
		/// <param name="context">このシリアル化の転送先を表す StreamingContext。</param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("FramePages_Version", CurrentVersion);

			info.AddValue("PageIndex", PageIndex);
		}

		#endregion

		#region 初期化

		/// <summary>
		/// 既定値にリセットします。
		/// </summary>
		public virtual void Reset()
		{
			PageIndex = 0;
		}

		#endregion

		#region イベント発生メソッド

		/// <summary>
		/// ページインデックスが変更された場合に呼び出されます。
		/// </summary>
		protected virtual void OnPageIndexChanged()
		{
			// Handlers receive this instance as the sender. DataFrame compares the sender with its
			// bound table.
			if (PageIndexChanged != null) { PageIndexChanged(this, System.EventArgs.Empty); }
		}

		#endregion

		#endregion
	}
}
