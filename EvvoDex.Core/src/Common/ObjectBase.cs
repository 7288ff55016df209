using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Common
{
	/// <summary>
	/// 変更通知とシリアル化の基底クラスです。
	/// </summary>
	/// <remarks>
	/// Changing is raised when a change starts, Changed when it ends with a change, and
	/// ChangingCancel when it ends without one. BeginUpdate/EndUpdate batch the changes made
	/// between them: only the outermost pair notifies, and a true from any nested EndUpdate (or a
	/// change reported by a child while the batch is open) makes the batch end with Changed.
	/// </remarks>
	[Serializable()]
	public abstract class ObjectBase : ISerializable
	{
		#region イベント

		/// <summary>
		/// 変更が始まる時に発生します。
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler Changing;

		/// <summary>
		/// 変更が中止された時に発生します。
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler ChangingCancel;

		/// <summary>
		/// 変更された時に発生します。
		/// </summary>
		[field: NonSerialized()]
		public event EventHandler Changed;

		/// <summary>
		/// 子オブジェクトの Changing を自身へ転送するデリゲートです。
		/// </summary>
		[NonSerialized()]
		protected EventHandler Changing_EventHandler;

		/// <summary>
		/// 子オブジェクトの ChangingCancel を自身へ転送するデリゲートです。
		/// </summary>
		[NonSerialized()]
		protected EventHandler ChangingCancel_EventHandler;

		/// <summary>
		/// 子オブジェクトの Changed を自身へ転送するデリゲートです。
		/// </summary>
		[NonSerialized()]
		protected EventHandler Changed_EventHandler;

		#endregion

		#region フィールド

		[NonSerialized()]
		private int _updateCount;

		[NonSerialized()]
		private bool _updateChanged;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// インスタンスを作成します。
		/// </summary>
		protected ObjectBase()
		{
			CreateEventHandler();
		}

		/// <summary>
		/// 複製元からインスタンスを作成します。
		/// </summary>
		/// <param name="source">複製元です。</param>
		protected ObjectBase(ObjectBase source) : this()
		{
		}

		/// <summary>
		/// シリアル化されたデータからインスタンスを作成します。
		/// </summary>
		protected ObjectBase(SerializationInfo info, StreamingContext context) : this()
		{
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
		}

		/// <summary>
		/// GetObjectData の値を書き出します。列挙型の値は SerializedEnum に、フォントは SerializedFont に包みます。
		/// </summary>
		/// <remarks>
		/// Mono's SoapFormatter reads an enum value stored in a SerializationInfo back as 0. A wrapped
		/// value comes back intact, and (E)info.GetValue(name, typeof(E)) still returns the enum,
		/// because the formatter converter turns the wrapper into the requested enum type.
		/// </remarks>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationInfo data = new SerializationInfo(info.ObjectType, new FormatterConverter());
			GetObjectData(data, context);
			info.FullTypeName = data.FullTypeName;
			info.AssemblyName = data.AssemblyName;
			foreach (SerializationEntry entry in data)
			{
				if (entry.Value != null && entry.Value.GetType().IsEnum)
				{
					info.AddValue(entry.Name, new SerializedEnum((Enum)entry.Value));
				}
				else if (entry.Value is System.Drawing.Font)
				{
					info.AddValue(entry.Name, new SerializedFont((System.Drawing.Font)entry.Value));
				}
				else
				{
					info.AddValue(entry.Name, entry.Value, entry.ObjectType);
				}
			}
		}

		#endregion

		#region 更新処理

		/// <summary>
		/// BeginUpdate と EndUpdate の区間の中かを取得します。
		/// </summary>
		protected bool IsUpdating { get { return _updateCount > 0; } }

		/// <summary>
		/// 一連の変更を開始します。最も外側の呼び出しだけが Changing を通知します。
		/// </summary>
		public virtual void BeginUpdate()
		{
			if (_updateCount == 0)
			{
				_updateChanged = false;
				RaiseChanging(this);
			}
			_updateCount++;
		}

		/// <summary>
		/// 一連の変更を終了します。
		/// </summary>
		/// <param name="changed">この区間で変更したか。</param>
		public virtual void EndUpdate(bool changed)
		{
			if (changed) { _updateChanged = true; }
			if (_updateCount > 0) { _updateCount--; }

			if (_updateCount == 0)
			{
				if (_updateChanged)
				{
					_updateChanged = false;
					OnChanged(this);
				}
				else
				{
					OnChangingCancel(this);
				}
			}
		}

		/// <summary>
		/// 変更の開始を通知します。更新区間の中では通知しません。
		/// </summary>
		protected virtual void OnChanging(object sender)
		{
			if (_updateCount == 0) { RaiseChanging(sender); }
		}

		/// <summary>
		/// 変更の中止を通知します。更新区間の中では通知しません。
		/// </summary>
		protected virtual void OnChangingCancel(object sender)
		{
			if (_updateCount == 0 && ChangingCancel != null) { ChangingCancel(sender, EventArgs.Empty); }
		}

		/// <summary>
		/// 変更を通知します。更新区間の中では、区間の終わりに一度だけ通知します。
		/// </summary>
		protected virtual void OnChanged(object sender)
		{
			if (_updateCount > 0)
			{
				_updateChanged = true;
				return;
			}
			if (Changed != null) { Changed(sender, EventArgs.Empty); }
		}

		/// <summary>
		/// 値が変わる時だけ、一つの更新区間でフィールドを書き換えます。
		/// </summary>
		protected void UpdateValue<T>(ref T field, T value)
		{
			if (Equals(field, value)) { return; }
			BeginUpdate();
			field = value;
			EndUpdate(true);
		}

		private void RaiseChanging(object sender)
		{
			if (Changing != null) { Changing(sender, EventArgs.Empty); }
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// 子オブジェクトのイベントを転送するデリゲートを作成します。全てのコンストラクタから呼ばれます。
		/// </summary>
		protected virtual void CreateEventHandler()
		{
			Changing_EventHandler = new EventHandler(ObjectBase_Changing);
			ChangingCancel_EventHandler = new EventHandler(ObjectBase_ChangingCancel);
			Changed_EventHandler = new EventHandler(ObjectBase_Changed);
		}

		/// <summary>
		/// 子オブジェクトの変更を自身の変更として通知するように購読します。
		/// </summary>
		protected void AttachChild(ObjectBase child)
		{
			child.Changing += Changing_EventHandler;
			child.ChangingCancel += ChangingCancel_EventHandler;
			child.Changed += Changed_EventHandler;
		}

		/// <summary>
		/// AttachChild で始めた購読をやめます。
		/// </summary>
		protected void DetachChild(ObjectBase child)
		{
			child.Changing -= Changing_EventHandler;
			child.ChangingCancel -= ChangingCancel_EventHandler;
			child.Changed -= Changed_EventHandler;
		}

		/// <summary>
		/// 子オブジェクトの変更開始を通知します。
		/// </summary>
		protected virtual void ObjectBase_Changing(object sender, EventArgs e)
		{
			OnChanging(sender);
		}

		/// <summary>
		/// 子オブジェクトの変更中止を通知します。
		/// </summary>
		protected virtual void ObjectBase_ChangingCancel(object sender, EventArgs e)
		{
			OnChangingCancel(sender);
		}

		/// <summary>
		/// 子オブジェクトの変更を通知します。
		/// </summary>
		protected virtual void ObjectBase_Changed(object sender, EventArgs e)
		{
			OnChanged(sender);
		}

		#endregion
	}
}
