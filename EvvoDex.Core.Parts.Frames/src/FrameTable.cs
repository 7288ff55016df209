/*
 * Wraps a DataTable as the data source for DataFrame parts and treats each row of its DefaultView
 * as a page. RowIndex also sets PageIndex, and a Reset of the view raises PageIndexChanged, so
 * bound frames re-read their cells. Reset builds a table of MaximumColumns string columns
 * captioned by GetDefaultCaption, and rows are added from string arrays. The string indexer reads
 * and writes a cell by column and by view-row position, and gives empty text for a row outside the
 * view. Dispose releases the table and raises Disposed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Frames
{
	/// <summary>
	/// フレーム表のトレーサブルクラスです。
	/// </summary>
	[Serializable()]
	public class FrameTable : FramePages, IDisposable
	{
		#region イベント

		/// <summary>
		/// フレーム表のビューでリストが変更されたら発生するイベントデリゲートです。
		/// </summary>
		private ListChangedEventHandler _defaultView_ListChanged_EventHandler;

		/// <summary>
		/// フレーム表が解放されたときに発生します。
		/// </summary>
		public event EventHandler Disposed;

		#endregion

		#region 定数

		/// <summary>
		/// フレーム表の最大レコード数を取得します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public static int MaximumRows { get { return ConfigSettings.FrameTable.MaximumRows; } }

		/// <summary>
		/// フレーム表の最大列数を取得します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public static int MaximumColumns { get { return ConfigSettings.FrameTable.MaximumColumns; } }

		#endregion

		#region フィールド

		/// <summary>
		/// データテーブルフィールドです。
		/// </summary>
		private DataTable _dataTable = new DataTable();

		/// <summary>
		/// レコードインデックスフィールドです。
		/// </summary>
		private int _rowIndex = -1;

		/// <summary>
		/// フィールドインデックスフィールドです。
		/// </summary>
		private int _columnIndex = -1;

		#endregion

		#region プロパティ

		/// <summary>
		/// データテーブルを取得または指定します。
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual DataTable DataTable
		{
			get { return _dataTable; }
			set
			{
				// Null is refused. The ListChanged handler moves from the old view to the new one,
				// and the old table is not disposed.
				if (value == null) { throw new ArgumentNullException(); }

				if (value != _dataTable)
				{
					BeginUpdate();
					{
						_dataTable.DefaultView.ListChanged -= _defaultView_ListChanged_EventHandler;

						_dataTable = value;

						_dataTable.DefaultView.ListChanged += _defaultView_ListChanged_EventHandler;
					}
					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// レコードインデックスを取得または指定します。
		/// </summary>
		public virtual int RowIndex
		{
			get { return _rowIndex; }
			set
			{
				if (value != _rowIndex)
				{
					BeginUpdate();
					{
						_rowIndex = value;

						// There is no range check. The row becomes the page index, so
						// PageIndexChanged reaches any bound DataFrame.
						PageIndex = _rowIndex;
					}
					EndUpdate(true);
				}
			}
		}

		/// <summary>
		/// フィールドインデックスを取得または指定します。
		/// </summary>
		public virtual int ColumnIndex
		{
			get { return _columnIndex; }
			set
			{
				// An index outside the current table's columns is stored as -1: with 3 columns,
				// both 5 and -2 become -1. Unlike DataFrame.ColumnIndex, nothing is thrown.
				int tempValue = value;

				// 範囲外なら未定にセットする
				if (tempValue < 0 || tempValue >= DataTable.Columns.Count) { tempValue = -1; }

				if (tempValue != _columnIndex)
				{
					BeginUpdate();
					{
						_columnIndex = tempValue;
					}
					EndUpdate(true);
				}
			}
		}

		#endregion

		#region メソッド

		#region インデクサ

		/// <summary>
		/// インデクサです。
		/// </summary>
		/// <param name="columnIndex">フィールドインデックス。</param>
		/// <param name="rowIndex">レコードインデックス。</param>
		[System.ComponentModel.Browsable(false)]
		public virtual string this[int columnIndex, int rowIndex]
		{
			get
			{
				string s = string.Empty;
				// Rows are taken from DefaultView, so the position follows the view's sort and
				// filter. A DBNull cell converts to an empty string, but a column index outside
				// the row still throws from DataRow.
				DataRow dr = GetDataRow(rowIndex);
				if (dr != null) { s = Convert.ToString(dr[columnIndex]); }

				return s;
			}
			set
			{
				// A row outside the view is ignored without any error.
				DataRow dr = GetDataRow(rowIndex);
				if (dr != null)
				{
					BeginUpdate();
					{
						dr[columnIndex] = value;
					}
					EndUpdate(true);
				}
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// フレーム表のトレーサブルクラスのインスタンスを作成します。
		/// </summary>
		public FrameTable()
		{
			// Reset has already run once from the FramePages constructor through virtual dispatch.
			// This second call replaces that table with another fresh one.
			Reset();
		}

		/// <summary>
		/// フレーム表のトレーサブルクラスのインスタンスを作成します。
		/// </summary>
		/// <param name="source">元になるインスタンスです。</param>
		protected FrameTable(FrameTable source) : base(source)
		{
			// Copy gives this instance its own table with the same columns and rows. The table is
			// assigned before ColumnIndex because that setter clamps against
			// DataTable.Columns.Count.
			DataTable = source.DataTable.Copy();
			RowIndex = source.RowIndex;
			ColumnIndex = source.ColumnIndex;
		}

		/// <summary>
		/// インスタンスの複製を作成します。
		/// </summary>
		/// <returns>複製されたインスタンスです。</returns>
		public FrameTable Clone()
		{
			return new FrameTable(this);
		}

		#endregion

		#region ISerializableインターフェイス

		/// <summary>
		/// フレーム表のトレーサブルクラスのバージョンを取得します。
		/// </summary>
		public Version CurrentVersion { get { return new Version(1, 0); } }

		// シリアライズされた値を読み込むため、protectedである必要がある。
		/// <summary>
		/// 指定したシリアル化、ストリーミング コンテキストデータを使用して、フレーム表のトレーサブルクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="info">オブジェクトに関するシリアライズ データを保持している SerializationInfo。 </param>
		/// <param name="context">シリアライズされたデータの転送元または転送先を含んでいる StreamingContext。 </param>
		protected FrameTable(SerializationInfo info, StreamingContext context)
		{
			Version ver = (Version)info.GetValue("FrameTable_Version", typeof(Version));
			if (ver >= new Version(1, 0))
			{
				// DataTable is restored first so that ColumnIndex is clamped against the restored
				// columns. PageIndex is not read here because assigning RowIndex sets it.
				DataTable = (DataTable)info.GetValue("DataTable", typeof(DataTable));
				RowIndex = (int)info.GetValue("RowIndex", typeof(int));
				ColumnIndex = (int)info.GetValue("ColumnIndex", typeof(int));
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
			info.AddValue("FrameTable_Version", CurrentVersion);

			info.AddValue("DataTable", DataTable);
			info.AddValue("RowIndex", RowIndex);
			info.AddValue("ColumnIndex", ColumnIndex);
		}

		#endregion

		#region 解放処理

		/// <summary>
		/// リソースを解放します。
		/// </summary>
		public virtual void Dispose()
		{
			// The view handler is removed before the table is disposed. Disposed is then raised
			// with this table as the sender.
			_dataTable.DefaultView.ListChanged -= _defaultView_ListChanged_EventHandler;
			_dataTable.Dispose();

			OnDisposed(this);
		}

		#endregion

		#region 初期化

		/// <summary>
		/// イベントハンドラを作成します。
		/// </summary>
		protected override void CreateEventHandler()
		{
			base.CreateEventHandler();

			_defaultView_ListChanged_EventHandler = new ListChangedEventHandler(DefaultView_ListChanged);
		}

		/// <summary>
		/// 既定値で再初期化します。
		/// </summary>
		public override void Reset()
		{
			base.Reset();

			DataTable tempDataTable = new DataTable();

			// Each allowed column gets one string column named by GetDefaultCaption. Assigning
			// through the DataTable setter hooks the new view's ListChanged.
			for (int i = 0; i < MaximumColumns; i++)
			{
				tempDataTable.Columns.Add(GetDefaultCaption(i), typeof(string));
			}

			DataTable = tempDataTable;
		}

		#endregion

		#region テーブルの加工

		/// <summary>
		/// 列を特定するインデックスの指定から取得できる、既定のキャプション名を取得します。
		/// </summary>
		/// <param name="columnIndex">フィールドインデックス。</param>
		/// <returns>既定のキャプション名。</returns>
		public virtual string GetDefaultCaption(int columnIndex)
		{
			// The index is split into two base-26 letters, and the first one is a space below 26:
			// 0 gives " A", 25 gives " Z", 26 gives "AA", 27 gives "AB" and 701 gives "ZZ". From
			// 702 on, high - 1 runs past the alphabet and the string indexer throws
			// IndexOutOfRangeException.
			int length = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length;

			int high = columnIndex / length;
			int low = columnIndex % length;

			return string.Format("{0}{1}", high < 1 ? ' ' : "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[high - 1], "ABCDEFGHIJKLMNOPQRSTUVWXYZ"[low]);
		}

		#endregion

		#region 参照

		/// <summary>
		/// レコードを特定するインデックスの位置から<see cref="DataRow"/>を取得します。
		/// <para>範囲外指定の場合はnullが返ります。</para>
		/// </summary>
		/// <param name="rowIndex">レコードインデックス。</param>
		/// <returns>行の情報。</returns>
		protected virtual DataRow GetDataRow(int rowIndex)
		{
			DataTable currentDataTable = DataTable;

			DataRow dataRow = null;

			// 0未満または件数以上の場合はnull
			if (0 <= rowIndex && rowIndex < currentDataTable.DefaultView.Count)
			{
				// Both ends are checked against the view's count, so negative and past-the-end
				// positions return null. The indexer treats null as no row.
				dataRow = currentDataTable.DefaultView[rowIndex].Row;
			}

			return dataRow;
		}

		/// <summary>
		/// 列を特定するインデックスの位置から<see cref="DataColumn"/>を取得します。
		/// </summary>
		/// <param name="columnIndex">フィールドインデックス。</param>
		/// <returns>列の情報。</returns>
		protected virtual DataColumn GetDataColumn(int columnIndex)
		{
			DataTable currentDataTable = DataTable;

			// No range check is made before the column is looked up.
			return currentDataTable.Columns[columnIndex];
		}

		#endregion

		#region レコード操作

		/// <summary>
		/// テーブルの末尾に行を追加します。
		/// </summary>
		/// <param name="items">追加するレコードリストです。</param>
		public virtual void AddRow(string[] items)
		{
			DataTable currentDataTable = DataTable;

			// Rows.Count is one past the last row, so InsertRow appends.
			InsertRow(currentDataTable.Rows.Count, items);
		}

		/// <summary>
		/// テーブルの<paramref name="index"/>レコードに行を追加します。
		/// </summary>
		/// <param name="index">追加するレコードのインデックス。</param>
		/// <param name="items">追加するレコードリストです。</param>
		public virtual void InsertRow(int index, string[] items)
		{
			DataTable currentDataTable = DataTable;

			DataRow dataRow = currentDataTable.NewRow();
			// Items fill the columns in order, and an array longer than the column count makes
			// this assignment throw. The position passed to InsertAt is in table order, while
			// GetDataRow counts in view order, so the two differ once the view is sorted or
			// filtered.
			dataRow.ItemArray = items;
			currentDataTable.Rows.InsertAt(dataRow, index);
		}

		#endregion

		#region イベント発生メソッド

		/// <summary>
		/// フレーム表が解放されたときに呼び出されます。
		/// </summary>
		/// <param name="sender">要求元となるコントロールを指定します。</param>
		protected virtual void OnDisposed(object sender)
		{
			if (Disposed != null) { Disposed(sender, EventArgs.Empty); }
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// データビューでリストが変更された場合に呼び出されます。
		/// </summary>
		/// <param name="sender">変更元のオブジェクト。</param>
		/// <param name="e">イベントデータを格納しているイベント。</param>
		protected virtual void DefaultView_ListChanged(object sender, ListChangedEventArgs e)
		{
			// Only a full Reset of the view raises PageIndexChanged. Added, deleted or edited rows
			// raise nothing here.
			if (e.ListChangedType == ListChangedType.Reset) { OnPageIndexChanged(); }
		}

		#endregion

		#endregion
	}
}
