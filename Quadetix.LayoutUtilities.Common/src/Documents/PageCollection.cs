/*
 * Holds the pages of a document and relays each page's change notifications as collection events,
 * passing the page on as sender. A page is wired up when it enters through InsertItem or SetItem,
 * and unwired when it leaves through SetItem, RemoveItem or ClearItems, using the delegates built
 * in CreateEventHandler. BeginUpdatePage and EndUpdatePage keep a nesting depth in _pageChangings.
 * While that depth is above zero, page Changing and ChangingCancel notifications are dropped and
 * page Changed notifications only set _refreshRequire. When the outermost EndUpdatePage brings the
 * depth back to zero, one PageChanged or one PageChangingCancel is raised for the whole batch,
 * while name, default, locked and size notifications are forwarded at any depth.
 */
using System;
using System.Collections.Generic;

namespace Quadetix.LayoutUtilities.Common.Documents
{
	/// <summary>
	/// ページグループコレクションクラス。
	/// </summary>
	[Serializable]
	public class PageCollection : EvvoDex.Core.Common.CollectionBase<Page>
	{
		/// <summary>
		/// ページ情報更新フラグ。アクション処理（トランザクション）中の管理用。
		/// </summary>
		private bool _refreshRequire = false;
		/// <summary>
		/// Only the Count of this stack is read, as the nesting depth of open BeginUpdatePage
		/// calls; the pushed values themselves are never inspected, and an empty stack means no
		/// page update is open.
		/// </summary>
		Stack<bool> _pageChangings = new Stack<bool>();		// 処理中の入れ子を考慮。

		#region イベントハンドラ

		/// <summary>
		/// Backing delegates for the events below, kept as fields so the On* methods can test them
		/// for null and invoke them directly; the event accessors add and remove subscribers with
		/// Delegate.Combine and Delegate.Remove.
		/// </summary>
		private EventHandler _PageChanging = null;					//!< 印刷フォーマットプロパティ変更開始通知イベントハンドラ。
		private EventHandler _PageChangingCancel = null;				//!< 印刷フォーマットプロパティ変更中止通知イベントハンドラ。
		private EventHandler _PageChanged = null;					//!< 印刷フォーマットプロパティ変更通知イベントハンドラ。
		private NameChangingEventHandler _PageNameChanging = null;	//!< ヘッダ名称変更中通知イベントハンドラ。
		private EventHandler _PageNameChanged = null;				//!< ヘッダ名称変更通知イベントハンドラ。
		private EventHandler _PageIsDefaultChanged = null;			//!< 複数モード変更通知イベントハンドラ。
		private EventHandler _PageLockedChanged = null;				//!< レーアウト固定属性変更イベントハンドラ。
		private EventHandler _PageSizeChanged = null;				//!< 用紙サイズ変更通知イベントハンドラ。

		/// <summary>
		/// 印刷フォーマットプロパティ変更開始通知イベント（アクション処理（トランザクション）毎に一度のみ）。
		/// </summary>
		public event EventHandler PageChanging { add { _PageChanging = (EventHandler)System.Delegate.Combine(_PageChanging,  value); } remove { _PageChanging = (EventHandler)System.Delegate.Remove(_PageChanging,  value); } }

		/// <summary>
		/// 印刷フォーマットプロパティ変更中止通知イベント（アクション処理（トランザクション）毎に一度のみ）。
		/// </summary>
		public event EventHandler PageChangingCancel { add { _PageChangingCancel = (EventHandler)System.Delegate.Combine(_PageChangingCancel,  value); } remove { _PageChangingCancel = (EventHandler)System.Delegate.Remove(_PageChangingCancel,  value); } }

		/// <summary>
		/// 印刷フォーマットプロパティ変更通知イベント（アクション処理（トランザクション）毎に一度のみ）。
		/// </summary>
		public event EventHandler PageChanged { add { _PageChanged = (EventHandler)System.Delegate.Combine(_PageChanged,  value); } remove { _PageChanged = (EventHandler)System.Delegate.Remove(_PageChanged,  value); } }
		
