/*
 * Keeps a list of parts and re-raises each part's Changing, ChangingCancel and Changed events
 * through the collection's own events, so a listener subscribes once instead of to every part.
 * Every way a part enters the list hooks it, and every way it leaves unhooks it.
 */
using EvvoDex.Core.Common;
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts
{
	/// <summary>
	/// 部品のコレクションです。含まれる部品の変更を PartsChanging/PartsChangingCancel/PartsChanged で通知します。
	/// </summary>
	[Serializable()]
	public class PartsCollection : CollectionBase<PartsBase>
	{
		/// <summary>
		/// Marking the backing fields as not serialized keeps subscribers out of the stored graph.
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler PartsChanging;

		[field: NonSerialized()]
		public event EventHandler PartsChangingCancel;

		[field: NonSerialized()]
		public event EventHandler PartsChanged;

		/// <summary>
		/// Hook and Unhook pass these same delegate instances, so removing them takes off exactly
		/// what was added.
		/// </summary>
		[NonSerialized()]
		private EventHandler _partsChanging;

		[NonSerialized()]
		private EventHandler _partsChangingCancel;

		[NonSerialized()]
		private EventHandler _partsChanged;

		/// <summary>
		/// 空のコレクションを作成します。
		/// </summary>
		public PartsCollection()
		{
		}

		/// <summary>
		/// シリアル化されたデータからコレクションを作成します。
		/// </summary>
		protected PartsCollection(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// 複製元の部品の複製に置き換えます。
		/// </summary>
		public override void CloneCopy(CollectionBase<PartsBase> source)
		{
			// Clearing unhooks the old parts, and each Add hooks the clone that Clone returns in
			// place of the source part.
			BeginUpdate();
			Clear();
			foreach (PartsBase parts in source) { Add(parts.Clone()); }
			EndUpdate(true);
		}

		protected override void CreateEventHandler()
		{
			base.CreateEventHandler();
			// Each forwarder reads the event when it fires, so handlers added after a part was
			// hooked are still reached; the sender passed on is the part itself.
			_partsChanging = new EventHandler(delegate(object sender, EventArgs e) { if (PartsChanging != null) { PartsChanging(sender, e); } });
			_partsChangingCancel = new EventHandler(delegate(object sender, EventArgs e) { if (PartsChangingCancel != null) { PartsChangingCancel(sender, e); } });
			_partsChanged = new EventHandler(delegate(object sender, EventArgs e) { if (PartsChanged != null) { PartsChanged(sender, e); } });
		}

		protected override void ClearItems()
		{
			// Unhooking has to happen before the base clears the list, because afterwards there is
			// nothing left to enumerate.
			foreach (PartsBase parts in this) { Unhook(parts); }
			base.ClearItems();
		}

		protected override void InsertItem(int index, PartsBase item)
		{
			Hook(item);
			base.InsertItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			Unhook(this[index]);
			base.RemoveItem(index);
		}

		protected override void SetItem(int index, PartsBase item)
		{
			// The outgoing part is unhooked before the new one takes its slot.
			Unhook(this[index]);
			Hook(item);
			base.SetItem(index, item);
		}

		/// <summary>
		/// 全ての部品の変更の購読をやめます。部品は一覧に残ります。
		/// </summary>
		internal void ReleaseItems()
		{
			// Unlike ClearItems, this leaves every part in the list.
			foreach (PartsBase parts in this) { Unhook(parts); }
		}

		private void Hook(PartsBase parts)
		{
			parts.Changing += _partsChanging;
			parts.ChangingCancel += _partsChangingCancel;
			parts.Changed += _partsChanged;
		}

		private void Unhook(PartsBase parts)
		{
			parts.Changing -= _partsChanging;
			parts.ChangingCancel -= _partsChangingCancel;
			parts.Changed -= _partsChanged;
		}
	}
}
