using System;
using System.IO;

namespace Quadetix.LayoutUtilities.Printing.Example
{
    /// <summary>
    /// Drives the Controller the way a COM client does: opens a layout, fills a frame, prints it
    /// to a system printer of the brand and shows it in the preview.
    /// Usage: Quadetix.LayoutUtilities.Printing.Example.exe [printer] (CT-S-PDF when left out).
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string printer = args.Length > 0 ? args[0] : "CT-S-PDF";
            string layout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "receipt.CLF");

            IDocumentInterface controller = new Controller();
            if (controller.Open(layout) != 0)
            {
                Console.Error.WriteLine("Cannot open " + layout);
                return 1;
            }
            controller.BeginPrint();
            int frame = controller.InitFrame("Receipt");
            controller.SetPartsData(frame, controller.GetParts(frame, "Item"), "Coffee beans");
            controller.SetPartsData(frame, controller.GetParts(frame, "Price"), "4.50");
            controller.AddFrame(frame);

            int printed = controller.DoPrint(printer);
            Console.WriteLine("DoPrint(" + printer + "): " + printed);
            int previewed = controller.DoPreview(printer);
            Console.WriteLine("DoPreview(" + printer + "): " + previewed);

            controller.EndPrint();
            controller.Close();
            return printed == 0 && previewed == 0 ? 0 : 1;
        }
    }
}
