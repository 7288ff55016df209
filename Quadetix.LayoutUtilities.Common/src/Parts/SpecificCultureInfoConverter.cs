using System;
using System.ComponentModel;
using System.Globalization;

namespace Quadetix.LayoutUtilities.Common.Parts
{
    /// <summary>Converter class for the CultureInfo properties</summary>
    public class SpecificCultureInfoConverter : CultureInfoConverter
    {

        /// <summary>Should the list of choices for the PropertyGrid only contain exclusive values. </summary>
        /// <param name="context">Formatter context</param>
        /// <returns>true</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Only cultures from the list can be chosen; free text typed into the property grid is
            // rejected.
            return true;
        }

        /// <summary>Does this converter provide standard, i.e. list values for the PropertyGrid</summary>
        /// <param name="context">Formatter context</param>
        /// <returns>true</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        
        /// <summary>Returns a list of 'standard', i.e. selectable, culture info values</summary>
        /// <param name="context">Formatter context</param>
        /// <returns>A TypeConverter.StandardValuesCollection containing a list of culture info objects</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            CultureInfo[] cultures;

            // Specific cultures only, such as "en-US" and not "en", so the chosen culture always
            // carries region formats for dates and numbers.
            cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);

            return new StandardValuesCollection(cultures);
        }
    } // End of Class SpecificCultureInfoConverter

} // namespace
