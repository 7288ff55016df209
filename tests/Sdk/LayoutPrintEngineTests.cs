/*
 * Exercises the layout print engine directly: each test writes or builds a layout in its own
 * temporary folder, opens it, adds frames, prints through an ESCPOSPrinter and compares the lines
 * recorded in commands.txt there. OpenXml wraps frames built by Frame in a full XML document whose
 * driver section sets the defaults; most frames carry the text part Text1. Print runs BeginPrint,
 * then InitFrame, SetPartsData and AddFrame for each name, then DoPrint, and returns the engine's
 * result code. A layout must be opened before Print, and the engine is disposed with the test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using com.quadetix.sdk.poslayout;
using CSJPOSLib;
using EvvoDex.Core.Common;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;
using Xunit;

namespace ReceiptPrint.Tests.Sdk
{
    /// <summary>Prints layouts through LayoutPrintEngine and reads the commands the printer stand-in recorded.</summary>
    public class LayoutPrintEngineTests : IDisposable
    {
        /// <summary>
        /// Unique per test; CSJPOSLIB_OUTPUT is pointed here so commands.txt and bitmap files land
        /// in it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "lpe-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One engine per test instance, released in Dispose before the folder is deleted.
        /// </summary>
        private readonly LayoutPrintEngine lpe = new LayoutPrintEngine();

        public LayoutPrintEngineTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("CSJPOSLIB_OUTPUT", dir);
        }

        public void Dispose()
        {
            // The engine is disposed before its output folder is removed.
            lpe.Dispose();
            Environment.SetEnvironmentVariable("CSJPOSLIB_OUTPUT", null);
            Directory.Delete(dir, true);
        }

        private string[] Commands()
        {
            // Throws if nothing was recorded; every caller prints first.
            return File.ReadAllLines(Path.Combine(dir, "commands.txt"));
        }

        // Center 1, font B 2 + bold 8, width 2 height 1 = 0x10: PrintText(...,1,10,16).
        private const string Text1 = "<Text Name=\"Text1\" Location=\"0,0\" Size=\"7200,400\" Rotation=\"0\"><DefaultValue /><TextAlignment>Center</TextAlignment>"
            + "<PrinterFont><Font>FontB</Font><Bold>True</Bold><Reverse>False</Reverse><Underline>False</Underline><Width>2</Width><Height>1</Height></PrinterFont></Text>";

        /// <summary>
        /// A Base64 PNG used as Image1's stored value; its decoded length appears in the expected
        /// PrintBitmap command.
        /// </summary>
        private const string Png8x8 = "iVBORw0KGgoAAAANSUhEUgAAAAgAAAAICAAAAADhZOFXAAAADElEQVR4nGNgoA4AAABIAAEuuDx+AAAAAElFTkSuQmCC";

        private static string Frame(string name, string parts, string search = "SearchFrame=\"\" SearchParts=\"\" SearchKeyword=\"\"")
        {
            // Every frame is 7200 by 3000 layout units; the empty search attributes make it an
            // ordinary frame, while filled ones make it a search page.
            return "<Frame Name=\"" + name + "\" Width=\"7200\" Length=\"3000\" Landscape=\"False\" " + search + ">" + parts + "</Frame>";
        }

        /// <summary>Writes an indented .XML layout as 005's exporter does and opens it.</summary>
        private void OpenXml(params string[] frames)
        {
            var path = Path.Combine(dir, "Receipt.XML");
            // The driver section fixes the defaults the printing tests rely on: dither halftone,
            // partial cut, no drawer, no beeps and no logos.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Document xmlns=\"http://www.quadetix-systems.co.jp/\">\n  <MapMode>Metric</MapMode>\n"
                + "  <Driver>\n    <Image>\n      <Halftone>Dither</Halftone>\n    </Image>\n    <FeedCut>\n      <PaperMedia>Normal Paper</PaperMedia>\n"
                + "      <CutterMode>Partial Cut</CutterMode>\n      <PaperFeedLength>1270</PaperFeedLength>\n    </FeedCut>\n"
                + "    <CashDrawer><OpenAt1>Never</OpenAt1><PulseWidth1>1</PulseWidth1><OpenAt2>Never</OpenAt2><PulseWidth2>1</PulseWidth2></CashDrawer>\n"
                + "    <Buzzer><StartPrintBeeps>0</StartPrintBeeps><EndPrintBeeps>0</EndPrintBeeps></Buzzer>\n"
                + "    <LogoPrinting><TopOfPage>None</TopOfPage><BottomOfPage>None</BottomOfPage></LogoPrinting>\n  </Driver>\n"
                + "  <Layout>\n    " + string.Join("\n    ", frames) + "\n  </Layout>\n</Document>\n");
            // Checked here so a layout the engine rejects fails at open rather than later in
            // printing.
            Assert.Equal(LPEConst.CPE_SUCCESS, lpe.Open(path));
        }

        /// <summary>Adds one frame of each name, with Text1 set, and prints through a printer stand-in.</summary>
        private int Print(bool isReverse, PrintOption option, params string[] frames)
        {
            // Starts the job that the AddFrame calls below fill.
            lpe.BeginPrint();
            foreach (var name in frames)
            {
                var frame = lpe.InitFrame(name);
                // Text1 gets the frame's own name, e.g. "Frame2 text", so the order of frames can
                // be read from the PrintText lines.
                lpe.SetPartsData(frame, "Text1", name + " text");
                lpe.AddFrame(frame);
            }
            using (var printer = new ESCPOSPrinter())
            {
                // A null option picks the overload without PrintOption, so only the layout's
                // driver settings apply.
                return option == null ? lpe.DoPrint(printer, isReverse) : lpe.DoPrint(printer, isReverse, option);
            }
        }

        [Theory]
        [InlineData("CodeTypeEAN13", "4901234567894", "PrintBarCode(\"4901234567894\",104,800,25,0,2)")]
        [InlineData("CodeTypeCODE128GS1", "(01)04912345123459", "PrintBarCode(\"(01)04912345123459\",112,800,25,0,2)")]
        // Letters in EAN-13: the printer answers 1101, and a placeholder text is printed instead.
        [InlineData("CodeTypeEAN13", "ABCDEFGHIJKLM", "PrintText(\"(Invalid Barcode Data)\\n\",0,8,0)")]
        public void XmlLayoutPrintsPrinterFontTextBarcodeAndQrCode(string codeType, string data, string expected)
        {
            // Barcode, QR code and image print their DefaultValue, since Print fills only Text1.
            OpenXml(Frame("Frame1", Text1
                + "<Barcode Name=\"Barcode1\" Location=\"0,500\" Size=\"7200,1000\" Rotation=\"0\"><DefaultValue>" + data + "</DefaultValue><CodeType>" + codeType
                + "</CodeType><BarHeight>800</BarHeight><CellPitch>25</CellPitch><QuietZone>250</QuietZone><ChrDisplay>DOWN</ChrDisplay></Barcode>"
                + "<Image Name=\"Image1\" Location=\"0,2600\" Size=\"800,400\" Rotation=\"0\"><DefaultValue>" + Png8x8 + "</DefaultValue><SizeMode>Normal</SizeMode></Image>"
                + "<QRCode Name=\"QR1\" Location=\"0,1600\" Size=\"1000,1000\" Rotation=\"0\"><DefaultValue>QRDATA</DefaultValue><CellPitch>25</CellPitch><QuietZone>100</QuietZone><EccLevel>eccLevelM</EccLevel></QRCode>"));

            Assert.Equal(0, Print(false, null, "Frame1"));

            var commands = Commands();
            Assert.Contains("PrintText(\"Frame1 text\\n\",1,10,16)", commands);
            Assert.Contains(expected, commands);
            Assert.Contains("PrintQRCode(\"QRDATA\",25,49,0)", commands);
            // Dither 32 | monochrome 1; the image goes as stored, not resized (-11).
            Assert.Contains("PrintBitmap(byte[" + Convert.FromBase64String(Png8x8).Length + "],-11,0,33) # bitmap-001.png", commands);
            // No PrintOption here, so the cut comes from the layout's FeedCut settings.
            Assert.Contains("CutPaper(-4)", commands);
        }

        [Fact]
        public void ClfLayoutPrintsEachFrameAsOneBitmapWithItsText()
        {
            ReceiptPrint.Tests.Common.SampleDocument.LoadFreshSettings();
            // Settings and drawing are reset so the CLF is drawn in millimetres, matching the
            // pages' Unit.
            EvvoDex.Core.Common.Drawing.Instance = new Parts.MillimeterDrawing();
            // At 203 dpi the 8 mm text band is 8 × 203 / 25.4 ≈ 64 dots, the figure the ink check
            // below uses.
            var doc = new Document { PrinterResolutionX = 203, PrinterResolutionY = 203 };
            foreach (var name in new[] { "Frame1", "Frame2" })
            {
                // Each page is 72 by 20 mm, with one field text 72 by 8 mm at its top.
                var page = new Page { Unit = UnitType.Millimeter, Width = 72, Length = 20 };
                page.Name = name;
                page.Document = doc;
                doc.Pages.Add(page);
                var text = new ElementHost { Unit = UnitType.Millimeter, ElementType = ElementTypes.FieldText };
                text.Name = "Text1";
                text.Location = new PointD(0, 0);
                text.Size = new SizeD(72, 8);
                page.ElementHosts.Add(text);
            }
            var path = Path.Combine(dir, "Receipt.CLF");
            // Saved to disk and reopened through the engine.
            Assert.True(Files.SaveDocumentFile(path, doc, false));
            Assert.Equal(0, lpe.Open(path));

            // Frame1 twice: the third bitmap is the second copy of Frame1 and is checked below.
            Assert.Equal(0, Print(false, null, "Frame1", "Frame2", "Frame1"));

            Assert.Equal(3, Commands().Count(c => c.StartsWith("PrintBitmap(")));
            using (var bitmap = new Bitmap(Path.Combine(dir, "bitmap-003.png")))
            {
                // 203 dpi: the text's 8 mm band (64 dots) has ink, the rest of the frame none (transparent).
                Func<int, int, bool> inked = (top, bottom) => Enumerable.Range(top, bottom - top)
                    .Any(y => Enumerable.Range(0, bitmap.Width).Any(x => bitmap.GetPixel(x, y).A > 127 && bitmap.GetPixel(x, y).GetBrightness() < 0.5f));
                Assert.True(inked(0, 64));
                // Starts at row 70, leaving rows 64 to 69 as margin for glyphs or rounding just
                // past the band.
                Assert.False(inked(70, bitmap.Height));
            }
        }

        [Fact]
        public void ReversePrintsFramesLastToFirstTurnedHalfARound()
        {
            OpenXml(Frame("Frame1", Text1), Frame("Frame2", Text1));

            // Frames are added as 1, 2 and printed reversed, so Frame2's text must come first.
            Assert.Equal(0, Print(true, null, "Frame1", "Frame2"));

            var texts = Commands().Where(c => c.StartsWith("PrintText(\"Frame")).ToArray();
            Assert.Equal(new[] { "PrintText(\"Frame2 text\\n\",1,10,16)", "PrintText(\"Frame1 text\\n\",1,10,16)" }, texts);
            // Direction 1 turned 180 degrees is 3, and each frame puts 1 back.
            Assert.Equal(2, Commands().Count(c => c == "SetPageModePrintDirection(3)"));
        }

        [Fact]
        public void PrintOptionAddsBuzzerDrawerAndCutCommands()
        {
            OpenXml(Frame("Frame1", Text1));
            // Two start beeps and one end beep become 1B1E data lines, drawer 1 opens with pulse
            // 3, drawer 2 with the default pulse 1, and cutter 2 becomes CutPaper(-3).
            var option = new PrintOption { BuzzerStart = 2, BuzzerEnd = 1, DrawerOpen1 = 1, PulseWidth1 = 3, DrawerOpen2 = 2, CutterMode = 2 };

            Assert.Equal(0, Print(false, option, "Frame1"));

            // Skips to the first SetMapMode, then drops page-mode and text lines so only the
            // option commands remain in order: start beeps and drawer 1 before the cut, end beep
            // and drawer 2 after it.
            var commands = Commands().SkipWhile(c => !c.StartsWith("SetMapMode(")).Skip(1)
                .Where(c => !c.Contains("PageMode") && !c.StartsWith("PrintText")).Take(7);
            Assert.Equal(new[] { "PrintData(byte[2]{1B1E})", "PrintData(byte[2]{1B1E})", "OpenDrawer(1,3)",
                "CutPaper(-3)", "PrintData(byte[2]{1B1E})", "OpenDrawer(2,1)", "SetMapMode(4)" }, commands);
        }

        [Theory]
        [InlineData("COPY", 2)]
        [InlineData("OTHER", 1)]
        public void SearchPagePrintsAsExtraFrameWhenTheKeywordMatches(string keyword, int frames)
        {
            OpenXml(Frame("Frame1", Text1),
                Frame("Copy", Text1, "SearchFrame=\"Frame1\" SearchParts=\"Text1\" SearchKeyword=\"" + keyword + "\""));
            lpe.BeginPrint();
            var frame = lpe.InitFrame("Frame1");
            lpe.SetPartsData(frame, "Text1", "COPY");
            lpe.AddFrame(frame);
            // Copy is initialised but never added; the engine prints it as an extra frame only
            // when Frame1's Text1 holds the keyword, here "COPY".
            lpe.InitFrame("Copy");

            using (var printer = new ESCPOSPrinter())
            {
                Assert.Equal(0, lpe.DoPrint(printer, false));
            }

            // One PageModePrint(3) per printed frame: 2 when the search page matched, 1 otherwise.
            Assert.Equal(frames, Commands().Count(c => c == "PageModePrint(3)"));
        }

        [Fact]
        public void ErrorsComeBackAsResultCodes()
        {
            // A missing file gives CPE_E_OTHER, and a .CLF that cannot be read gives CPE_E_FORMAT.
            Assert.Equal(LPEConst.CPE_E_OTHER, lpe.Open(Path.Combine(dir, "missing.XML")));
            var unreadable = Path.Combine(dir, "bad.CLF");
            File.WriteAllText(unreadable, "not a layout");
            Assert.Equal(LPEConst.CPE_E_FORMAT, lpe.Open(unreadable));

            OpenXml(Frame("Frame1", Text1));
            using (var printer = new ESCPOSPrinter())
            {
                // DoPrint with no frame added returns CPE_E_OTHER.
                Assert.Equal(LPEConst.CPE_E_OTHER, lpe.DoPrint(printer, false));
            }
            // A frame is added so the next call fails on the connection rather than on an empty
            // job.
            lpe.AddFrame(lpe.InitFrame("Frame1"));

            IPrintEngine engine = lpe;
            // Through the interface the engine opens its own connection from a type, address and
            // encoding; here the printer library's POS_E_NO_PRINTER code comes back as the result.
            Assert.Equal((int)CMPPE.POS_E_NO_PRINTER, engine.DoPrint((int)CT_CONSTANTS.CT_TCPIP, "192.0.2.1", "UTF-8", false));
        }
    }
}
