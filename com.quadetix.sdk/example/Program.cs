using System;
using System.IO;

using com.quadetix.sdk.poslayout;
using CSJPOSLib;

namespace com.quadetix.sdk.Example
{
    /// <summary>
    /// Prints a receipt from a layout the way a COM client does: through IPrintEngine only
    /// (a COM client creates the engine by its ProgID "CSJPOSSDK.LayoutPrintEngine"), on the first
    /// USB printer the printer device SDK reports.
    /// Usage: com.quadetix.sdk.Example.exe [layout file (.XML or .CLF)]; Receipt.XML beside the exe by default.
    /// With the printer device stand-in, what the printer is sent goes to commands.txt (and bitmap-NNN.png)
    /// in the folder named by CSJPOSLIB_OUTPUT, or the current folder.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string layout = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Receipt.XML");

            int found = 0;
            QuadetixPrinterInfo[] printers = new ESCPOSPrinter().SearchQuadetixPrinter((int)CT_CONSTANTS.CT_USB, 5, ref found);
            if (found != (int)CMPPE.POS_SUCCESS || printers.Length == 0)
            {
                Console.WriteLine("No USB printer: " + WindowsPOSPrintSDKReturnValue.getDescription(found));
                return 1;
            }

            IPrintEngine engine = new LayoutPrintEngine();
            int result = engine.Open(layout);
            Console.WriteLine("Open({0}) = {1}", layout, result);
            if (result != LPEConst.CPE_SUCCESS)
            {
                return 1;
            }

            engine.BeginPrint();
            engine.AddFrame(engine.InitFrame("Header"));
            string[,] items = { { "Coffee", "3.50" }, { "Bagel", "2.25" }, { "Orange juice", "4.00" } };
            for (int i = 0; i < items.GetLength(0); i++)
            {
                int frame = engine.InitFrame("Item");
                engine.SetPartsData(frame, "Name", items[i, 0]);
                engine.SetPartsData(frame, "Price", items[i, 1]);
                engine.AddFrame(frame);
            }
            int footer = engine.InitFrame("Footer");
            engine.SetPartsData(footer, "Number", "R-000123");
            engine.SetPartsData(footer, "Link", "https://shop.example/r/000123");
            engine.AddFrame(footer);

            result = engine.DoPrint((int)CT_CONSTANTS.CT_USB, printers[0].deviceName, "UTF-8", false);
            Console.WriteLine("DoPrint(USB, {0}) = {1}", printers[0].deviceName, result);
            engine.EndPrint();
            engine.Close();
            return result == LPEConst.CPE_SUCCESS ? 0 : 1;
        }
    }
}