		/// <summary>
		/// ヘッダ名称変更中通知イベント。
		/// </summary>
		public event NameChangingEventHandler PageNameChanging { add { _PageNameChanging = (NameChangingEventHandler)System.Delegate.Combine(_PageNameChanging,  value); } remove { _PageNameChanging = (NameChangingEventHandler)System.Delegate.Remove(_PageNameChanging,  value); } }

		/// <summary>
		/// ヘッダ名称変更通知イベント。
		/// </summary>
		public event EventHandler PageNameChanged { add { _PageNameChanged = (EventHandler)System.Delegate.Combine(_PageNameChanged,  value); } remove { _PageNameChanged = (EventHandler)System.Delegate.Remove(_PageNameChanged,  value); } }

		/// <summary>
		/// 複数モード変更通知イベント。
		/// </summary>
		public event EventHandler PageIsDefaultChanged { add { _PageIsDefaultChanged = (EventHandler)System.Delegate.Combine(_PageIsDefaultChanged,  value); } remove { _PageIsDefaultChanged = (EventHandler)System.Delegate.Remove(_PageIsDefaultChanged,  value); } }

		/// <summary>
		/// レイアウト固定属性変更通知イベント。
		/// </summary>
		public event EventHandler PageLockedChanged { add { _PageLockedChanged = (EventHandler)System.Delegate.Combine(_PageLockedChanged,  value); } remove { _PageLockedChanged = (EventHandler)System.Delegate.Remove(_PageLockedChanged,  value); } }

		/// <summary>
		/// 用紙サイズ変更通知イベント。
		/// </summary>
		public event EventHandler PageSizeChanged { add { _PageSizeChanged = (EventHandler)System.Delegate.Combine(_PageSizeChanged,  value); } remove { _PageSizeChanged = (EventHandler)System.Delegate.Remove(_PageSizeChanged,  value); } }

		#endregion

		/// <summary>
		/// 標準のコレクションクラスコンストラクタ。
		/// </summary>
		public PageCollection()
		{
		}

		#region Serialize 関連

		/// <summary>
		/// 逆直列化処理用のコンストラクタ。
		/// </summary>
		/// <param name="info">逆直列化に必要な情報。</param>
		/// <param name="context">コンテキスト情報。</param>
		private PageCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion
		#region クローン作成

		/// <summary>
		/// クローン作成処理。
		/// </summary>
		/// <param name="source">コピー元コレクションインスタンス。</param>
		public override void CloneCopy( EvvoDex.Core.Common.CollectionBase<Page> source )
		{
			// Clear goes through ClearItems, which unhooks the current pages before they are
			// dropped.
			Clear();
			foreach(var item in source)
			{
				// Each source page is cloned and added through InsertItem, so the copies, not the
				// source pages, receive this collection's handlers.
				Add(item.Clone());
			}
		}
	
		#endregion

		#region アクション処理（トランザクション）関連。

		/// <summary>
		/// アクション処理（トランザクション）中のイベントを抑止する。
		/// </summary>
		/// <remarks>
		/// EndUpdateCollection と対で使用する。
		/// </remarks>
		public virtual void BeginUpdateCollection()
		{
			// Collection-level batching is left to the base class and does not touch
			// _pageChangings, so it is independent of BeginUpdatePage and EndUpdatePage.
			base.BeginUpdate();
		}

		/// <summary>
		/// アクション処理（トランザクション）中のイベントを抑止する。
		/// </summary>
		/// <param name="refresh">false=イベントを発生させない（中止）、true=イベントを発生させる。</param>
		/// <remarks>
		/// BeginUpdateCollection と対で使用する。
		/// </remarks>
		public virtual void EndUpdateCollection(bool refresh)
		{
			base.EndUpdate( refresh ) ;
		}

		/// <summary>
		/// アクション処理（トランザクション）中のイベントを抑止する。
		/// </summary>
		/// <remarks>
		/// EndUpdatePage と対で使用する。
		/// </remarks>
		public virtual void BeginUpdatePage()
		{
			// Only the outermost call raises PageChanging, with this collection as sender; the
			// depth is still zero here, so the depth check inside OnPageChanging lets it through,
			// while nested calls only push.
			if (_pageChangings.Count == 0) {
				this.OnPageChanging (this, EventArgs.Empty);
			}
			// The push must come after the notification, because pushing first would make
			// OnPageChanging suppress it.
			_pageChangings.Push (true);
		}

