/*
 * Imports an export file: loads it through LoadExportObject, copies its print settings into the
 * caller's PrintOption and returns its Document, or null with option untouched when the file could
 * not be read or holds no document.
 */
using Quadetix.LayoutUtilities.Common.Documents;
using Quadetix.LayoutUtilities.Common.Parts;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts;
using com.quadetix.sdk;

namespace com.quadetix.sdk.poslayout
{
    internal class XmlFile : XmlFiles
    {
        public Document Import(string pathName, PrintOption option)
        {
            var exportObject = LoadExportObject(pathName);
            if (exportObject != null && exportObject.Document != null)
            {
                // Map mode goes first because SetPaperFeed and SetPrintableWidth convert through
                // it, and PaperMedia precedes CutterMode because the CutterMode setter checks it.
                // A setter that throws leaves option partly updated.
                option.SetMapMode(exportObject.Unit);
                option.SetHalftone(exportObject.Halftone);
                option.SetPaperMedia(exportObject.PaperMedia);
                option.SetCutterMode(exportObject.CutterMode);
                option.SetPaperFeed(exportObject.PaperFeed);
                option.SetDrawerOpen(1, exportObject.DrawerOpen1);
                option.SetDrawerOpen(2, exportObject.DrawerOpen2);
                option.SetPulseWidth(1, exportObject.PulseWidth1);
                option.SetPulseWidth(2, exportObject.PulseWidth2);
                option.SetBuzzerStart(exportObject.BuzzerStart);
                option.SetBuzzerEnd(exportObject.BuzzerEnd);
                option.SetLogoStart(exportObject.LogoTop);
                option.SetLogoEnd(exportObject.LogoBottom);
                option.SetPrintableWidth((double)exportObject.PrintableWidth);
                return exportObject.Document;
            }
            return null;
        }
    }
}
