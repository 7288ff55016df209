using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingDashStyle = System.Drawing.Drawing2D.DashStyle;
using CommonDashStyle = EvvoDex.Core.Common.DashStyle;
using DrawingLineCap = System.Drawing.Drawing2D.LineCap;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace EvvoDex.Library.Controls {
	/// <summary>
	///  <para>
	///		Provides a control window that represents a Windows list box. A list box contains a list of items that the user can select
	///		with the mouse or keyboard. The list box can have a vertical scroll bar. This class also handles that scroll bar.
	///	 </para>
	/// </summary>
	public partial class DashStyleListBox : ListBox {
		[ReadOnly(true)]
		public CommonDashStyle[] DashStyles {
			get {
				int i = 0;
				int count = this.Items.Count;
				CommonDashStyle[] values = new CommonDashStyle[count];

				foreach (object item in Items) {
					// Items are parsed from ToString, so enum values and their names as strings
					// both work. Any other item makes Enum.Parse throw.
					values[i++] = (CommonDashStyle)Enum.Parse(typeof(CommonDashStyle), item.ToString());
				}

				return values;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				// Null and empty arrays are both rejected, so the setter never leaves the list
				// empty.
				if (value.Length < 1) {
					throw new ArgumentException();
				}

				this.BeginUpdate();
				Items.Clear();

				foreach (CommonDashStyle item in value) {
					Items.Add(item);
				}
				this.EndUpdate();
			}
		}

		[Browsable(false)]
		public CommonDashStyle Value {
			get {
				// With nothing selected, this returns the enum's zero value, whether or not that
				// value is in the list.
				CommonDashStyle value = 0;

				if (SelectedItem != null) {
					value = (CommonDashStyle)Enum.Parse(typeof(CommonDashStyle), SelectedItem.ToString());
				}

				return value;
			}
			set {
				// Only defined values are accepted. The selection is then matched against the
				// items by equality.
				if (!Enum.IsDefined(typeof(CommonDashStyle), value)) {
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
				// Any mode but One throws. One is accepted without touching the base, so this
				// property never changes the mode.
				if (value != SelectionMode.One) {
					throw new System.NotSupportedException();
				}
			}
		}

		public DashStyleListBox() {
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
			CommonDashStyle style = (CommonDashStyle)Enum.Parse(typeof(CommonDashStyle), Items[e.Index].ToString());

			/* 선 색 설정 */
			Color colorPen = ForeColor;

			// Disabled wins over selected. A selected item draws in BackColor so it contrasts with
			// the highlight that DrawBackground paints.
			if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled) {
				// Disable
				colorPen = SystemColors.ControlDark;
			} else if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) {
				// Focus
				colorPen = BackColor;
			}

			/* 그리기 펜 생성 */
			Pen pen = new Pen(colorPen, rect.Height / 2f);
			// The pen is half the item height (10 px at ItemHeight 20). Flat caps keep every dash
			// as long as the pattern sets it.
			pen.DashStyle = ToDashStyle(style);
			pen.DashCap = DashCap.Flat;
			pen.StartCap = LineCap.Flat;
			pen.EndCap = LineCap.Flat;

			/* 선택시는 배경을 그림 */
			if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled) {
				// Disabled items get no background, so they never show a highlight.
				e.DrawBackground();
			}

			/* 박스를 그림 */
			rect.Inflate(-2f, -2f);
			float y = (rect.Top + rect.Bottom) / 2f;
			g.DrawLine(pen, rect.Left, y, rect.Right, y);

			/* 펜 제거 */
			pen.Dispose();
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e) {
			base.OnMeasureItem(e);
		}

		/// <summary>
		/// This method inserts all CommonDashStyle enum into items.
		/// </summary>
		public void SetDefaultItems() {
			Array all = Enum.GetValues(typeof(CommonDashStyle));
			int count = all.Length;
			object[] newItems = new object[count];
			// Array.Copy boxes each enum value into the object array, so the items are enum
			// values, not strings.
			Array.Copy(all, newItems, count);

			BeginUpdate();
			Items.Clear();
			Items.AddRange(newItems);
			EndUpdate();
		}

		/// <summary>
		/// Converts the CommonDashStyle value to DrawingDashStyle value.
		/// </summary>
		public DrawingDashStyle ToDashStyle(CommonDashStyle style) {
			// None and any undefined value both fall back to Solid.
			DrawingDashStyle result = DrawingDashStyle.Solid;

			switch (style) {
				case CommonDashStyle.Dash:
					result = DrawingDashStyle.Dash;
					break;
				case CommonDashStyle.DashDot:
					result = DrawingDashStyle.DashDot;
					break;
				case CommonDashStyle.DashDotDot:
					result = DrawingDashStyle.DashDotDot;
					break;
				case CommonDashStyle.Dot:
					result = DrawingDashStyle.Dot;
					break;
				case CommonDashStyle.None:
				default:
					break;
			}

			return result;
		}
	}
}
