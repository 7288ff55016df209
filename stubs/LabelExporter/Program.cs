// Stand-in for LabelExporter.exe, the product's separate program that turns one frame of a layout
// document into label-printer commands (not part of this project), written for this project. It
// takes the same command line 005's LabelExport dialog builds,
//   /type:0|1|2 /in:"document" [/out:"file"] /frame:N /setting:"settings.json"
// (0 test print, 1 register in the printer, 2 save to a file), and records what it was given in
// LabelExporter.txt beside itself: each argument, the size of the document and the settings JSON.
// For /type:2 the record is also written to the /out file. Exit code 0, or 1 when an input is missing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LabelExporter
{
    static class Program
    {
        static int Main(string[] args)
        {
            var values = new Dictionary<string, string>();
            var record = new StringBuilder();
            foreach (string arg in args)
            {
                record.AppendLine(arg);
                int colon = arg.IndexOf(':');
                if (arg.StartsWith("/") && colon > 0)
                {
                    values[arg.Substring(1, colon - 1)] = arg.Substring(colon + 1).Trim('"');
                }
            }
            string input, setting, output;
            values.TryGetValue("in", out input);
            values.TryGetValue("setting", out setting);
            values.TryGetValue("out", out output);
            bool ok = File.Exists(input) && File.Exists(setting);
            if (ok)
            {
                record.AppendLine("document: " + new FileInfo(input).Length + " bytes");
                record.AppendLine("settings:");
                record.AppendLine(File.ReadAllText(setting, Encoding.UTF8));
            }
            else
            {
                record.AppendLine("missing input file");
            }
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            File.WriteAllText(Path.Combine(folder, "LabelExporter.txt"), record.ToString(), Encoding.UTF8);
            if (ok && values.ContainsKey("type") && values["type"] == "2" && !string.IsNullOrEmpty(output))
            {
                File.WriteAllText(output, record.ToString(), Encoding.UTF8);
            }
            return ok ? 0 : 1;
        }
    }
}
