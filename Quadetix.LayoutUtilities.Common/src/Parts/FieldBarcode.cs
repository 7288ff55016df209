/*
 * Adapts the library's barcode part for use as a frame-internal part: it reports the barcode frame
 * type, exposes drawability and a write-only Data setter, and supports cloning and versioned
 * binary serialization. Cloning and serialization delegate to the base class, which handles all
 * barcode state; this class adds only its own version entry to the stream.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using EvvoDex.Core.Parts.Frames;
using EvvoDex.Library.Barcode;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// バーコードオブジェクトを扱います。
    /// </summary>
    [Serializable]
    public class FieldBarcode : BarcodeAd, IFrameInternalParts
    {   
        #region Constructor

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public FieldBarcode()
        {
        }

        /// <summary>
        /// 指定したFieldBarcodeクラスのインスタンスのクローンを作ります。
        /// </summary>
        /// <param name="source">複製したいインスタンス</param>
        /// <exception cref="System.ArgumentNullException">sourceがnull参照の場合にスローされます。</exception>
        protected FieldBarcode(FieldBarcode source)
            : base(source)
        {
        }

        #endregion

        #region ICloneable メンバ

        /// <summary>
        /// 現在のPartsBaseのクローンを作ります。
        /// </summary>
        /// <returns>クローン</returns>
        public override PartsBase Clone()
        {
            // Goes through the protected copy constructor so the clone is a FieldBarcode rather
            // than the base type.
            return new FieldBarcode(this);
        }

        #endregion

        #region IFrameInternalParts メンバ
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
            get { return FrameTypes.Barcode; }
        }
        #endregion

        #region ISerializable メンバ

 
        /// <summary>
        /// Written under FieldBarcode_Version on every save, after the base class's entries; a new
        /// Version object is made on each read.
        /// </summary>
        public Version CurrentVersion
        {
            get { return new Version(1, 0); }
        }

        /// <summary>
        /// The stream must contain the FieldBarcode_Version entry, since SerializationInfo.GetValue
        /// throws for a missing key.
        /// </summary>
        protected FieldBarcode(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // バージョン情報を取得
            info.GetValue("FieldBarcode_Version", typeof(Version));
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("FieldBarcode_Version", this.CurrentVersion);
        }

        #endregion

        /// <summary>
        /// このフレームを表示するなら true。
        /// </summary>
        public bool IsDraw
        {
            // Mirrors the base class's CanDraw, so the barcode is shown exactly when the base part
            // can draw it.
            get { return this.CanDraw; }
        }

        /// <summary>
        /// データ指定(InputData と同じ)
        /// </summary>
        public string Data
        {
            // Write-only: assigning Data replaces InputData, the barcode's content.
            set { this.InputData = value; }
        }
    }
}
