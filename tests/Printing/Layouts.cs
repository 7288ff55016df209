using System.IO;
using EvvoDex.Core.Common;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;

namespace ReceiptPrint.Tests.Printing
{
    /// <summary>Builds .CLF layouts the way the editor does and saves them with 005 Files.SaveDocumentFile.</summary>
    internal static class Layouts
    {
        public static Document New(string printerName)
        {
            // The editor's settings and drawing, which saving reads.
            if (UserSettings.Editor == null) { UserSettings.LoadEditorSettings(); }
            EvvoDex.Core.Common.Drawing.Instance = new Parts.MillimeterDrawing();
            var document = new Document();
            document.PrinterName = printerName;
            return document;
        }

        /// <summary>Adds a 40 mm page holding one text field per name, 8 mm apart.</summary>
        public static Page AddPage(Document document, string name, params string[] fields)
        {
            var page = new Page();
            document.InsertPage(document.Pages.Count, page, 1, true);
            page.Name = name;
            page.Length = 40;
            for (int i = 0; i < fields.Length; i++)
            {
                var host = new ElementHost();
                host.ElementType = ElementTypes.FieldText;
                host.Name = fields[i];
                host.Bounds = new RectD(5, 5 + 8 * i, 70, 7);
                page.ElementHosts.Add(host);
            }
            return page;
        }

        public static string Save(Document document)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".CLF");
            Files.SaveDocumentFile(path, document, false);
            return path;
        }
    }
}
