// Stand-in for the receipt-printer device SDK, written for this project (not the vendor's code).
// It prints nothing: it keeps the state its callers read back and appends every command it
// receives, with its arguments, one line per call, to commands.txt in the folder named by the
// environment variable CSJPOSLIB_OUTPUT (the current folder when unset), and saves each bitmap it
// is sent as bitmap-NNN.png beside it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using ZXing;

namespace CSJPOSLib
{
    /// <summary>
    /// A receipt printer that records commands. Every method returns 0 (CMPPE.POS_SUCCESS) on
    /// success. Line format: Name(arg,...) with strings quoted and escaped, byte[] as byte[N]
    /// (PrintData adds the bytes in hex); a refused call ends with " = code", a saved bitmap with
    /// " # bitmap-NNN.png".
    /// </summary>
    public class ESCPOSPrinter : IDisposable
    {
        /// <summary>
        /// Nothing here reaches a device: each call is checked only as far as the code below checks
        /// it, then logged through Record under FileLock, and answered with a result code or a
        /// stored value; map mode, print direction, encoding and the connection flag are just
        /// fields that the getters read back.
        /// </summary>
        private const int MetricMode = 4;   // 1/100 mm
        private const int EnglishMode = 3;  // 1/1000 inch
        private const double PrintableWidthMm = 72.0;
        private const double PageLengthMm = 1000.0;
        private const string Model = "StandIn Receipt Printer";
        private static readonly object FileLock = new object();

        private int mapMode = MetricMode;
        private int direction = 1;
        private string encoding = "";
        private bool connected;

        public QuadetixPrinterInfo[] SearchQuadetixPrinter(int connectType, int timeout, ref int result)
        {
            // The search looks for nothing: it ignores the timeout and returns the one invented
            // printer that StandInPrinters builds for the connect type, while a device SDK reports
            // the printers it can actually reach.
            var found = StandInPrinters(connectType);
            result = found == null ? (int)CMPPE.POS_E_ILLEGAL : (int)CMPPE.POS_SUCCESS;
            Record("SearchQuadetixPrinter", result, null, connectType, timeout);
            return found ?? new QuadetixPrinterInfo[0];
        }

        public int Connect(int connectType, string address)
        {
            var accepted = false;
            foreach (var info in StandInPrinters(connectType) ?? new QuadetixPrinterInfo[0])
            {
                // Only the invented printer's own field is accepted. For TCP/IP that is the
                // loopback address set below, for Bluetooth its BD address, and for the other
                // types its device name, such as StandIn-USB-1. COM and LPT (4 and 5) get no such
                // field, so Connect always answers POS_E_NO_PRINTER for them.
                var own = connectType == (int)CT_CONSTANTS.CT_TCPIP ? info.ipAddress
                    : connectType == (int)CT_CONSTANTS.CT_BLUETOOTH ? info.bdAddress
                    : info.deviceName;
                accepted |= !string.IsNullOrEmpty(own) && own == address;
            }
            if (accepted)
            {
                connected = true;
            }
            return Record("Connect", accepted ? 0 : (int)CMPPE.POS_E_NO_PRINTER, null, connectType, address);
        }

        public int Disconnect()
        {
            connected = false;
            return Record("Disconnect", 0, null);
        }

        public int SetEncoding(string charset)
        {
            encoding = charset;
            return Record("SetEncoding", 0, null, charset);
        }

        public int ClearOutput() { return Record("ClearOutput", 0, null); }

        public int TransactionPrint(int control) { return Record("TransactionPrint", 0, null, control); }

        public int GetMapMode()
        {
            Record("GetMapMode", 0, null);
            return mapMode;
        }

        public int SetMapMode(int mode)
        {
            var ok = mode == MetricMode || mode == EnglishMode;
            if (ok)
            {
                mapMode = mode;
            }
            return Record("SetMapMode", ok ? 0 : (int)CMPPE.POS_E_ILLEGAL, null, mode);
        }

        public int PrintData(byte[] data)
        {
            return Record("PrintData", data == null ? (int)CMPPE.POS_E_ILLEGAL : 0, null, Hex(data));
        }

        public int OpenDrawer(int drawer, int pulseWidth) { return Record("OpenDrawer", 0, null, drawer, pulseWidth); }

        public int PrintNVBitmap(int n) { return Record("PrintNVBitmap", 0, null, n); }

        public int CutPaper(int n) { return Record("CutPaper", 0, null, n); }

        public int MarkFeed(int n) { return Record("MarkFeed", 0, null, n); }

        public int UnitFeed(int n) { return Record("UnitFeed", 0, null, n); }

