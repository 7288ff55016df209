/*
 * Hosts an ActiveX control that fills a borderless form kept off the taskbar, restoring the
 * control's saved state from the form's resources; callers reach the control through the
 * AxQRmakerAd property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace EvvoDex.Library.Barcode {
    /// <summary>
    /// QRビジュアライザ(アドイン)を用いたQRコード作成用フォームクラス
    /// </summary>
    internal class QRmakerAdForm : Form {

        #region フィールド宣言

        private System.ComponentModel.IContainer components;

        private AxQRMAKERADLib.AxQRmakerAd axQRmakerAd1;

        #endregion

        #region プロパティ宣言

        /// <summary>
        /// アドインの取得
        /// </summary>
        public AxQRMAKERADLib.AxQRmakerAd AxQRmakerAd { get { return this.axQRmakerAd1; } }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QRmakerAdForm() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal; the base call then releases
        /// the hosted control along with the form's other child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Form イベントメソッド

        /// <summary>
        /// Layout stays suspended while the control and the form are sized, so both take effect
        /// together at ResumeLayout.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QRmakerAdForm));
            this.axQRmakerAd1 = new AxQRMAKERADLib.AxQRmakerAd();
            ((System.ComponentModel.ISupportInitialize)(this.axQRmakerAd1)).BeginInit();
            this.SuspendLayout();
            // 
            // axQRmakerAd1
            // 
            this.axQRmakerAd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axQRmakerAd1.Enabled = true;
            this.axQRmakerAd1.Location = new System.Drawing.Point(0, 0);
            this.axQRmakerAd1.Name = "axQRmakerAd1";
            this.axQRmakerAd1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axQRmakerAd1.OcxState")));
            this.axQRmakerAd1.Size = new System.Drawing.Size(300, 277);
            this.axQRmakerAd1.TabIndex = 0;
            // 
            // QRmakerAdForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 277);
            this.Controls.Add(this.axQRmakerAd1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QRmakerAdForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.axQRmakerAd1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