		/// <summary>
		/// アクション処理（トランザクション）中のイベントを抑止する。
		/// </summary>
		/// <remarks>
		/// BeginUpdatePage と対で使用する。
		/// </remarks>
		public virtual void EndUpdatePage(bool refresh)
		{
			// Pop throws InvalidOperationException when no BeginUpdatePage call is open, so every
			// EndUpdatePage needs a matching BeginUpdatePage.
			_pageChangings.Pop ();
			// A false refresh never clears an earlier request, whether it came from an inner
			// EndUpdatePage or from a page Changed during the batch; once set, the flag stays set
			// until the outermost end.
			if (refresh) {
				_refreshRequire = refresh;
			}
			// Example: Begin, Begin, then a page raises Changed and OnPageChanged sets
			// _refreshRequire; End(false) leaves depth 1 and raises nothing; End(false) reaches
			// depth 0 and raises one PageChanged. With no refresh anywhere in the batch, the final
			// End raises PageChangingCancel instead.
			if (_pageChangings.Count == 0) {
				if (_refreshRequire) {
					// The flag is reset before raising so the next batch starts without a pending
					// refresh.
					_refreshRequire = false;
					this.OnPageChanged (this, EventArgs.Empty);
				}
				else {
					// At depth zero the depth check in OnPageChangingCancel lets this through,
					// with this collection as sender.
					this.OnPageChangingCancel (this, EventArgs.Empty);
				}
			}
		}
		#endregion

		#region CollectionHandler

		/// <summary>
		/// イベントハンドラデリゲートの定義。
		/// </summary>
		protected override void CreateEventHandler()
		{
			base.CreateEventHandler();
			// InsertItem, SetItem, RemoveItem and ClearItems subscribe and unsubscribe these
			// delegates, so they need to be assigned before any page is added.
			Page_Changing_EventHandler = new EventHandler(this.Page_Changing);
			Page_ChangingCancel_EventHandler = new EventHandler(this.Page_ChangingCancel);
			Page_Changed_EventHandler = new EventHandler(this.Page_Changed);
			Page_NameChanging_EventHandler = new NameChangingEventHandler(this.Page_NameChanging);
			Page_NameChanged_EventHandler = new EventHandler(this.Page_NameChanged);
			Page_IsDefaultChanged_EventHandler = new EventHandler(this.Page_IsDefaultChanged);
			Page_LockedChanged_EventHandler = new EventHandler(this.Page_LockedChanged);
			Page_SizeChanged_EventHandler = new EventHandler(this.Page_SizeChanged);
		}
		/// <summary>
		/// Protected so subclasses reach the same delegates that pages are hooked to; they are
		/// assigned in CreateEventHandler.
		/// </summary>
		protected EventHandler Page_Changing_EventHandler = null;
		protected EventHandler Page_ChangingCancel_EventHandler = null;
		protected EventHandler Page_Changed_EventHandler = null;
		protected NameChangingEventHandler Page_NameChanging_EventHandler = null;
		protected EventHandler Page_NameChanged_EventHandler = null;
		protected EventHandler Page_IsDefaultChanged_EventHandler = null;
		protected EventHandler Page_LockedChanged_EventHandler = null;
		protected EventHandler Page_SizeChanged_EventHandler = null;

