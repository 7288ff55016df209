/*
 * Two printer kinds, Receipt as 0 and Label as 1, marked serializable.
 */
using System;

namespace Quadetix.LayoutUtilities.Common {
    [Serializable]
    public enum PrinterType {
        Receipt,
        Label
    }
}
