/*
 * Lets a property grid show and accept EnumDisplayNameAttribute labels instead of constant names.
 * ConvertTo maps a value to its constant's label and ConvertFrom scans the enum's fields for a
 * matching label; both fall back to the standard EnumConverter when no label applies. Attribute
 * lookup is shared in GetDisplayName, which turns any reflection failure into an empty string.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Reflection;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// EnumDisplayNameAttributeを認識して、デザイン時の表示(文字列)を変換するためのクラスです。
    /// </summary>
    public class EnumDisplayNameConverter : EnumConverter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type"></param>
        public EnumDisplayNameConverter(Type type) : base(type)
        {
        }

        /// <summary>
        /// string型からEnum型定数に変換する機能を定義しています。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">文化</param>
        /// <param name="value">オブジェクト</param>
        /// <returns>定数</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Only strings are matched against labels; any other input goes straight to the base
            // converter.
            string strValue = value as string;
            if (strValue != null)
            {
                foreach (FieldInfo fi in EnumType.GetFields())
                {
                    // A field without the attribute yields an empty string here, so a non-empty
                    // text can match only a labelled constant.
                    string name = GetDisplayName(fi, culture);
                    if (name == strValue)
                    {
                        return fi.GetValue(null);
                    }
                }
            }

            // No label matched, so the base converter treats the text as a constant name; for
            // example the text Solid still converts when Solid is a constant name but not a label.
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Enum型定数からstring型に変換する機能を定義しています。
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="culture">文化</param>
        /// <param name="value">Enum型定数</param>
        /// <param name="destinationType">出力先の型</param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // GetName yields null when value matches no single constant, such as a combination
                // of flags, and the base converter then formats it.
                string name = Enum.GetName(this.EnumType, value);
                if (name != null)
                {
                    FieldInfo fi = this.EnumType.GetField(name);
                    string str = GetDisplayName(fi, culture);
                    // Null only when the attribute's own name is null, as after a resource lookup
                    // that found no key; the base converter then shows the constant name. A
                    // constant without the attribute gives an empty string, which passes this
                    // check.
                    if (str != null)
                    {
                        return str;
                    }
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Enum型定数から属性(EnumDisplayNameAttribute)の値を取得します。
        /// </summary>
        /// <param name="field">FieldInfo</param>
        /// <param name="culture">文化</param>
        /// <returns>デザインツールに表示させる文字列</returns>
        private string GetDisplayName(FieldInfo field, CultureInfo culture)
        {
            string displayName = string.Empty;
            try
            {
                Type type = typeof(EnumDisplayNameAttribute);
                Attribute ads = Attribute.GetCustomAttribute(field, type);
                EnumDisplayNameAttribute attribute = ads as EnumDisplayNameAttribute;
                if (attribute != null)
                {
                    // The culture is handed on, but the attribute returns the same name for every
                    // culture.
                    displayName = attribute.GetName(culture);
                }
            }
            catch (Exception ex)
            {
                // Failures are traced as warnings and the empty string is returned, so conversion
                // carries on rather than throwing into the property grid.
                Trace.Customize.TraceData(System.Diagnostics.TraceEventType.Warning, 0, ex);
            }

            return displayName;
        }
    }
}
