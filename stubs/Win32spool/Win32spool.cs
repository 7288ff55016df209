// Stand-in for the Windows print spooler calls (winspool.drv / kernel32) that 005 Printing makes,
// written for this project. These machines have no spooler: the printers are CUPS queues, so the
// printer information is read from CUPS with its command-line tools (lpoptions, lpstat), the
// DEVMODE buffer is plain unmanaged memory, and there is no driver property sheet to show.
// It is compiled into Quadetix.LayoutUtilities.Common (see its .csproj).
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Quadetix.LayoutUtilities.Common.Printing
{
    /// <summary>
    /// Printer information and DEVMODE handling, answered from CUPS.
    /// </summary>
    public static class Win32spool
    {
        /// <summary>
        /// The printer fields callers read: queue name, driver (the CUPS make-and-model) and port
        /// (the CUPS device URI).
        /// </summary>
        public struct PRINTER_INFO_2
        {
            public string pPrinterName;
            public string pDriverName;
            public string pPortName;
        }

        /// <summary>
        /// The DEVMODE fields callers edit.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DEVMODE
        {
            public int dmFields;
            public short dmOrientation;
            public short dmPaperSize;
            public short dmDefaultSource;
        }

        public static PRINTER_INFO_2 GetPrinterInfo2(string printerName)
        {
            PRINTER_INFO_2 info = new PRINTER_INFO_2();
            info.pPrinterName = printerName;
            info.pDriverName = Match(Run("lpoptions", "-p \"" + printerName + "\""), @"printer-make-and-model='([^']*)'");
            info.pPortName = Match(Run("lpstat", "-v \"" + printerName + "\""), @"^device for [^:]*:\s*(\S+)");
            return info;
        }

        /// <summary>
        /// There is no Windows driver to refresh the printable area from: Mono's PrinterSettings keeps
        /// the one it has for the CUPS queue (empty for cups-pdf, so margins are 0).
        /// </summary>
        public static void UpdatePrintableArea(ref PrinterSettings printerSettings)
        {
        }

        public static bool OpenPrinter(string printerName, out IntPtr printer, IntPtr defaults)
        {
            printer = IntPtr.Zero;
            if (string.IsNullOrEmpty(Match(Run("lpstat", "-v \"" + printerName + "\""), @"^device for [^:]*:\s*(\S+)"))) { return false; }
            printer = new IntPtr(1);
            return true;
        }

        public static bool ClosePrinter(IntPtr printer)
        {
            return true;
        }

        /// <summary>
        /// CUPS queues have no driver property sheet: the dialog is never shown and the call
        /// answers IDCANCEL (2), so the caller keeps its settings.
        /// </summary>
        public static int DocumentProperties(IntPtr hwnd, IntPtr printer, string deviceName, IntPtr devModeOutput, IntPtr devModeInput, int mode)
        {
            return 2;
        }

        /// <summary>
        /// Memory from Marshal.AllocHGlobal is fixed, so locking returns the handle itself.
        /// </summary>
        public static IntPtr GlobalLock(IntPtr memory)
        {
            return memory;
        }

        public static bool GlobalUnlock(IntPtr memory)
        {
            return true;
        }

        public static IntPtr GlobalFree(IntPtr memory)
        {
            Marshal.FreeHGlobal(memory);
            return IntPtr.Zero;
        }

        public static object PtrToStructure(IntPtr pointer, Type structureType)
        {
            return Marshal.PtrToStructure(pointer, structureType);
        }

        public static void StructureToPtr(object structure, IntPtr pointer, bool deleteOld)
        {
            Marshal.StructureToPtr(structure, pointer, deleteOld);
        }

        private static string Run(string command, string arguments)
        {
            try
            {
                ProcessStartInfo start = new ProcessStartInfo(command, arguments);
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
                start.RedirectStandardError = true;
                using (Process process = Process.Start(start))
                {
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return output;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                return string.Empty;
            }
        }

        private static string Match(string text, string pattern)
        {
            Match match = Regex.Match(text, pattern, RegexOptions.Multiline);
            return match.Success ? match.Groups[1].Value : string.Empty;
        }
    }
}
