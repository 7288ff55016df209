using Quadetix.LayoutUtilities.Common.Parts;

namespace Quadetix.LayoutUtilities.Common.Exports {
    /// <summary>
    /// 測定単位
    /// </summary>
    public enum MeasurementUnit {
        /// <summary>
        /// mm
        /// </summary>
        Mm = 0,

        /// <summary>
        /// Inch
        /// </summary>
        Inch = 1,
    }

    /// <summary>
    /// 印刷方式
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum PrintMethod {

        /// <summary>
        /// 熱転写
        /// </summary>
        [EnumDisplayName(PrintMethod.Transfer, typeof(Properties.Resources))]
        Transfer = 0,

        /// <summary>
        /// 感熱
        /// </summary>
        [EnumDisplayName(PrintMethod.Thermal, typeof(Properties.Resources))]
        Thermal = 1,

        /// <summary>
        /// プリンターの設定に従う
        /// </summary>
        [EnumDisplayName(PrintMethod.Printer, typeof(Properties.Resources))]
        Printer = 99
    }

    /// <summary>
    /// 印刷濃度
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum PrintDarkness {

        /// <summary>
        /// 濃度0
        /// </summary>
        [EnumDisplayName("0")]
        Darkness00 = 0,

        /// <summary>
        /// 濃度1
        /// </summary>
        [EnumDisplayName("1")]
        Darkness01 = 1,

        /// <summary>
        /// 濃度2
        /// </summary>
        [EnumDisplayName("2")]
        Darkness02 = 2,

        /// <summary>
        /// 濃度3
        /// </summary>
        [EnumDisplayName("3")]
        Darkness03 = 3,

        /// <summary>
        /// 濃度4
        /// </summary>
        [EnumDisplayName("4")]
        Darkness04 = 4,

        /// <summary>
        /// 濃度5
        /// </summary>
        [EnumDisplayName("5")]
        Darkness05 = 5,

        /// <summary>
        /// 濃度6
        /// </summary>
        [EnumDisplayName("6")]
        Darkness06 = 6,

        /// <summary>
        /// 濃度7
        /// </summary>
        [EnumDisplayName("7")]
        Darkness07 = 7,

        /// <summary>
        /// 濃度8
        /// </summary>
        [EnumDisplayName("8")]
        Darkness08 = 8,

        /// <summary>
        /// 濃度9
        /// </summary>
        [EnumDisplayName("9")]
        Darkness09 = 9,

        /// <summary>
        /// 濃度10
        /// </summary>
        [EnumDisplayName("10")]
        Darkness10 = 10,

        /// <summary>
        /// 濃度11
        /// </summary>
        [EnumDisplayName("11")]
        Darkness11 = 11,

        /// <summary>
        /// 濃度12
        /// </summary>
        [EnumDisplayName("12")]
        Darkness12 = 12,

        /// <summary>
        /// 濃度13
        /// </summary>
        [EnumDisplayName("13")]
        Darkness13 = 13,

        /// <summary>
        /// 濃度14
        /// </summary>
        [EnumDisplayName("14")]
        Darkness14 = 14,

        /// <summary>
        /// 濃度15
        /// </summary>
        [EnumDisplayName("15")]
        Darkness15 = 15,

        /// <summary>
        /// 濃度16
        /// </summary>
        [EnumDisplayName("16")]
        Darkness16 = 16,

        /// <summary>
        /// 濃度17
        /// </summary>
        [EnumDisplayName("17")]
        Darkness17 = 17,

        /// <summary>
        /// 濃度18
        /// </summary>
        [EnumDisplayName("18")]
        Darkness18 = 18,

        /// <summary>
        /// 濃度19
        /// </summary>
        [EnumDisplayName("19")]
        Darkness19 = 19,

        /// <summary>
        /// 濃度20
        /// </summary>
        [EnumDisplayName("20")]
        Darkness20 = 20,

        /// <summary>
        /// 濃度21
        /// </summary>
        [EnumDisplayName("21")]
        Darkness21 = 21,

        /// <summary>
        /// 濃度22
        /// </summary>
        [EnumDisplayName("22")]
        Darkness22 = 22,

        /// <summary>
        /// 濃度23
        /// </summary>
        [EnumDisplayName("23")]
        Darkness23 = 23,

        /// <summary>
        /// 濃度24
        /// </summary>
        [EnumDisplayName("24")]
        Darkness24 = 24,

        /// <summary>
        /// 濃度25
        /// </summary>
        [EnumDisplayName("25")]
        Darkness25 = 25,

        /// <summary>
        /// 濃度26
        /// </summary>
        [EnumDisplayName("26")]
        Darkness26 = 26,

        /// <summary>
        /// 濃度27
        /// </summary>
        [EnumDisplayName("27")]
        Darkness27 = 27,

        /// <summary>
        /// 濃度28
        /// </summary>
        [EnumDisplayName("28")]
        Darkness28 = 28,

        /// <summary>
        /// 濃度29
        /// </summary>
        [EnumDisplayName("29")]
        Darkness29 = 29,

        /// <summary>
        /// 濃度30
        /// </summary>
        [EnumDisplayName("30")]
        Darkness30 = 30,

        /// <summary>
        /// プリンターの設定に従う
        /// </summary>
        [EnumDisplayName(PrintDarkness.Printer, typeof(Properties.Resources))]
        Printer = 99
    }

