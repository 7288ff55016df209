using System;
using System.ComponentModel;
using System.Drawing.Design;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common.Exports;
using Quadetix.LayoutUtilities.Common.Parts;

namespace Quadetix.LayoutUtilities.Common
{
    #region イベント用の型

    /// <summary>
    /// Handler for events raised while an element's name is changing.
    /// </summary>
    public delegate void NameChangingEventHandler(object sender, NameChangingEventArgs e);

    #endregion

    #region "enum"の宣言

    /// <summary>
    /// The stored numbers 0 to 3 stand for quarter turns, so each number times 90 gives the angle
    /// in degrees. Renumbering them would change the meaning of rotations already saved.
    /// </summary>
    [Serializable]
    public enum Rotation
    {  //回転の種類（テキスト,バーコード,イメージ要素で設定可能）
        Rotate0 = 0,  //0°回転
        Rotate90 = 1,  //90°回転
        Rotate180 = 2,  //180°回転
        Rotate270 = 3 //270°回転
    }

    #endregion
}

namespace Quadetix.LayoutUtilities.Common.Exports
{

    #region "enum"の宣言

    /// <summary>
    /// カッター種類を設定するenum
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum CutterMode
    {
        /// <summary>
        /// カット無し
        /// </summary>
        [EnumDisplayName("No Cut")]
        NoCut = 0,
        /// <summary>
        /// 部分カット
        /// </summary>
        [EnumDisplayName("Partial Cut")]
        PartialCut = 1,
        /// <summary>
        /// フルカット
        /// </summary>
        [EnumDisplayName("Full Cut")]
        FullCut = 2
    }

    /// <summary>
    /// ドロワー開放のタイミングを設定するenum
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum DrawerOpen
    {
        /// <summary>
        /// ドロワー出力がないことを示す
        /// </summary>
        [EnumDisplayName("Never")]
        Never = 0,
        /// <summary>
        /// 印刷開始時にドロワー信号を出力
        /// </summary>
        [EnumDisplayName("Print Start")]
        PrintStart = 1,
        /// <summary>
        /// 印刷完了時にドロワー信号を出力
        /// </summary>
        [EnumDisplayName("Print End")]
        PrintEnd = 2
    }
    #endregion
}

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// フィールドで出力するタイプを設定するenum
    /// </summary>
    [Serializable]
    public enum ElementTypes
    {
        /// <summary>
        /// 指定なし
        /// </summary>
        None = 0x00000,
        /// <summary>
        /// 文字要素
        /// </summary>
        Text = 0x00100,
        /// <summary>
        /// イメージ要素
        /// </summary>
        Image = 0x0200,
        /// <summary>
        /// バーコード要素
        /// </summary>
        Barcode = 0x00400,
        /// <summary>
        /// フィールド要素
        /// </summary>
        Fields = 0x10000,
        /// <summary>
        /// フィールドで文字要素
        /// </summary>
        FieldText = Fields + Text,
        /// <summary>
        /// フィールドでイメージ要素
        /// </summary>
        FieldImage = Fields + Image,
        /// <summary>
        /// フィールドでバーコード要素
        /// </summary>
        FieldBarcode = Fields + Barcode,
        /// <summary>
        /// 通し番号要素
        /// </summary>
        Numbering = 0x20000,
        /// <summary>
        /// 通し番号で文字要素
        /// </summary>
        NumberText = Numbering + Text,
        /// <summary>
        /// 通し番号でバーコード要素
        /// </summary>
        NumberBarcode = Numbering + Barcode,
        /// <summary>
        /// 日付要素
        /// </summary>
        Date = 0x40000,
        /// <summary>
        /// 日付で文字要素
        /// </summary>
        DateText = Date + Text,
        /// <summary>
        /// 日付でバーコード要素
        /// </summary>
        DateBarcode = Date + Barcode,
        /// <summary>
        /// 図形要素
        /// </summary>
        Figures = 0x80000,
        /// <summary>
        /// Each figure kind is the Figures bit plus the flag of its figure type. For example,
        /// Rectangle is 0x80000 + 0x2 = 0x80002, and masking with 0xFF gives the FigureTypes value
        /// back. A flag above 0xFF would collide with the Text, Image and Barcode bits.
        /// </summary>
        FigureLine = Figures + (int)FigureTypes.Line,
        FigureRectangle = Figures + (int)FigureTypes.Rectangle,
        FigureEllipse = Figures + (int)FigureTypes.Ellipse,
        FigurePolygon = Figures + (int)FigureTypes.Polygon,
        FigureArc = Figures + (int)FigureTypes.Arc,
        FigurePolyline = Figures + (int)FigureTypes.Polyline,
        FigureFreeLine = Figures + (int)FigureTypes.FreeLine,
        FigureBezier = Figures + (int)FigureTypes.Bezier,
        /// <summary>
        /// グループ要素
        /// </summary>
        Group = 0x100000,
        /// <summary>
        /// 要素の処理対象を指定する全体のマスクビット
        /// </summary>
        All = 0x1f0700
    }

    /// <summary>
    /// 図形の要素種別を定義する
    /// </summary>
    public enum FigureTypes
    {
        /// <summary>
        /// FigureTypes values are single bits from 0x01 to 0x80, so they can be combined. All
        /// covers exactly these eight bits.
        /// </summary>
        None = 0,
        /// <summary>
        /// 線形要素
        /// </summary>
        Line = (1 << 0),           // 0x0001
        /// <summary>
        /// 矩形要素
        /// </summary>
        Rectangle = (1 << 1),      // 0x0002
        /// <summary>
        /// 楕円形要素
        /// </summary>
        Ellipse = (1 << 2),        // 0x0004
        /// <summary>
        /// 多角形要素
        /// </summary>
        Polygon = (1 << 3),        // 0x0008
        /// <summary>
        /// 弧形要素
        /// </summary>
        Arc = (1 << 4),            // 0x0010
        /// <summary>
        /// ポリライン画形要素
        /// </summary>
        Polyline = (1 << 5),       // 0x0020
        /// <summary>
        /// フリーライン画形要素
        /// </summary>
        FreeLine = (1 << 6),       // 0x0040
        /// <summary>
        /// 曲線要素
        /// </summary>
        Bezier = (1 << 7),         // 0x0080
        /// <summary>
        /// 図形全体
        /// </summary>
        All = 0xFF
    }
}
