/*
 * Gives the choices for the merge settings' input device, and the attribute and converter take
 * each member's display text from the resource class. Members get implicit values that start at
 * zero. LabelMergeSettings writes this enum to JSON by member name, so renaming a member affects
 * reading saved files. Reordering the members changes which member the numeric default in the
 * application settings selects.
 */
using System.ComponentModel;

using Quadetix.LayoutUtilities.Common.Parts;

namespace Quadetix.LayoutUtilities.Common.Exports {
    [TypeConverter(typeof(EnumDisplayNameConverter))]
    public enum InputDevice {
        [EnumDisplayName(InputDevice.SER, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        SER,
        [EnumDisplayName(InputDevice.PAR, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        PAR,
        [EnumDisplayName(InputDevice.ETH, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        ETH,
        [EnumDisplayName(InputDevice.LAN, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        LAN,
        [EnumDisplayName(InputDevice.USB, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        USB,
        [EnumDisplayName(InputDevice.USC, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        USC,
        [EnumDisplayName(InputDevice.UMS, typeof(global::Quadetix.LayoutUtilities.Common.Properties.Resources))]
        UMS
    }
}