    /// <summary>
    /// 印刷速度
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum SpeedSetting {

        /// <summary>
        /// 速度2
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed2, typeof(Properties.Resources))]
        Speed2 = 2,

        /// <summary>
        /// 速度3
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed3, typeof(Properties.Resources))]
        Speed3 = 3,

        /// <summary>
        /// 速度4
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed4, typeof(Properties.Resources))]
        Speed4 = 4,

        /// <summary>
        /// 速度5
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed5, typeof(Properties.Resources))]
        Speed5 = 5,

        /// <summary>
        /// 速度6
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed6, typeof(Properties.Resources))]
        Speed6 = 6,

        /// <summary>
        /// 速度7
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed7, typeof(Properties.Resources))]
        Speed7 = 7,

        /// <summary>
        /// 速度8
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed8, typeof(Properties.Resources))]
        Speed8 = 8,

        /// <summary>
        /// 速度9
        /// </summary>
        [EnumDisplayName(SpeedSetting.Speed9, typeof(Properties.Resources))]
        Speed9 = 9,

        /// <summary>
        /// 速度S
        /// </summary>
        [EnumDisplayName(SpeedSetting.SpeedS, typeof(Properties.Resources))]
        SpeedS = 28,

        /// <summary>
        /// 速度U
        /// </summary>
        [EnumDisplayName(SpeedSetting.SpeedU, typeof(Properties.Resources))]
        SpeedU = 30,

        /// <summary>
        /// 速度W
        /// </summary>
        [EnumDisplayName(SpeedSetting.SpeedW, typeof(Properties.Resources))]
        SpeedW = 32,

        /// <summary>
        /// プリンターの設定に従う
        /// </summary>
        [EnumDisplayName(SpeedSetting.Printer, typeof(Properties.Resources))]
        Printer = 99
    }

    /// <summary>
    /// メディア処理
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum MediaHandling {

        /// <summary>
        /// しない
        /// </summary>
        [EnumDisplayName(MediaHandling.None, typeof(Properties.Resources))]
        None = 0,

        /// <summary>
        /// ティアオフ
        /// </summary>
        [EnumDisplayName(MediaHandling.TearOff, typeof(Properties.Resources))]
        TearOff = 1,

        /// <summary>
        /// ディスペンス
        /// </summary>
        [EnumDisplayName(MediaHandling.Dispenses, typeof(Properties.Resources))]
        Dispenses = 2,

        /// <summary>
        /// ポーズ
        /// </summary>
        [EnumDisplayName(MediaHandling.Pause, typeof(Properties.Resources))]
        Pause = 3,

        /// <summary>
        /// カット
        /// </summary>
        [EnumDisplayName(MediaHandling.Cut, typeof(Properties.Resources))]
        Cut = 4,

        /// <summary>
        /// カットポーズ
        /// </summary>
        [EnumDisplayName(MediaHandling.CutPause, typeof(Properties.Resources))]
        CutPause = 5,

        /// <summary>
        /// ピールオフ
        /// </summary>
        [EnumDisplayName(MediaHandling.PeelOff, typeof(Properties.Resources))]
        PeelOff = 6,

        /// <summary>
        /// 巻き戻し
        /// </summary>
        [EnumDisplayName(MediaHandling.Rewind, typeof(Properties.Resources))]
        Rewind = 7
    }

    /// <summary>
    /// ラベルセンサー
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum LabelSensor {

        /// <summary>
        /// 無し
        /// </summary>
        [EnumDisplayName(LabelSensor.Disabled, typeof(Properties.Resources))]
        Disabled = 0,

        /// <summary>
        /// ギャップ
        /// </summary>
        [EnumDisplayName(LabelSensor.Gap, typeof(Properties.Resources))]
        Gap = 1,

        /// <summary>
        /// マーク
        /// </summary>
        [EnumDisplayName(LabelSensor.Mark, typeof(Properties.Resources))]
        Mark = 2,

        /// <summary>
        /// プリンターの設定に従う
        /// </summary>
        [EnumDisplayName(LabelSensor.Printer, typeof(Properties.Resources))]
        Printer = 99
    }

    /// <summary>
    /// センサー位置
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum SensorLocation {

        /// <summary>
        /// 前
        /// </summary>
        [EnumDisplayName(SensorLocation.Front, typeof(Properties.Resources))]
        Front = 0,

        /// <summary>
        /// 中央
        /// </summary>
        [EnumDisplayName(SensorLocation.Adjustable, typeof(Properties.Resources))]
        Adjustable = 1,

        /// <summary>
        /// プリンターの設定に従う
        /// </summary>
        [EnumDisplayName(SensorLocation.Printer, typeof(Properties.Resources))]
        Printer = 99
    }

    /// <summary>
    /// フォント識別子
    /// </summary>
    public enum TrueTypeFontId {

        /// <summary>
        /// フォント識別子－DOWNLOAD1
        /// </summary>
        S20 = 0x0000,

        /// <summary>
        /// フォント識別子－DOWNLOAD2
        /// </summary>
        S21,

        /// <summary>
        /// フォント識別子－DOWNLOAD3
        /// </summary>
        S22,

        /// <summary>
        /// フォント識別子－DOWNLOAD4
        /// </summary>
        S23,

        /// <summary>
        /// フォント識別子－Arial
        /// </summary>
        S24,

        /// <summary>
        /// フォント識別子－Courier New
        /// </summary>
        S25,

        /// <summary>
        /// フォント識別子－Times New Roman
        /// </summary>
        S26,

        /// <summary>
        /// フォント識別子－UTM Dutch
        /// </summary>
        S27,

        /// <summary>
        /// フォント識別子－UTM Swiss
        /// </summary>
        S28,

        /// <summary>
        /// フォント識別子－UTMJP-G
        /// </summary>
        S29,
    }

    /// <summary>
    /// 印刷条件－印刷追加情報
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum PrintType {

        /// <summary>
        /// スキャン
        /// </summary>
        [EnumDisplayName(PrintType.Scan, typeof(Properties.Resources))]
        Scan,

        /// <summary>
        /// CSV配布電文変換
        /// </summary>
        [EnumDisplayName(PrintType.CsvConvert, typeof(Properties.Resources))]
        CsvConvert,

        /// <summary>
        /// CSV一括印字
        /// </summary>
        [EnumDisplayName(PrintType.CsvBulk, typeof(Properties.Resources))]
        CsvBulk
    }
}
