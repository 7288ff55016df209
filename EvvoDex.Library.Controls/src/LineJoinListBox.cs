using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingLineJoin = System.Drawing.Drawing2D.LineJoin;
using CommonLineJoin = EvvoDex.Core.Common.LineJoin;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing;

namespace EvvoDex.Library.Controls {
	/// <summary>
	///  <para>
	///		Provides a control window that represents a Windows list box. A list box contains a list of items that the user can select
	///		with the mouse or keyboard. The list box can have a vertical scroll bar. This class also handles that scroll bar.
	///	 </para>
	/// </summary>
	public partial class LineJoinListBox : ListBox {
		[ReadOnly(true)]
		public CommonLineJoin[] LineJoins {
			get {
				int i = 0;
				int count = this.Items.Count;
				CommonLineJoin[] values = new CommonLineJoin[count];

				foreach (object item in Items) {
					values[i++] = (CommonLineJoin)Enum.Parse(typeof(CommonLineJoin), item.ToString());
				}

				return values;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				// Null and empty arrays are both rejected.
				if (value.Length < 1) {
					throw new ArgumentException();
				}

				this.BeginUpdate();
				Items.Clear();

				foreach (CommonLineJoin item in value) {
					Items.Add(item);
				}
				this.EndUpdate();
			}
		}

		[Browsable(false)]
		public CommonLineJoin Value {
			get {
				// With no selection, this returns the enum's zero value.
				CommonLineJoin value = 0;

				if (SelectedItem != null) {
					value = (CommonLineJoin)Enum.Parse(typeof(CommonLineJoin), SelectedItem.ToString());
				}

				return value;
			}
			set {
				// Undefined values throw before any selection change.
				if (!Enum.IsDefined(typeof(CommonLineJoin), value)) {
					throw new InvalidEnumArgumentException();
				}

				this.SelectedItem = value;
			}
		}

		/// <summary>
		/// Hiding DrawMode Property
		/// Double buffering is used in OwnerDrawFixed and OwnerDrawVariable
		/// </summary>
		public new DrawMode DrawMode {
			get {
				return base.DrawMode;
			}
			set {
				base.DrawMode = value;
				switch (base.DrawMode) {
					case DrawMode.OwnerDrawFixed:
					case DrawMode.OwnerDrawVariable:
						this.DoubleBuffered = true;
						break;
					default:
						this.DoubleBuffered = false;
						break;
				}
			}
		}

		/// <summary>
		/// Hiding SelectionMode Property
		/// This listbox only supports in Single
		/// </summary>
		public override SelectionMode SelectionMode {
			get {
				return base.SelectionMode;
			}
			set {
				if (value != SelectionMode.One) {
					throw new System.NotSupportedException();
				}
			}
		}

		public LineJoinListBox() {
			InitializeComponent();
		}

		protected override void OnDrawItem(DrawItemEventArgs e) {
			/* 윈도우 그리기 과정에서, 최초 생성시 호출되는 것으로 보임. 무효한 값을 받음. */
			if (e.Index < 0) {
				base.OnDrawItem(e);
				return;
			}

			/* 사용될 GDI+ graphic 변수 */
			Graphics g = e.Graphics;

			/* 컨트롤에 그려질 영역 */
			RectangleF rect = e.Bounds;

			/* 그려질 박스의 아이템 값 */
			CommonLineJoin join = (CommonLineJoin)Enum.Parse(typeof(CommonLineJoin), Items[e.Index].ToString());

			/* 선 색 설정 */
			Color colorPen = ForeColor;

			if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled) {
				// Disable
				colorPen = SystemColors.ControlDark;
			} else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
				// Focus
				colorPen = BackColor;
			}

			/* 안티얼라이싱을 사용하지 않고 그릴 영역 설정 */
			float len = rect.Width / 3f;

			// The corner takes the middle third of the item, inset 2 px.
			rect.X += len;
			rect.Width = len;
			rect.Inflate(-2f, -2f);

			/* 그리기 펜 생성 */
			Pen pen = new Pen(colorPen, rect.Height / 2f);
			// The pen is half the inset height (13 px at ItemHeight 30), and the chosen join
			// shapes the corner.
			pen.LineJoin = ToLineJoin(join);
			pen.StartCap = LineCap.Flat;
			pen.EndCap = LineCap.Flat;

			/* 선택시는 배경을 그림 */
			if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled) {
				e.DrawBackground();
			}

			/* 박스를 그림 */
			len = pen.Width / 2f;	// 펜 크기의 2분의 1만큼 크기 조절
			// The stroke is centred on the path, so the top and right edges move in by half the
			// pen width while the bottom stays put. With a 13 px pen that is 6.5 px.
			rect.Y += len;
			rect.Width -= len;
			rect.Height -= len;

			PointF[] points = new PointF[3] {
					new PointF(rect.Left, rect.Top),
					new PointF(rect.Right, rect.Top),
					new PointF(rect.Right, rect.Bottom)
				};
			// This is one connected polyline, so the join is applied at the single right-angle
			// corner. Two separate lines would show no join.
			g.DrawLines(pen, points);

			/* 펜 제거 */
			pen.Dispose();
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e) {
			base.OnMeasureItem(e);
		}

		/// <summary>
		/// This method inserts all CommonLineJoin enum into items.
		/// </summary>
		public void SetDefaultItems() {
			Array all = Enum.GetValues(typeof(CommonLineJoin));
			int count = all.Length;
			object[] newItems = new object[count];
			Array.Copy(all, newItems, count);

			BeginUpdate();
			Items.Clear();
			Items.AddRange(newItems);
			EndUpdate();
		}

		/// <summary>
		/// Converts the LineJoin value to DrawingLineJoin value.
		/// </summary>
		public DrawingLineJoin ToLineJoin(CommonLineJoin join) {
			// Miter and any undefined value map to Miter.
			DrawingLineJoin result = DrawingLineJoin.Miter;

			switch (join) {
				case CommonLineJoin.Bevel:
					result = DrawingLineJoin.Bevel;
					break;
				case CommonLineJoin.Round:
					result = DrawingLineJoin.Round;
					break;
				case CommonLineJoin.Miter:
				default:
					break;
			}

			return result;
		}
	}
}
