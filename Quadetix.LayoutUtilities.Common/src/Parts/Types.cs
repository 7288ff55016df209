using System.ComponentModel;
using System.Drawing.Design;
using EvvoDex.Core.Common;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    #region "enum"の宣言

    /// <summary>
    /// QRコードの誤り訂正レベルを指定する列挙型
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum QrEccLevel
    {
        /// <summary>
        /// L：7% なら ~ 7%まで読み取り可能
        /// </summary>
        [EnumDisplayName("L (7%)")]
        Low = 0,

        /// <summary>
        /// M：15% なら ~ 15%まで読み取り可能
        /// </summary>
        [EnumDisplayName("M (15%)")]
        Midium = 1,

        /// <summary>
        /// Q：25% なら ~ 25%まで読み取り可能
        /// </summary>
        [EnumDisplayName("Q (25%)")]
        Quality = 2,

        /// <summary>
        /// H：30% なら ~ 30%まで読み取り可能
        /// </summary>
        [EnumDisplayName("H (30%)")]
        HighQuality = 3,

        /// <summary>
        /// S：50% なら ~ 50%まで読み取り可能
        /// </summary>
        [EnumDisplayName("S (50%)")]
        SuperQuality = 4
    }

    /// <summary>
    /// QRコードのモデル番号を指定する列挙型
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum QrModelNo
    {
        /// <summary>
        /// QRコード モデル1
        /// </summary>
        [EnumDisplayName("Model 1")]
        Model1 = 1,

        /// <summary>
        /// QRコード モデル2
        /// </summary>
        [EnumDisplayName("Model 2")]
        Model2 = 2,

        /// <summary>
        /// Micro QRコード
        /// </summary>
        [EnumDisplayName("Micro QR")]
        MicroQR = 3,

        /// <summary>
        /// QRコード モデル2のGS1フォーマット形式 ( Model 2 (GS1 format) )
        /// </summary>
        [EnumDisplayName("Model 2 (GS1 format)")]
        Model2GS1 = 4
    }

    /// <summary>
    /// バーコードのタイプを指定する列挙型
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum BarcodeTypes
    {
        /// <summary>
        /// QRコード ( QR Code )
        /// </summary>
        [EnumDisplayName("QR Code")]
        QrCode = 0,

        /// <summary>
        /// EAN-13 ( EAN-13 )
        /// </summary>
        [EnumDisplayName("EAN-13 (JAN-13)")]
        Ean13 = 1,

        /// <summary>
        /// EAN-8 ( EAN-8 )
        /// </summary>
        [EnumDisplayName("EAN-8 (JAN-8)")]
        Ean8 = 2,

        /// <summary>
        /// UPC-A ( UPC-A )
        /// </summary>
        [EnumDisplayName("UPC-A")]
        UpcA = 3,

        /// <summary>
        /// UPC-E ( UPC-E )
        /// </summary>
        [EnumDisplayName("UPC-E")]
        UpcE = 4,

        /// <summary>
        /// CODABAR (NW-7)
        /// </summary>
        [EnumDisplayName("Codabar (NW-7)")]
        Codabar = 5,

        /// <summary>
        /// ITF ( Interleaved 2 of 5 )
        /// </summary>
        [EnumDisplayName("ITF")]
        Itf = 6,

        /// <summary>
        /// STF ( Standard 2 of 5 )
        /// </summary>
        [Browsable(false)]
        [EnumDisplayName("STF")]
        Stf = 7,

        /// <summary>
        /// CODE39 ( Code 39 )
        /// </summary>
        [EnumDisplayName("Code 39")]
        Code39 = 8,

        /// <summary>
        /// CODE93 ( Code 93 )
        /// </summary>
        [EnumDisplayName("Code 93")]
        Code93 = 9,

        /// <summary>
        /// CODE128 ( Code 128 )
        /// </summary>
        [EnumDisplayName("Code 128")]
        Code128 = 10,

        /// <summary>
        /// EAN-128 ( GS1-128 )
        /// </summary>
        [EnumDisplayName("GS1-128 (EAN-128)")]
        Ean128 = 11,

        /// <summary>
        /// MSI( Modified Plessey )
        /// </summary>
        [Browsable(false)]
        [EnumDisplayName("MSI")]
        Msi = 12,

        /// <summary>
        /// CODE11
        /// </summary>
        [Browsable(false)]
        [EnumDisplayName("CODE11")]
        Code11 = 13,

        /// <summary>
        /// Plessey / Anker
        /// </summary>
        [Browsable(false)]
        [EnumDisplayName("Plessey / Anker")]
        Plessey = 14,

        /// <summary>
        /// MaxiCode
        /// </summary>
        [EnumDisplayName("MaxiCode")]
        MaxiCode = 15,

        /// <summary>
        /// PDF417
        /// </summary>
        [EnumDisplayName("PDF417")]
        Pdf417 = 16,

        /// <summary>
        /// Data Matrix
        /// </summary>
        [EnumDisplayName("Data Matrix")]
        DataMatrix = 17,

        /// <summary>
        /// GS1 Composite
        /// </summary>
        [EnumDisplayName("GS1 Composite")]
        EanUccComposite = 18,

        /// <summary>
        /// GS1 Databar (RSS)
        /// </summary>
        [EnumDisplayName("GS1 Databar (RSS)")]
        Rss = 19,

        /// <summary>
        /// iQR
        /// </summary>
        [EnumDisplayName("iQR")]
        iQR = 20
    }

    /// <summary>
    /// 複合コードのモデルを指定する列挙型
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum GS1CompositeModel
    {
        /// <summary>
        /// Combined symbols: the linear GS1 DataBar, EAN, UPC or GS1-128 part, followed by its 2D
        /// composite part, CC-A, CC-B or CC-C. Numbering starts at 1, so 0 is not a valid model.
        /// </summary>
        [EnumDisplayName("GS1DatabarOmniCCA")]
        RSS14StdCCA = 1,

        [EnumDisplayName("GS1DatabarOmniCCB")]
        RSS14StdCCB = 2,

        [EnumDisplayName("GS1DatabarTrncCCA")]
        RSS14TrncCCA = 3,

        [EnumDisplayName("GS1DatabarTrncCCB")]
        RSS14TrncCCB = 4,

        [EnumDisplayName("GS1DatabarStkCCA")]
        RSS14StkCCA = 5,

        [EnumDisplayName("GS1DatabarStkCCB")]
        RSS14StkCCB = 6,

        [EnumDisplayName("GS1DatabarStkOmniCCA")]
        RSS14StkOmniCCA = 7,

        [EnumDisplayName("GS1DatabarStkOmniCCB")]
        RSS14StkOmniCCB = 8,

        [EnumDisplayName("GS1DatabarLmtCCA")]
        RSSLmtCCA = 9,

        [EnumDisplayName("GS1DatabarLmtCCB")]
        RSSLmtCCB = 10,

        [EnumDisplayName("GS1DatabarExpCCA")]
        RSSExpCCA = 11,

        [EnumDisplayName("GS1DatabarExpCCB")]
        RSSExpCCB = 12,

        [EnumDisplayName("GS1DatabarExpStkCCA")]
        RSSExpStkCCA = 13,

        [EnumDisplayName("GS1DatabarExpStkCCB")]
        RSSExpStkCCB = 14,

        [EnumDisplayName("EAN13CCA")]
        EAN13CCA = 15,

        [EnumDisplayName("EAN13CCB")]
        EAN13CCB = 16,

        [EnumDisplayName("EAN8CCA")]
        EAN8CCA = 17,

        [EnumDisplayName("EAN8CCB")]
        EAN8CCB = 18,

        [EnumDisplayName("UPCACCA")]
        UPCACCA = 19,

        [EnumDisplayName("UPCACCB")]
        UPCACCB = 20,

        [EnumDisplayName("UPCECCA")]
        UPCECCA = 21,

        [EnumDisplayName("UPCECCB")]
        UPCECCB = 22,

        [EnumDisplayName("EAN128CCA")]
        EAN128CCA = 23,

        [EnumDisplayName("EAN128CCB")]
        EAN128CCB = 24,

        [EnumDisplayName("EAN128CCC")]
        EAN128CCC = 25

    }

    /// <summary>
    /// GS1Databar(RSS)のモデルを指定する列挙型
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum GS1DatabarModel
    {

        /// <summary>
        /// GS1 DataBar variants, numbered from 1. The display names use the DataBar names, and the
        /// member names use the older RSS names.
        /// </summary>
        [EnumDisplayName("GS1DatabarOmni")]
        RSS14Std = 1,

        [EnumDisplayName("GS1DatabarTrnc")]
        RSS14Trnc = 2,

        [EnumDisplayName("GS1DatabarStk")]
        RSS14Stk = 3,

        [EnumDisplayName("GS1DatabarStkOmni")]
        RSS14StkOmni = 4,

        [EnumDisplayName("GS1DatabarLmt")]
        RSSLmt = 5,

        [EnumDisplayName("GS1DatabarExp")]
        RSSExp = 6,

        [EnumDisplayName("GS1DatabarExpStk")]
        RSSExpStk = 7
    }

    /// <summary>
    /// プリンタフォントを指定する列挙型
    /// </summary>
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum PrinterFont
    {
        /// <summary>
        /// Printer-resident fonts, selected by number from 0 to 2.
        /// </summary>
        [EnumDisplayName("FontA")]
        FontA = 0,
        [EnumDisplayName("FontB")]
        FontB = 1,
        [EnumDisplayName("FontC")]
        FontC = 2
    }

    #endregion
}
