/*
 * Export object, hidden from COM, that reports an empty printable area when reading.
 */
using System.Runtime.InteropServices;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common.Exports;

namespace com.quadetix.sdk
{
    [ComVisible(false)]
    public class XmlObject : ExportObject
    {
        protected override RectD PrintableAreaForRead => RectD.Empty;
    }
}
