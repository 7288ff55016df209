/*
 * Attaches a display name to an enum constant, either as a literal string or looked up from a
 * resource class, and offers static helpers that map a constant to its label and a label back to
 * its constant. Both helpers read the attribute from the constant's field through reflection, so
 * every constant they reach must carry it.
 */
using System;
using System.Reflection;
using System.Globalization;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// 表示デザイン時にEnumの定数を名称変換を行うためのクラス。
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class EnumDisplayNameAttribute : Attribute
    {
        /// <summary>属性値</summary>
        private string _name = string.Empty;

        /// <summary>
        /// デザイン時に表示する文字列を指定した場合は、このコンストラクタを使います。
        /// enumと一致させたい場合
        /// [EnumDisplayNameAttribute("SnapEnable")]
        /// その必要ない場合
        /// [EnumDisplayNameAttribute("スナップ")]
        /// </summary>
        /// <param name="name">デザイン時の表示名</param>
        public EnumDisplayNameAttribute(string name)
        {
            _name = name;
        }

        /// <summary>
        /// 表示名をリソースから取得する場合は、このコンストラクタを使います。
        /// リソース名は「enum型名_定数名」です（例: PrintMethod_Transfer）。
        /// </summary>
        /// <param name="value">enumの定数</param>
        /// <param name="resourceType">静的プロパティ ResourceManager を持つリソースクラス</param>
        public EnumDisplayNameAttribute(object value, Type resourceType)
        {
            // Reads the static ResourceManager property by reflection, public or not; a
            // resourceType without such a property makes GetProperty return null, and the GetValue
            // call then throws.
            System.Resources.ResourceManager manager = (System.Resources.ResourceManager)resourceType
                .GetProperty("ResourceManager", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
            // The key is the enum's type name, an underscore and the constant's name, since
            // ToString on a defined enum value gives its constant name; when the resources lack
            // the key, GetString returns null and Name is null.
            _name = manager.GetString(value.GetType().Name + "_" + value);
        }

        /// <summary>
        /// デザイン時の文字列を取得します。
        /// </summary>
        public string Name
        {
            get { return _name; }
        }
        
        /// <summary>
        /// 変換文字列を取得(ローカライズ機能はなし)
        /// </summary>
        /// <param name="culture">文化</param>
        /// <returns></returns>
        public string GetName(CultureInfo culture)
        {
            // The culture is ignored, so every culture gets the same name.
            return this.Name;
        }

        /// <summary>
        /// このクラスから名前を取得する静的メソッド
        /// </summary>
        /// <param name="value">取得したい値</param>
        /// <returns>属性値</returns>
        /// <example>
        /// <code>
        /// EnumDisplayName.GetLabel(_boolenum);
        /// </code>
        /// </example>
        public static string GetLabel(Enum value)
        {
            Type type = value.GetType();
            // Enum.GetName returns null for a value that matches no constant, and GetField(null)
            // then throws; a constant without the attribute gives an empty array, so attrs[0]
            // throws.
            string name = Enum.GetName(type, value);
            EnumDisplayNameAttribute[] attrs =
                 (EnumDisplayNameAttribute[])type.GetField(name).GetCustomAttributes(
                 typeof(EnumDisplayNameAttribute), false);
            return attrs[0].Name;
        }

        /// <summary>
        /// エニューム配列から指定した属性に一致するEnumの定数を返します
        /// </summary>
        /// <param name="enumType">enum型を指定して下さい</param>
        /// <param name="attrName">デザイン時に表示される値を定数を"EnumDisplayNameAttribute"で置き換えた文字列です</param>
        /// <returns>一致したエニュームを返します</returns>
        public static Enum GetObject(Type enumType, string attrName)
        {
            // Scans in the order Enum.GetValues returns; the first constant whose label equals
            // attrName wins, so duplicate labels resolve to the earlier one, and null is returned
            // when none matches.
            Array enums = Enum.GetValues(enumType);
            foreach (Enum enm in enums)
            {
                if (attrName == EnumDisplayNameAttribute.GetLabel(enm))
                    return enm;  // デザイナに表示される名前(属性)と一致した定数
            }
            return null;
        }
    }
}
