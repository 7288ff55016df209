/*
 * Checks what a PropertyGrid would show. A text element lists its text and printer-font properties
 * but none of the barcode or path ones, and its font property carries the printer-font category.
 * The CutterMode enum uses EnumDisplayNameConverter, which turns a display name into a value and
 * back.
 */
using System.ComponentModel;
using System.Linq;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Exports;
using Quadetix.LayoutUtilities.Common.Parts;
using Quadetix.LayoutUtilities.Common.Properties;
using Xunit;

namespace ReceiptPrint.Tests.Exports
{
    public class PropertyGridTests
    {
        [Fact]
        public void FieldTextHostListsTextPropertiesAndNoBarcodeOnes()
        {
            ReceiptPrint.Tests.Common.SampleDocument.LoadFreshSettings();
            // The element type is set first, since the listed properties depend on it.
            var host = new ElementHost { ElementType = ElementTypes.FieldText };
            // As a PropertyGrid asks.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(host, new[] { BrowsableAttribute.Yes });
            // Only names are compared, so the property order does not matter.
            var names = properties.Cast<PropertyDescriptor>().Select(p => p.Name).ToList();

            Assert.Contains("DefaultText", names);
            Assert.Contains("PrinterFont", names);
            Assert.Contains("TextAlignment", names);
            Assert.DoesNotContain("CodeType", names);
            Assert.DoesNotContain("CellPitch", names);
            Assert.DoesNotContain("DefaultPath", names);
            // The expected category comes from Resources, so the check holds in any UI language.
            Assert.Equal(Resources.PartsCategory_PrinterFont, properties["PrinterFont"].Category);
        }

        [Fact]
        public void EnumDisplayNameConverterConvertsPartialCutBothWays()
        {
            // The converter is the one declared for the enum, and the test first checks its type.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(CutterMode));
            Assert.IsType<EnumDisplayNameConverter>(converter);
            // The display name with a space maps to PartialCut, and PartialCut maps back to that
            // name.
            Assert.Equal(CutterMode.PartialCut, converter.ConvertFrom("Partial Cut"));
            Assert.Equal("Partial Cut", converter.ConvertTo(CutterMode.PartialCut, typeof(string)));
        }
    }
}
