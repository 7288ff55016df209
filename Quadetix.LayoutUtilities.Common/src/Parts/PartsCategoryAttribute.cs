/*
 * Supplies property-grid category names that are translated through the library's resources. The
 * attribute is built with a fixed key, and CategoryAttribute calls GetLocalizedString with that
 * key when the category text is read. Known keys are replaced by resource strings, which follow
 * the resources' culture. Any other key keeps whatever the base lookup returned.
 */
using System;
using System.ComponentModel;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// プロパティ一覧のカテゴリ属性を提供します。
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PartsCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// メソッド PropertyDescriptor.Category によって、
        /// プロパティ コレクション内のプロパティをグループ化できる
        /// デフォルトの PartsCategoryAttribute クラスの新しいインスタンスを
        /// 初期化します。
        /// </summary>
        public PartsCategoryAttribute(string category) : base(category)
        {
        }

        /// <summary>
        /// カルチャ別のカテゴリ名を検索します。
        /// </summary>
        ///
        /// <param name="value">
        /// ローカライズ対象のカテゴリを指定します。
        /// </param>
        ///
        /// <returns>
        /// 現在のカルチャに対してローカライズされているカテゴリ文字列を返します。
        /// </returns>
        protected override string GetLocalizedString(string value)
        {
            // The base lookup runs first, so keys not listed below still get the framework's own
            // handling of its standard category names.
            string result = base.GetLocalizedString(value);
            // Matching is exact and case-sensitive: "textfont" or "TextFont " falls through and
            // keeps the base result.
            switch (value)
            {
                // Each label must equal the literal passed to the constructor. Renaming a label
                // without changing the attribute arguments leaves that category untranslated.
                case "PrinterFont":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_PrinterFont;
                    break;

                case "TextFrame":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_TextFrame;
                    break;

                case "TextFont":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_TextFont;
                    break;

                case "TextOutline":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_TextOutline;
                    break;

                case "ImageAdjustment":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_ImageAdjustment;
                    break;

                case "ImageStroke":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_ImageStroke;
                    break;

                case "BarcodeSettings":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_BarcodeSettings;
                    break;

                case "Numbering":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_Numbering;
                    break;

                // "DateTime" is also a key in PartsDescriptionAttribute, but there it resolves to
                // a description resource, while here it yields the category title.
                case "DateTime":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_DateTime;
                    break;

                case "FigureStroke":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_FigureStroke;
                    break;

                case "FigureFill":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_FigureFill;
                    break;

                case "FigureShape":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_FigureShape;
                    break;

                case "GroupStroke":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_GroupStroke;
                    break;

                case "GroupFill":
                    result = Quadetix.LayoutUtilities.Common.Properties.Resources.PartsCategory_GroupFill;
                    break;
            }
            return (result);
        }

    }
} // namespace