        public int PageModePrint(int control) { return Record("PageModePrint", 0, null, control); }

        public int SetPageModeVerticalPosition(int position) { return Record("SetPageModeVerticalPosition", 0, null, position); }

        public int SetPageModeHorizontalPosition(int position) { return Record("SetPageModeHorizontalPosition", 0, null, position); }

        public int GetPageModePrintDirection()
        {
            Record("GetPageModePrintDirection", 0, null);
            return direction;
        }

        public int SetPageModePrintDirection(int direction)
        {
            var ok = direction >= 1 && direction <= 4;
            if (ok)
            {
                this.direction = direction;
            }
            return Record("SetPageModePrintDirection", ok ? 0 : (int)CMPPE.POS_E_ILLEGAL, null, direction);
        }

        /// <summary>"width,length" of the page-mode area in the current map mode.</summary>
        public string GetPageModeArea()
        {
            Record("GetPageModeArea", 0, null);
            return ToMapUnits(PrintableWidthMm) + "," + ToMapUnits(PageLengthMm);
        }

        public int SetPageModePrintArea(string area)
        {
            var parts = (area ?? "").Split(',');
            var ok = parts.Length == 4;
            foreach (var part in parts)
            {
                int value;
                ok &= int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            }
            return Record("SetPageModePrintArea", ok ? 0 : (int)CMPPE.POS_E_ILLEGAL, null, area);
        }

        public int PrintText(string data, int alignment, int attribute, int textSize)
        {
            return Record("PrintText", data == null ? (int)CMPPE.POS_E_ILLEGAL : 0, null, data, alignment, attribute, textSize);
        }

        /// <summary>Saves the bitmap as a PNG; no data or bytes that are no image are refused.</summary>
        public int PrintBitmap(byte[] data, int width, int alignment, int mode)
        {
            lock (FileLock)
            {
                string saved = null;
                var result = data == null ? (int)CMPPE.POS_E_ILLEGAL : SaveBitmap(data, out saved);
                return Record("PrintBitmap", result, saved, Hex(data, false), width, alignment, mode);
            }
        }

        /// <summary>Returns 1101 (POS_E_BARCODE_DATA) for data the symbology cannot take.</summary>
        public int PrintBarCode(string data, int symbol, int height, int width, int alignment, int textPosition)
        {
            BarcodeFormat format;
            var result = !Symbologies.TryGetValue(symbol, out format) ? (int)CMPPE.POS_E_ILLEGAL
                : Encodable(data, format) ? 0 : (int)CMPPE.POS_E_BARCODE_DATA;
            return Record("PrintBarCode", result, null, data, symbol, height, width, alignment, textPosition);
        }

        public int PrintPDF417(string data, int digits, int steps, int moduleWidth, int stepHeight, int eccLevel, int alignment)
        {
            return Record("PrintPDF417", string.IsNullOrEmpty(data) ? (int)CMPPE.POS_E_ILLEGAL : 0, null,
                data, digits, steps, moduleWidth, stepHeight, eccLevel, alignment);
        }

        public int PrintQRCode(string data, int moduleSize, int eccLevel, int alignment)
        {
            return Record("PrintQRCode", string.IsNullOrEmpty(data) ? (int)CMPPE.POS_E_ILLEGAL : 0, null,
                data, moduleSize, eccLevel, alignment);
        }

        public void Dispose()
        {
            connected = false;
            Record("Dispose", 0, null);
        }

        // Symbol numbers as 001 poslayout/PartsBarcode.cs ARRAY_SYMBOL sends them.
        private static readonly Dictionary<int, BarcodeFormat> Symbologies = new Dictionary<int, BarcodeFormat>
        {
            { 101, BarcodeFormat.UPC_A }, { 102, BarcodeFormat.UPC_E }, { 103, BarcodeFormat.EAN_8 },
            { 104, BarcodeFormat.EAN_13 }, { 107, BarcodeFormat.ITF }, { 108, BarcodeFormat.CODABAR },
            { 109, BarcodeFormat.CODE_39 }, { 110, BarcodeFormat.CODE_93 }, { 111, BarcodeFormat.CODE_128 },
            { 112, BarcodeFormat.CODE_128 }, // GS1-128: Code 128 whose data the printer prefixes with FNC1
        };

        private const string Code39Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ -.$/+%";

