using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace ReceiptPrint.Tests.Printing
{
    /// <summary>
    /// The CUPS side of the printing tests (queues set up by .ci/run) and the dialogs they open.
    /// </summary>
    internal static class Host
    {
        /// <summary>Where cups-pdf writes the jobs of this user (.ci/run sets its Out).</summary>
        private static readonly string PdfFolder = Path.Combine("/var/spool/cups-pdf", Environment.UserName);

        /// <summary>Jobs CUPS has taken so far, done or not.</summary>
        public static int Jobs()
        {
            return Run("lpstat", "-W all -o").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>The PDFs cups-pdf has written so far.</summary>
        public static string[] Pdfs()
        {
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        /// <summary>
        /// The text on the first PDF not among those given, read from its picture: the layouts draw
        /// text as outlines, so the PDF holds no text to extract.
        /// </summary>
        public static string PdfText(string[] before)
        {
            for (int i = 0; i < 60; i++)
            {
                string pdf = Pdfs().Except(before).FirstOrDefault();
                if (pdf != null)
                {
                    Thread.Sleep(500);
                    string png = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                    // The top left 85 x 127 mm at 300 dpi, where the receipts are.
                    Run("pdftoppm", "-r 300 -W 1000 -H 1500 -png -singlefile \"" + pdf + "\" " + png);
                    return Run("tesseract", png + ".png -");
                }
                Thread.Sleep(500);
            }
            return string.Empty;
        }

        /// <summary>Clicks a tool strip item as the mouse does, which raises the strip's ItemClicked.</summary>
        public static void Click(ToolStrip strip, string item)
        {
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(strip.Items[item]) });
        }

        /// <summary>
        /// Runs show, which opens a modal dialog on this thread, and act on that dialog once it is up;
        /// act must close it. Without act, a dialog still open after 15 s is an error. A failure in act
        /// closes the dialog and is thrown here.
        /// </summary>
        public static void WithDialog(Action show, Action<Form> act)
        {
            Exception error = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = act == null ? 15000 : 500 })
            {
                timer.Tick += (sender, e) =>
                {
                    // Mono's print status dialogs stay among the open forms: the modal one is the dialog.
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (form == null) { return; }
                    timer.Stop();
                    try
                    {
                        if (act == null) { throw new TimeoutException(form.Name + " stayed open"); }
                        act(form);
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                        form.Close();
                    }
                };
                timer.Start();
                show();
            }
            if (error != null) { throw error; }
        }

        /// <summary>Dark pixels a control shows, its edges (borders, scroll bars) left out.</summary>
        public static int Ink(Control control)
        {
            using (var bitmap = new Bitmap(control.Width, control.Height))
            {
                control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                int ink = 0;
                for (int y = 20; y < bitmap.Height - 30; y++)
                {
                    for (int x = 20; x < bitmap.Width - 30; x++)
                    {
                        if (bitmap.GetPixel(x, y).R < 80) { ink++; }
                    }
                }
                return ink;
            }
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static string Run(string command, string arguments)
        {
            var start = new ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
