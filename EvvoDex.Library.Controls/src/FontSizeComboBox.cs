/*
 * Holds a list of point sizes as double items in a combo box and exposes the chosen size as a
 * number. FontSizes replaces the whole list or reads it back as an array. FontSize reads the
 * selected item, or the typed text if nothing is selected, and parses it. On set, FontSize selects
 * a matching item or else writes the value into Text. SetDefaultItems fills the list through
 * FontSizes. Unlike the font-name box, this control keeps the ComboBox default style, so the user
 * can type a size.
 */
using System;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

using EvvoDex.Core.Common;

namespace EvvoDex.Library.Controls
{
    /// <summary>フォントサイズ用のコンボボックスクラスです。</summary>
    public class FontSizeComboBox:ComboBox
    {
        #region コンポーネント デザイナ変数

        private System.ComponentModel.IContainer components;

        #endregion



        #region プロパティ

        /// <summary>
        /// フォントサイズのリストを取得または設定します。
        /// </summary>
        [ReadOnly(true)]
        public double[] FontSizes
        {
            get
            {
                #region 取得

                int var_index = 0;
                int var_itemsCount = this.Items.Count;
                // The array is sized from Items.Count, so each item fills one slot, and with no
                // items an empty array is returned.
                double[] var_fontSizes = new double[var_itemsCount];

                foreach (object var_item in this.Items)
                {
                    // Items hold doubles set by FontSizes. Text typed by the user is not part of
                    // Items.
                    var_fontSizes[var_index++] = Convert.ToDouble(var_item);
                }

                return var_fontSizes;

                #endregion
            }

            set
            {
                #region 設定

                // Both checks run before Items is cleared, so a null or empty array throws and
                // leaves the existing list as it was.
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

                // BeginUpdate and EndUpdate wrap the clear and the adds, so the list repaints once
                // rather than once per size.
                this.BeginUpdate();

                // アイテム削除

                this.Items.Clear();

                // アイテム追加

                double var_fontSize;

                foreach (double var_fontSize0 in value)
                {
                    var_fontSize=var_fontSize0;

                    // Each size is added as a boxed double in array order, and duplicates are
                    // kept. Sorted is not set, so a list such as {12, 8} shows 12 first.
                    this.Items.Add(var_fontSize);
                }

                this.EndUpdate();

                #endregion
            }
        }

        /// <summary>
        /// 選択されたフォントサイズを取得または設定します。
        /// </summary>
        [ReadOnly(true)]
        public double FontSize
        {
            get
            {
                #region 取得

                string var_fontSize=string.Empty;

                if (this.SelectedItem!=null)
                {
                    // A selected item takes priority over Text. For example, a selected item of 14
                    // gives the string "14", which parses to 14.
                    var_fontSize=this.SelectedItem.ToString();
                }
                else
                {
                    var_fontSize=this.Text;
                }

                // Text typed by the user that is empty or no number gives 0.
                double var_size;

                // TryParse and the item's ToString both use the current culture, so a value like
                // 10.5 round-trips. On failure the out value is 0, which is returned.
                double.TryParse(var_fontSize, out var_size);

                return var_size;

                #endregion
            }

            set
            {
                #region 設定

                // The item is looked up by its string form. Items added by FontSizes are doubles,
                // so Contains will not match them, and the value goes into Text instead.
                string var_fontSize=Convert.ToString(value);

                if (string.IsNullOrEmpty(var_fontSize)==false)
                {
                    if (this.Items.Contains(var_fontSize))
                    {
                        this.SelectedItem=var_fontSize;
                    }
                    else
                    {
                        this.Text=var_fontSize;
                    }
                }

                #endregion
            }
        }

        #endregion



        #region 初期化

        /// <summary>
        /// フォントサイズコンボボックスクラスのインスタンスを初期化します。
        /// </summary>
        public FontSizeComboBox()
        {
            #region コントロールの初期化を行う

            // InitializeComponent only suspends and resumes layout, so DropDownStyle and Sorted
            // keep their ComboBox defaults.
            this.InitializeComponent();

            #endregion
        }

        #endregion



        #region イベントの定義

        /// <summary>フォントサイズの一覧を設定をします。</summary>
        public void SetDefaultItems()
        {
            #region 設定

            // These are the standard point sizes from 8 to 72.
            this.FontSizes=new double[] {
                                            8,
                                            9,
                                            10,
                                            11,
                                            12,
                                            14,
                                            16,
                                            18,
                                            20,
                                            22,
                                            24,
                                            26,
                                            28,
                                            36,
                                            48,
                                            72
                                        };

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

            if (disposing && (components!=null))
            {
                components.Dispose();
            }

            // The base class is disposed after the designer container, whether or not disposing is
            // true.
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

            // FontSizeComboBox

            this.ResumeLayout(false);
        }

        #endregion
    }
}
