/*
 * Supplies a property-grid drop-down of date/time format choices. When the edited object is an
 * ElementHost, it formats the current time with each pattern of the host's culture and offers the
 * resulting sample strings. The host's dictionary maps each shown string back to the pattern that
 * produced it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>
    /// ConvertクラスからStandardValues選択時に使用するStringConverter
    /// </summary>
    public class DateTimeFormatConverter : StringConverter
    {
        /// <summary>
        /// Returning true restricts the property to the listed entries, so typed-in text outside
        /// the list is not accepted.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// カルチャの日時パターンから事前定義値を取得します。プルダウンなどを表示するのに使用します。
        /// </summary>
        /// <param name="context">コンテクスト</param>
        /// <returns>StandardValuesCollection</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (context.Instance is ElementHost)
            {
                ElementHost host = context.Instance as ElementHost;
                CultureInfo culture = host.Culture;
                Dictionary<string, string> Dic = host.Dictionary;
                // Emptied on each call so the map holds only entries from the current culture and
                // the current time.
                Dic.Clear();

                string[] sarray = culture.DateTimeFormat.GetAllDateTimePatterns();
                DateTime dt = DateTime.Now;
                string sValuekey;
                foreach (string s in sarray)
                {
                    sValuekey = dt.ToString(s);
                    // Different patterns can render identical text; the first pattern giving a
                    // string is kept, so each choice appears once.
                    if (!Dic.ContainsKey(sValuekey)) Dic.Add(sValuekey, s);
                }

                return new StandardValuesCollection(Dic.Keys);
            }

            // Any other instance gets the base converter's standard values.
            return base.GetStandardValues(context);
        }
    }
}
