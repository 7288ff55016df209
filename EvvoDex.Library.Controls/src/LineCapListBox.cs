using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingLineCap = System.Drawing.Drawing2D.LineCap;
using CommonLineCap = EvvoDex.Core.Common.LineCap;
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
	public partial class LineCapListBox : ListBox {
		/* 세그먼트의 끝부분을 어디에 그릴 것인가 */
		private LineCapPosition _lineCapPosition;

		#region Properties
		/// <summary>
		/// Picks which end of the preview gets the cap, and Dash caps both ends. SetDefaultItems
		/// reads this, so it should be set before that call.
		/// </summary>
		public LineCapPosition LineCapPosition {
			get { return this._lineCapPosition; }
			set {
				if (!Enum.IsDefined(typeof(LineCapPosition), value)) {
					throw new InvalidEnumArgumentException();
				}
				this._lineCapPosition = value;
			}
		}

		[ReadOnly(true)]
		public CommonLineCap[] LineCaps {
			get {
				int i = 0;
				int count = this.Items.Count;
				CommonLineCap[] values = new CommonLineCap[count];

				foreach (object item in Items) {
					values[i++] = (CommonLineCap)Enum.Parse(typeof(CommonLineCap), item.ToString());
				}

				return values;
			}
			set {
				if (value == null) {
					throw new ArgumentNullException();
				}
				if (value.Length < 1) {
					throw new ArgumentException();
				}

				this.BeginUpdate();
				Items.Clear();

				foreach (CommonLineCap item in value) {
					Items.Add(item);
				}
				this.EndUpdate();
			}
		}

		[Browsable(false)]
		public CommonLineCap Value {
			get {
				// With nothing selected, this returns the enum's zero value, even if that value is
				// not listed.
				CommonLineCap value = 0;

				if(SelectedItem != null){
					value = (CommonLineCap)Enum.Parse(typeof(CommonLineCap), SelectedItem.ToString());
				}

				return value;
			}
			set {
				if (!Enum.IsDefined(typeof(CommonLineCap), value)) {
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
				// Only One is accepted, and the base mode is never written here.
				if (value != SelectionMode.One) {
					throw new System.NotSupportedException();
				}
			}
		}
		#endregion

		public LineCapListBox() {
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
			CommonLineCap cap = (CommonLineCap)Enum.Parse(typeof(CommonLineCap), Items[e.Index].ToString());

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
			float len = rect.Width / 2f;

			// The line takes the middle half of the item, inset 2 px, which leaves room for caps
			// that reach past the ends. Example: width 200 gives x 52 to 148.
			rect.X += len / 2f;
			rect.Width = len;
			rect.Inflate(-2f, -2f);

			/* 그리기 펜 생성 */
			Pen pen = new Pen(colorPen, rect.Height * 2f / 3f);

			// The pen is two thirds of the inset height (about 17 px at ItemHeight 30). Dash and
			// any undefined position cap both ends.
			switch (LineCapPosition) {
				case LineCapPosition.Start:
					pen.StartCap = ToLineCap(cap);
					pen.EndCap = LineCap.Flat;
					break;
				case LineCapPosition.End:
					pen.StartCap = LineCap.Flat;
					pen.EndCap = ToLineCap(cap);
					break;
				case LineCapPosition.Dash:
				default:
					pen.StartCap = ToLineCap(cap);
					pen.EndCap = ToLineCap(cap);
					break;
			}

			/* 선택시는 배경을 그림 */
			if ((e.State & DrawItemState.Disabled) != DrawItemState.Disabled) {
				e.DrawBackground();
			}

			/* 박스를 그림 */
			float y = (rect.Top + rect.Bottom) / 2f;
			g.DrawLine(pen, rect.Left, y, rect.Right, y);

			/* 펜 제거 */
			pen.Dispose();
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e) {
			base.OnMeasureItem(e);
		}

		/// <summary>
		/// This method inserts the CommonLineCap enum values into items.
		/// </summary>
		public void SetDefaultItems() {
			/* 위치에 따른 LineCap enum값 처리 */
			Array all = Enum.GetValues(typeof(CommonLineCap));
			List<CommonLineCap> list = new List<CommonLineCap>();

			list.Clear();

			foreach (var list_item in all) {
				if (Enum.IsDefined(typeof(CommonLineCap), list_item)) {
					CommonLineCap cap = (CommonLineCap)list_item;

					// In Dash position the Square cap is left out; every other position lists all
					// values.
					if (this.LineCapPosition != LineCapPosition.Dash || cap != CommonLineCap.Square) {
						list.Add(cap);
					}
				}
			}
			CommonLineCap[] new_list = new CommonLineCap[list.Count];
			list.CopyTo(new_list);
			// Going through LineCaps replaces every item, and it throws if the filtered list is
			// empty.
			LineCaps = new_list;
		}

		/// <summary>
		/// Converts the CommonLineCap value to DrawingLineCap value.
		/// </summary>
		public LineCap ToLineCap(CommonLineCap cap) {
			// Flat and any undefined value map to Flat.
			LineCap result = LineCap.Flat;
			
			switch (cap) {
				case CommonLineCap.Square:
					result = LineCap.Square;
					break;
				case CommonLineCap.Round:
					result = LineCap.Round;
					break;
				case CommonLineCap.Triangle:
					result = LineCap.Triangle;
					break;
				case CommonLineCap.Flat:
				default:
					break;
			}

			return result;
		}
	}
}
