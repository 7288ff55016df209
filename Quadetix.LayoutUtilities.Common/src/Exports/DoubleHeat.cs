/*
 * Enumerates the double-heat choices used by the label command settings. The type converter and
 * attributes take each member's display text from the resource class, and the member's number is
 * what the JSON settings file stores.
 */
using System.ComponentModel;
using Quadetix.LayoutUtilities.Common.Parts;

namespace Quadetix.LayoutUtilities.Common.Exports {
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum DoubleHeat {
        [EnumDisplayName(DoubleHeat.Off, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        Off = 0x00,
        [EnumDisplayName(DoubleHeat.On, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        On = 0x01,
        [EnumDisplayName(DoubleHeat.Printer, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        Printer = 0x63
    }
}
