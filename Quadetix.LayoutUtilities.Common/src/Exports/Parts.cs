using System.ComponentModel;
using System.Drawing.Design;
using Quadetix.LayoutUtilities.Common.Parts;
using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Exports
{
    #region "enum"の宣言

    /// <summary>
    /// How images are reduced to printer dots: by a fixed threshold or by dithering. This enum has
    /// no display-name converter, so the names shown may be the member names rather than these
    /// display names.
    /// </summary>
    public enum Halftone
    {
        [EnumDisplayName("Threshold")]
        Threshold = 0,
        [EnumDisplayName("Dither")]
        Dither = 1
    }
    #endregion

    /// <summary>
    /// Paper loaded in the printer, either plain roll paper or label or black-mark paper.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum PaperMedia
    {
        [EnumDisplayName("Normal Paper")]
        Normal_Paper = 0,
        [EnumDisplayName("Label/BM Paper")]
        Label_BM_Paper = 1
    }

    /// <summary>
    /// ロゴ印刷の種類を設定するenum
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum LogoPrinting
    {
        /// <summary>
        /// 印刷しない
        /// </summary>
        [EnumDisplayName("None")]
        None = 0,

        /// <summary>
        /// ロゴ記憶部No.1の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("1")]
        Logo01 = 1,

        /// <summary>
        /// ロゴ記憶部No.2の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("2")]
        Logo02 = 2,

        /// <summary>
        /// ロゴ記憶部No.3の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("3")]
        Logo03 = 3,

        /// <summary>
        /// ロゴ記憶部No.4の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("4")]
        Logo04 = 4,

        /// <summary>
        /// ロゴ記憶部No.5の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("5")]
        Logo05 = 5,

        /// <summary>
        /// ロゴ記憶部No.6の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("6")]
        Logo06 = 6,

        /// <summary>
        /// ロゴ記憶部No.7の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("7")]
        Logo07 = 7,

        /// <summary>
        /// ロゴ記憶部No.8の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("8")]
        Logo08 = 8,

        /// <summary>
        /// ロゴ記憶部No.9の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("9")]
        Logo09 = 9,

        /// <summary>
        /// ロゴ記憶部No.10の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("10")]
        Logo10 = 10,

        /// <summary>
        /// ロゴ記憶部No.11の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("11")]
        Logo11 = 11,

        /// <summary>
        /// ロゴ記憶部No.12の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("12")]
        Logo12 = 12,

        /// <summary>
        /// ロゴ記憶部No.13の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("13")]
        Logo13 = 13,

        /// <summary>
        /// ロゴ記憶部No.14の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("14")]
        Logo14 = 14,

        /// <summary>
        /// ロゴ記憶部No.15の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("15")]
        Logo15 = 15,

        /// <summary>
        /// ロゴ記憶部No.16の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("16")]
        Logo16 = 16,

        /// <summary>
        /// ロゴ記憶部No.17の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("17")]
        Logo17 = 17,

        /// <summary>
        /// ロゴ記憶部No.18の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("18")]
        Logo18 = 18,

        /// <summary>
        /// ロゴ記憶部No.19の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("19")]
        Logo19 = 19,

        /// <summary>
        /// ロゴ記憶部No.20の記憶内容を印刷
        /// </summary>
        [EnumDisplayName("20")]
        Logo20 = 20
    }
}
