/*
 * Offers a drop-down list of line-end styles, each row drawn as a thick sample stroke. Items are
 * boxed values of the EvvoDex LineCap enum. LineCaps, Value and OnDrawItem all recover them by
 * parsing each item's name back into that enum. LineCapPosition decides whether the cap is drawn
 * at the start, the end or both ends of the sample. SetDefaultItems also uses it to filter the
 * list, so set the position before filling. Rows are owner drawn with variable height, each one a
 * third of the control's larger width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvvoDex.Core.Common;
using LineCap=EvvoDex.Core.Common.LineCap;
using Color=System.Drawing.Color;
using Pen=System.Drawing.Pen;

namespace EvvoDex.Library.Controls
{
    /// <summary>線端用のコンボボックスクラスです。</summary>
    public class LineCapComboBox:ComboBox
    {
        #region メンバー変数

        /// <summary>
        /// Backing field for LineCapPosition. It holds the enum's zero value until set, and the
        /// setter accepts only defined values; it is read by OnDrawItem and SetDefaultItems.
        /// </summary>
        private LineCapPosition _lineCapPosition;

        #endregion

        #region コンポーネント デザイナ変数

        private System.ComponentModel.IContainer components;

        #endregion



        #region プロパティ

        /// <summary>
        /// 線端の位置を取得または設定します。
        /// </summary>
        public LineCapPosition LineCapPosition
        {
            get
            {
                #region 取得

                return _lineCapPosition;

                #endregion
            }

            set
            {
                #region 設定

                // Enum.IsDefined rejects cast numbers that name no member, for example
                // (LineCapPosition)99, with InvalidEnumArgumentException.
                if (Enum.IsDefined(typeof(LineCapPosition), value)==false)
                {
                    // エラー処理

                    throw new InvalidEnumArgumentException();
                }

                _lineCapPosition=value;

                #endregion
            }
        }

        /// <summary>
        /// 線端のリストを取得または設定します。
        /// </summary>
        [ReadOnly(true)]
        public LineCap[] LineCaps
        {
            get
            {
                #region 取得

                int var_index = 0;
                int var_itemsCount = this.Items.Count;
                LineCap[] var_lineCaps = new LineCap[var_itemsCount];

                foreach (object var_item in this.Items)
                {
                    // Each item's ToString is its enum member name, so Enum.Parse maps it back to
                    // the same value.
                    var_lineCaps[var_index++] = (LineCap)Enum.Parse(typeof(LineCap), var_item.ToString());
                }

                return var_lineCaps;

                #endregion
            }

            set
            {
                #region 設定

                // Null or zero-length input throws before the existing items are cleared.
                if (value==null)
                {
                    // エラー処理

                    throw new ArgumentNullException();
                }
                else if (value.Length<1)
                {
                    // エラー処理

                    throw new ArgumentException();
                }

                this.BeginUpdate();

                // アイテム削除

                this.Items.Clear();

                // アイテム追加

                foreach (LineCap var_lineCap in value)
                {
                    // Values are stored boxed as LineCap, so the Value setter can later find them
                    // by equality.
                    this.Items.Add(var_lineCap);
                }

                this.EndUpdate();

                #endregion
            }
        }

        /// <summary>
        /// 選択された線端を取得または設定します。
        /// </summary>
        [Browsable(false)]
        public LineCap Value
        {
            get
            {
                #region 取得

                // Flat is returned when nothing is selected, so the getter alone cannot tell "no
                // selection" from a selected Flat.
                LineCap var_value=LineCap.Flat;

                if (this.SelectedItem!=null)
                {
                    var_value=(LineCap)Enum.Parse(typeof(LineCap), this.SelectedItem.ToString());
                }

                return var_value;

                #endregion
            }

            set
            {
                #region 設定

                // An undefined value throws before the selection is touched.
                if (Enum.IsDefined(typeof(LineCap), value)==false)
                {
                    // エラー処理

                    throw new InvalidEnumArgumentException();
                }

                this.SelectedItem=value;

                #endregion
            }
        }

        /// <summary>
        /// コンポーネントを描画する方法を示す値を取得または設定します。
        /// </summary>
        public new DrawMode DrawMode
        {
            get
            {
                #region 取得

                return base.DrawMode;

                #endregion
            }

            set
            {
                #region 設定

                // Hides the base property; double buffering follows only when assigned through
                // this type, as InitializeComponent does.
                base.DrawMode=value;

                // オーナー描画の時のみ、ダブルバッファを有効にする

                switch (base.DrawMode)
                {
                    case DrawMode.OwnerDrawFixed:
                    case DrawMode.OwnerDrawVariable:
                        this.DoubleBuffered=true;
                        break;

                    default:
                        this.DoubleBuffered=false;
                        break;
                }

                #endregion
            }
        }

        #endregion



        #region 初期化

        // Mono's ComboBox constructor sets DropDownStyle to DropDown before this class's constructor runs.
        private bool _constructed;

        /// <summary>
        /// 線コンボボックスクラスのインスタンスを初期化します。
        /// </summary>
        public LineCapComboBox()
        {
            #region コントロールの初期化を行う

            this.InitializeComponent();
            // Set after InitializeComponent so that its DropDownList assignment passes
            // OnDropDownStyleChanged without throwing.
            this._constructed=true;

            #endregion
        }

        #endregion



        #region イベントの定義

        /// <summary>ドロップダウンの表示スタイルを変更するイベントを発生させます。</summary>
        /// <remarks>
        /// ドロップダウンの表示スタイルはドロップダウンリストに固定です。
        /// 「ComboBoxStyle.DropDownList」以外は認めておりません。
        /// </remarks>
        /// <param name="e">イベント引数</param>
        protected override void OnDropDownStyleChanged(EventArgs e)
        {
            #region ドロップダウンの表示スタイルはドロップダウンリストに固定

            // The base event has already fired with the new style when the exception is raised.
            base.OnDropDownStyleChanged(e);

            if (this._constructed && this.DropDownStyle!=ComboBoxStyle.DropDownList)
            {
                // エラー処理

                throw new NotSupportedException();
            }

            #endregion
        }

        /// <summary>アイテムを描画するイベントを発生させます。</summary>
        /// <param name="e">イベント引数</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            #region アイテムを描画する

            // 不正なインデックス値が指定されている時、基本処理を実行する

            if (e.Index < 0)
            {
                base.OnDrawItem(e);
                return;
            }

            // 線端を取得

            Graphics var_gr = e.Graphics;
            RectangleF var_rect = e.Bounds;
            // Parses the item's name back into LineCap for mapping through ToLineCap.
            LineCap var_lineCap = (LineCap)Enum.Parse(typeof(LineCap), this.Items[e.Index].ToString());

            // 描画

            Color var_foreColor=this.ForeColor;

            // Disabled rows draw in ControlDark; focused or selected rows draw in BackColor
            // against the highlight.
            if ((e.State & DrawItemState.Disabled)==DrawItemState.Disabled)
            {
                var_foreColor=SystemColors.ControlDark;
            }
            else if ((e.State & DrawItemState.Focus)==DrawItemState.Focus
                || (e.State & DrawItemState.Selected)==DrawItemState.Selected)
            {
                var_foreColor=this.BackColor;
            }

            // The sample spans the middle half of the row, then is inset 2 px on every side. For
            // bounds 120x40 the line runs from x=32 to x=88, and the inset height is 36, giving a
            // pen width of 24.
            float var_w=var_rect.Width/2f;

            var_rect.X+=var_w/2f;
            var_rect.Width=var_w;
            var_rect.Inflate(-2f, -2f);

            // ⇒左右ｺｰﾅｰが丸いから幅を2/3にする

            Pen var_pen=new Pen(var_foreColor, (var_rect.Height * 2)/3f);

            // Dash and any undefined position cap both ends. Start and End cap one end and leave
            // the other Flat.
            switch (this.LineCapPosition)
            {
                case LineCapPosition.Dash:
                default:
                    var_pen.StartCap=this.ToLineCap(var_lineCap);
                    var_pen.EndCap=this.ToLineCap(var_lineCap);
                    break;

                case LineCapPosition.Start:
                    var_pen.StartCap=this.ToLineCap(var_lineCap);
                    var_pen.EndCap=System.Drawing.Drawing2D.LineCap.Flat;
                    break;

                case LineCapPosition.End:
                    var_pen.StartCap=System.Drawing.Drawing2D.LineCap.Flat;
                    var_pen.EndCap=this.ToLineCap(var_lineCap);
                    break;
            }

            if ((e.State & DrawItemState.Disabled)!=DrawItemState.Disabled)
            {
                // Disabled rows skip the background fill.
                e.DrawBackground();
            }

            // The stroke runs horizontally along the vertical middle of the inset rectangle;
            // non-flat caps add their shape at the endpoints.
            float var_center=(var_rect.Top + var_rect.Bottom)/2f;

            var_gr.DrawLine
            (
                var_pen,
                var_rect.Left,
                var_center,
                var_rect.Right,
                var_center
            );

            var_pen.Dispose();

            #endregion
        }

        /// <summary>項目の高さを変更するイベントを発生させます。</summary>
        /// <remarks>
        /// 既定値の高さでは線端が描画されない場合、
        /// この迄部分で項目の高さを調整してください。
        /// </remarks>
        /// <param name="e">イベント引数</param>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            #region 高さ調整

            base.OnMeasureItem(e);

            if (e.Index >= 0)
            {
                // Height is a third of the larger of Width and DropDownWidth, using integer
                // division: Width 150 with DropDownWidth 121 gives 50. It applies only under
                // OwnerDrawVariable, which InitializeComponent sets.
                e.ItemHeight = Math.Max(this.Width, this.DropDownWidth) / 3;
            }

            #endregion
        }

        /// <summary>線端の一覧を設定をします。</summary>
        public void SetDefaultItems()
        {
            #region 設定

            // GetValues returns the values in ascending numeric order, which becomes the item
            // order because Sorted is not set here.
            Array arr = Enum.GetValues(typeof(LineCap));

            List<LineCap> lst = new List<LineCap>();
            lst.Clear();

            foreach (object st in arr)
            {
                if (System.Enum.IsDefined(typeof(LineCap), st))
                {
                    LineCap var = (LineCap)st;

                    // With both ends capped (Dash), Square is left out; Start and End keep every
                    // value.
                    if (this.LineCapPosition == LineCapPosition.Dash)
                    {
                        if (var != LineCap.Square)
                        {
                            lst.Add(var);
                        }
                    }
                    else
                    {
                        lst.Add(var);
                    }
                }
            }

            // 線端の位置によって線端の一覧をフィルリングする

            LineCap[] var_lineCaps = new LineCap[lst.Count];
            lst.CopyTo(var_lineCaps);

            // Assigned through LineCaps, so the items are replaced in one update, and an empty
            // list would throw.
            this.LineCaps = var_lineCaps;

            #endregion
        }

        /// <summary>LineCap型の値をSystem.Drawing.Drawing2D.LineCap型に変換します。</summary>
        public System.Drawing.Drawing2D.LineCap ToLineCap(LineCap cap)
        {
            #region System.Drawing.Drawing2D.LineCap型の値を返す

            // Square, Round and Triangle map to the GDI+ caps of the same name; any other value,
            // Flat included, maps to Flat.
            System.Drawing.Drawing2D.LineCap var_rt=System.Drawing.Drawing2D.LineCap.Flat;

            switch (cap)
            {
                case LineCap.Square:
                    var_rt=System.Drawing.Drawing2D.LineCap.Square;
                    break;

                case LineCap.Round:
                    var_rt=System.Drawing.Drawing2D.LineCap.Round;
                    break;

                case LineCap.Triangle:
                    var_rt=System.Drawing.Drawing2D.LineCap.Triangle;
                    break;
            }

            return var_rt;

            #endregion
        }

        #endregion




        #region 解放

        /// <summary>破棄処理</summary>
        /// <param name="disposing">
        /// マネージ、アンマネージ リソースを破棄するなら true
        /// アンマネージ リソースだけを破棄するなら false
        /// </param>
        protected override void Dispose(bool disposing)
        {
            #region コンポーネント デザイナ作成コード

            // Releases the designer container only when disposing is true.
            if (disposing && (components!=null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            #endregion
        }

        #endregion


        #region コントロール デザイナで作成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // LineCapComboBox

            this.DrawMode=DrawMode.OwnerDrawVariable;
            this.DropDownHeight=200;
            this.DropDownStyle=ComboBoxStyle.DropDownList;

            this.ResumeLayout(false);
        }

        #endregion
    }
}
