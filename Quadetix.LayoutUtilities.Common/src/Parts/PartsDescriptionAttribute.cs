/*
 * Supplies tooltip and property-grid descriptions for part properties by turning a short key into
 * resource text. The key passed to the constructor goes to DescriptionAttribute first, then one
 * switch replaces DescriptionValue with the matching string from the library's resources. Keys are
 * grouped by property family: placement, printer font, text and outline, image and image stroke,
 * barcode, numbering, date and time, figure stroke and fill, per-shape settings, and group stroke
 * and fill. A key missing from the switch keeps its own text as the description.
 */
using System;
using System.ComponentModel;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// ツール ヒントにフィールドまたはイベントの簡単な説明を表示させるのに使用する
    /// 説明値を提供します。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PartsDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// PropertyDescriptor.Description が返すデフォルトの
        /// PartsDescriptionAttribute クラスの新しいインスタンスを
        /// 初期化します。
        /// </summary>
        /// <param name="description">パラメータの説明</param>
        public PartsDescriptionAttribute(string description)
            : base(description)
        {
            // The switch runs inside the constructor, so the resource text is read once when the
            // attribute object is created; a later culture change does not alter an existing
            // instance. Matching is exact and case-sensitive, so "name" falls through and the
            // description stays the raw key. A null key matches no case and leaves the base value
            // null. String cases are compared only for equality, so their order here has no effect
            // on the result.
            switch (description)
            {
                // C# rejects duplicate case labels at compile time, so each key maps to exactly
                // one description. Adding a key means adding one case here and one resource entry.
                case "Name":
                    // Every right-hand side is a compiled resource property. Deleting a resource
                    // entry therefore stops the build, rather than falling back to the raw key at
                    // run time.
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_Name;
                    break;
                case "Location":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_Location;
                    break;
                case "Size":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_Size;
                    break;
                case "SkewAngleX":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_SkewAngleX;
                    break;
                case "SkewAngleY":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_SkewAngleY;
                    break;
                case "Rotation":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_Rotation;
                    break;
                case "FlipType":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FlipType;
                    break;
                case "Locked":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_Locked;
                    break;

                // "PrinterFont" is also a key in PartsCategoryAttribute. The two attributes read
                // different resource names (PartsDescription_ here, PartsCategory_ there), so the
                // same key gives a tooltip here and a category title there.
                case "PrinterFont":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PrinterFont;
                    break;

                case "PrinterFontBold":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PrinterFontBold;
                    break;

                case "PrinterFontReverse":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PrinterFontReverse;
                    break;

                case "PrinterFontUnderline":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PrinterFontUnderline;
                    break;

                case "PrinterFontWidth":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PrinterFontWidth;
                    break;

                case "PrinterFontHeight":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PrinterFontHeight;
                    break;


                // The text family starts here. Not every key in it carries a Text prefix
                // (LineAlignment, CharacterSpacing and LineSpacing do not), so a search by prefix
                // alone misses some of them.
                case "DefaultText":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_DefaultText;
                    break;

                case "TextIsOutline":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextIsOutline;
                    break;

                case "TextIsReversal":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextIsReversal;
                    break;

                case "TextDirection":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextDirection;
                    break;

                case "TextAlignment":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextAlignment;
                    break;

                case "LineAlignment":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_LineAlignment;
                    break;

                case "TextWrapping":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextWrapping;
                    break;

                case "CharacterSpacing":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_CharacterSpacing;
                    break;

                case "LineSpacing":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_LineSpacing;
                    break;

                // TextFont is also a category key; here it resolves to the description resource,
                // not the category title.
                case "TextFont":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextFont;
                    break;

                case "TextStretchX":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextStretchX;
                    break;

                case "TextStretchY":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextStretchY;
                    break;

                // Each colour key in this table has a matching Alpha key: TextFill, Outline,
                // ImageStroke, FigureStroke, FigureFill, GroupStroke and GroupFill. A colour key
                // added without its Alpha partner leaves the alpha property's tooltip as the raw
                // key.
                case "TextFillColor":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextFillColor;
                    break;

                case "TextFillAlpha":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TextFillAlpha;
                    break;

                // Outline keys have no Text prefix, even though the related category key is
                // TextOutline. The label must still equal the constructor argument exactly.
                case "OutlineWidth":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_OutlineWidth;
                    break;

                case "OutlineLineJoin":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_OutlineLineJoin;
                    break;

                case "OutlineColor":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_OutlineColor;
                    break;

                case "OutlineAlpha":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_OutlineAlpha;
                    break;


                // The image family begins with DefaultPath, followed by the adjustment keys and
                // then the ImageStroke keys.
                case "DefaultPath":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_DefaultPath;
                    break;

                case "ImageSizeMode":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageSizeMode;
                    break;

                case "ImageIsFrame":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageIsFrame;
                    break;

                case "ImageMonochrome":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageMonochrome;
                    break;

                case "ImageThresholdValue":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageThresholdValue;
                    break;

                case "ImageBrightness":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageBrightness;
                    break;

                case "ImageContrast":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageContrast;
                    break;

                case "ImageGammaCorrection":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageGammaCorrection;
                    break;

                // Image stroke keys parallel the figure and group stroke keys below, each pointing
                // at its own resource so the three families can be worded separately. This set has
                // no StartCap or EndCap keys, so such a key would show its raw text.
                case "ImageStrokeWidth":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageStrokeWidth;
                    break;

                case "ImageStrokeDashStyle":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageStrokeDashStyle;
                    break;

                case "ImageStrokeDashCap":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageStrokeDashCap;
                    break;

                case "ImageStrokeLineJoin":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageStrokeLineJoin;
                    break;

                case "ImageStrokeColor":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageStrokeColor;
                    break;

                case "ImageStrokeAlpha":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ImageStrokeAlpha;
                    break;


                // In the barcode family every key except DefaultCode starts with Barcode. Several
                // also carry a symbology qualifier such as PDF417, QR, RSS, iQR, Dmx or MaxiCode,
                // and that key text is the only link between a property and its description here.
                case "DefaultCode":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_DefaultCode;
                    break;

                 case "BarcodeBarHeight":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeBarHeight;
                     break;

                 case "BarcodeCellAdjust":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeCellAdjust;
                     break;

                 case "BarcodeCellPitch":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeCellPitch;
                     break;

                 case "BarcodeChkDigit":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeChkDigit;
                     break;

                 case "BarcodeChrDisplay":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeChrDisplay;
                     break;

                 case "BarcodeCodeType":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeCodeType;
                     break;

                 case "BarcodeEccLevel":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeEccLevel;
                     break;

                 case "BarcodeModelNo":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeModelNo;
                     break;

                 case "BarcodeNwRatio":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeNwRatio;
                     break;

                 case "BarcodeOptEANUPC":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeOptEANUPC;
                     break;

                 case "BarcodeOptITF":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeOptITF;
                     break;

                 case "BarcodeOptCODE128":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeOptCODE128;
                     break;

                 // The PDF417 settings are five separate keys (column, ECC, model, row and XY
                 // ratio), so each needs its own case and resource.
                 case "BarcodePDF417Column":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodePDF417Column;
                     break;

                 case "BarcodePDF417Ecc":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodePDF417Ecc;
                     break;

                 case "BarcodePDF417Model":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodePDF417Model;
                     break;

                 case "BarcodePDF417Row":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodePDF417Row;
                     break;

                 case "BarcodePDF417XYratio":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodePDF417XYratio;
                     break;

                 case "BarcodeQRversion":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeQRversion;
                     break;

                 case "BarcodeQuietZone":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeQuietZone;
                     break;

                 case "BarcodeFontName":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeFontName;
                     break;

                 case "BarcodeCompositeModel":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeCompositeModel;
                     break;
                // BarcodeDmxModel sits between the composite and MaxiCode keys. Its position has
                // no effect on matching.
                case "BarcodeDmxModel":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeDmxModel;
                    break;
                 case "BarcodeMaxiCodeMode":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeMaxiCodeMode;
                     break;

                 case "BarcodeRssExpColumn":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeRssExpColumn;
                     break;

                 case "BarcodeRssHeight":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeRssHeight;
                     break;

                 case "BarcodeRssModel":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeRssModel;
                     break;

                 case "BarcodeAtMark":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeAtMark;
                     break;

                 case "BarcodeDsp2dStr":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeDsp2dStr;
                     break;

                 case "BarcodeDspPString":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeDspPString;
                     break;

                 case "BarcodeDspStrSrc":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeDspStrSrc;
                     break;

                case "BarcodeDspStrWidth":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeDspStrWidth;
                     break;

                 case "BarcodeDspWideSel":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeDspWideSel;
                     break;

                 case "BarcodeEscapeStr":
                     DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeEscapeStr;
                     break;

                 case "BarcodeiQRCompress":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeiQRCompress;
                     break;

                 case "BarcodeiQRModel":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_BarcodeiQRModel;
                     break;


                // The numbering family begins with PrefixText and SuffixText, which have no Number
                // prefix. Because every family shares this one switch, any property tagged with
                // either key, whatever its element kind, gets this same description.
                case "PrefixText":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PrefixText;
                    break;

                case "SuffixText":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_SuffixText;
                    break;

                // NumberIndex, NumberInitial and NumberIncrement are distinct keys. A shortened
                // form such as "NumberInit" matches nothing and shows as typed.
                case "NumberIndex":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberIndex;
                    break;

                case "NumberInitial":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberInitial;
                    break;

                case "NumberIncrement":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberIncrement;
                    break;

                case "NumberIntegralDigits":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberIntegralDigits;
                    break;

                case "NumberDecimalDigits":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberDecimalDigits;
                    break;

                case "NumberHexadecimal":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberHexadecimal;
                    break;

                case "NumberThousandsSeparator":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberThousandsSeparator;
                    break;

                case "NumberZeroFill":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_NumberZeroFill;
                    break;

                // DateTimeSpecified and DateTime differ only by their suffix, and exact matching
                // keeps them apart.
                case "DateTimeSpecified":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_DateTimeSpecified;
                    break;

                case "DateTime":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_DateTime;
                    break;

                case "TimeSpan":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_TimeSpan;
                    break;

                case "OffsetYears":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_OffsetYears;
                    break;

                case "OffsetMonths":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_OffsetMonths;
                    break;

                case "OffsetDays":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_OffsetDays;
                    break;

                // Culture and Format have no family prefix. Any property tagged with either key
                // gets this resource text, whatever element it belongs to.
                case "Culture":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_Culture;
                    break;

                case "Format":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_Format;
                    break;


                // Figure stroke keys are the only stroke family in this table with StartCap and
                // EndCap entries.
                case "FigureStrokeWidth":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeWidth;
                    break;

                case "FigureStrokeDashStyle":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeDashStyle;
                    break;

                case "FigureStrokeDashCap":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeDashCap;
                    break;

                case "FigureStrokeStartCap":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeStartCap;
                    break;

                case "FigureStrokeEndCap":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeEndCap;
                    break;

                case "FigureStrokeLineJoin":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeLineJoin;
                    break;

                case "FigureStrokeColor":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeColor;
                    break;

                case "FigureStrokeAlpha":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureStrokeAlpha;
                    break;

                case "FigureFillColor":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureFillColor;
                    break;

                case "FigureFillAlpha":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_FigureFillAlpha;
                    break;


                // Shape-specific keys follow, grouped by shape prefix: Line, Rect, Polygon, Arc
                // and Points. Each shape's settings resolve only through these exact strings.
                case "LineStartPoint":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_LineStartPoint;
                    break;

                case "LineEndPoint":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_LineEndPoint;
                    break;


                case "RectRadiusX":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_RectRadiusX;
                    break;

                case "RectRadiusY":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_RectRadiusY;
                    break;


                case "PolygonShape":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PolygonShape;
                    break;

                case "PolygonCorner":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PolygonCorner;
                    break;

                case "PolygonRatio":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PolygonRatio;
                    break;


                case "ArcShape":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ArcShape;
                    break;

                case "ArcStartAngle":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ArcStartAnglee;
                    break;

                case "ArcEndAngle":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ArcEndAngle;
                    break;

                case "ArcIsClockwise":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_ArcIsClockwise;
                    break;


                // PointsPoints repeats the word, and the attribute argument must be written the
                // same way to match.
                case "PointsClosed":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PointsClosed;
                    break;
                case "PointsPoints":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_PointsPoints;
                    break;

                // Group stroke and fill keys close the table and mirror the figure keys without
                // StartCap and EndCap. Each has its own resource, so the group wording can differ
                // from the figure wording.
                case "GroupStrokeWidth":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupStrokeWidth;
                    break;

                case "GroupStrokeDashStyle":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupStrokeDashStyle;
                    break;

                case "GroupStrokeDashCap":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupStrokeDashCap;
                    break;

                case "GroupStrokeLineJoin":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupStrokeLineJoin;
                    break;

                case "GroupStrokeColor":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupStrokeColor;
                    break;

                case "GroupStrokeAlpha":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupStrokeAlpha;
                    break;

                case "GroupFillColor":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupFillColor;
                    break;

                case "GroupFillAlpha":
                    DescriptionValue = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsDescription_GroupFillAlpha;
                    break;
            }
        }
    }
}// namespace
