namespace Quadetix.LayoutUtilities.Common.Properties {
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        /// <summary>
        ///   <see cref="global::System.Resources.ResourceManager"/> が使用するキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Quadetix.LayoutUtilities.Common.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        /// <summary>
        ///   厳密な型指定を使用して、このリソース クラスを使用してすべての resources.getString(string) ルックアップの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string DefaultPageName {
            get {
                return ResourceManager.GetString("DefaultPageName", resourceCulture);
            }
        }
        public static string DefaultPartsName_Arc {
            get {
                return ResourceManager.GetString("DefaultPartsName_Arc", resourceCulture);
            }
        }
        public static string DefaultPartsName_Barcode {
            get {
                return ResourceManager.GetString("DefaultPartsName_Barcode", resourceCulture);
            }
        }
        public static string DefaultPartsName_Bezier {
            get {
                return ResourceManager.GetString("DefaultPartsName_Bezier", resourceCulture);
            }
        }
        public static string DefaultPartsName_DateBarcode {
            get {
                return ResourceManager.GetString("DefaultPartsName_DateBarcode", resourceCulture);
            }
        }
        public static string DefaultPartsName_DateText {
            get {
                return ResourceManager.GetString("DefaultPartsName_DateText", resourceCulture);
            }
        }
        public static string DefaultPartsName_Ellipse {
            get {
                return ResourceManager.GetString("DefaultPartsName_Ellipse", resourceCulture);
            }
        }
        public static string DefaultPartsName_FreeLine {
            get {
                return ResourceManager.GetString("DefaultPartsName_FreeLine", resourceCulture);
            }
        }
        public static string DefaultPartsName_Group {
            get {
                return ResourceManager.GetString("DefaultPartsName_Group", resourceCulture);
            }
        }
        public static string DefaultPartsName_Image {
            get {
                return ResourceManager.GetString("DefaultPartsName_Image", resourceCulture);
            }
        }
        public static string DefaultPartsName_Line {
            get {
                return ResourceManager.GetString("DefaultPartsName_Line", resourceCulture);
            }
        }
        public static string DefaultPartsName_NumberBarcode {
            get {
                return ResourceManager.GetString("DefaultPartsName_NumberBarcode", resourceCulture);
            }
        }
        public static string DefaultPartsName_NumberText {
            get {
                return ResourceManager.GetString("DefaultPartsName_NumberText", resourceCulture);
            }
        }
        public static string DefaultPartsName_Polygon {
            get {
                return ResourceManager.GetString("DefaultPartsName_Polygon", resourceCulture);
            }
        }
        public static string DefaultPartsName_PolyLine {
            get {
                return ResourceManager.GetString("DefaultPartsName_PolyLine", resourceCulture);
            }
        }
        public static string DefaultPartsName_Rectangle {
            get {
                return ResourceManager.GetString("DefaultPartsName_Rectangle", resourceCulture);
            }
        }
        public static string DefaultPartsName_Text {
            get {
                return ResourceManager.GetString("DefaultPartsName_Text", resourceCulture);
            }
        }
        public static string DialogFileExportFilter {
            get {
                return ResourceManager.GetString("DialogFileExportFilter", resourceCulture);
            }
        }
        public static string DialogFileExportTitle {
            get {
                return ResourceManager.GetString("DialogFileExportTitle", resourceCulture);
            }
        }
        public static string DialogFileImportTitle {
            get {
                return ResourceManager.GetString("DialogFileImportTitle", resourceCulture);
            }
        }
        public static string DialogFileOpenFilter {
            get {
                return ResourceManager.GetString("DialogFileOpenFilter", resourceCulture);
            }
        }
        public static string DialogFileOpenTitle {
            get {
                return ResourceManager.GetString("DialogFileOpenTitle", resourceCulture);
            }
        }
        public static string DialogFileSaveFilter {
            get {
                return ResourceManager.GetString("DialogFileSaveFilter", resourceCulture);
            }
        }
        public static string DialogFileSaveTitle {
            get {
                return ResourceManager.GetString("DialogFileSaveTitle", resourceCulture);
            }
        }
        public static string DialogLabelCsvFilter {
            get {
                return ResourceManager.GetString("DialogLabelCsvFilter", resourceCulture);
            }
        }
        public static string DialogLabelErrorMessage1 {
            get {
                return ResourceManager.GetString("DialogLabelErrorMessage1", resourceCulture);
            }
        }
        public static string DialogLabelErrorMessage2 {
            get {
                return ResourceManager.GetString("DialogLabelErrorMessage2", resourceCulture);
            }
        }
        public static string DialogLabelErrorMessage3 {
            get {
                return ResourceManager.GetString("DialogLabelErrorMessage3", resourceCulture);
            }
        }
        public static string DialogLabelErrorMessage4 {
            get {
                return ResourceManager.GetString("DialogLabelErrorMessage4", resourceCulture);
            }
        }
        public static string DialogLabelErrorMessage5 {
            get {
                return ResourceManager.GetString("DialogLabelErrorMessage5", resourceCulture);
            }
        }
        public static string DialogLabelErrorMessage6 {
            get {
                return ResourceManager.GetString("DialogLabelErrorMessage6", resourceCulture);
            }
        }
        public static string DialogLabelExportFilter {
            get {
                return ResourceManager.GetString("DialogLabelExportFilter", resourceCulture);
            }
        }
        public static string DialogLabelExportTitle {
            get {
                return ResourceManager.GetString("DialogLabelExportTitle", resourceCulture);
            }
        }
        public static string DialogLabelSuccessMessage {
            get {
                return ResourceManager.GetString("DialogLabelSuccessMessage", resourceCulture);
            }
        }
        public static string DisplayFormat_RecentFile {
            get {
                return ResourceManager.GetString("DisplayFormat_RecentFile", resourceCulture);
            }
        }
        public static string DisplayFormat_StatusCursor {
            get {
                return ResourceManager.GetString("DisplayFormat_StatusCursor", resourceCulture);
            }
        }
        public static string DisplayFormat_StatusLocation {
            get {
                return ResourceManager.GetString("DisplayFormat_StatusLocation", resourceCulture);
            }
        }
        public static string DisplayFormat_StatusSize {
            get {
                return ResourceManager.GetString("DisplayFormat_StatusSize", resourceCulture);
            }
        }
        public static string DisplayFormat_TitleBar {
            get {
                return ResourceManager.GetString("DisplayFormat_TitleBar", resourceCulture);
            }
        }
        public static string DisplayFormat_ZoomRatio {
            get {
                return ResourceManager.GetString("DisplayFormat_ZoomRatio", resourceCulture);
            }
        }
        public static string DocumentTitle {
            get {
                return ResourceManager.GetString("DocumentTitle", resourceCulture);
            }
        }
        public static string Label_TrueTypeFont_Name1 {
            get {
                return ResourceManager.GetString("Label_TrueTypeFont_Name1", resourceCulture);
            }
        }
        public static string Label_TrueTypeFont_Name2 {
            get {
                return ResourceManager.GetString("Label_TrueTypeFont_Name2", resourceCulture);
            }
        }
        public static string Label_TrueTypeFont_Name3 {
            get {
                return ResourceManager.GetString("Label_TrueTypeFont_Name3", resourceCulture);
            }
        }
        public static string Label_TrueTypeFont_Name4 {
            get {
                return ResourceManager.GetString("Label_TrueTypeFont_Name4", resourceCulture);
            }
        }
        public static string Message_DamagedFile {
            get {
                return ResourceManager.GetString("Message_DamagedFile", resourceCulture);
            }
        }
        public static string Message_ExportInvalidParts {
            get {
                return ResourceManager.GetString("Message_ExportInvalidParts", resourceCulture);
            }
        }
        public static string Message_ExportInvalidSetting {
            get {
                return ResourceManager.GetString("Message_ExportInvalidSetting", resourceCulture);
            }
        }
        public static string Message_ExportNotSupport {
            get {
                return ResourceManager.GetString("Message_ExportNotSupport", resourceCulture);
            }
        }
        public static string Message_PageSameName {
            get {
                return ResourceManager.GetString("Message_PageSameName", resourceCulture);
            }
        }
        public static string Message_PartsSameName {
            get {
                return ResourceManager.GetString("Message_PartsSameName", resourceCulture);
            }
        }
        public static string Message_RecentFilesClear {
            get {
                return ResourceManager.GetString("Message_RecentFilesClear", resourceCulture);
            }
        }
        public static string Message_RemoveTab {
            get {
                return ResourceManager.GetString("Message_RemoveTab", resourceCulture);
            }
        }
        public static string Message_SaveFile {
            get {
                return ResourceManager.GetString("Message_SaveFile", resourceCulture);
            }
        }
        public static string PageCategory_Search {
            get {
                return ResourceManager.GetString("PageCategory_Search", resourceCulture);
            }
        }
        public static string PageCategory_Size {
            get {
                return ResourceManager.GetString("PageCategory_Size", resourceCulture);
            }
        }
        public static string PageDescription_IsDefault {
            get {
                return ResourceManager.GetString("PageDescription_IsDefault", resourceCulture);
            }
        }
        public static string PageDescription_Keyword {
            get {
                return ResourceManager.GetString("PageDescription_Keyword", resourceCulture);
            }
        }
        public static string PageDescription_Landscape {
            get {
                return ResourceManager.GetString("PageDescription_Landscape", resourceCulture);
            }
        }
        public static string PageDescription_Length {
            get {
                return ResourceManager.GetString("PageDescription_Length", resourceCulture);
            }
        }
        public static string PageDescription_Locked {
            get {
                return ResourceManager.GetString("PageDescription_Locked", resourceCulture);
            }
        }
        public static string PageDescription_Name {
            get {
                return ResourceManager.GetString("PageDescription_Name", resourceCulture);
            }
        }
        public static string PageDescription_PageName {
            get {
                return ResourceManager.GetString("PageDescription_PageName", resourceCulture);
            }
        }
        public static string PageDescription_PartsName {
            get {
                return ResourceManager.GetString("PageDescription_PartsName", resourceCulture);
            }
        }
        public static string PageDescription_Printable {
            get {
                return ResourceManager.GetString("PageDescription_Printable", resourceCulture);
            }
        }
        public static string PageDescription_Width {
            get {
                return ResourceManager.GetString("PageDescription_Width", resourceCulture);
            }
        }
        public static string PartsCategory_BarcodeSettings {
            get {
                return ResourceManager.GetString("PartsCategory_BarcodeSettings", resourceCulture);
            }
        }
        public static string PartsCategory_DateTime {
            get {
                return ResourceManager.GetString("PartsCategory_DateTime", resourceCulture);
            }
        }
        public static string PartsCategory_FigureFill {
            get {
                return ResourceManager.GetString("PartsCategory_FigureFill", resourceCulture);
            }
        }
        public static string PartsCategory_FigureShape {
            get {
                return ResourceManager.GetString("PartsCategory_FigureShape", resourceCulture);
            }
        }
        public static string PartsCategory_FigureStroke {
            get {
                return ResourceManager.GetString("PartsCategory_FigureStroke", resourceCulture);
            }
        }
        public static string PartsCategory_GroupFill {
            get {
                return ResourceManager.GetString("PartsCategory_GroupFill", resourceCulture);
            }
        }
        public static string PartsCategory_GroupStroke {
            get {
                return ResourceManager.GetString("PartsCategory_GroupStroke", resourceCulture);
            }
        }
        public static string PartsCategory_ImageAdjustment {
            get {
                return ResourceManager.GetString("PartsCategory_ImageAdjustment", resourceCulture);
            }
        }
        public static string PartsCategory_ImageStroke {
            get {
                return ResourceManager.GetString("PartsCategory_ImageStroke", resourceCulture);
            }
        }
        public static string PartsCategory_Numbering {
            get {
                return ResourceManager.GetString("PartsCategory_Numbering", resourceCulture);
            }
        }
        public static string PartsCategory_PrinterFont {
            get {
                return ResourceManager.GetString("PartsCategory_PrinterFont", resourceCulture);
            }
        }
        public static string PartsCategory_TextFont {
            get {
                return ResourceManager.GetString("PartsCategory_TextFont", resourceCulture);
            }
        }
        public static string PartsCategory_TextFrame {
            get {
                return ResourceManager.GetString("PartsCategory_TextFrame", resourceCulture);
            }
        }
        public static string PartsCategory_TextOutline {
            get {
                return ResourceManager.GetString("PartsCategory_TextOutline", resourceCulture);
            }
        }
        public static string PartsDescription_ArcEndAngle {
            get {
                return ResourceManager.GetString("PartsDescription_ArcEndAngle", resourceCulture);
            }
        }
        public static string PartsDescription_ArcIsClockwise {
            get {
                return ResourceManager.GetString("PartsDescription_ArcIsClockwise", resourceCulture);
            }
        }
        public static string PartsDescription_ArcShape {
            get {
                return ResourceManager.GetString("PartsDescription_ArcShape", resourceCulture);
            }
        }
        public static string PartsDescription_ArcStartAnglee {
            get {
                return ResourceManager.GetString("PartsDescription_ArcStartAnglee", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeAtMark {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeAtMark", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeBarHeight {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeBarHeight", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeCellAdjust {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeCellAdjust", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeCellPitch {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeCellPitch", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeChkDigit {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeChkDigit", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeChrDisplay {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeChrDisplay", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeCodeType {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeCodeType", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeCompositeModel {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeCompositeModel", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeDmxModel {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeDmxModel", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeDsp2dStr {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeDsp2dStr", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeDspPString {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeDspPString", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeDspStrSrc {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeDspStrSrc", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeDspStrWidth {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeDspStrWidth", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeDspWideSel {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeDspWideSel", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeEccLevel {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeEccLevel", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeEscapeStr {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeEscapeStr", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeFontName {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeFontName", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeiQRCompress {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeiQRCompress", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeiQRModel {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeiQRModel", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeMaxiCodeMode {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeMaxiCodeMode", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeModelNo {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeModelNo", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeNwRatio {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeNwRatio", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeOptCODE128 {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeOptCODE128", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeOptEANUPC {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeOptEANUPC", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeOptITF {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeOptITF", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodePDF417Column {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodePDF417Column", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodePDF417Ecc {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodePDF417Ecc", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodePDF417Model {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodePDF417Model", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodePDF417Row {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodePDF417Row", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodePDF417XYratio {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodePDF417XYratio", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeQRversion {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeQRversion", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeQuietZone {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeQuietZone", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeRssExpColumn {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeRssExpColumn", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeRssHeight {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeRssHeight", resourceCulture);
            }
        }
        public static string PartsDescription_BarcodeRssModel {
            get {
                return ResourceManager.GetString("PartsDescription_BarcodeRssModel", resourceCulture);
            }
        }
        public static string PartsDescription_CharacterSpacing {
            get {
                return ResourceManager.GetString("PartsDescription_CharacterSpacing", resourceCulture);
            }
        }
        public static string PartsDescription_Culture {
            get {
                return ResourceManager.GetString("PartsDescription_Culture", resourceCulture);
            }
        }
        public static string PartsDescription_DateTime {
            get {
                return ResourceManager.GetString("PartsDescription_DateTime", resourceCulture);
            }
        }
        public static string PartsDescription_DateTimeSpecified {
            get {
                return ResourceManager.GetString("PartsDescription_DateTimeSpecified", resourceCulture);
            }
        }
        public static string PartsDescription_DefaultCode {
            get {
                return ResourceManager.GetString("PartsDescription_DefaultCode", resourceCulture);
            }
        }
        public static string PartsDescription_DefaultPath {
            get {
                return ResourceManager.GetString("PartsDescription_DefaultPath", resourceCulture);
            }
        }
        public static string PartsDescription_DefaultText {
            get {
                return ResourceManager.GetString("PartsDescription_DefaultText", resourceCulture);
            }
        }
        public static string PartsDescription_FigureFillAlpha {
            get {
                return ResourceManager.GetString("PartsDescription_FigureFillAlpha", resourceCulture);
            }
        }
        public static string PartsDescription_FigureFillColor {
            get {
                return ResourceManager.GetString("PartsDescription_FigureFillColor", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeAlpha {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeAlpha", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeColor {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeColor", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeDashCap {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeDashCap", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeDashStyle {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeDashStyle", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeEndCap {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeEndCap", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeLineJoin {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeLineJoin", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeStartCap {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeStartCap", resourceCulture);
            }
        }
        public static string PartsDescription_FigureStrokeWidth {
            get {
                return ResourceManager.GetString("PartsDescription_FigureStrokeWidth", resourceCulture);
            }
        }
        public static string PartsDescription_FlipType {
            get {
                return ResourceManager.GetString("PartsDescription_FlipType", resourceCulture);
            }
        }
        public static string PartsDescription_Format {
            get {
                return ResourceManager.GetString("PartsDescription_Format", resourceCulture);
            }
        }
        public static string PartsDescription_GroupFillAlpha {
            get {
                return ResourceManager.GetString("PartsDescription_GroupFillAlpha", resourceCulture);
            }
        }
        public static string PartsDescription_GroupFillColor {
            get {
                return ResourceManager.GetString("PartsDescription_GroupFillColor", resourceCulture);
            }
        }
        public static string PartsDescription_GroupStrokeAlpha {
            get {
                return ResourceManager.GetString("PartsDescription_GroupStrokeAlpha", resourceCulture);
            }
        }
        public static string PartsDescription_GroupStrokeColor {
            get {
                return ResourceManager.GetString("PartsDescription_GroupStrokeColor", resourceCulture);
            }
        }
        public static string PartsDescription_GroupStrokeDashCap {
            get {
                return ResourceManager.GetString("PartsDescription_GroupStrokeDashCap", resourceCulture);
            }
        }
        public static string PartsDescription_GroupStrokeDashStyle {
            get {
                return ResourceManager.GetString("PartsDescription_GroupStrokeDashStyle", resourceCulture);
            }
        }
        public static string PartsDescription_GroupStrokeLineJoin {
            get {
                return ResourceManager.GetString("PartsDescription_GroupStrokeLineJoin", resourceCulture);
            }
        }
        public static string PartsDescription_GroupStrokeWidth {
            get {
                return ResourceManager.GetString("PartsDescription_GroupStrokeWidth", resourceCulture);
            }
        }
        public static string PartsDescription_ImageBrightness {
            get {
                return ResourceManager.GetString("PartsDescription_ImageBrightness", resourceCulture);
            }
        }
        public static string PartsDescription_ImageContrast {
            get {
                return ResourceManager.GetString("PartsDescription_ImageContrast", resourceCulture);
            }
        }
        public static string PartsDescription_ImageFixedAspect {
            get {
                return ResourceManager.GetString("PartsDescription_ImageFixedAspect", resourceCulture);
            }
        }
        public static string PartsDescription_ImageGammaCorrection {
            get {
                return ResourceManager.GetString("PartsDescription_ImageGammaCorrection", resourceCulture);
            }
        }
        public static string PartsDescription_ImageIsFrame {
            get {
                return ResourceManager.GetString("PartsDescription_ImageIsFrame", resourceCulture);
            }
        }
        public static string PartsDescription_ImageMonochrome {
            get {
                return ResourceManager.GetString("PartsDescription_ImageMonochrome", resourceCulture);
            }
        }
        public static string PartsDescription_ImageSizeMode {
            get {
                return ResourceManager.GetString("PartsDescription_ImageSizeMode", resourceCulture);
            }
        }
        public static string PartsDescription_ImageStrokeAlpha {
            get {
                return ResourceManager.GetString("PartsDescription_ImageStrokeAlpha", resourceCulture);
            }
        }
        public static string PartsDescription_ImageStrokeColor {
            get {
                return ResourceManager.GetString("PartsDescription_ImageStrokeColor", resourceCulture);
            }
        }
        public static string PartsDescription_ImageStrokeDashCap {
            get {
                return ResourceManager.GetString("PartsDescription_ImageStrokeDashCap", resourceCulture);
            }
        }
        public static string PartsDescription_ImageStrokeDashStyle {
            get {
                return ResourceManager.GetString("PartsDescription_ImageStrokeDashStyle", resourceCulture);
            }
        }
        public static string PartsDescription_ImageStrokeLineJoin {
            get {
                return ResourceManager.GetString("PartsDescription_ImageStrokeLineJoin", resourceCulture);
            }
        }
        public static string PartsDescription_ImageStrokeWidth {
            get {
                return ResourceManager.GetString("PartsDescription_ImageStrokeWidth", resourceCulture);
            }
        }
        public static string PartsDescription_ImageThresholdValue {
            get {
                return ResourceManager.GetString("PartsDescription_ImageThresholdValue", resourceCulture);
            }
        }
        public static string PartsDescription_LineAlignment {
            get {
                return ResourceManager.GetString("PartsDescription_LineAlignment", resourceCulture);
            }
        }
        public static string PartsDescription_LineEndPoint {
            get {
                return ResourceManager.GetString("PartsDescription_LineEndPoint", resourceCulture);
            }
        }
        public static string PartsDescription_LineSpacing {
            get {
                return ResourceManager.GetString("PartsDescription_LineSpacing", resourceCulture);
            }
        }
        public static string PartsDescription_LineStartPoint {
            get {
                return ResourceManager.GetString("PartsDescription_LineStartPoint", resourceCulture);
            }
        }
        public static string PartsDescription_Location {
            get {
                return ResourceManager.GetString("PartsDescription_Location", resourceCulture);
            }
        }
        public static string PartsDescription_Locked {
            get {
                return ResourceManager.GetString("PartsDescription_Locked", resourceCulture);
            }
        }
        public static string PartsDescription_Name {
            get {
                return ResourceManager.GetString("PartsDescription_Name", resourceCulture);
            }
        }
        public static string PartsDescription_NumberDecimalDigits {
            get {
                return ResourceManager.GetString("PartsDescription_NumberDecimalDigits", resourceCulture);
            }
        }
        public static string PartsDescription_NumberHexadecimal {
            get {
                return ResourceManager.GetString("PartsDescription_NumberHexadecimal", resourceCulture);
            }
        }
        public static string PartsDescription_NumberIncrement {
            get {
                return ResourceManager.GetString("PartsDescription_NumberIncrement", resourceCulture);
            }
        }
        public static string PartsDescription_NumberIndex {
            get {
                return ResourceManager.GetString("PartsDescription_NumberIndex", resourceCulture);
            }
        }
        public static string PartsDescription_NumberInitial {
            get {
                return ResourceManager.GetString("PartsDescription_NumberInitial", resourceCulture);
            }
        }
        public static string PartsDescription_NumberIntegralDigits {
            get {
                return ResourceManager.GetString("PartsDescription_NumberIntegralDigits", resourceCulture);
            }
        }
        public static string PartsDescription_NumberThousandsSeparator {
            get {
                return ResourceManager.GetString("PartsDescription_NumberThousandsSeparator", resourceCulture);
            }
        }
        public static string PartsDescription_NumberZeroFill {
            get {
                return ResourceManager.GetString("PartsDescription_NumberZeroFill", resourceCulture);
            }
        }
        public static string PartsDescription_OffsetDays {
            get {
                return ResourceManager.GetString("PartsDescription_OffsetDays", resourceCulture);
            }
        }
        public static string PartsDescription_OffsetMonths {
            get {
                return ResourceManager.GetString("PartsDescription_OffsetMonths", resourceCulture);
            }
        }
        public static string PartsDescription_OffsetYears {
            get {
                return ResourceManager.GetString("PartsDescription_OffsetYears", resourceCulture);
            }
        }
        public static string PartsDescription_OutlineAlpha {
            get {
                return ResourceManager.GetString("PartsDescription_OutlineAlpha", resourceCulture);
            }
        }
        public static string PartsDescription_OutlineColor {
            get {
                return ResourceManager.GetString("PartsDescription_OutlineColor", resourceCulture);
            }
        }
        public static string PartsDescription_OutlineLineJoin {
            get {
                return ResourceManager.GetString("PartsDescription_OutlineLineJoin", resourceCulture);
            }
        }
        public static string PartsDescription_OutlineWidth {
            get {
                return ResourceManager.GetString("PartsDescription_OutlineWidth", resourceCulture);
            }
        }
        public static string PartsDescription_PointsClosed {
            get {
                return ResourceManager.GetString("PartsDescription_PointsClosed", resourceCulture);
            }
        }
        public static string PartsDescription_PointsPoints {
            get {
                return ResourceManager.GetString("PartsDescription_PointsPoints", resourceCulture);
            }
        }
        public static string PartsDescription_PolygonCorner {
            get {
                return ResourceManager.GetString("PartsDescription_PolygonCorner", resourceCulture);
            }
        }
        public static string PartsDescription_PolygonRatio {
            get {
                return ResourceManager.GetString("PartsDescription_PolygonRatio", resourceCulture);
            }
        }
        public static string PartsDescription_PolygonShape {
            get {
                return ResourceManager.GetString("PartsDescription_PolygonShape", resourceCulture);
            }
        }
        public static string PartsDescription_PrefixText {
            get {
                return ResourceManager.GetString("PartsDescription_PrefixText", resourceCulture);
            }
        }
        public static string PartsDescription_PrinterFont {
            get {
                return ResourceManager.GetString("PartsDescription_PrinterFont", resourceCulture);
            }
        }
        public static string PartsDescription_PrinterFontBold {
            get {
                return ResourceManager.GetString("PartsDescription_PrinterFontBold", resourceCulture);
            }
        }
        public static string PartsDescription_PrinterFontHeight {
            get {
                return ResourceManager.GetString("PartsDescription_PrinterFontHeight", resourceCulture);
            }
        }
        public static string PartsDescription_PrinterFontReverse {
            get {
                return ResourceManager.GetString("PartsDescription_PrinterFontReverse", resourceCulture);
            }
        }
        public static string PartsDescription_PrinterFontUnderline {
            get {
                return ResourceManager.GetString("PartsDescription_PrinterFontUnderline", resourceCulture);
            }
        }
        public static string PartsDescription_PrinterFontWidth {
            get {
                return ResourceManager.GetString("PartsDescription_PrinterFontWidth", resourceCulture);
            }
        }
        public static string PartsDescription_RectRadiusX {
            get {
                return ResourceManager.GetString("PartsDescription_RectRadiusX", resourceCulture);
            }
        }
        public static string PartsDescription_RectRadiusY {
            get {
                return ResourceManager.GetString("PartsDescription_RectRadiusY", resourceCulture);
            }
        }
        public static string PartsDescription_Rotation {
            get {
                return ResourceManager.GetString("PartsDescription_Rotation", resourceCulture);
            }
        }
        public static string PartsDescription_Size {
            get {
                return ResourceManager.GetString("PartsDescription_Size", resourceCulture);
            }
        }
        public static string PartsDescription_SkewAngleX {
            get {
                return ResourceManager.GetString("PartsDescription_SkewAngleX", resourceCulture);
            }
        }
        public static string PartsDescription_SkewAngleY {
            get {
                return ResourceManager.GetString("PartsDescription_SkewAngleY", resourceCulture);
            }
        }
        public static string PartsDescription_SuffixText {
            get {
                return ResourceManager.GetString("PartsDescription_SuffixText", resourceCulture);
            }
        }
        public static string PartsDescription_TextAlignment {
            get {
                return ResourceManager.GetString("PartsDescription_TextAlignment", resourceCulture);
            }
        }
        public static string PartsDescription_TextDirection {
            get {
                return ResourceManager.GetString("PartsDescription_TextDirection", resourceCulture);
            }
        }
        public static string PartsDescription_TextFillAlpha {
            get {
                return ResourceManager.GetString("PartsDescription_TextFillAlpha", resourceCulture);
            }
        }
        public static string PartsDescription_TextFillColor {
            get {
                return ResourceManager.GetString("PartsDescription_TextFillColor", resourceCulture);
            }
        }
        public static string PartsDescription_TextFont {
            get {
                return ResourceManager.GetString("PartsDescription_TextFont", resourceCulture);
            }
        }
        public static string PartsDescription_TextIsOutline {
            get {
                return ResourceManager.GetString("PartsDescription_TextIsOutline", resourceCulture);
            }
        }
        public static string PartsDescription_TextIsReversal {
            get {
                return ResourceManager.GetString("PartsDescription_TextIsReversal", resourceCulture);
            }
        }
        public static string PartsDescription_TextStretchX {
            get {
                return ResourceManager.GetString("PartsDescription_TextStretchX", resourceCulture);
            }
        }
        public static string PartsDescription_TextStretchY {
            get {
                return ResourceManager.GetString("PartsDescription_TextStretchY", resourceCulture);
            }
        }
        public static string PartsDescription_TextWrapping {
            get {
                return ResourceManager.GetString("PartsDescription_TextWrapping", resourceCulture);
            }
        }
        public static string PartsDescription_TimeSpan {
            get {
                return ResourceManager.GetString("PartsDescription_TimeSpan", resourceCulture);
            }
        }
        public static string PrinterFont_Name {
            get {
                return ResourceManager.GetString("PrinterFont_Name", resourceCulture);
            }
        }
        public static string PrinterFont_SizeA {
            get {
                return ResourceManager.GetString("PrinterFont_SizeA", resourceCulture);
            }
        }
        public static string PrinterFont_SizeB {
            get {
                return ResourceManager.GetString("PrinterFont_SizeB", resourceCulture);
            }
        }
        public static string PrinterFont_SizeC {
            get {
                return ResourceManager.GetString("PrinterFont_SizeC", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap ToolMainEnlarge {
            get {
                object obj = ResourceManager.GetObject("ToolMainEnlarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap ToolMainPrint {
            get {
                object obj = ResourceManager.GetObject("ToolMainPrint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static System.Drawing.Bitmap ToolMainReduce {
            get {
                object obj = ResourceManager.GetObject("ToolMainReduce", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        public static string TypeName_DateBarcode {
            get {
                return ResourceManager.GetString("TypeName_DateBarcode", resourceCulture);
            }
        }
        public static string TypeName_DateText {
            get {
                return ResourceManager.GetString("TypeName_DateText", resourceCulture);
            }
        }
        public static string TypeName_FieldBarcode {
            get {
                return ResourceManager.GetString("TypeName_FieldBarcode", resourceCulture);
            }
        }
        public static string TypeName_FieldImage {
            get {
                return ResourceManager.GetString("TypeName_FieldImage", resourceCulture);
            }
        }
        public static string TypeName_FieldText {
            get {
                return ResourceManager.GetString("TypeName_FieldText", resourceCulture);
            }
        }
        public static string TypeName_FigureArc {
            get {
                return ResourceManager.GetString("TypeName_FigureArc", resourceCulture);
            }
        }
        public static string TypeName_FigureBezier {
            get {
                return ResourceManager.GetString("TypeName_FigureBezier", resourceCulture);
            }
        }
        public static string TypeName_FigureEllipse {
            get {
                return ResourceManager.GetString("TypeName_FigureEllipse", resourceCulture);
            }
        }
        public static string TypeName_FigureFreeLine {
            get {
                return ResourceManager.GetString("TypeName_FigureFreeLine", resourceCulture);
            }
        }
        public static string TypeName_FigureLine {
            get {
                return ResourceManager.GetString("TypeName_FigureLine", resourceCulture);
            }
        }
        public static string TypeName_FigurePolygon {
            get {
                return ResourceManager.GetString("TypeName_FigurePolygon", resourceCulture);
            }
        }
        public static string TypeName_FigurePolyline {
            get {
                return ResourceManager.GetString("TypeName_FigurePolyline", resourceCulture);
            }
        }
        public static string TypeName_FigureRectangle {
            get {
                return ResourceManager.GetString("TypeName_FigureRectangle", resourceCulture);
            }
        }
        public static string TypeName_Group {
            get {
                return ResourceManager.GetString("TypeName_Group", resourceCulture);
            }
        }
        public static string TypeName_MultipleParts {
            get {
                return ResourceManager.GetString("TypeName_MultipleParts", resourceCulture);
            }
        }
        public static string TypeName_NumberBarcode {
            get {
                return ResourceManager.GetString("TypeName_NumberBarcode", resourceCulture);
            }
        }
        public static string TypeName_NumberText {
            get {
                return ResourceManager.GetString("TypeName_NumberText", resourceCulture);
            }
        }
        public static string TypeName_Page {
            get {
                return ResourceManager.GetString("TypeName_Page", resourceCulture);
            }
        }
        public static System.Drawing.Bitmap VersionLogo {
            get {
                object obj = ResourceManager.GetObject("VersionLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
