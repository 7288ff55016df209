using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Quadetix.LayoutUtilities.Common;
using Quadetix.LayoutUtilities.Common.Exports;
using Xunit;

namespace ReceiptPrint.Tests.Exports
{
    public class LabelExportTests
    {
        // Out of range on load: an inch offset is converted to the editing unit (mm, 2 decimals),
        // a stop offset is clamped to 999, an undefined sensor falls back to the default (Printer).
        [Fact]
        public void LabelPrinterSettingsAreNormalizedOnLoadAndRoundTripThroughJson()
        {
            ReceiptPrint.Tests.Common.SampleDocument.LoadFreshSettings();
            string folder = ExportTests.NewFolder();
            string path = Path.Combine(folder, "label.json");
            File.WriteAllText(path, "{\"name\":\"shop\",\"command\":{\"unit\":\"Inch\",\"start_offset\":100,\"media_handling\":4,\"stop_offset_cut\":5000,\"label_sensor\":7}}");

            LabelCommandSettings command = LabelPrinterSettings.Load(path).CommandSettings;
            Assert.Equal(MeasurementUnit.Mm, command.MeasurementUnit);
            Assert.Equal(254, command.StartOffset);
            Assert.Equal(999, command.StopOffset);
            Assert.Equal(LabelSensor.Printer, command.LabelSensor);

            LabelPrinterSettings.Load(path).Save(Path.Combine(folder, "a.json"));
            LabelPrinterSettings.Load(Path.Combine(folder, "a.json")).Save(Path.Combine(folder, "b.json"));
            string saved = File.ReadAllText(Path.Combine(folder, "a.json"));
            Assert.Contains("\"name\": \"shop\"", saved);
            Assert.Equal(saved, File.ReadAllText(Path.Combine(folder, "b.json")));
        }

        // The stand-in beside the library records its arguments one a line; a name longer than 8.3
        // is refused before anything runs.
        [Theory]
        [InlineData("testButton", "", "/type:0 /in: /frame:0 /setting:")]
        [InlineData("registButton", "LABEL1", "/type:1 /in: /out:LABEL1.TXT /frame:0 /setting:")]
        [InlineData("registButton", "LONGNAME1", null)]
        public void LabelExportRunsTheExporterWithItsCommandLine(string button, string fileName, string expected)
        {
            var document = ExportTests.SampleDocument();
            // The test host shadow-copies each assembly alone: the exporter goes beside the copy, as the
            // build puts it beside the library.
            string folder = Path.GetDirectoryName(typeof(LabelExport).Assembly.Location);
            string exporter = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabelExporter.exe");
            if (!File.Exists(Path.Combine(folder, "LabelExporter.exe"))) { File.Copy(exporter, Path.Combine(folder, "LabelExporter.exe")); }
            string record = Path.Combine(folder, "LabelExporter.txt");
            File.Delete(record);
            using (var dialog = new LabelExport(document, 0))
            {
                dialog.Show();
                dialog.Controls.Find("registFile", true)[0].Text = fileName;
                ExportTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.Close());
                ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
            }

            if (expected == null)
            {
                Assert.False(File.Exists(record));
                return;
            }
            string[] lines = File.ReadAllLines(record);
            string arguments = string.Join(" ", lines.TakeWhile(l => l.StartsWith("/")));
            Assert.Equal(expected, Regex.Replace(arguments, "(/in:|/setting:)\\S+", "$1"));
            Assert.Contains("\"command\"", string.Join("\n", lines));
        }
    }
}
