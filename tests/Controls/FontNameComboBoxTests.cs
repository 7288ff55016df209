using System.Linq;
using EvvoDex.Library.Controls;
using Xunit;

namespace ReceiptPrint.Tests.Controls
{
    public class FontNameComboBoxTests
    {
        // Mono lists a family once per font file (DejaVu Sans in three on Debian).
        [Fact]
        public void DefaultItemsListEachInstalledFamilyOnce()
        {
            EvvoDex.Core.Common.Drawing.Instance = new ReceiptPrint.Tests.Parts.MillimeterDrawing();
            using (var names = new FontNameComboBox())
            {
                names.SetDefaultItems();
                Assert.NotEmpty(names.FontNames);
                Assert.Equal(names.FontNames.Distinct().Count(), names.FontNames.Length);
            }
        }
    }
}
