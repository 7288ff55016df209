using System.Linq;
using System.Windows.Forms;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Printing;
using Xunit;
using Settings = Quadetix.LayoutUtilities.Common.Properties.Settings;

namespace ReceiptPrint.Tests.Printing
{
    /// <summary>005's PrintManager and PrintDialog on the CUPS queues .ci/run sets up.</summary>
    public class PrintManagerTests
    {
        // Only queues whose driver (make-and-model) starts with a brand name count: CT-S-PDF has
        // "CT-S Receipt PDF", Clone-PDF "Generic CT-S PDF", Office-PDF "Generic CUPS-PDF Printer",
        // Label-PDF "GR-PDK Label PDF", a brand only with GRPDK_Enabled. Names match ignoring case.
        [Theory]
        [InlineData("CT-S-PDF", false, true)]
        [InlineData("ct-s-pdf", false, true)]
        [InlineData("Clone-PDF", false, false)]
        [InlineData("Office-PDF", false, false)]
        [InlineData("Label-PDF", false, false)]
        [InlineData("Label-PDF", true, true)]
        public void BrandPrintersAreThoseWhoseDriverStartsWithABrandName(string printer, bool grpdk, bool brand)
        {
            Settings.Default["GRPDK_Enabled"] = grpdk;
            try
            {
                Assert.Equal(brand, PrintManager.IsQuadetixPrinter(printer));
            }
            finally
            {
                Settings.Default["GRPDK_Enabled"] = false;
            }
        }

        [Fact]
        public void PrintDialogListsBrandPrintersAndWritesTheChoiceBack()
        {
            Document document = Layouts.New("CT-S-PDF");
            Layouts.AddPage(document, "Receipt", "Item");
            var manager = new PrintManager(true);
            int jobs = Host.Jobs();
            bool result = false;

            Host.WithDialog(() => result = manager.DoPrint(document, true), form =>
            {
                ComboBox printers = Host.Find<ComboBox>(form, "comboBox_PrinterName");
                Assert.Equal(new[] { "CT-S-PDF" }, printers.Items.Cast<PrintManager.PrinterNameInfo>().Select(info => info.PrinterName));
                Assert.Equal("CT-S-PDF", printers.Text);
                ComboBox papers = Host.Find<ComboBox>(form, "comboBox_PaperSize");
                papers.SelectedIndex = papers.FindStringExact("A5");
                Assert.Equal("A5", papers.Text);
                Host.Find<RadioButton>(form, "radioButton_Landscape").Checked = true;
                // CUPS has no driver property sheet: Properties... ends as a cancelled one, the choices kept.
                Host.Find<Button>(form, "button_Property").PerformClick();
                Assert.True(form.Visible);
                Assert.Equal("A5", papers.Text);
                Host.Find<Button>(form, "buttonOK").PerformClick();
            });

            Assert.True(result);
            Assert.Equal("CT-S-PDF", manager.PrinterSettings.PrinterName);
            Assert.Equal("A5", manager.PrinterSettings.DefaultPageSettings.PaperSize.PaperName);
            Assert.True(manager.PrinterSettings.DefaultPageSettings.Landscape);
            Assert.Equal(jobs + 1, Host.Jobs());
        }
    }
}
