/*
 * Builds an in-memory four-frame receipt document for tests, with the same setup steps every time.
 * It first points the settings folder at an empty temporary one and loads the editor settings. It
 * then puts a millimetre drawing into the process-wide Drawing.Instance, makes a 203 dpi document,
 * and appends 72 mm wide pages holding texts, a black logo image and a QR code. Both the
 * environment variable and Drawing.Instance are shared by every test in the process, so each call
 * resets them. Frame4 is left without elements.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using EvvoDex.Core.Common;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;
using ReceiptPrint.Tests.Parts;

namespace ReceiptPrint.Tests.Common
{
    /// <summary>
    /// Builds the receipt layout the program prints (pages Frame1..Frame4, see 008 Form1.doPrint), the way
    /// an editor does: settings loaded, 203 dpi drawing, elements made through the ElementType setter.
    /// </summary>
    public static class SampleDocument
    {
        /// <summary>Points the user's settings folder (Mono reads XDG_CONFIG_HOME) at an empty one and loads the editor settings.</summary>
        public static void LoadFreshSettings()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ReceiptPrint.Tests-config");
            // Deleting the folder first means settings saved by an earlier test, such as an Inch
            // editing unit, are gone, so the load starts from defaults.
            if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
            // Set before the load so that the load reads from this folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            UserSettings.LoadEditorSettings();
        }

        public static Document Build()
        {
            // Settings are loaded before any page or element is made, as in the editor.
            LoadFreshSettings();
            // Replaced on every build because it is a static shared by all callers.
            EvvoDex.Core.Common.Drawing.Instance = new MillimeterDrawing();
            var document = new Document { PrinterResolutionX = 203, PrinterResolutionY = 203 };
            Page frame1 = AddPage(document, "Frame1", 20);
            AddText(frame1, "Text1", 0, "HEADER");
            // A 16 mm square at x 50, y 10 on the 20 mm long header frame.
            ElementHost image = Add(frame1, ElementTypes.FieldImage, "Image1", new RectD(50, 10, 16, 16));
            using (var logo = new Bitmap(128, 128))
            using (var stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(logo)) { g.Clear(System.Drawing.Color.Black); }
                logo.Save(stream, ImageFormat.Png);
                // Rewound after the save so the setter reads the PNG from its first byte.
                stream.Position = 0;
                image.ImageSourceData = stream;
            }
            // One 6 mm item line: the name at x 0 and the price at x 30.
            Page frame2 = AddPage(document, "Frame2", 6);
            AddText(frame2, "Text1", 0, "ITEM");
            AddText(frame2, "Text2", 30, "100");
            Page frame3 = AddPage(document, "Frame3", 30);
            AddText(frame3, "Text1", 0, "FOOTER");
            // A 24 mm QR square at x 20, y 6 on the 30 mm footer, with a 0.5 cell pitch, encoding
            // the footer text.
            ElementHost barcode = Add(frame3, ElementTypes.FieldBarcode, "Barcode1", new RectD(20, 6, 24, 24));
            barcode.CodeType = BarcodeTypes.QrCode;
            barcode.CellPitch = 0.5;
            barcode.DefaultCode = "FOOTER";
            // A 3 mm frame without elements, so its returned page is not kept.
            AddPage(document, "Frame4", 3);
            return document;
        }

        /// <summary>
        /// The width is always 72 mm. The back-reference to the document is set before the page is
        /// appended, and page order is the order of the calls.
        /// </summary>
        private static Page AddPage(Document document, string name, double length)
        {
            var page = new Page { Unit = UnitType.Millimeter, Width = 72, Length = length };
            page.Name = name;
            page.Document = document;
            document.Pages.Add(page);
            return page;
        }

        private static void AddText(Page page, string name, double x, string text)
        {
            // Each text gets a 20 x 5 mm box at the top of its frame.
            Add(page, ElementTypes.FieldText, name, new RectD(x, 0, 20, 5)).DefaultText = text;
        }

        private static ElementHost Add(Page page, ElementTypes type, string name, RectD bounds)
        {
            // The element type is set in the initializer, before the name and bounds are assigned.
            var host = new ElementHost { ElementType = type };
            host.Name = name;
            host.Bounds = bounds;
            page.ElementHosts.Add(host);
            return host;
        }
    }
}
