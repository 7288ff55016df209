// Stand-in for the receipt-printer device SDK, written for this project (not the vendor's code).
// One printer found by ESCPOSPrinter.SearchQuadetixPrinter; fields the callers do not fill stay
// null. The stand-in records every command it receives in commands.txt (see ESCPOSPrinter.cs).
namespace CSJPOSLib
{
    /// <summary>A printer reported by a search.</summary>
    public class QuadetixPrinterInfo
    {
        /// <summary>TCP/IP address (TCP/IP).</summary>
        public string ipAddress;
        /// <summary>MAC address (TCP/IP).</summary>
        public string macAddress;
        /// <summary>Device name (USB, Windows Bluetooth, IrDA).</summary>
        public string deviceName;
        /// <summary>Printer model.</summary>
        public string printerModel;
        /// <summary>Bluetooth device address (Bluetooth).</summary>
        public string bdAddress;
    }
}
