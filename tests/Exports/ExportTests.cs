/*
 * Exports a one-frame document to XML through ExportFiles' own steps, with the modal
 * driver-settings dialog accepted by a timer. One test prints that XML through LayoutPrintEngine
 * to an ESCPOSPrinter and reads the recorded command text from the folder named by
 * CSJPOSLIB_OUTPUT. The other imports the XML back and checks each element's name, type, text,
 * image width, barcode type and position. It also checks that rendering the imported page is
 * unaffected by clipping. SampleDocument, WhenShown and NewFolder are internal so that other
 * export tests reuse them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.quadetix.sdk.poslayout;
using CSJPOSLib;
using EvvoDex.Core.Common;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Exports;
using Quadetix.LayoutUtilities.Common.Parts;
using Xunit;

namespace ReceiptPrint.Tests.Exports
{
    public class ExportTests
    {
        /// <summary>Exposes ExportFiles' own steps, leaving out its save-file dialog.</summary>
        private class Exporter : ExportFiles
        {
            public bool Run(Document document, string path)
            {
                // The export unit matches the millimetre page.
                var obj = new ExportObject { Unit = UnitType.Millimeter, Document = document };
                // The && chain stops at the first step that returns false, so a failed document
                // check shows no dialog and writes no file.
                return CheckDocument(obj) && ShowDriverSettings(obj) && Export(path, obj);
            }
        }

        /// <summary>Acts on the first shown form the test matches, from a timer of the modal loop.</summary>
        internal static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, so it still runs while
            // a modal dialog blocks the caller. It ticks every 50 ms until a form matches, and if
            // none ever matches it keeps ticking.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                // The timer is disposed before acting, so the action runs at most once.
                if (form != null) { timer.Dispose(); act(form); }
            };
            timer.Start();
        }

        private static ElementHost Host(Page page, ElementTypes type, string name, double x, double y, double w, double h)
        {
            // The unit is set before the type, and Location and Size are then read as millimetres.
            var host = new ElementHost { Unit = UnitType.Millimeter, ElementType = type };
            host.Name = name;
            host.Location = new PointD(x, y);
            host.Size = new SizeD(w, h);
            page.ElementHosts.Add(host);
            return host;
        }

        /// <summary>One 72 x 60 mm frame with a text, an image, a QR code, a Code128 barcode and a box around them.</summary>
        internal static Document SampleDocument()
        {
            ReceiptPrint.Tests.Common.SampleDocument.LoadFreshSettings();
            Drawing.Instance = new ReceiptPrint.Tests.Parts.MillimeterDrawing();
            var document = new Document { PrinterResolutionX = 203, PrinterResolutionY = 203 };
            var page = new Page { Unit = UnitType.Millimeter, Width = 72, Length = 60 };
            page.Name = "Frame1";
            page.Document = document;
            document.Pages.Add(page);
            Host(page, ElementTypes.FieldText, "Text1", 0, 0, 72, 5).DefaultText = "SAMPLE SHOP";
            // A blank 16 x 8 PNG; the import test checks its width of 16.
            using (var bitmap = new Bitmap(16, 8))
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                Host(page, ElementTypes.FieldImage, "Image1", 0, 6, 20, 10).ImageSourceData = stream;
            }
            ElementHost qr = Host(page, ElementTypes.FieldBarcode, "QR1", 0, 20, 20, 20);
            qr.CodeType = BarcodeTypes.QrCode;
            qr.DefaultCode = "https://example.com/";
            // The fractional x of 0.57 lets the import test check that positions survive to two
            // decimals.
            ElementHost code = Host(page, ElementTypes.FieldBarcode, "Code1", 0.57, 45, 60, 12);
            code.CodeType = BarcodeTypes.Code128;
            code.DefaultCode = "12345678";
            // A rectangle over the whole frame; on import it comes back as four named sides.
            Host(page, ElementTypes.FigureRectangle, "Box", 0, 0, 72, 60);
            return document;
        }

        internal static string ExportSample(string folder)
        {
            string path = Path.Combine(folder, "Sample.XML");
            // Registered before Run, because Run does not return until the dialog closes.
            WhenShown(f => f is DriverSettings, f => ((DriverSettings)f).AcceptButton.PerformClick());
            Assert.True(new Exporter().Run(SampleDocument(), path));
            return path;
        }

        internal static string NewFolder()
        {
            // Each call gets its own folder, named by a GUID with no hyphens.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ExportedXmlPrintsTheSameTextsThroughTheLayoutPrintEngine()
        {
            string folder = NewFolder();
            string xml = ExportSample(folder);
            // Set before printing; the printer writes commands.txt into this folder.
            Environment.SetEnvironmentVariable("CSJPOSLIB_OUTPUT", folder);
            var engine = new LayoutPrintEngine();
            // Open returns 0 for success.
            Assert.Equal(0, engine.Open(xml));
            engine.BeginPrint();
            // The frame is looked up by its name in the XML and queued before DoPrint.
            engine.AddFrame(engine.InitFrame("Frame1"));
            using (var printer = new ESCPOSPrinter())
            {
                Assert.Equal(0, engine.DoPrint(printer, false));
            }
            engine.EndPrint();
            engine.Close();

            // Only substrings are checked: the text with its newline, the QR data, the Code128
            // data with its arguments, and a bitmap sent as a byte array.
            string commands = File.ReadAllText(Path.Combine(folder, "commands.txt"));
            Assert.Contains("PrintText(\"SAMPLE SHOP\\n\"", commands);
            Assert.Contains("PrintQRCode(\"https://example.com/\"", commands);
            Assert.Contains("PrintBarCode(\"12345678\",111,", commands);
            Assert.Contains("PrintBitmap(byte[", commands);
        }

        [Fact]
        public void ImportTurnsTheExportedXmlBackIntoADocumentWithTheSameFrame()
        {
            // Import returns a path that Files.LoadDocumentFile reads as a document.
            string clf = new ExportFiles().Import(ExportSample(NewFolder()));
            Document document = Files.LoadDocumentFile(clf);

            Page page = Assert.Single(document.Pages);
            Assert.Equal("Frame1", page.Name);
            Assert.Equal(60, page.Length, 2);
            var hosts = page.ElementHosts.Cast<ElementHost>().ToList();
            // The four fields keep their order, and the rectangle's sides follow them.
            Assert.Equal(new[] { "Text1", "Image1", "QR1", "Code1", "Box_left", "Box_top", "Box_right", "Box_bottom" }, hosts.Select(h => h.Name));
            Assert.Equal(new[] { ElementTypes.FieldText, ElementTypes.FieldImage, ElementTypes.FieldBarcode, ElementTypes.FieldBarcode },
                hosts.Take(4).Select(h => h.ElementType).ToArray());
            Assert.Equal("SAMPLE SHOP", hosts[0].DefaultText);
            int width, height;
            // GetImageSource also gives the image's size through its out arguments.
            Assert.NotNull(hosts[1].GetImageSource(out width, out height));
            Assert.Equal(16, width);
            Assert.Equal(BarcodeTypes.QrCode, hosts[2].CodeType);
            Assert.Equal(BarcodeTypes.Code128, hosts[3].CodeType);
            Assert.Equal("12345678", hosts[3].DefaultCode);
            Assert.Equal(0.57, hosts[3].Location.X, 2);
            Assert.Equal(45, hosts[3].Location.Y, 2);

            // The box's top and bottom come back as turned line images. They draw on a Graphics clipped
            // as a window's is (a clip in pixels, the window's size) as they do on a bare bitmap, and a
            // repaint of part of a window (its clip only that part) draws that part as a whole repaint does.
            Rectangle part = new Rectangle(0, 100, 60, 120);
            // Render 0 is unclipped, render 1 is clipped to the whole 400 x 600 bitmap, and render
            // 2 is clipped to the part rectangle.
            Bitmap[] renders = new Bitmap[3];
            for (int i = 0; i < 3; i++)
            {
                renders[i] = new Bitmap(400, 600);
                using (Graphics g = Graphics.FromImage(renders[i]))
                {
                    if (i > 0) { g.SetClip(i == 1 ? new Rectangle(0, 0, 400, 600) : part); }
                    page.Render(g);
                }
            }
            // Render 1 must match render 0 at every pixel, and render 2 must match it only inside
            // the part rectangle.
            Assert.True(Enumerable.Range(0, 400).All(x => Enumerable.Range(0, 600).All(y => renders[0].GetPixel(x, y) == renders[1].GetPixel(x, y)
                && (!part.Contains(x, y) || renders[0].GetPixel(x, y) == renders[2].GetPixel(x, y)))));
        }
    }
}
