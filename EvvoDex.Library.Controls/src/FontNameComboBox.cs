/*
 * Offers a drop-down list of font names, in which each name can be drawn in its own typeface when
 * the control is owner drawn. FontNames fills the list. Under OwnerDrawFixed it also measures
 * every name to widen the drop-down. OnDrawItem repeats the same family lookup, style fallback and
 * shrink-to-fit sizing for each row as it is painted, so measured and drawn text agree. FontName
 * reads and sets the selection by item text, and SetDefaultItems feeds the list from
 * Drawing.Instance. After construction the style is held at DropDownList, and Sorted is on, so
 * items end up in alphabetical order rather than the order given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using EvvoDex.Core.Common;
using Color=System.Drawing.Color;
using FontStyle=System.Drawing.FontStyle;
using SolidBrush=System.Drawing.SolidBrush;

namespace EvvoDex.Library.Controls
{
    /// <summary>フォント名用のコンボボックスクラスです。</summary>
    public class FontNameComboBox:ComboBox
    {
        #region コンポーネント デザイナ変数

        /// <summary>
        /// Dispose releases this container when disposing is true; InitializeComponent here never
        /// assigns it, so it stays null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion



        #region プロパティ

        /// <summary>
        /// フォント名のリストを取得または設定します。
        /// </summary>
        [ReadOnly(true)]
        public string[] FontNames
        {
            get
            {
                #region 取得

                // Copies each item's text into a new array in the control's current item order.
                // Because Sorted is set, that order is alphabetical, not the order last assigned,
                // and an empty list gives a zero-length array.
                int var_index = 0;
                int var_itemsCount = this.Items.Count;
                string[] var_fontNames = new string[var_itemsCount];

                foreach (object var_item in this.Items)
                {
                    var_fontNames[var_index++] = var_item.ToString();
                }

                return var_fontNames;

                #endregion
            }

            set
            {
                #region 設定

                // Null or a zero-length array is rejected before anything changes, so the old list
                // stays in place when the setter throws.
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

                // BeginUpdate and EndUpdate bracket the clear-and-refill, so the control repaints
                // once rather than once per added name.
                this.BeginUpdate();

                this.Items.Clear();

                foreach (string var_fontName in value)
                {
                    this.Items.Add(var_fontName);
                }

                this.EndUpdate();

                // 描画モードがOwnerDrawFixedの時、幅自動調整

                if (this.DrawMode==DrawMode.OwnerDrawFixed)
                {
                    // The width pass runs only if DrawMode is already OwnerDrawFixed when the list
                    // is assigned. A 1x1 bitmap supplies a Graphics for measuring off screen, and
                    // its DpiY drives the point-size conversion below.
                    using (Bitmap var_bitmap=new Bitmap(1,1))
                    using (Graphics var_gr=Graphics.FromImage(var_bitmap))
                    using (StringFormat var_stringFormat=new StringFormat())
                    {
                        #region プロパティ

                        var_gr.PageUnit=GraphicsUnit.Pixel;

                        // These format settings match the ones OnDrawItem uses, so the sizes
                        // measured here agree with what is later drawn: no trimming, trailing
                        // spaces counted, and no wrapping onto a second line.
                        var_stringFormat.LineAlignment=StringAlignment.Center;
                        var_stringFormat.Trimming=StringTrimming.None;
                        var_stringFormat.FormatFlags|=StringFormatFlags.MeasureTrailingSpaces;
                        var_stringFormat.FormatFlags|=StringFormatFlags.NoClip;
                        var_stringFormat.FormatFlags|=StringFormatFlags.NoWrap;

                        // Starts from the current DropDownWidth, so the result can only grow; a
                        // name narrower than it changes nothing.
                        int var_maxDropDownWidth=this.DropDownWidth;
                        int var_itemHeight=this.ItemHeight;
                        FontFamily var_fontFamily;
                        FontStyle var_fontStyle;
                        float var_emSize;
                        Font var_font;
                        SizeF var_size;

                        foreach (string var_fontName in this.Items)
                        {
                            // A name that is no installed family gives no FontFamily.
                            try
                            {
                                var_fontFamily=new FontFamily(var_fontName);
                            }
                            catch (ArgumentException)
                            {
                                var_fontFamily=null;
                            }

                            // A name that is not an installed family is skipped entirely and adds
                            // nothing to the width.
                            if (var_fontFamily!=null)
                            {
                                #region 描画

                                // フォントスタイルを設定

                                var_fontStyle=FontStyle.Regular;

                                // If Regular is missing, Italic is used when present, otherwise
                                // Bold. Regular is the zero flag, so clearing it changes nothing
                                // and the result is Italic or Bold alone. OnDrawItem makes the
                                // same choice.
                                if (var_fontFamily.IsStyleAvailable(FontStyle.Regular)==false)
                                {
                                    if (var_fontFamily.IsStyleAvailable(FontStyle.Italic)==true)
                                    {
                                        var_fontStyle&=~FontStyle.Regular;
                                        var_fontStyle|=FontStyle.Italic;
                                    }
                                    else
                                    {
                                        var_fontStyle&=~FontStyle.Regular;
                                        var_fontStyle|=FontStyle.Bold;
                                    }
                                }

                                // Converts the item height from pixels to whole points at the
                                // vertical DPI. For example, ItemHeight 16 at 96 dpi gives
                                // 16*72/96 = 12 pt, and 13 at 96 dpi gives 9.75, which rounds to
                                // 10.
                                var_emSize=Convert.ToInt32((this.ItemHeight*72f)/var_gr.DpiY);

                                // Shrinks the size one point at a time until the measured height
                                // fits ItemHeight, and only a fitting size counts toward the
                                // width. A name that fits at no size above 1 pt adds no width.
                                do
                                {
                                    var_font=new Font(var_fontFamily, var_emSize, var_fontStyle);
                                    var_size=var_gr.MeasureString(var_fontName, var_font, PointF.Empty, var_stringFormat);
                                    // Each trial font is disposed right after measuring, because
                                    // only its measured size is kept.
                                    var_font.Dispose();

                                    if (var_size.Height<=var_itemHeight)
                                    {
                                        if (var_size.Width>var_maxDropDownWidth)
                                        {
                                            // One pixel is added to the float width before
                                            // rounding, so a 130.4-pixel name yields 131.
                                            var_maxDropDownWidth=Convert.ToInt32(var_size.Width+1);
                                        }

                                        break;
                                    }

                                    var_emSize--;
                                }
                                while (var_emSize>1);

                                var_fontFamily.Dispose();

                                #endregion
                            }
                        }

                        #endregion

                        // The vertical scroll bar width is added on top of the widest name, so
                        // that name is not covered when the list shows a scroll bar.
                        this.DropDownWidth=var_maxDropDownWidth+SystemInformation.VerticalScrollBarWidth;
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 選択されたフォント名を取得または設定します。
        /// </summary>
        [ReadOnly(true)]
        public string FontName
        {
            get
            {
                #region 取得

                // Returns an empty string, never null, when nothing is selected.
                string var_fontName=string.Empty;

                if (this.SelectedItem!=null)
                {
                    var_fontName=this.SelectedItem.ToString();
                }

                return var_fontName;

                #endregion
            }

            set
            {
                #region 設定

                string var_fontName=value;

                // Null or empty input is ignored and leaves the current selection as it is. Any
                // other text is matched against the items through their equality.
                if (string.IsNullOrEmpty(var_fontName)==false)
                {
                    this.SelectedItem=var_fontName;
                }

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

                // This hides ComboBox.DrawMode, so the double-buffering switch below runs only
                // when the property is assigned through this type, not through a ComboBox
                // reference.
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
        /// フォント名コンボボックスクラスのインスタンスを初期化します。
        /// </summary>
        public FontNameComboBox()
        {
            #region コントロールの初期化を行う

            this.InitializeComponent();
            // The flag stays false through the base constructor and InitializeComponent, so the
            // DropDownList assignment there cannot trip OnDropDownStyleChanged.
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

            // The base call runs first, so DropDownStyleChanged handlers have already seen the new
            // style, and the control still holds it when the exception is thrown.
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
                // A negative index means there is no item to paint; base.OnDrawItem only raises
                // the DrawItem event.
                base.OnDrawItem(e);
                return;
            }

            // フォント名を取得

            Graphics var_gr=e.Graphics;
            RectangleF var_rect=e.Bounds;
            string var_fontName=this.Items[e.Index].ToString();
            FontFamily var_fontFamily;

            try
            {
                // The lookup mirrors FontNames. A name that is not an installed family raises
                // ArgumentException, and that row is left to base.OnDrawItem.
                var_fontFamily=new FontFamily(var_fontName);
            }
            catch (ArgumentException)
            {
                var_fontFamily=null;
            }

            if (var_fontFamily==null)
            {
                base.OnDrawItem(e);
                return;
            }

            // 描画の大きさを計算してフォントを作成

            FontStyle var_fontStyle=FontStyle.Regular;

            if (var_fontFamily.IsStyleAvailable(FontStyle.Regular)==false)
            {
                if (var_fontFamily.IsStyleAvailable(FontStyle.Italic)==true)
                {
                    var_fontStyle&=~FontStyle.Regular;
                    var_fontStyle|=FontStyle.Italic;
                }
                else
                {
                    var_fontStyle&=~FontStyle.Regular;
                    var_fontStyle|=FontStyle.Bold;
                }
            }

            StringFormat var_stringFormat=new StringFormat();

            var_stringFormat.LineAlignment=StringAlignment.Center;
            var_stringFormat.Trimming=StringTrimming.None;
            var_stringFormat.FormatFlags|=StringFormatFlags.MeasureTrailingSpaces;
            var_stringFormat.FormatFlags|=StringFormatFlags.NoClip;
            var_stringFormat.FormatFlags|=StringFormatFlags.NoWrap;

            Font var_font=null;
            // Uses the same points-from-pixels formula as FontNames, but here the fit is tested
            // against the row's actual bounds height rather than ItemHeight.
            float var_emSize=Convert.ToInt32((this.ItemHeight*72f)/var_gr.DpiY);
            Font var_checkFont;
            SizeF var_checkSize;

            do
            {
                var_checkFont=new Font(var_fontFamily, var_emSize, var_fontStyle);
                var_checkSize=var_gr.MeasureString(var_fontName, var_checkFont, PointF.Empty, var_stringFormat);

                // The first fitting font is kept and disposed after drawing; each non-fitting
                // trial font is disposed inside the loop.
                if (var_checkSize.Height<=var_rect.Height)
                {
                    var_font=var_checkFont;
                    break;
                }

                var_emSize--;
                var_checkFont.Dispose();

                // When the decrement lands exactly on 1 pt, a 1 pt font is used whether or not it
                // fits. For example, a 12 pt start that never fits is tried from 12 down to 2 and
                // is then drawn at 1.
                if (var_emSize==1f)
                {
                    // 最小フォントサイズになってしまった時は、強制描画

                    var_font=new Font(var_fontFamily, var_emSize, var_fontStyle);

                    break;
                }
            }
            while (var_emSize>1f);

            // 描画

            if ((e.State & DrawItemState.Disabled)!=DrawItemState.Disabled)
            {
                // A disabled row gets no background fill, so only the greyed text is painted.
                e.DrawBackground();
            }

            Color var_foreColor=this.ForeColor;

            if ((e.State & DrawItemState.Disabled)==DrawItemState.Disabled)
            {
                // Disabled text is drawn in ControlDark. Focused or selected text takes the
                // control's BackColor, to contrast with the highlight that DrawBackground paints.
                var_foreColor=SystemColors.ControlDark;
            }
            else if ((e.State & DrawItemState.Focus)==DrawItemState.Focus
                || (e.State & DrawItemState.Selected)==DrawItemState.Selected)
            {
                var_foreColor=this.BackColor;
            }

            SolidBrush var_brush=new SolidBrush(var_foreColor);

            // LineAlignment Center centres the name vertically within the row bounds. The brush,
            // font, format and family are released right after drawing.
            var_gr.DrawString(var_fontName, var_font, var_brush, var_rect, var_stringFormat);
            var_brush.Dispose();
            var_font.Dispose();
            var_stringFormat.Dispose();
            var_fontFamily.Dispose();

            #endregion
        }

        /// <summary>項目の高さを変更するイベントを発生させます。</summary>
        /// <remarks>
        /// 既定値の高さではフォント名が描画されない場合、
        /// この迄部分で項目の高さを調整してください。
        /// </remarks>
        /// <param name="e">イベント引数</param>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            #region 高さ調整

            // Only defers to the base, so under OwnerDrawVariable rows keep the base height and
            // OnDrawItem shrinks each name to fit it.
            base.OnMeasureItem(e);

            #endregion
        }

        /// <summary>フォント名の一覧を設定をします。</summary>
        public void SetDefaultItems()
        {
            #region 設定

            // Goes through the FontNames setter, so a null or empty result throws, and under
            // OwnerDrawFixed the drop-down width is recomputed.
            this.FontNames=Drawing.Instance.GetFontNames();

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

            // Releases the designer container only on an explicit dispose; the base always runs
            // afterwards.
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

            // FontNameComboBox

            this.DropDownStyle=ComboBoxStyle.DropDownList;
            this.Sorted=true;

            this.ResumeLayout(false);
        }

        #endregion
    }
}
