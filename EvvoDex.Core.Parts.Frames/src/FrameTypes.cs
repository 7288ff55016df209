using System;

namespace EvvoDex.Core.Parts.Frames
{
    /// <summary>
    /// 項目の種類
    /// </summary>
    [Serializable]
    public enum FrameTypes
    {
        /// <summary>
        /// 未設定
        /// </summary>
        None,
        /// <summary>
        /// 文字列
        /// </summary>
        Text,
        /// <summary>
        /// 画像
        /// </summary>
        Image,
        /// <summary>
        /// バーコード
        /// </summary>
        Barcode,
    }
}
