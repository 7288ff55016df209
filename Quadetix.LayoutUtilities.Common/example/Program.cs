// Example of Quadetix.LayoutUtilities.Common: a sample layout document whose pages and parts show in a
// PropertyGrid (with the library's property filtering, editors and converters) beside a preview, and
// buttons for the receipt XML export and import, the label export dialog, the about box and the print and
// preview dialogs.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Exports;
using Quadetix.LayoutUtilities.Common.Parts;
using Quadetix.LayoutUtilities.Common.Printing;

namespace Quadetix.LayoutUtilities.Common.Example
{
    /// <summary>GDI+ drawing in millimetres, for the page preview.</summary>
    class ExampleDrawing : EvvoDex.Core.Drawing.Fx20.Drawing
    {
        public ExampleDrawing() : base(UnitType.Millimeter) { }
    }

    /// <summary>A page or one of its parts in the list.</summary>
    class Item
    {
        /// <summary>
        /// Target is either a Page or an ElementHost; any other object makes the cast in ToString
        /// throw.
        /// </summary>
        public object Target;
        /// <summary>
        /// The index of the page that owns the target, so the preview can draw a part's page.
        /// </summary>
        public int PageIndex;
        /// <summary>
        /// Parts are indented by four spaces, so they appear under their page in the list box.
        /// </summary>
        public override string ToString() { return Target is Page ? ((Page)Target).Name : "    " + ((ElementHost)Target).Name; }
    }

    /// <summary>A sample layout in a PropertyGrid, with buttons for the export, import, label export, about, print and preview jobs.</summary>
    class ExampleForm : Form
    {
        private readonly ListBox _items = new ListBox { Dock = DockStyle.Left, Width = 150 };
        private readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill };
        private readonly Panel _preview = new Panel { Dock = DockStyle.Right, Width = 290, BackColor = System.Drawing.Color.Gray };
        private Document _document;

        public ExampleForm()
        {
            Text = "Quadetix.LayoutUtilities.Common example";
            ClientSize = new System.Drawing.Size(900, 620);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            // EditingUnit comes from the settings that Main loads before the form is created.
            AddButton(buttons, "Export XML...", delegate { new ExportFiles().Export(UserSettings.Editor.EditingUnit, _document); });
            AddButton(buttons, "Import XML...", delegate { Import(); });
            AddButton(buttons, "Label export...", delegate { ExportLabel(); });
            AddButton(buttons, "About...", delegate { using (var about = new AboutBox()) { about.ShowDialog(this); } });
            AddButton(buttons, "Print...", delegate { new PrintManager().DoPrint(_document); });
            AddButton(buttons, "Preview...", delegate { new PrintManager().DoPrintPreview(_document); });
            // Selecting an item shows it in the grid and repaints the preview, which draws the
            // selected item's page.
            _items.SelectedIndexChanged += delegate
            {
                _grid.SelectedObject = ((Item)_items.SelectedItem).Target;
                _preview.Invalidate();
            };
            // The buttons are added last, so they dock first along the bottom; the preview then
            // takes the right, the list the left, and the grid fills the middle.
            _preview.Paint += PaintPreview;
            Controls.Add(_grid);
            Controls.Add(_items);
            Controls.Add(_preview);
            Controls.Add(buttons);
            // This runs after the handlers are attached, so the selection that ShowDocument makes
            // already fills the grid and the preview.
            ShowDocument(SampleDocument());
        }

        private static void AddButton(Control parent, string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            parent.Controls.Add(button);
        }

        /// <summary>
        /// Each page is listed, followed by its parts, every item tagged with the page's index; for
        /// the sample document this gives ten items, Header then its five parts, and Footer then
        /// its three.
        /// </summary>
        private void ShowDocument(Document document)
        {
            _document = document;
            _items.Items.Clear();
            for (int index = 0; index < document.Pages.Count; index++)
            {
                Page page = document.Pages[index];
                _items.Items.Add(new Item { Target = page, PageIndex = index });
                foreach (ElementHost host in page.ElementHosts)
                {
                    _items.Items.Add(new Item { Target = host, PageIndex = index });
                    // Any change to a part repaints the preview.
                    host.Changed += delegate { _preview.Invalidate(); };
                    // A new code type changes which properties the host lists.
                    host.PropertyRefresh += delegate { BeginInvoke((MethodInvoker)delegate { _grid.SelectedObject = null; _grid.SelectedObject = host; }); };
                }
            }
            // Index 1 is the first part of the first page (ShopName in the sample), so the
            // document needs at least two items.
            _items.SelectedIndex = 1;
        }

        private Item Selected { get { return (Item)_items.SelectedItem; } }

        /// <summary>Draws the selected item's page at its size on screen.</summary>
        private void PaintPreview(object sender, PaintEventArgs e)
        {
            // PageIndex lets a selected part show the whole page it sits on.
            _document.Pages[Selected.PageIndex].Render(e.Graphics);
        }

