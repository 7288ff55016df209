using System.ComponentModel;

namespace Quadetix.LayoutUtilities.Common.Parts {
    /// <summary>
    /// プリンター/PCフォント 使用エンコード プロパティ切替
    /// </summary>
    public enum LabelLocale {

        /// <summary>
        /// Shift-JIS
        /// </summary>
        Japanese = 0,

        /// <summary>
        /// 日本以外
        /// </summary>
        Other = 1,

        /// <summary>
        /// CNS
        /// </summary>
        Chinese = 2,

        /// <summary>
        /// KSC
        /// </summary>
        Korean = 3,

        /// <summary>
        /// UTF-8
        /// </summary>
        Utf8 = 4,
    }

    /// <summary>
    /// PC上で使用するフォントの種類
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum FontType {

        /// <summary>
        /// PCフォント
        /// </summary>
        [EnumDisplayName(FontType.PC, typeof(Properties.Resources))]
        PC,

        /// <summary>
        /// プリンタフォント
        /// </summary>
        [EnumDisplayName(FontType.Printer, typeof(Properties.Resources))]
        Printer
    }

    /// <summary>
    /// プリンター内臓フォント選択
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum LabelPrinterFont {

        /// <summary>
        /// システムフォント　0
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SystemFont0, typeof(Properties.Resources))]
        SystemFont0 = 0,

        /// <summary>
        /// システムフォント　1
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SystemFont1, typeof(Properties.Resources))]
        SystemFont1 = 1,

        /// <summary>
        /// システムフォント　2
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SystemFont2, typeof(Properties.Resources))]
        SystemFont2 = 2,

        /// <summary>
        /// システムフォント　3
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SystemFont3, typeof(Properties.Resources))]
        SystemFont3 = 3,

        /// <summary>
        /// システムフォント　4
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SystemFont4, typeof(Properties.Resources))]
        SystemFont4 = 4,

        /// <summary>
        /// システムフォント　5
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SystemFont5, typeof(Properties.Resources))]
        SystemFont5 = 5,

        /// <summary>
        /// システムフォント　6
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SystemFont6, typeof(Properties.Resources))]
        SystemFont6 = 6,

        /// <summary>
        /// スムーズスケーラブル
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SmoothFont, typeof(Properties.Resources))]
        SmoothFont = 9,

        /// <summary>
        /// スムーズスケーラブル ボールド
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.SmoothFontBold, typeof(Properties.Resources))]
        SmoothFontBold = 10,

        /// <summary>
        /// 日本語
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.JapaneseFont, typeof(Properties.Resources))]
        JapaneseFont = 11,

        /// <summary>
        /// 中国語文字
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.ChineseFont, typeof(Properties.Resources))]
        ChineseFont = 43,

        /// <summary>
        /// 韓国語文字
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.KoreanFont, typeof(Properties.Resources))]
        KoreanFont = 59,

        /// <summary>
        /// Arial Unicode MS
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.TrueTypeFont1, typeof(Properties.Resources))]
        TrueTypeFont1 = 91,

        /// <summary>
        /// Courier New
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.TrueTypeFont2, typeof(Properties.Resources))]
        TrueTypeFont2 = 92,

        /// <summary>
        /// Times New Roman
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.TrueTypeFont3, typeof(Properties.Resources))]
        TrueTypeFont3 = 93,

        /// <summary>
        /// UTMOKINA
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.TrueTypeFont4, typeof(Properties.Resources))]
        TrueTypeFont4 = 94,

        /// <summary>
        /// ダウンロードフォント　1
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.DownloadFont1, typeof(Properties.Resources))]
        DownloadFont1 = 101,

        /// <summary>
        /// ダウンロードフォント　2
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.DownloadFont2, typeof(Properties.Resources))]
        DownloadFont2 = 102,

        /// <summary>
        /// ダウンロードフォント　3
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.DownloadFont3, typeof(Properties.Resources))]
        DownloadFont3 = 103,

        /// <summary>
        /// ダウンロードフォント　4
        /// </summary>
        [EnumDisplayName(LabelPrinterFont.DownloadFont4, typeof(Properties.Resources))]
        DownloadFont4 = 104
    }

    /// <summary>
    /// スムーズスケールフォントのサイズ選択
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum LabelSmoothFontSize {
        /// <summary>
        /// レベル4
        /// </summary>
        [EnumDisplayName("4")]
        Size04 = 0,

        /// <summary>
        /// レベル5
        /// </summary>
        [EnumDisplayName("5")]
        Size05 = 1,

        /// <summary>
        /// レベル6
        /// </summary>
        [EnumDisplayName("6")]
        Size06 = 2,

        /// <summary>
        /// レベル8
        /// </summary>
        [EnumDisplayName("8")]
        Size08 = 3,

        /// <summary>
        /// レベル10
        /// </summary>
        [EnumDisplayName("10")]
        Size10 = 4,

        /// <summary>
        /// レベル12 
        /// </summary>
        [EnumDisplayName("12")]
        Size12 = 5,

        /// <summary>
        /// レベル14
        /// </summary>
        [EnumDisplayName("14")]
        Size14 = 6,

        /// <summary>
        /// レベル18
        /// </summary>
        [EnumDisplayName("18")]
        Size18 = 7,

        /// <summary>
        /// レベル24
        /// </summary>
        [EnumDisplayName("24")]
        Size24 = 8,

        /// <summary>
        /// レベル30
        /// </summary>
        [EnumDisplayName("30")]
        Size30 = 9,

        /// <summary>
        /// レベル36
        /// </summary>
        [EnumDisplayName("36")]
        Size36 = 10,

        /// <summary>
        /// レベル48
        /// </summary>
        [EnumDisplayName("48")]
        Size48 = 11
    }

    /// <summary>
    /// FKフォントフォントサイズ選択
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum LabelKanjiFontSize {

        /// <summary>
        /// サイズ16
        /// </summary>
        [EnumDisplayName(LabelKanjiFontSize.Size16, typeof(Properties.Resources))]
        Size16 = 100,

        /// <summary>
        /// サイズ24
        /// </summary>
        [EnumDisplayName(LabelKanjiFontSize.Size24, typeof(Properties.Resources))]
        Size24 = 101,

        /// <summary>
        /// サイズ32
        /// </summary>
        [EnumDisplayName(LabelKanjiFontSize.Size32, typeof(Properties.Resources))]
        Size32 = 102,

        /// <summary>
        /// サイズ48
        /// </summary>
        [EnumDisplayName(LabelKanjiFontSize.Size48, typeof(Properties.Resources))]
        Size48 = 103
    }

    /// <summary>
    /// KPシリーズフォント　サイズ選択
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum LabelAsiaFontSize {

        /// <summary>
        /// サイズ16
        /// </summary>
        [EnumDisplayName(LabelKanjiFontSize.Size16, typeof(Properties.Resources))]
        Size16 = 100,

        /// <summary>
        /// サイズ24
        /// </summary>
        [EnumDisplayName(LabelKanjiFontSize.Size24, typeof(Properties.Resources))]
        Size24 = 101,
    }
}
