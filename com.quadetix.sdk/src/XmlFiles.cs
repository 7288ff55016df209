/*
 * Reads an export file as UTF-8 XML and deserializes it into an XmlObject with ExportObject.Root
 * as the default namespace. An empty path throws, while any read or parse error is traced and
 * yields null.
 */
#region

using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Quadetix.LayoutUtilities.Common.Exports;

#endregion

namespace com.quadetix.sdk
{
    internal class XmlFiles : ExportFiles
    {
        protected override ExportObject LoadExportObject(string pathName)
        {
            if (string.IsNullOrEmpty(pathName))
            {
                throw new ArgumentNullException();
            }
            XmlObject result = null;
            try
            {
                using (var stream = new StreamReader(pathName, Encoding.UTF8))
                {

                    var serializer = new XmlSerializer(typeof(XmlObject), ExportObject.Root);

                    // A document containing a DTD makes the reader throw, which lands in the catch
                    // and returns null; no external resource is resolved.
                    var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, IgnoreWhitespace = true };
                    using (var reader = XmlReader.Create(stream, settings))
                    {
                        result = (XmlObject)serializer.Deserialize(reader);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            return result;
        }
    }
}