		/// <summary>
		/// コレクションから項目が削除中の処理。
		/// </summary>
		protected override void ClearItems()
		{
			// Each page is unhooked from all eight notifications before the base removes the
			// items, so cleared pages no longer report to this collection.
			foreach (Page item in this)
			{
				item.Changing		-= Page_Changing_EventHandler;
				item.ChangingCancel	-= Page_ChangingCancel_EventHandler;
				item.Changed		-= Page_Changed_EventHandler;
				item.NameChanging	-= Page_NameChanging_EventHandler;
				item.NameChanged	-= Page_NameChanged_EventHandler;
				item.IsDefaultChanged -= Page_IsDefaultChanged_EventHandler;
				item.LockedChanged	-= Page_LockedChanged_EventHandler;
				item.SizeChanged -= Page_SizeChanged_EventHandler;
			}
			base.ClearItems();
		}
		/// <summary>
		/// コレクションに項目が挿入中の処理。
		/// </summary>
		protected override void InsertItem(int index, Page item)
		{
			Page	child = item;

			// Subscribing before base.InsertItem wires every entering page for all eight
			// notifications.
			child.Changing		+= Page_Changing_EventHandler;
			child.ChangingCancel+= Page_ChangingCancel_EventHandler;
			child.Changed		+= Page_Changed_EventHandler;
			child.NameChanging	+= Page_NameChanging_EventHandler;
			child.NameChanged	+= Page_NameChanged_EventHandler;
			child.IsDefaultChanged	+= Page_IsDefaultChanged_EventHandler;
			child.LockedChanged	+= Page_LockedChanged_EventHandler;
			child.SizeChanged += Page_SizeChanged_EventHandler;
			base.InsertItem(index, item);
		}
		/// <summary>
		/// コレクションから項目が削除中の処理。
		/// </summary>
		protected override void RemoveItem(int index)
		{
			// The page is read before base.RemoveItem so its handlers can be detached while it is
			// still reachable by index.
			Page	child = this[index];

			child.Changing		-= Page_Changing_EventHandler;
			child.ChangingCancel-= Page_ChangingCancel_EventHandler;
			child.Changed		-= Page_Changed_EventHandler;
			child.NameChanging	-= Page_NameChanging_EventHandler;
			child.NameChanged	-= Page_NameChanged_EventHandler;
			child.IsDefaultChanged	-= Page_IsDefaultChanged_EventHandler;
			child.LockedChanged	-= Page_LockedChanged_EventHandler;
			child.SizeChanged -= Page_SizeChanged_EventHandler;
			base.RemoveItem(index);
		}
		/// <summary>
		/// コレクションに項目が更新中の処理。
		/// </summary>
		protected override void SetItem(int index, Page item)
		{
			// The outgoing page is unhooked first and the incoming one hooked afterwards, so
			// setting the same page at its own index leaves it with exactly one subscription per
			// event.
			Page	child = this[index];

			child.Changing		-= Page_Changing_EventHandler;
			child.ChangingCancel-= Page_ChangingCancel_EventHandler;
			child.Changed		-= Page_Changed_EventHandler;
			child.NameChanging	-= Page_NameChanging_EventHandler;
			child.NameChanged	-= Page_NameChanged_EventHandler;
			child.IsDefaultChanged	-= Page_IsDefaultChanged_EventHandler;
			child.LockedChanged	-= Page_LockedChanged_EventHandler;
			child.SizeChanged -= Page_SizeChanged_EventHandler;

			child				= item;
			child.Changing		+= Page_Changing_EventHandler;
			child.ChangingCancel+= Page_ChangingCancel_EventHandler;
			child.Changed		+= Page_Changed_EventHandler;
			child.NameChanging	+= Page_NameChanging_EventHandler;
			child.NameChanged	+= Page_NameChanged_EventHandler;
			child.IsDefaultChanged	+= Page_IsDefaultChanged_EventHandler;
			child.LockedChanged += Page_LockedChanged_EventHandler;
			child.SizeChanged += Page_SizeChanged_EventHandler;
			base.SetItem(index, item);
		}
		#endregion

		#region AfterHandler

		/// <summary>
		/// 印刷フォーマットプロパティ変更開始通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void Page_Changing(object sender, EventArgs e)
		{
			// OnPageChanging drops this while a page update is open, since the notification from
			// BeginUpdatePage already stands for the batch.
			this.OnPageChanging (sender, e);
		}

		/// <summary>
		/// 印刷フォーマットプロパティ変更中止通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void Page_ChangingCancel(object sender, EventArgs e)
		{
			// Dropped while a page update is open, so a cancel from a single page cannot end the
			// batch early.
			this.OnPageChangingCancel (sender, e);
		}

