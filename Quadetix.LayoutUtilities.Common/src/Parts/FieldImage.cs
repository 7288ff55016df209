/*
 * Wraps the library's image part as a frame-internal part with one extra setting, IsFrame, which
 * decides whether the outline stroke is drawn around the image. Render honours that setting by
 * drawing a disposable clone with a transparent stroke, so the part's own stroke brush is left as
 * it is. IsFrame is copied by the clone constructor and stored in versioned serialization data. A
 * change of image source rebuilds the adjusted image before raising the change notification.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;
using EvvoDex.Core.Parts.Images;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// 画像オブジェクトを扱います。
    /// </summary>
    [Serializable]
    public class FieldImage : ImageBase, IFrameInternalParts
    {
        /// <summary>枠線を表示するかどうかを保持するフィールド</summary>
        private bool _isFrame;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public FieldImage()
        {
        }

        /// <summary>
        /// 指定したFieldImageクラスのインスタンスのクローンを作ります。
        /// </summary>
        /// <param name="source">複製したいインスタンス</param>
        /// <exception cref="System.ArgumentNullException">sourceがnull参照の場合にスローされます。</exception>
        protected FieldImage(FieldImage source)
            : base(source)
        {
            // Assigned through the property, so the new instance runs its update bracket as for
            // any other change.
            IsFrame = source.IsFrame;
        }

        /// <summary>
        /// 現在のPartsBaseのクローンを作ります。
        /// </summary>
        /// <returns>クローン</returns>
        public override PartsBase Clone()
        {
            // Uses the copy constructor, so the clone carries IsFrame along with the base image
            // state.
            return new FieldImage(this);
        }
        /// <summary>
        /// 印刷エリア構造体data出力を行うオブジェクトを取得します。
        /// このプロパティは、内部パーツで使用します。
        /// </summary>
        /// <remarks>
        /// 内部パーツで使用する場合は、オーバーライドしてInternalFrameTypeの型を選択して下さい。
        /// 印刷エリア構造体フォーマットによって、内容が変わります。
        /// </remarks>
        public FrameTypes FrameType
        {
            get { return FrameTypes.Image; }
        }

        /// <summary>
        /// 現在のデータ形式のバージョンを取得します。
        /// </summary>
        public Version CurrentVersion
        {
            // Saved under FieldImage_Version; the deserializing constructor compares it against
            // 1.0 to decide whether IsFrame is present.
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// シリアライズした情報を使用して、そのクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        protected FieldImage(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The version entry must exist, or GetValue throws a SerializationException.
            Version ver = (Version)info.GetValue("FieldImage_Version", typeof(Version));

            // CurrentVersion is 1.0, so every stream written by GetObjectData passes this check
            // and carries IsFrame.
            if (ver >= new Version(1, 0))
            {
                IsFrame = (bool)info.GetValue("IsFrame", typeof(bool));
            }
        }

        /// <summary>
        /// シリアル化情報を用いて、ターゲットオブジェクトにデータを設定します。
        /// </summary>
        /// <param name="info">データ取得に必要データをすべて保持するSerializationInfo</param>
        /// <param name="context">シリアライズストリームの転送先と転送元に関する情報を持つStreamingContext</param>
        /// <exception cref="System.ArgumentNullException">infoがnull参照の場合にスローされます。</exception>
        /// <exception cref="System.Security.SecurityException">呼び出し元に必要なアクセス許可がない場合にスローされます。</exception>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("FieldImage_Version", CurrentVersion);
            // Stored after the version so both entries are present whenever the deserializing
            // constructor asks for them.
            info.AddValue("IsFrame", IsFrame);
        }

        /// <summary>
        /// 現在のパーツを描画します。
        /// </summary>
        /// <param name="drawingObject">描画先オブジェクト</param>
        /// <exception cref="System.ArgumentNullException">必要なリソースがnull参照の場合にスローされます。</exception>
        /// <exception cref="System.InvalidCastException">drawingObjectが期待する型にキャストできない場合にスローされます。</exception>
        /// <exception cref="System.InvalidOperationException">内部状況が複数のスレッドから書き込みアクセスされたことにより、スタックフラグに不整合が起こった場合にスローされます。</exception>
        public override void Render(object drawingObject)
        {
            // IsFrame starts false, so a new image hides its stroke until IsFrame is set. The
            // transparent check ends the recursion: the clone's stroke is transparent, so its own
            // Render goes straight to base.Render.
            if (!IsFrame && this.Attributes.Stroke.Brush.Type != BrushType.Transparent)
            {
                // Drawing a clone keeps the part's real stroke brush, so turning IsFrame back on
                // restores the outline; the clone is disposed right after drawing.
                FieldImage clone = (FieldImage)this.Clone();
                clone.Attributes.Stroke.Brush = Brushes.Transparent;

                clone.Render(drawingObject);
                clone.Dispose();
            }
            else
            {
                base.Render(drawingObject);
            }
        }

        /// <summary>
        /// イメージソースの状態が変更されたときに発生します。
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報をもったEventArgs</param>
        protected override void ImageSourceChanged(object sender, EventArgs e)
        {
            // The adjusted image is rebuilt from the new source with the current adjustment before
            // listeners are told, so they see the new image.
            _adjustmentSource =
                EvvoDex.Core.Common.Drawing.Instance.GetAdjustmentSource(this.Source, this.Adjustment);

            OnChanged(sender);
        }

        /// <summary>
        /// このフレームを表示するなら true。
        /// </summary>
        public bool IsDraw
        {
            // Drawable only while the source reports it can be used, for example after Data has
            // loaded something usable.
            get { return this.Source.CanUse; }
        }

        /// <summary>
        /// データ指定(Fileと同じ扱いになります)
        /// </summary>
        public string Data
        {
            // Write-only: the text is handed to Source.Load, which triggers ImageSourceChanged
            // when the source changes.
            set { this.Source.Load(value); }
        }

        #region Property

        /// <summary>
        /// 枠線を描画するかどうかを取得または設定します。
        /// </summary>
        /// <remarks>falseは枠線を描画しないで画像のみを描画します。</remarks>
        public bool IsFrame
        {
            get
            {
                return this._isFrame;
            }
            set
            {
                // Unchanged values skip the update bracket, so reassigning the same value triggers
                // no update.
                if (value != this._isFrame)
                {
                    this.BeginUpdate();
                    this._isFrame = value;
                    this.EndUpdate(true);
                }
            }
        }

        #endregion
    }
}
