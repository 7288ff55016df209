using EvvoDex.Core.Common;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace EvvoDex.Core.Parts.Group
{
	/// <summary>
	/// 部品をまとめる部品です。
	/// </summary>
	/// <remarks>
	/// The parts keep their own page coordinates and units. Bounds is set by CalculateBounds to
	/// the box around the parts as drawn (each part's bounds through its RenderMatrix, in this
	/// group's unit); it does not move the parts. Render paints Fill over the bounds, renders the
	/// printable (while printing) or visible parts with this group's RenderMatrix applied on top
	/// of theirs, and draws Stroke around the bounds. Dispose leaves the parts alone: it only
	/// stops listening to them, so a group can collect parts it does not own.
	/// </remarks>
	[Serializable()]
	public class GroupBase : PartsBase
	{
		private readonly PartsCollection _partsList = new PartsCollection();
		private Common.Pen _stroke;
		private Common.Brush _fill;

		#region コンストラクタ

		/// <summary>
		/// 空のグループ（透明の線と塗り）を作成します。
		/// </summary>
		public GroupBase()
		{
			SetChildren(Common.Pens.Transparent, Common.Brushes.Transparent);
		}

		/// <summary>
		/// 複製元から作成します。部品も複製します。
		/// </summary>
		protected GroupBase(GroupBase source) : base(source)
		{
			SetChildren(source._stroke.Clone(), source._fill.Clone());
			_partsList.CloneCopy(source._partsList);
		}

		/// <summary>
		/// シリアル化されたデータから作成します。部品は１つずつ保存されています。
		/// </summary>
		protected GroupBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			SetChildren((Common.Pen)info.GetValue("GroupBase_Stroke", typeof(Common.Pen)), (Common.Brush)info.GetValue("GroupBase_Fill", typeof(Common.Brush)));
			int count = info.GetInt32("GroupBase_Count");
			for (int i = 0; i < count; i++)
			{
				_partsList.Add((PartsBase)info.GetValue("GroupBase_Parts" + i, typeof(PartsBase)));
			}
		}

		/// <summary>
		/// シリアル化に必要なデータを取得します。
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("GroupBase_Stroke", _stroke, typeof(Common.Pen));
			info.AddValue("GroupBase_Fill", _fill, typeof(Common.Brush));
			info.AddValue("GroupBase_Count", _partsList.Count);
			for (int i = 0; i < _partsList.Count; i++)
			{
				info.AddValue("GroupBase_Parts" + i, _partsList[i], typeof(PartsBase));
			}
		}

		private void SetChildren(Common.Pen stroke, Common.Brush fill)
		{
			_stroke = stroke;
			_fill = fill;
			AttachChild(_stroke);
			AttachChild(_fill);
			AttachChild(_partsList);
			_partsList.PartsChanging += Changing_EventHandler;
			_partsList.PartsChangingCancel += ChangingCancel_EventHandler;
			_partsList.PartsChanged += Changed_EventHandler;
		}

		/// <summary>
		/// 複製を作成します。
		/// </summary>
		public override PartsBase Clone()
		{
			return new GroupBase(this);
		}

		/// <summary>
		/// 部品の変更の購読をやめます。部品は破棄せず、一覧にも残します。
		/// </summary>
		public override void Dispose()
		{
			DetachChild(_partsList);
			_partsList.PartsChanging -= Changing_EventHandler;
			_partsList.PartsChangingCancel -= ChangingCancel_EventHandler;
			_partsList.PartsChanged -= Changed_EventHandler;
			_partsList.ReleaseItems();
			base.Dispose();
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// まとめた部品の一覧を取得します。
		/// </summary>
		public PartsCollection PartsList
		{
			get { return _partsList; }
		}

		/// <summary>
		/// 範囲の枠線を取得します。
		/// </summary>
		public Common.Pen Stroke
		{
			get { return _stroke; }
		}

		/// <summary>
		/// 範囲の塗りを取得します。
		/// </summary>
		public Common.Brush Fill
		{
			get { return _fill; }
		}

		/// <summary>
		/// 単位系を取得または設定します。枠線の幅も換算されます。部品の単位系は変わりません。
		/// </summary>
		public override UnitType Unit
		{
			get { return base.Unit; }
			set
			{
				if (value == base.Unit) { return; }
				BeginUpdate();
				_stroke.Unit = value;
				base.Unit = value;
				EndUpdate(true);
			}
		}

		#endregion

		#region メソッド

		/// <summary>
		/// 範囲を、描画された部品を囲む矩形にします。部品がなければ変えません。
		/// </summary>
		public void CalculateBounds()
		{
			if (_partsList.Count == 0) { return; }
			double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
			foreach (PartsBase parts in _partsList)
			{
				RectD r = UnitTypeConverter.ToRect(Unit, parts.Unit, parts.RenderMatrix.Transform(parts.Bounds));
				left = Math.Min(left, r.Left);
				top = Math.Min(top, r.Top);
				right = Math.Max(right, r.Right);
				bottom = Math.Max(bottom, r.Bottom);
			}
			Bounds = new RectD(left, top, right - left, bottom - top);
		}

		/// <summary>
		/// グループを描画します。
		/// </summary>
		/// <param name="drawingObject">描画先のオブジェクト（Graphics）です。</param>
		public override void Render(object drawingObject)
		{
			Common.Drawing drawing = Common.Drawing.Instance;
			Graphics g = (Graphics)drawing.BeginDraw(drawingObject, Unit, RenderMatrix, Opacity);
			try
			{
				drawing.DrawRectangle(_fill, null, Bounds);

				// 部品は自身の単位系で描くので、このグループの単位系の拡大を外してから渡す。
				// 部品の座標は出力単位系からこのグループの単位系に戻り、グループの変換行列を受ける。
				float scale = (float)UnitTypeConverter.ToValue(drawing.OutputUnit, Unit, 1.0);
				System.Drawing.Drawing2D.GraphicsState state = g.Save();
				g.ScaleTransform(1 / scale, 1 / scale);
				foreach (PartsBase parts in _partsList)
				{
					if (drawing.IsPrinting ? parts.Printable : parts.Visible) { parts.Render(g); }
				}
				g.Restore(state);

				drawing.DrawRectangle(null, _stroke, Bounds);
			}
			finally
			{
				drawing.EndDraw();
			}
		}

		#endregion
	}
}
