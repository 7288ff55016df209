/*
 * Offers a drop-down list of line-join styles, each row drawn as a thick L-shaped stroke whose
 * corner shows the join. Items are boxed values of the EvvoDex LineJoin enum. LineJoins, Value and
 * OnDrawItem recover them by parsing each item's name. SetDefaultItems loads every enum value
 * directly, and ToLineJoin maps each one to its GDI+ counterpart for the pen. Rows are owner drawn
 * with variable height, each one a third of the control's larger width, and the style is held at
 * DropDownList after construction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using EvvoDex.Core.Common;
using LineJoin=EvvoDex.Core.Common.LineJoin;
using Color=System.Drawing.Color;
using Pen=System.Drawing.Pen;

namespace EvvoDex.Library.Controls
{
    /// <summary>線の結合部用のコンボボックスクラスです。</summary>
    public class LineJoinComboBox:ComboBox
    {
        #region コンポーネント デザイナ変数

        private System.ComponentModel.IContainer components;

        #endregion



        #region プロパティ

        /// <summary>
        /// 線の結合部のリストを取得または設定します。
        /// </summary>
        [ReadOnly(true)]
        public LineJoin[] LineJoins
        {
            get
            {
                #region 取得

                // Rebuilds an array of values from the items' names in current item order; an
                // empty list gives a zero-length array.
                int var_index = 0;
                int var_itemsCount = this.Items.Count;
                LineJoin[] var_lineJoins = new LineJoin[var_itemsCount];

                foreach (object var_item in this.Items)
                {
                    var_lineJoins[var_index++] = (LineJoin)Enum.Parse(typeof(LineJoin), var_item.ToString());
                }

                return var_lineJoins;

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

                foreach (LineJoin var_lineJoin in value)
                {
                    // Stored boxed as LineJoin so that the Value setter can match them by
                    // equality.
                    this.Items.Add(var_lineJoin);
                }

                this.EndUpdate();

                #endregion
            }
        }

        /// <summary>
        /// 選択された線の結合部を取得または設定します。
        /// </summary>
        [Browsable(false)]
        public LineJoin Value
        {
            get
            {
                #region 取得

                // Miter is returned when nothing is selected, so the getter alone cannot tell "no
                // selection" from a selected Miter.
                LineJoin var_value=LineJoin.Miter;

                if (this.SelectedItem!=null)
                {
                    var_value=(LineJoin)Enum.Parse(typeof(LineJoin), this.SelectedItem.ToString());
                }

                return var_value;

                #endregion
            }

            set
            {
                #region 設定

                // An undefined value throws before the selection changes.
                if (Enum.IsDefined(typeof(LineJoin), value)==false)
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
                // this type.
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
        /// 線の結合部コンボボックスクラスのインスタンスを初期化します。
        /// </summary>
        public LineJoinComboBox()
        {
            #region コントロールの初期化を行う

            this.InitializeComponent();
            // Set only after InitializeComponent, so its DropDownList assignment does not throw.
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

            // Handlers have already seen the new style when the exception is raised.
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

            if (e.Index<0)
            {
                base.OnDrawItem(e);
                return;
            }

            // 線の結合部を取得

            Graphics var_gr=e.Graphics;
            RectangleF var_rect=e.Bounds;
            // The item's enum name is parsed back into LineJoin.
            LineJoin var_lineJoin=(LineJoin)Enum.Parse(typeof(LineJoin), this.Items[e.Index].ToString());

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

            // The sample occupies the middle third of the row, inset 2 px. For bounds 120x40 it
            // spans x=42 to 78 with height 36, so the pen is 18 px wide.
            float var_w=var_rect.Width/3f;

            var_rect.X+=var_w;
            var_rect.Width=var_w;
            var_rect.Inflate(-2f, -2f);

            // Flat caps keep the two open ends from extending past the points, so only the corner
            // shows the join style.
            Pen var_pen=new Pen(var_foreColor, var_rect.Height/2f);
            var_pen.LineJoin=this.ToLineJoin(var_lineJoin);
            var_pen.StartCap=System.Drawing.Drawing2D.LineCap.Flat;
            var_pen.EndCap=System.Drawing.Drawing2D.LineCap.Flat;

            // Disabled rows skip the background fill.
            if ((e.State & DrawItemState.Disabled)!=DrawItemState.Disabled)
            {
                e.DrawBackground();
            }

            // Moves the top edge down and the right edge left by half the pen width, so the
            // stroke's outer edge stays inside the box. In the example, with a half-width of 9,
            // the corner sits 9 px below the top and 9 px left of the right edge.
            var_w=var_pen.Width/2f;

            var_rect.Y+=var_w;
            var_rect.Width-=var_w;
            var_rect.Height-=var_w;

            // The three points run along the top edge and then down the right edge, forming one
            // corner where the pen's LineJoin is applied.
            PointF[] var_points=new PointF[]
            {
                new PointF(var_rect.Left, var_rect.Top),
                new PointF(var_rect.Right, var_rect.Top),
                new PointF(var_rect.Right, var_rect.Bottom)
            };

            var_gr.DrawLines(var_pen, var_points);
            var_pen.Dispose();

            #endregion
        }

        /// <summary>項目の高さを変更するイベントを発生させます。</summary>
        /// <remarks>
        /// 既定値の高さでは線の結合部が描画されない場合、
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
                // division; Width 150 gives 50.
                e.ItemHeight = Math.Max(this.Width, this.DropDownWidth) / 3;
            }

            #endregion
        }

        /// <summary>線の結合部の一覧を設定をします。</summary>
        public void SetDefaultItems()
        {
            #region 設定

            // Loads every LineJoin value in ascending numeric order through AddRange, without
            // going through the LineJoins setter's null and empty checks.
            Array arr = Enum.GetValues(typeof(LineJoin));

            int lst = arr.Length;
            object[] objArr = new object[lst];

            System.Array.Copy(arr, objArr , lst);

            this.BeginUpdate();

            this.Items.Clear();
            this.Items.AddRange(objArr);

            this.EndUpdate();

            #endregion
        }

        /// <summary>LineJoin型の値をSystem.Drawing.Drawing2D.LineJoin型に変換します。</summary>
        public System.Drawing.Drawing2D.LineJoin ToLineJoin(LineJoin join)
        {
            #region System.Drawing.Drawing2D.LineJoin型の値を返す

            // Bevel and Round map to their GDI+ counterparts; any other value, Miter included,
            // maps to Miter.
            System.Drawing.Drawing2D.LineJoin var_rt=System.Drawing.Drawing2D.LineJoin.Miter;

            switch (join)
            {
                case LineJoin.Bevel:
                    var_rt=System.Drawing.Drawing2D.LineJoin.Bevel;
                    break;

                case LineJoin.Round:
                    var_rt=System.Drawing.Drawing2D.LineJoin.Round;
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

            // LineJoinComboBox

            this.DrawMode=DrawMode.OwnerDrawVariable;
            this.DropDownHeight=200;
            this.DropDownStyle=ComboBoxStyle.DropDownList;

            this.ResumeLayout(false);
        }

        #endregion
    }
}