        private static bool Encodable(string data, BarcodeFormat format)
        {
            if (string.IsNullOrEmpty(data))
            {
                return false;
            }
            // ZXing writes lowercase and '*' as Full ASCII Code 39; plain Code 39 has 43 characters.
            foreach (var c in data)
            {
                if (format == BarcodeFormat.CODE_39 && Code39Chars.IndexOf(c) < 0)
                {
                    return false;
                }
            }
            try
            {
                new MultiFormatWriter().encode(data, format, 1, 1);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>One stand-in printer per connect type, or null for an unknown type.</summary>
        private static QuadetixPrinterInfo[] StandInPrinters(int connectType)
        {
            var info = new QuadetixPrinterInfo { printerModel = Model };
            switch (connectType)
            {
                case (int)CT_CONSTANTS.CT_TCPIP:
                    info.ipAddress = "127.0.0.1";
                    info.macAddress = "02:00:00:00:00:01";
                    info.deviceName = "StandIn-TCPIP-1";
                    break;
                case (int)CT_CONSTANTS.CT_BLUETOOTH:
                    info.bdAddress = "02:00:00:00:00:02";
                    info.deviceName = "StandIn-BT-1";
                    break;
                case (int)CT_CONSTANTS.CT_USB:
                    info.deviceName = "StandIn-USB-1";
                    break;
                case (int)CT_CONSTANTS.CT_BLUETOOTH_WINDOWS:
                    info.deviceName = "StandIn-BTW-1";
                    break;
                case (int)CT_CONSTANTS.CT_IRDA:
                    info.deviceName = "StandIn-IRDA-1";
                    break;
                case 4: // COM (008 ConnectTypeList): a printer without address fields
                case 5: // LPT
                    break;
                default:
                    return null;
            }
            return new[] { info };
        }

        private string ToMapUnits(double mm)
        {
            var units = mapMode == EnglishMode ? mm / 25.4 * 1000.0 : mm * 100.0;
            return ((int)Math.Round(units)).ToString(CultureInfo.InvariantCulture);
        }

        private static int SaveBitmap(byte[] data, out string saved)
        {
            saved = null;
            var folder = OutputFolder();
            var number = 1;
            while (File.Exists(Path.Combine(folder, string.Format("bitmap-{0:000}.png", number))))
            {
                number++;
            }
            var name = string.Format("bitmap-{0:000}.png", number);
            var path = Path.Combine(folder, name);
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
            var isPng = data.Length >= png.Length;
            for (var i = 0; isPng && i < png.Length; i++)
            {
                isPng = data[i] == png[i];
            }
            if (isPng)
            {
                File.WriteAllBytes(path, data);
            }
            else
            {
                try
                {
                    using (var stream = new MemoryStream(data))
                    using (var image = Image.FromStream(stream))
                    {
                        image.Save(path, ImageFormat.Png);
                    }
                }
                catch (ArgumentException)
                {
                    return (int)CMPPE.POS_E_ILLEGAL;
                }
            }
            saved = name;
            return 0;
        }

        private static string OutputFolder()
        {
            var folder = Environment.GetEnvironmentVariable("CSJPOSLIB_OUTPUT");
            folder = string.IsNullOrEmpty(folder) ? Directory.GetCurrentDirectory() : folder;
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Appends one line for the call and returns its result.</summary>
        private static int Record(string name, int result, string note, params object[] args)
        {
            var line = new StringBuilder(name).Append('(');
            for (var i = 0; i < args.Length; i++)
            {
                line.Append(i > 0 ? "," : "").Append(Format(args[i]));
            }
            line.Append(')');
            if (result != 0)
            {
                line.Append(" = ").Append(result);
            }
            if (note != null)
            {
                line.Append(" # ").Append(note);
            }
            lock (FileLock)
            {
                File.AppendAllText(Path.Combine(OutputFolder(), "commands.txt"),
                    line.Append('\n').ToString(), new UTF8Encoding(false));
            }
            return result;
        }

        private static string Format(object arg)
        {
            if (arg is Raw)
            {
                return ((Raw)arg).Text;
            }
            var text = arg as string;
            if (text == null)
            {
                return arg == null ? "null" : Convert.ToString(arg, CultureInfo.InvariantCulture);
            }
            return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r")
                .Replace("\n", "\\n").Replace("\t", "\\t") + "\"";
        }

        /// <summary>byte[] as byte[N], with the bytes in hex when short and wanted.</summary>
        private static Raw Hex(byte[] data, bool withBytes = true)
        {
            if (data == null)
            {
                return new Raw("null");
            }
            var text = "byte[" + data.Length + "]";
            if (withBytes && data.Length <= 32)
            {
                text += "{" + BitConverter.ToString(data).Replace("-", "") + "}";
            }
            return new Raw(text);
        }

        private struct Raw
        {
            public readonly string Text;
            public Raw(string text) { Text = text; }
        }
    }
}
