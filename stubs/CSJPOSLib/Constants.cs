// Stand-in for the receipt-printer device SDK, written for this project (not the vendor's code).
// Result codes, connect types and their descriptions, as the project's callers use them; the
// stand-in records every command it receives in commands.txt (see ESCPOSPrinter.cs).
namespace CSJPOSLib
{
    /// <summary>Result codes returned by <see cref="ESCPOSPrinter"/>; callers use (int)CMPPE.X.</summary>
    public enum CMPPE
    {
        /// <summary>The command was accepted.</summary>
        POS_SUCCESS = 0,
        /// <summary>An argument is not acceptable (no data, unknown symbology, mode or direction).</summary>
        POS_E_ILLEGAL = 1001,
        /// <summary>No printer was found at that address for that connect type.</summary>
        POS_E_NO_PRINTER = 1002,
        /// <summary>The printer is busy. The stand-in never returns it.</summary>
        POS_E_BUSY = 1003,
        /// <summary>The barcode data does not fit its symbology (a warning: the caller prints text instead).</summary>
        POS_E_BARCODE_DATA = 1101,
    }

    /// <summary>Connect types; the values match the keys of 008 ConnectTypeList (0 WiFi, 1 Bluetooth, 3 USB).</summary>
    public enum CT_CONSTANTS
    {
        CT_TCPIP = 0,
        CT_BLUETOOTH = 1,
        CT_BLUETOOTH_WINDOWS = 2,
        CT_USB = 3,
        CT_IRDA = 6,
    }

    /// <summary>Texts for the result codes.</summary>
    public static class WindowsPOSPrintSDKReturnValue
    {
        public static string getDescription(int result)
        {
            switch (result)
            {
                case (int)CMPPE.POS_SUCCESS:
                    return "Success.";
                case (int)CMPPE.POS_E_ILLEGAL:
                    return "Illegal argument: the printer does not accept this data or value.";
                case (int)CMPPE.POS_E_NO_PRINTER:
                    return "No printer at this address for this connect type.";
                case (int)CMPPE.POS_E_BUSY:
                    return "The printer is busy.";
                case (int)CMPPE.POS_E_BARCODE_DATA:
                    return "Invalid barcode data for this symbology.";
                default:
                    return "Unknown result code " + result + ".";
            }
        }
    }
}
