/*
 * Drives the printing Controller end to end against local print queues. Layouts are built and
 * saved to temporary .CLF files, then opened, filled frame by frame, and printed or previewed.
 * Results are checked through Host, by counting queued jobs and by reading back text recognised
 * from the PDF each print writes. The tests call Open, BeginPrint, then InitFrame, SetPartsData
 * and AddFrame per frame, then DoPrint or DoPreview. Results are 0 on success and -1 when nothing
 * is printed.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;
using Quadetix.LayoutUtilities.Printing;
using Xunit;

namespace ReceiptPrint.Tests.Printing
{
    /// <summary>
    /// 003's Controller driven as a COM client does, printing to the CUPS queues .ci/run sets up.
    /// </summary>
    public class ControllerTests
    {
        /// <summary>A picture of the word LOGO, written once for the Logo field.</summary>
        private static readonly string Logo = WriteLogo();

        /// <summary>
        /// Draws LOGO in bold on a 150 × 50 white bitmap so text recognition on the printed PDF can
        /// find it. The file path is what the Logo field receives.
        /// </summary>
        private static string WriteLogo()
        {
            string logo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (var bitmap = new Bitmap(150, 50))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (var font = new Font(FontFamily.GenericSansSerif, 24, FontStyle.Bold))
                {
                    g.Clear(Color.White);
                    g.DrawString("LOGO", font, Brushes.Black, 10, 5);
                }
                bitmap.Save(logo, ImageFormat.Png);
            }
            return logo;
        }

        /// <summary>A layout with a "Receipt" page (fields Item, Price and the image field Logo) and a "Coupon" page (field Offer).</summary>
        private static string ReceiptLayout(string couponKeyword)
        {
            Document document = Layouts.New("CT-S-PDF");
            Page receipt = Layouts.AddPage(document, "Receipt", "Item", "Price");
            // This field is added by hand because AddPage only makes text fields. It sits at 22
            // mm, below the Item and Price fields at 5 and 13 mm.
            receipt.ElementHosts.Add(new ElementHost { ElementType = ElementTypes.FieldImage, Name = "Logo", Bounds = new EvvoDex.Core.Common.RectD(5, 22, 40, 14) });
            Page coupon = Layouts.AddPage(document, "Coupon", "Offer");
            // The coupon page is tied to the Receipt page's Item field and prints only when Item
            // equals the keyword. With the default empty keyword it does not print, as the first
            // print test expects.
            coupon.SearchPageName = "Receipt";
            coupon.SearchPartsName = "Item";
            coupon.SearchKeyword = couponKeyword;
            return Layouts.Save(document);
        }

        /// <summary>Opens the layout and queues the Receipt frame with the item set; the Coupon frame is filled but not queued.</summary>
        private static Controller Receipt(string item, string couponKeyword = "")
        {
            var controller = new Controller();
            // Open returns 0 on success, and BeginPrint runs before any frame is initialised.
            Assert.Equal(0, controller.Open(ReceiptLayout(couponKeyword)));
            controller.BeginPrint();
            // InitFrame returns a handle by page name. GetParts finds a part by name in that
            // frame, and SetPartsData fills it; the Logo receives an image file path.
            int frame = controller.InitFrame("Receipt");
            Assert.Equal(0, controller.SetPartsData(frame, controller.GetParts(frame, "Item"), item));
            Assert.Equal(0, controller.SetPartsData(frame, controller.GetParts(frame, "Price"), "4.50"));
            Assert.Equal(0, controller.SetPartsData(frame, controller.GetParts(frame, "Logo"), Logo));
            // Only the Receipt frame is passed to AddFrame. The Coupon frame is filled but left
            // out, so whether it prints depends on its keyword.
            Assert.Equal(0, controller.AddFrame(frame));
            int coupon = controller.InitFrame("Coupon");
            controller.SetPartsData(coupon, controller.GetParts(coupon, "Offer"), "FREE REFILL");
            return controller;
        }

        [Fact]
        public void DoPrintPrintsTheFramesWithTheirTextsToTheQueue()
        {
            Controller controller = Receipt("Coffee beans");
            // The PDF list is taken before printing so PdfText can pick out the new file this job
            // writes.
            string[] pdfs = Host.Pdfs();

            Assert.Equal(0, controller.DoPrint("CT-S-PDF"));

            string text = Host.PdfText(pdfs);
            Assert.Contains("Coffee beans", text);
            Assert.Contains("4.50", text);
            Assert.Contains("LOGO", text);
            Assert.DoesNotContain("FREE REFILL", text);
        }

        [Theory]
        [InlineData("Office-PDF")]
        [InlineData("No-Such-Queue")]
        public void DoPrintToAPrinterOfAnotherBrandOrNonePrintsNothing(string printer)
        {
            Controller controller = Receipt("Coffee beans");
            int jobs = Host.Jobs();

            // The result is -1 and the job count stays unchanged: nothing reaches the queue for
            // these printer names.
            Assert.Equal(-1, controller.DoPrint(printer));
            Assert.Equal(jobs, Host.Jobs());
        }

        // The Coupon page joins the print when the Receipt's Item holds exactly its keyword.
        [Theory]
        [InlineData("Coffee beans", true)]
        [InlineData("Coffee", false)]
        [InlineData("coffee beans", false)]
        public void CouponPrintsWhenItsKeywordMatches(string keyword, bool printed)
        {
            Controller controller = Receipt("Coffee beans", keyword);
            string[] pdfs = Host.Pdfs();

            Assert.Equal(0, controller.DoPrint("CT-S-PDF"));

            Assert.Equal(printed, Host.PdfText(pdfs).Contains("FREE REFILL"));
        }

        [Fact]
        public void DoPreviewShowsThePagesWithZoomPrintAndClose()
        {
            Controller controller = Receipt("Coffee beans");
            int jobs = Host.Jobs();
            int result = -1;

            // DoPreview blocks in a modal dialog. WithDialog acts on the dialog from a timer tick
            // once it is up, and the final click on close lets DoPreview return.
            Host.WithDialog(() => result = controller.DoPreview("CT-S-PDF"), form =>
            {
                ToolStrip strip = form.Controls.OfType<ToolStrip>().Single();
                PrintPreviewControl preview = form.Controls.OfType<PrintPreviewControl>().Single();
                var zoom = (ToolStripComboBox)strip.Items["toolViewZoom"];
                Assert.Equal(new[] { "Auto", "500%", "200%", "150%", "100%", "75%", "50%", "25%", "10%" }, zoom.Items.Cast<string>());
                Assert.Equal("100%", zoom.SelectedItem);
                Assert.True(Host.Ink(preview) > 100);
                // Zoom steps through the list's neighbouring entries from 100%. Enlarge goes to
                // 150%, then two reductions go to 100% and 75%.
                Host.Click(strip, "toolViewEnlarge");
                Assert.Equal(1.5, preview.Zoom);
                Host.Click(strip, "toolViewReduce");
                Host.Click(strip, "toolViewReduce");
                Assert.Equal(0.75, preview.Zoom);
                zoom.SelectedIndex = 0;
                Assert.True(preview.AutoZoom);
                // Printing from the preview queues one job, which is counted after the dialog
                // closes.
                Host.Click(strip, "toolFilePrint");
                Host.Click(strip, "toolFileClose");
            });

            Assert.Equal(0, result);
            Assert.Equal(jobs + 1, Host.Jobs());
        }

        [Fact]
        public void HidePreviewRendersAndClosesByItself()
        {
            var controller = new Controller();
            int result = -1;

            // No action is given, so HidePreview must render and close its dialog by itself, or
            // WithDialog throws after 15 s.
            Host.WithDialog(() => result = controller.HidePreview(ReceiptLayout("")), null);

            Assert.Equal(0, result);
        }

        [Theory]
        [InlineData(true, 0)]
        [InlineData(false, -1)]
        public void PreparePrintTellsWhetherBarcodesCanBeDrawn(bool layoutExists, int expected)
        {
            // This path points to a file that is never written, and PreparePrint returns -1 for
            // it.
            string path = layoutExists ? ReceiptLayout("") : Path.Combine(Path.GetTempPath(), "missing.CLF");

            Assert.Equal(expected, new Controller().PreparePrint(path));
        }
    }
}