		/// <summary>
		/// 印刷フォーマットプロパティ変更通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void Page_Changed(object sender, EventArgs e)
		{
			// Inside a page update this only marks the batch, so that the outermost EndUpdatePage
			// raises PageChanged once.
			this.OnPageChanged (sender, e);
		}
		/// <summary>
		/// ヘッダ名称変更中通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">ヘッダ名称変更中イベントデータ。</param>
		protected virtual void Page_NameChanging(object sender, NameChangingEventArgs e)
		{
			// Name notifications ignore the update depth, and the same e object is passed on to
			// subscribers.
			this.OnPageNameChanging (sender, e);
		}
		/// <summary>
		/// ヘッダ名称変更通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void Page_NameChanged(object sender, EventArgs e)
		{
			this.OnPageNameChanged (sender, e);
		}
		/// <summary>
		/// 複数モード変更通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void Page_IsDefaultChanged(object sender, EventArgs e)
		{
			this.OnPageIsDefaultChanged (sender, e);
		}
		/// <summary>
		/// レイアウト固定属性変更通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void Page_LockedChanged(object sender, EventArgs e)
		{
			this.OnPageLockedChanged (sender, e);
		}

		/// <summary>
		/// 用紙サイズ変更通知ハンドラ。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void Page_SizeChanged(object sender, EventArgs e)
		{
			this.OnPageSizeChanged (sender, e);
		}

		#endregion

		#region OverridableHandler

		/// <summary>
		/// 印刷フォーマットプロパティ変更開始処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void OnPageChanging(object sender, EventArgs e)
		{
			// Outside a page update, each page Changing is forwarded with the page as sender.
			if (_pageChangings.Count == 0) {
				if (_PageChanging != null) {
					_PageChanging (sender, e);
				}
			}
		}

		/// <summary>
		/// 印刷フォーマットプロパティ変更中止処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void OnPageChangingCancel(object sender, EventArgs e)
		{
			// Outside a page update, each page cancel is forwarded directly.
			if (_pageChangings.Count == 0) {
				if (_PageChangingCancel != null) {
					_PageChangingCancel (sender, e);
				}
			}
		}

		/// <summary>
		/// 印刷フォーマットプロパティ変更処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void OnPageChanged(object sender, EventArgs e)
		{
			// Deferred: the flag is consumed by the outermost EndUpdatePage, which raises
			// PageChanged with this collection as sender rather than the page.
			if (_pageChangings.Count > 0) {
				_refreshRequire = true;
				return;
			}

			if (_PageChanged != null) {
				_PageChanged (sender, e);
			}
		}

		/// <summary>
		/// ヘッダ名称変更中通知処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">ヘッダ名称変更中イベントデータ。</param>
		protected virtual void OnPageNameChanging(object sender, NameChangingEventArgs e)
		{
			// Forwarded immediately whatever the update depth.
			if (_PageNameChanging != null)
			{
				_PageNameChanging(sender, e);
			}
		}
		/// <summary>
		/// ヘッダ名称変更通知処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void OnPageNameChanged(object sender, EventArgs e)
		{
			if (_PageNameChanged != null)
			{
				_PageNameChanged(sender, e);
			}
		}
		/// <summary>
		/// 複数モード変更通知処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void OnPageIsDefaultChanged(object sender, EventArgs e)
		{
			// Like the name, locked and size notifications, this one is not gated by
			// _pageChangings.
			if (_PageIsDefaultChanged != null)
			{
				_PageIsDefaultChanged(sender, e);
			}
		}
		/// <summary>
		/// レイアウト固定属性変更通知処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void OnPageLockedChanged(object sender, EventArgs e)
		{
			if (_PageLockedChanged != null)
			{
				_PageLockedChanged(sender, e);
			}
		}
		/// <summary>
		/// 用紙サイズ変更通知処理。
		/// </summary>
		/// <param name="sender">発信元。</param>
		/// <param name="e">未使用・未定義状態。</param>
		protected virtual void OnPageSizeChanged(object sender, EventArgs e)
		{
			// Forwarded immediately whatever the update depth.
			if (_PageSizeChanged != null) {
				_PageSizeChanged (sender, e);
			}
		}
		#endregion
	}

}
