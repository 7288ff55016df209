/*
 * Shows a frame whose text can come from one cell of a FrameTable instead of its own stored text.
 * The Text override reads the cell at ColumnIndex on the table's current PageIndex. The frame
 * listens to the table's PageIndexChanged, so a page move calls ResetText, which pushes the new
 * cell value, wrapped in the prefix and suffix, into the inner part. Only ColumnIndex is
 * serialized; the table reference is not.
 */
using System;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Frames
{
	/// <summary>
	/// データフレームの抽象化クラスです。
	/// </summary>
	[Serializable()]
	public class DataFrame : FrameBase
	{
		#region イベント

		/// <summary>
		/// ページがインデックスが変更された場合に発生するイベントデリゲートです。
		/// </summary>
		protected EventHandler FrameTable_PageIndexChanged_EventHandler;

		#endregion

		#region フィールド

		/// <summary>
		/// フレーム表インスタンスフィールドです。
		/// </summary>
		private FrameTable _frameTable;

		/// <summary>
		/// フレーム表項目フィールドです。
		/// </summary>
		private int _columnIndex = -1;

		#endregion

		#region プロパティ

		/// <summary>
		/// フレームエレメントのテキストを取得します。
		/// </summary>
		public override string Text
		{
			get
			{
				#region 事前チェック

				// Both a table and a non-negative column are needed. ColumnIndex starts at -1, so
				// an unbound frame falls back to its own stored text. A page outside the table's
				// view gives an empty string from the indexer.
				if (FrameTable != null && ColumnIndex >= 0)
				{
					// データフレームは内部参照している場合は表の値を返す
					return FrameTable[ColumnIndex, FrameTable.PageIndex];
				}
				else
				{
					return base.Text;
				}

				#endregion
			}
		}

		/// <summary>
		/// フレーム表のインスタンスを取得または指定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual FrameTable FrameTable
		{
			get { return _frameTable; }
			set
			{
				// The old table's handler is removed before the swap, so a replaced table no
				// longer refreshes this frame. ResetText runs only for a non-null table, and it
				// throws InvalidOperationException if the frame has no InternalParts yet.
				if (value != _frameTable)
				{
					if (_frameTable != null)
					{
						_frameTable.PageIndexChanged -= FrameTable_PageIndexChanged_EventHandler;
					}

					_frameTable = value;

					if (_frameTable != null)
					{
						_frameTable.PageIndexChanged += FrameTable_PageIndexChanged_EventHandler;

						ResetText();
					}
				}
			}
		}

		/// <summary>
		/// フレーム表の列を特定するインデックスを取得または指定します。
		/// </summary>
		public virtual int ColumnIndex
		{
			get { return _columnIndex; }
			set
			{
				// 範囲外なら例外を送出する
				int tempValue = value;
				// FrameTable here resolves to the static MaximumColumns of the FrameTable type,
				// not to the bound table's own column count, so the check works with no table set.
				// It also means -1 cannot be assigned back through this setter.
				if (tempValue < 0 || FrameTable.MaximumColumns <= tempValue) { throw new System.ArgumentOutOfRangeException(); }

				if (tempValue != _columnIndex)
				{
					BeginUpdate();
					{
						_columnIndex = tempValue;

						ResetText();
					}
					EndUpdate(true);
				}
			}
		}

		#endregion

		#region メソッド

		#region コンストラクタ

		/// <summary>
		/// データフレームの抽象化クラスのインスタンスを作成します。
		/// </summary>
		public DataFrame() : base()
		{

		}

		/// <summary>
		/// データフレームの抽象化クラスのインスタンスを作成します。
		/// </summary>
		/// <param name="source">元になるインスタンスです。</param>
		protected DataFrame(DataFrame source) : base(source)
		{
			// The column is stored before the table is assigned, so the ResetText triggered by the
			// FrameTable setter already reads the copied column. The copy shares the same table
			// instance as the source.
			_columnIndex = source.ColumnIndex;

			FrameTable = source.FrameTable;
		}

		/// <summary>
		/// インスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製されたインスタンスです。</returns>
		public override PartsBase Clone()
		{
			return new DataFrame(this);
		}

		#endregion

		#region ISerializableインターフェイス

		/// <summary>
		/// データフレームの抽象化クラスのバージョンを取得します。
		/// </summary>
		public System.Version CurrentVersion { get { return new System.Version(1, 0); } }

		// シリアライズされた値を読み込むため、protectedである必要がある。
		/// <summary>
		/// 指定したシリアル化、ストリーミング コンテキストデータを使用して、データフレームの抽象化クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="info">オブジェクトに関するシリアライズ データを保持している SerializationInfo。 </param>
		/// <param name="context">シリアライズされたデータの転送元または転送先を含んでいる StreamingContext。 </param>
		protected DataFrame(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			System.Version ver = (System.Version)info.GetValue("DataFrame_Version", typeof(System.Version));

			// Only ColumnIndex is restored. No table is stored, so a deserialized frame shows its
			// own text until a table is assigned.
			if (ver >= new System.Version(1, 0))
			{
				_columnIndex = (int)info.GetValue("ColumnIndex", typeof(int));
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
			base.GetObjectData(info, context);

			info.AddValue("DataFrame_Version", CurrentVersion);
			info.AddValue("ColumnIndex", ColumnIndex);
		}

		#endregion

		#region 解放処理

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		public override void Dispose()
		{
			// Going through the setter detaches the page handler. ResetText is not called when the
			// value is null.
			FrameTable = null;

			base.Dispose();
		}

		#endregion

		#region 初期化

		/// <summary>
		/// イベントハンドラを作成します。
		/// </summary>
		protected override void CreateEventHandler()
		{
			base.CreateEventHandler();

			FrameTable_PageIndexChanged_EventHandler = new EventHandler(FrameTable_PageIndexChanged);
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// フレーム表のページインデックスが変更された場合に呼び出されます。
		/// </summary>
		/// <param name="sender">変更元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納しているイベント。</param>
		protected virtual void FrameTable_PageIndexChanged(object sender, EventArgs e)
		{
			// Events from a table that is no longer the bound one are ignored.
			if (sender == FrameTable) { ResetText(); }
		}

		#endregion

		#endregion
	}
}
