using System;

namespace EvvoDex.Core.Parts.Frames
{
    /// <summary>
    /// DateTimeの指定形式
    /// </summary>
    [Serializable]
    public enum DateTimeSpecified
    {
        /// <summary>
        /// DateTimeプロパティで指定されている固定値
        /// </summary>
        Fixed,
        /// <summary>
        /// 描画時の時刻
        /// </summary>
        Now,
        /// <summary>
        /// DateTimeプロパティの値から指定したオフセット値をずらした値
        /// </summary>
        Offset,
    }
}
