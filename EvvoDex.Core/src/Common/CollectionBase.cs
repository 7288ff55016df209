using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 変更通知付きのコレクションの基底クラスです。
	/// </summary>
	/// <remarks>
	/// Every change goes through ClearItems, InsertItem, RemoveItem or SetItem, which derived
	/// collections override to hook their items. Each change is one BeginUpdate/EndUpdate batch,
	/// so CollectionChanging/CollectionChanged are raised once per change, or once per outer batch.
	/// Items are serialized one entry each (Count, Item0, Item1, ...) rather than as one array,
	/// because Mono fills arrays of ISerializable objects only after the owner's constructor ran.
	/// </remarks>
	[Serializable()]
	public class CollectionBase<T> : ObjectBase, IEnumerable<T>
	{
		#region イベント

		/// <summary>
		/// コレクションの変更が始まる時に発生します。
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler CollectionChanging;

		/// <summary>
		/// コレクションの変更が中止された時に発生します。
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler CollectionChangingCancel;

		/// <summary>
		/// コレクションが変更された時に発生します。
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler CollectionChanged;

		#endregion

		private readonly List<T> _items = new List<T>();

		#region コンストラクタ

		/// <summary>
		/// 空のコレクションを作成します。
		/// </summary>
		public CollectionBase()
		{
		}

		/// <summary>
		/// シリアル化されたデータからコレクションを作成します。
		/// </summary>
		protected CollectionBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			int count = info.GetInt32("Count");
			for (int i = 0; i < count; i++)
			{
				InsertItem(i, (T)info.GetValue("Item" + i, typeof(T)));
			}
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Count", _items.Count);
			for (int i = 0; i < _items.Count; i++)
			{
				info.AddValue("Item" + i, _items[i], typeof(T));
			}
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 要素数を取得します。
		/// </summary>
		public int Count { get { return _items.Count; } }

		/// <summary>
		/// 指定位置の要素を取得または設定します。
		/// </summary>
		public T this[int index]
		{
			get { return _items[index]; }
			set { SetItem(index, value); }
		}

		#endregion

		#region 操作

		/// <summary>
		/// 末尾に追加します。
		/// </summary>
		public void Add(T item)
		{
			InsertItem(_items.Count, item);
		}

		/// <summary>
		/// 指定位置に挿入します。
		/// </summary>
		public void Insert(int index, T item)
		{
			InsertItem(index, item);
		}

		/// <summary>
		/// 要素を削除します。
		/// </summary>
		/// <returns>削除したか。</returns>
		public bool Remove(T item)
		{
			int index = _items.IndexOf(item);
			if (index < 0) { return false; }
			RemoveItem(index);
			return true;
		}

		/// <summary>
		/// 全ての要素を削除します。
		/// </summary>
		public void Clear()
		{
			ClearItems();
		}

		/// <summary>
		/// まとめて追加します。
		/// </summary>
		public virtual void AddRange(IEnumerable<T> items)
		{
			BeginUpdate();
			foreach (T item in items) { Add(item); }
			EndUpdate(true);
		}

		/// <summary>
		/// 要素を配列にコピーします。
		/// </summary>
		public T[] ToArray()
		{
			return _items.ToArray();
		}

		/// <summary>
		/// 複製元と同じ要素（同じインスタンス）に置き換えます。
		/// </summary>
		public virtual void Copy(CollectionBase<T> source)
		{
			BeginUpdate();
			Clear();
			AddRange(source);
			EndUpdate(true);
		}

		/// <summary>
		/// 複製元の要素の複製に置き換えます。複製できない要素はそのまま共有します。
		/// </summary>
		public virtual void CloneCopy(CollectionBase<T> source)
		{
			Copy(source);
		}

		/// <summary>
		/// 列挙子を返します。
		/// </summary>
		public IEnumerator<T> GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		#endregion

		#region 変更の実体

		/// <summary>
		/// 全ての要素を削除します。
		/// </summary>
		protected virtual void ClearItems()
		{
			BeginUpdate();
			bool changed = _items.Count > 0;
			_items.Clear();
			EndUpdate(changed);
		}

		/// <summary>
		/// 指定位置に要素を挿入します。
		/// </summary>
		protected virtual void InsertItem(int index, T item)
		{
			BeginUpdate();
			_items.Insert(index, item);
			EndUpdate(true);
		}

		/// <summary>
		/// 指定位置の要素を削除します。
		/// </summary>
		protected virtual void RemoveItem(int index)
		{
			BeginUpdate();
			_items.RemoveAt(index);
			EndUpdate(true);
		}

		/// <summary>
		/// 指定位置の要素を置き換えます。
		/// </summary>
		protected virtual void SetItem(int index, T item)
		{
			BeginUpdate();
			_items[index] = item;
			EndUpdate(true);
		}

		#endregion

		#region 通知

		/// <summary>
		/// 変更を開始します。最も外側の呼び出しは CollectionChanging も通知します。
		/// </summary>
		public override void BeginUpdate()
		{
			bool outermost = !IsUpdating;
			base.BeginUpdate();
			if (outermost && CollectionChanging != null) { CollectionChanging(this, EventArgs.Empty); }
		}

		/// <summary>
		/// 変更の中止を ChangingCancel と CollectionChangingCancel で通知します。
		/// </summary>
		protected override void OnChangingCancel(object sender)
		{
			base.OnChangingCancel(sender);
			if (!IsUpdating && CollectionChangingCancel != null) { CollectionChangingCancel(this, EventArgs.Empty); }
		}

		/// <summary>
		/// 変更を Changed と CollectionChanged で通知します。
		/// </summary>
		protected override void OnChanged(object sender)
		{
			base.OnChanged(sender);
			if (!IsUpdating && CollectionChanged != null) { CollectionChanged(this, EventArgs.Empty); }
		}

		#endregion
	}
}
