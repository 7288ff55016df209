// Stand-in for the QR.MAKER.Ad ActiveX barcode control's interop assembly, written for this
// project (the vendor's control has no Linux build). It declares the 21 enums that 005 and 006
// use. The project's files spell the same constant in several ways, one family per file, so
// every spelling is declared here as an alias of one value. The values follow what the callers
// need: enumCodeType, enumEccLevel, enumModelNo, enumCompositeModel and enumRSSModel carry the
// numbers of 005's BarcodeTypes, QrEccLevel, QrModelNo, GS1CompositeModel and GS1DatabarModel
// (Parts/Types.cs), since the code casts between them. Members no file names are left out.
// Within an alias group the spelling written first is the one the receipt XML uses.

namespace QRMAKERADLib
{
    // Symbology. Spelling families: code* (006 BarcodeAd.cs), enumCode* (005 ElementHost.FiguresAndDescriptors.cs),
    // CodeType* (005 ElementHost.ImageAndBarcode.cs, receipt XML), enumCodeType* (005 ElementHost.BarcodeAndNumbering.cs).
    public enum enumCodeType
    {
        CodeTypeQRCODE = 0,
        codeQR = 0,
        enumCommonCodeQR = 0,
        enumCodeTypeQR = 0,

        CodeTypeEAN13 = 1,
        codeJAN13 = 1,
        enumCodeJANEAN13 = 1,
        enumCodeTypeEAN13 = 1,

        CodeTypeEAN8 = 2,
        enumCodeJANEAN8 = 2,

        CodeTypeUPC_A = 3,
        enumCodeUPC = 3,
        enumCodeTypeUPCA = 3,

        CodeTypeUPC_E = 4,
        codeUPCE = 4,
        enumCodeUPCE = 4,
        enumCodeTypeUPCE = 4,

        // NW-7 is Codabar.
        CodeTypeNw7 = 5,
        enumCodeCODABAR = 5,
        enumCodeTypeNW7 = 5,

        // Interleaved 2 of 5 (ITF).
        CodeTypeInterleaved2of5 = 6,
        enumCodeITF = 6,
        enumCodeTypeI25 = 6,

        // Standard 2 of 5 (BarcodeTypes.Stf).
        enumCodeTypeS25 = 7,

        enumCodeCODE39 = 8,

        enumCodeCODE93 = 9,

        CodeTypeCODE128 = 10,
        enumCodeCODE128 = 10,

        // GS1-128 (EAN-128).
        CodeTypeCODE128GS1 = 11,
        enumCodeEANUCC128 = 11,
        enumCodeTypeEAN128 = 11,

        // 12 Msi, 13 Code11 and 14 Plessey have no spelling in the files.

        CodeTypeMAXICODE = 15,
        enumCodeMaxiCode = 15,
        enumCodeTypeMaxiCode = 15,

        CodeTypePDF417 = 16,
        enumCodePDF417 = 16,
        enumCodeTypePDF417 = 16,

        CodeTypeDataMatrix = 17,
        codeDmX = 17,
        enumCodeDataMatrix = 17,
        enumCodeTypeDMATRIX = 17,

        // GS1 composite. ElementHost.BarcodeAndNumbering.cs gives enumCodeTypeRSS the composite properties
        // (CompositeModel, Dsp2dStr); BarcodeAd.cs uses codeMicroQR with CompositeModel and
        // PDF417Colum and demands two lines of input (linear part and composite part).
        enumCodeCCCX = 18,
        enumCodeTypeRSS = 18,
        codeMicroQR = 18,

        // GS1 DataBar (RSS); ElementHost.BarcodeAndNumbering.cs gives enumCodeTypeRSSEXP RssModel and RssExpColumn.
        CodeTypeDWRSS = 19,
        enumCodeRSSX = 19,
        enumCodeTypeRSSEXP = 19,

        // iQR; ElementHost.BarcodeAndNumbering.cs gives enumCodeTypeMiCRo iQRModel, iQRCompress and QRversion.
        codeiQR = 20,
        enumCodeQRSymbolModelA = 20,
        enumCodeTypeMiCRo = 20,

        // Names with no BarcodeTypes counterpart.
        codeRMQR = 21,
        CodeTypeVeriCode = 22,
        CodeTypeCode1 = 23,
        CodeTypeCODE128AIM = 24,
        CodeTypeCODE128JAN = 25,
        enumCodeTypeITF14 = 26,
        enumCodeTypeUPCP2 = 27,
        enumCodeTypeUPCP5 = 28
    }