        private void Import()
        {
            var files = new ExportFiles();
            string path = files.GetImportFile();
            // A cancelled dialog gives an empty path, which skips the import; an empty result from
            // Import also leaves the current document in place.
            string clf = string.IsNullOrEmpty(path) ? "" : files.Import(path);
            if (clf.Length > 0)
            {
                ShowDocument(Files.LoadDocumentFile(clf));
            }
        }

        private void ExportLabel()
        {
            using (var dialog = new LabelExport(_document, Selected.PageIndex))
            {
                // The && skips the dialog when CheckDocument fails, and the label settings are
                // saved only when the dialog returns OK.
                if (dialog.CheckDocument() && dialog.ShowDialog(this) == DialogResult.OK)
                {
                    UserSettings.Label.Save();
                }
            }
        }

        private static ElementHost Add(Page page, ElementTypes type, string name, double x, double y, double width, double height)
        {
            // The initializer sets Unit before ElementType, and both are set before the location
            // and size, so these are taken in millimetres.
            var host = new ElementHost { Unit = UnitType.Millimeter, ElementType = type };
            host.Name = name;
            host.Location = new PointD(x, y);
            host.Size = new SizeD(width, height);
            page.ElementHosts.Add(host);
            return host;
        }

        private static Page AddPage(Document document, string name, double length)
        {
            // The initializer sets Unit first, so Width 72 and the given length are in
            // millimetres.
            var page = new Page { Unit = UnitType.Millimeter, Width = 72, Length = length };
            page.Name = name;
            page.Document = document;
            document.Pages.Add(page);
            return page;
        }

        /// <summary>A receipt header (text, logo, QR code, barcode, box) and a numbered, dated footer frame.</summary>
        private static Document SampleDocument()
        {
            // The printer of the brand that .ci/run adds to CUPS, which the print and preview dialogs start from.
            var document = new Document { PrinterName = "CT-S-PDF", PrinterResolutionX = 203, PrinterResolutionY = 203 };
            // The header is 72 wide and 80 long, and each part below fits inside it: the box spans
            // 1 to 71 across and 1 to 77 down.
            Page header = AddPage(document, "Header", 80);
            ElementHost text = Add(header, ElementTypes.FieldText, "ShopName", 0, 2, 72, 6);
            text.DefaultText = "SAMPLE SHOP";
            text.TextAlignment = TextAlignment.Center;
            using (var logo = new Bitmap(240, 80))
            using (var stream = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(logo))
                using (var font = new Font(FontFamily.GenericSansSerif, 36, System.Drawing.FontStyle.Bold))
                {
                    g.Clear(System.Drawing.Color.White);
                    g.DrawString("LOGO", font, System.Drawing.Brushes.Black, 40, 8);
                }
                logo.Save(stream, ImageFormat.Png);
                // Rewinding lets the host read the PNG from its start instead of from the end,
                // where Save left the position.
                stream.Position = 0;
                // An x of 16 centres the 40-wide logo on the 72-wide page: (72 - 40) / 2 = 16.
                ElementHost image = Add(header, ElementTypes.FieldImage, "Logo", 16, 10, 40, 14);
                image.ImageSourceData = stream;
                image.SizeMode = ImageSourceSizeMode.ScaleToFit;
            }
            // An x of 23 centres the 26-wide code: (72 - 26) / 2 = 23.
            ElementHost qr = Add(header, ElementTypes.FieldBarcode, "ShopUrl", 23, 27, 26, 26);
            qr.CodeType = BarcodeTypes.QrCode;
            qr.DefaultCode = "https://example.com/shop";
            qr.CellPitch = 0.75;
            // The barcode ends at 56 + 16 = 72, inside the box, which ends at 77.
            ElementHost code = Add(header, ElementTypes.FieldBarcode, "Receipt", 6, 56, 60, 16);
            code.CodeType = BarcodeTypes.Code128;
            code.DefaultCode = "R-000123";
            Add(header, ElementTypes.FigureRectangle, "Box", 1, 1, 70, 76);
            Page footer = AddPage(document, "Footer", 24);
            footer.SearchPageName = "Header";
            Add(footer, ElementTypes.FieldText, "Thanks", 0, 2, 72, 6).DefaultText = "Thank you!";
            Add(footer, ElementTypes.DateText, "Printed", 0, 10, 72, 6);
            Add(footer, ElementTypes.NumberText, "ReceiptNo", 0, 16, 72, 6);
            return document;
        }

        [STAThread]
        static void Main()
        {
            // The editor settings are loaded and the drawing is set before the form exists, so
            // they are ready before its preview first paints and before any button reads
            // EditingUnit.
            UserSettings.LoadEditorSettings();
            EvvoDex.Core.Common.Drawing.Instance = new ExampleDrawing();
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
