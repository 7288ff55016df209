/*
 * Runs the receipt form end to end: each test creates a fresh Form1 whose printer library writes
 * commands.txt and bitmap files into a per-test temporary folder, clicks the form's controls, and
 * reads those files back. The constructor sets the output folder and working directory before the
 * form exists and fills both layout lists itself; Dispose restores the directory and environment
 * and deletes the folder. Print() clears the previous commands, arms a hook that captures and
 * closes the result message box, and clicks Print. Bitmaps and DarkPixels then measure what was
 * drawn, and Get reaches the form's private controls by reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ReceiptPrint.Tests.Receipt
{
    /// <summary>
    /// Drives ReceiptPrint's Form1 through its controls with the shipped layouts, against the printer
    /// stand-in, whose commands.txt and bitmaps are read back.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Computed once for the class by climbing from the test binaries, and shared by every test
        /// instance.
        /// </summary>
        private static readonly string ProgramFolder = FindProgramFolder();
        /// <summary>
        /// A new uniquely named folder for each test instance, so one test never reads another
        /// test's commands.txt or bitmaps.
        /// </summary>
        private readonly string _output = Path.Combine(Path.GetTempPath(), "receipt-" + Guid.NewGuid().ToString("N"));
        private readonly string _previousDirectory = Directory.GetCurrentDirectory();
        private readonly Form1 _form;
        /// <summary>
        /// Text of the message box from the last Print(); null until that box has been shown.
        /// </summary>
        private string _result;

        public Form1Tests()
        {
            Directory.CreateDirectory(_output);
            // Points the printer library's output at this test's folder, which Commands and
            // Bitmaps read.
            Environment.SetEnvironmentVariable("CSJPOSLIB_OUTPUT", _output);
            // The program runs from its exe's folder, two folders below the layouts and newlogo.png.
            string exeFolder = Path.Combine(ProgramFolder, "bin", "Debug");
            // Created first so SetCurrentDirectory does not throw when the build folder is absent.
            Directory.CreateDirectory(exeFolder);
            Directory.SetCurrentDirectory(exeFolder);
            _form = new Form1();
            // Showing the form and pumping messages lets Form1_Load and its start-up printer
            // search finish before any control is inspected; the connection-type test relies on
            // that first search.
            _form.Show();
            Application.DoEvents();
            // Form1_Load lists the layouts two folders above the executable, which here is the test host.
            Get<ComboBox>("comboBox_LayoutFile_CLF").Items.AddRange(new DirectoryInfo(ProgramFolder).GetFiles("*.CLF"));
            // Index 0 is whichever file GetFiles lists first in the program folder.
            Get<ComboBox>("comboBox_LayoutFile_CLF").SelectedIndex = 0;
            Get<ComboBox>("comboBox_LayoutFile_XML").Items.AddRange(new DirectoryInfo(ProgramFolder).GetFiles("*.XML"));
            Get<ComboBox>("comboBox_LayoutFile_XML").SelectedIndex = 0;
        }

        public void Dispose()
        {
            // The form is disposed first, and the directory and environment are restored before
            // the recursive delete removes the output folder.
            _form.Dispose();
            Directory.SetCurrentDirectory(_previousDirectory);
            Environment.SetEnvironmentVariable("CSJPOSLIB_OUTPUT", null);
            Directory.Delete(_output, true);
        }

        private static string FindProgramFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs one parent at a time until a ReceiptPrint subfolder exists; with none up to
            // the root, Parent becomes null and the next check throws.
            while (!Directory.Exists(Path.Combine(dir.FullName, "ReceiptPrint")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "ReceiptPrint");
        }

        private T Get<T>(string name, object owner = null)
        {
            owner = owner ?? _form;
            // Reads a private instance field by its designer name; owner lets the same helper
            // reach into dialogs and message boxes. A wrong name makes GetField return null and
            // the call throws.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private string[] Commands()
        {
            string path = Path.Combine(_output, "commands.txt");
            // A missing file reads as no commands rather than an error.
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        private string[] Print()
        {
            // Deleted first so the returned lines belong to this print only; File.Delete does
            // nothing when the file is absent.
            File.Delete(Path.Combine(_output, "commands.txt"));
            _result = null;
            // The print result is shown in a message box, which is read and closed.
            ReceiptPrint.Tests.Exports.ExportTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                // msgbox_text is the message box form's private text field.
                _result = Get<string>("msgbox_text", f);
                f.Close();
            });
            // Returns only after the print and its result box are done, since the hook closes the
            // box; only then is commands.txt read.
            Get<Button>("button_Print").PerformClick();
            return Commands();
        }

        private Bitmap[] Bitmaps(string[] commands)
        {
            // Each PrintBitmap line ends with "# " and a file name in the output folder. The bytes
            // are loaded into memory first so no file stays open and Dispose can delete the
            // folder.
            return commands.Where(c => c.StartsWith("PrintBitmap(")).Select(c => c.Substring(c.IndexOf("# ") + 2))
                .Select(name => new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(_output, name))))).ToArray();
        }

        private static int DarkPixels(Bitmap bitmap, Rectangle area)
        {
            int count = 0;
            // Both loops clamp to the bitmap, so an area past its edge counts only real pixels: a
            // 100-wide area from x 60 on a 120-wide bitmap scans x 60 to 119.
            for (int y = area.Top; y < Math.Min(area.Bottom, bitmap.Height); y++)
            {
                for (int x = area.Left; x < Math.Min(area.Right, bitmap.Width); x++)
                {
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f) { count++; }
                }
            }
            return count;
        }

        [Fact]
        public void StartSearchesUsbAndAnInterfaceChangeSearchesThatType()
        {
            ComboBox connectType = Get<ComboBox>("comboBox_ConnectType");
            ListView printers = Get<ListView>("listView_Printer");
            Assert.Equal(5, connectType.Items.Count);
            // Value 3 is the type selected at start, matching the first search command asserted
            // below.
            Assert.Equal(3, connectType.SelectedValue);
            Assert.Equal("StandIn-USB-1", printers.SelectedItems[0].Text);

            // Changing SelectedValue alone starts a search; type 1 is then searched twice, once on
            // the change and once by the button, hence two (1,5) commands.
            connectType.SelectedValue = 0;
            Assert.Equal("127.0.0.1", printers.SelectedItems[0].Text);
            connectType.SelectedValue = 1;
            Get<Button>("button_SearchPrinter").PerformClick();
            Assert.Equal("02:00:00:00:00:02", printers.SelectedItems[0].Text);
            Assert.Equal("StandIn-BT-1", printers.SelectedItems[0].SubItems[1].Text);
            // Only the first space-separated token is compared, so anything recorded after the
            // call itself is ignored.
            Assert.Equal(new[] { "SearchQuadetixPrinter(3,5)", "SearchQuadetixPrinter(0,5)", "SearchQuadetixPrinter(1,5)", "SearchQuadetixPrinter(1,5)" },
                Commands().Where(c => c.StartsWith("Search")).Select(c => c.Split(' ')[0]).ToArray());
        }

        // One bitmap per frame: the header with the logo, five items with their prices, the footer with
        // its QR code, and the cut line.
        [Fact]
        public void ClfLayoutPrintsEveryFrameAsABitmap()
        {
            string[] commands = Print();
            // The second recorded command connects to the device found by the start-up USB search.
            Assert.Contains("Connect(3,\"StandIn-USB-1\")", commands[1]);
            Assert.Equal("Success.  (0)", _result);
            Bitmap[] frames = Bitmaps(commands);
            Assert.Equal(8, frames.Length);
            for (int i = 1; i <= 5; i++)
            {
                // Item names go in the left half, prices in the right half; the price threshold
                // rises with the item, from 60 dark pixels for item 1 to 100 for item 5.
                int half = frames[i].Width / 2;
                Assert.True(DarkPixels(frames[i], new Rectangle(0, 0, half, frames[i].Height)) > 50, "item name");
                Assert.True(DarkPixels(frames[i], new Rectangle(half, 0, half, frames[i].Height)) > 50 + 10 * i, "price");
            }
            // frames[6] is the footer; decoding the QR code proves the bitmap holds a readable
            // pattern, not just ink. A failed decode returns null and qr.Text throws.
            var qr = new ZXing.BarcodeReader().Decode(frames[6]);
            Assert.Equal("http://www.sample-shop.example", qr.Text);
            Assert.True(DarkPixels(frames[7], new Rectangle(0, 0, frames[7].Width, frames[7].Height)) > 100, "cut line");
        }

        [Fact]
        public void XmlLayoutPrintsTextAndBarcodeCommands()
        {
            Get<RadioButton>("radioButton_Layout_XML").Checked = true;
            // Only text and QR commands are kept; the shop URL must appear both as printed text
            // and inside a QR code.
            string[] texts = Print().Where(c => c.StartsWith("PrintText(") || c.StartsWith("PrintQRCode(")).ToArray();
            foreach (string expected in new[] { "SAMPLE SHOP", "Sample ABC", "Coupon", "9,999.99", "http://www.sample-shop.example" })
            {
                Assert.Contains(texts, c => c.StartsWith("PrintText(") && c.Contains(expected));
            }
            Assert.Contains(texts, c => c.StartsWith("PrintQRCode(") && c.Contains("http://www.sample-shop.example"));
        }

        [Fact]
        public void ReplaceLogoAndUpsideDownChangeTheBitmaps()
        {
            // The first print runs before the check boxes change and serves as the baseline.
            Bitmap[] normal = Bitmaps(Print());
            Get<CheckBox>("checkBox_ReplaceLogo").Checked = true;
            Get<CheckBox>("checkBox_UpsideDown").Checked = true;
            Bitmap[] changed = Bitmaps(Print());

            // Upside down reverses the frame order, shown by the heights matching in reverse
            // without comparing pixels.
            Assert.Equal(normal.Select(b => b.Height).Reverse(), changed.Select(b => b.Height));
            // newlogo.png is white on black: the logo area of Frame1 turns mostly dark.
            Bitmap header = changed[changed.Length - 1];
            // With the order reversed, Frame1 is the last bitmap; the logo area is the top third
            // of the middle third, e.g. a width of 576 gives x 192 to 383.
            Rectangle logo = new Rectangle(header.Width / 3, 0, header.Width / 3, header.Height / 3);
            // More than double the baseline's dark count, so a logo that merely moved would not
            // pass.
            Assert.True(DarkPixels(header, logo) > 2 * DarkPixels(normal[0], logo));
        }

        // OK keeps the chosen options for the next print, Cancel keeps the old ones; "1/1000 inch"
        // prints a metric layout.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PrintOptionDialogKeepsTheChosenOptionsOnlyOnOk(bool ok)
        {
            // The option dialog is modal, so the PerformClick below blocks while it is open; a
            // WinForms timer still ticks in the dialog's message loop and drives it from there.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form_PrintOption dialog = Application.OpenForms.OfType<Form_PrintOption>().FirstOrDefault();
                // Ticks before the dialog appears are skipped; Stop runs before the changes so a
                // later tick does not act again.
                if (dialog == null) { return; }
                timer.Stop();
                // Each choice shows up in the commands asserted below: buzzer start 2 as two
                // PrintData lines, drawer 1 as OpenDrawer(1,1), cutter 2 as CutPaper(-3).
                Get<ComboBox>("comboBox_MapMode", dialog).SelectedValue = 3;
                Get<ComboBox>("comboBox_BuzzerStart", dialog).SelectedValue = 2;
                Get<ComboBox>("comboBox_DrawerOpen1", dialog).SelectedValue = 1;
                Get<ComboBox>("comboBox_CutterMode", dialog).SelectedValue = 2;
                Get<Button>(ok ? "OK" : "Cancel", dialog).PerformClick();
            };
            timer.Start();
            Get<Button>("button_PrintOption").PerformClick();
            // Reached only after the dialog has closed.
            timer.Dispose();

            string[] commands = Print();
            // Eight bitmaps either way: the metric map mode still prints every frame.
            Assert.Equal(8, Bitmaps(commands).Length);
            Assert.Equal(ok, commands.Contains("OpenDrawer(1,1)"));
            // Cancel must leave no buzzer data at all, not just drop the drawer command.
            Assert.Equal(ok ? 2 : 0, commands.Count(c => c == "PrintData(byte[2]{1B1E})"));
            Assert.Equal(ok, commands.Contains("CutPaper(-3)"));
        }

        [Fact]
        public void PrinterWithoutAddressIsNotPrinted()
        {
            // With connect type 4 no address is selected, so Connect receives an empty string.
            Get<ComboBox>("comboBox_ConnectType").SelectedValue = 4;
            string[] commands = Print();
            Assert.Contains(commands, c => c.StartsWith("Connect(4,\"\") = 1002"));
            Assert.DoesNotContain(commands, c => c.StartsWith("PrintBitmap("));
            // The message box shows a negative result code instead of Success.
            Assert.EndsWith("(-1)", _result);
        }
    }
}
