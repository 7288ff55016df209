using EvvoDex.Library.Controls;
using Xunit;

namespace ReceiptPrint.Tests.Controls
{
    public class FontSizeComboBoxTests
    {
        // A listed size is read from the selection; text typed by the user that is no number reads as 0.
        [Fact]
        public void FontSizeReadsTheSelectionOrZeroForTextThatIsNoNumber()
        {
            using (var sizes = new FontSizeComboBox())
            {
                sizes.SetDefaultItems();
                sizes.SelectedIndex = 4;
                Assert.Equal(12, sizes.FontSize);
                sizes.SelectedIndex = -1;
                sizes.Text = "big";
                Assert.Equal(0, sizes.FontSize);
            }
        }
    }
}