    // Human-readable text. 0 (no name in the files) shows no text; 001 PartsBarcode.cs prints
    // text for every value but 0.
    public enum enumChrDisplay
    {
        DOWN = 1,
        dspDisplay = 1,
        // The text shown is DspPString.
        dspString = 2
    }

    // Numbers of 005 GS1CompositeModel. comModelB: the first CC-B model (RSS14StdCCB);
    // pdf417ColumModel: the one model whose PDF417 column count is set (EAN128CCC).
    public enum enumCompositeModel
    {
        comModelB = 2,
        pdf417ColumModel = 25
    }

    public enum enumDivDraw
    {
    }

    // DataMatrix (and iQR) model. 14/15: square symbols (24 sizes); Micro11/Micro15: rectangular
    // symbols (6 sizes), after BarcodeAd.Get_Round_Version.
    public enum enumDmxModel
    {
        dmxModel14 = 0,
        enumDmxModelECC200 = 0,
        DmxModeAsi = 0,
        dmxModel15 = 1,
        dmxModelMicro11 = 2,
        dmxModelMicro15 = 3
    }

    // Numbers of 005 QrEccLevel (Low 0, Midium 1, Quality 2, HighQuality 3). eccLevelU (Micro QR
    // M1, error detection only) is the lowest level, so it shares 0 with L; eccLevelT, the cap for
    // QR in BarcodeAd.Get_Valid_EccLevel, is the highest QR level, H. Q and H are named because
    // 005 ExportObject.cs writes the level's name.
    public enum enumEccLevel
    {
        eccLevelL = 0,
        eccLevelU = 0,
        eccLevelM = 1,
        eccLevelQ = 2,
        eccLevelH = 3,
        eccLevelT = 3
    }

    public enum enumMakeStatus
    {
        makeSucceeded = 0
    }

    // MaxiCode mode: the standard symbol is mode 4.
    public enum enumMaxiCodeMode
    {
        modeStandard = 4,
        MaxiCodeModeC = 4,
        enumMaxiCodeMode2 = 2
    }

    // Numbers of 005 QrModelNo (Model1 1, Model2 2, MicroQR 3, Model2GS1 4). model1M4 is Micro QR
    // (versions M1-M4 in BarcodeAd.Get_Round_Version and Get_Valid_EccLevel), so micro, which
    // allows 40 versions like model 2, takes the remaining value.
    public enum enumModelNo
    {
        model1 = 1,
        model2 = 2,
        model1M4 = 3,
        micro = 4
    }

    public enum enumOnOff
    {
        OFF = 0,
        Off = 0,
        onoffOFF = 0,
        enumOnOffOff = 0,
        ON = 1,
        onChkDigit = 1
    }

    // Only the default (automatic code set choice) is named, in four spellings.
    public enum enumOptCODE128
    {
        optCODE128Both = 0,
        optCODE128all = 0,
        Auto = 0,
        Normal = 0
    }

    public enum enumOptEANUPC
    {
        optEANUPCnormal = 0,
        EAN13 = 0,
        None = 0
    }

    public enum enumOptITF
    {
        optITFnormal = 0,
        Auto = 0,
        NoCheck = 0
    }

    public enum enumOptPLESSEY
    {
    }

    public enum enumOptSTF
    {
    }

    // PDF417 error correction level; only level 0 is named.
    public enum enumPDF417Ecc
    {
        eccLevel0 = 0,
        Level0 = 0
    }

    public enum enumPDF417HWratio
    {
        hwRatio400 = 0
    }

    public enum enumPDF417Model
    {
        pdf417Std = 0,
        Table0 = 0,
        PDF417ModelAll = 0,
        enumPDF417ModeTruncated = 1,
        pdf417CompoA = 2
    }

    // Font style, cast to short for AxQRmakerAd.FontProperty; the values match
    // System.Drawing.FontStyle's Bold and Italic bits.
    public enum enumProperty
    {
        fontStandard = 0,
        fontBold = 1,
        fontItalic = 2,
        fontBoldItalic = 3
    }

    // Numbers of 005 GS1DatabarModel (RSSExp 6).
    public enum enumRSSModel
    {
        rssExpanded = 6
    }

    public enum enumRotate
    {
    }
}
