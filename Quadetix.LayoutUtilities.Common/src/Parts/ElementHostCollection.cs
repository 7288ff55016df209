/*
 * Keeps a collection of parts that subscribes to the NameChanging and PropertyRefresh events of
 * each ElementHost it holds and re-raises them as ElementHostNameChanging and
 * ElementHostPropertyRefresh, with the host as sender. Every path that adds, replaces, removes or
 * clears items adjusts these subscriptions, so a host that leaves the collection stops notifying
 * it. Parts that are not ElementHost are stored without subscriptions.
 */
using System;
using System.Runtime.Serialization;

using EvvoDex.Core.Parts;

namespace Quadetix.LayoutUtilities.Common.Parts
{
	/// <summary>
	/// PartsCollectionの機能拡張クラス
	/// </summary>
	[Serializable]
	public class ElementHostCollection : PartsCollection
	{
		#region 指定したオブジェクトの名前が変更される際に発生するイベント
		/// <summary>
		/// 指定したオブジェクトの名前が変更される際に発生するイベント
		/// </summary>
		protected NameChangingEventHandler ElementHost_NameChanging_EventHandler;
		/// <summary>
		/// The protected delegate fields hold the single handler instances created in
		/// CreateEventHandler. The same instance must be used for both += and -= so that removal
		/// matches the earlier subscription.
		/// </summary>
		public event NameChangingEventHandler ElementHostNameChanging;
		#endregion

		#region 指定したオブジェクトのプロパティリストの再構築が要求されたときに発生するイベント
		/// <summary>
		/// 指定したオブジェクトのプロパティリストの再構築が要求されたときに発生するイベント
		/// </summary>
		protected EventHandler ElementHost_PropertyRefresh_EventHandler;
		public event EventHandler ElementHostPropertyRefresh;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ElementHostCollection() : base() { }

		/// <summary>
		/// シリアル化用コンストラクタ
		/// </summary>
		protected ElementHostCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }
		#endregion

		#region デリゲートメソッド

		#region コレクションの内容をすべて消去
		/// <summary>
		/// コレクションの内容をすべて消去
		/// </summary>
		protected override void ClearItems()
		{
			// Every host is unsubscribed before base.ClearItems discards the items, because after
			// that they can no longer be reached.
			foreach (PartsBase item in this)
			{
				ElementHost elementHost = item as ElementHost;
				if (elementHost != null)
				{
					elementHost.NameChanging -= this.ElementHost_NameChanging_EventHandler;
					elementHost.PropertyRefresh -= this.ElementHost_PropertyRefresh_EventHandler;
				}
			}
			base.ClearItems();
		}
		#endregion

		#region 要素を挿入する
		/// <summary>
		/// 要素を挿入する
		/// </summary>
		protected override void InsertItem(int index, PartsBase item)
		{
			ElementHost elementHost = item as ElementHost;
			if (elementHost != null)
			{
				elementHost.NameChanging += this.ElementHost_NameChanging_EventHandler;
				elementHost.PropertyRefresh += this.ElementHost_PropertyRefresh_EventHandler;
			}
			base.InsertItem(index, item);
		}
		#endregion

		#region 指定した位置にある要素を削除する
		/// <summary>
		/// 指定した位置にある要素を削除する
		/// </summary>
		protected override void RemoveItem(int index)
		{
			// The item is read before base.RemoveItem so its handlers can be detached while it is
			// still at index.
			ElementHost elementHost = this[index] as ElementHost;
			if (elementHost != null)
			{
				elementHost.NameChanging -= this.ElementHost_NameChanging_EventHandler;
				elementHost.PropertyRefresh -= this.ElementHost_PropertyRefresh_EventHandler;
			}
			base.RemoveItem(index);
		}
		#endregion

		#region 指定した位置にある要素設定する
		/// <summary>
		/// 指定した位置にある要素設定する
		/// </summary>
		protected override void SetItem(int index, PartsBase item)
		{
			// Detaches the outgoing item and attaches the incoming one. If the same host is set
			// again, it ends with one subscription to each handler, not two.
			ElementHost elementHost = this[index] as ElementHost;
			if (elementHost != null)
			{
				elementHost.NameChanging -= this.ElementHost_NameChanging_EventHandler;
				elementHost.PropertyRefresh -= this.ElementHost_PropertyRefresh_EventHandler;
			}

			elementHost = item as ElementHost;
			if (elementHost != null)
			{
				elementHost.NameChanging += this.ElementHost_NameChanging_EventHandler;
				elementHost.PropertyRefresh += this.ElementHost_PropertyRefresh_EventHandler;
			}

			base.SetItem(index, item);
		}
		#endregion
		#endregion

		#region デリゲートメソッドの割り当て
		/// <summary>
		/// デリゲートメソッドの割り当て
		/// </summary>
		protected override void CreateEventHandler()
		{
			// The handler fields must be set before any item is inserted, since InsertItem
			// subscribes with whatever these fields hold.
			base.CreateEventHandler();
			this.ElementHost_NameChanging_EventHandler = new NameChangingEventHandler(this.ElementHost_NameChanging);
			this.ElementHost_PropertyRefresh_EventHandler = new EventHandler(this.ElementHost_PropertyRefresh);
		}
		#endregion

		#region 指定したオブジェクトの名前が変更される際に呼び出される
		/// <summary>
		/// 指定したオブジェクトの名前が変更される際に呼び出される
		/// </summary>
		protected virtual void ElementHost_NameChanging(object sender, NameChangingEventArgs e)
		{
			this.OnElementHostNameChanging(sender, e);
		}
		protected virtual void OnElementHostNameChanging(object sender, NameChangingEventArgs e)
		{
			// The event is raised only when something is listening, and the sender stays the
			// ElementHost, not the collection.
			if (this.ElementHostNameChanging != null)
			{
				this.ElementHostNameChanging(sender, e);
			}
		}
		#endregion

		#region 指定したオブジェクトのプロパティリストの再構築が要求されたときに呼び出される
		/// <summary>
		/// 指定したオブジェクトのプロパティリストの再構築が要求されたときに呼び出される
		/// </summary>
		protected virtual void ElementHost_PropertyRefresh(object sender, EventArgs e)
		{
			this.OnElementHostPropertyRefresh(sender, e);
		}
		protected virtual void OnElementHostPropertyRefresh(object sender, EventArgs e)
		{
			if (this.ElementHostPropertyRefresh != null)
			{
				this.ElementHostPropertyRefresh(sender, e);
			}
		}
		#endregion
	}
}
