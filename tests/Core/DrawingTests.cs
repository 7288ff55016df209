/*
 * Checks that a rectangle 10 mm square comes out 80 dots wide and high on a 203 dpi bitmap,
 * whether the drawing unit is millimetres or the same size given in inches.
 */
using System.Drawing;
using System.Drawing.Imaging;
using EvvoDex.Core.Common;
using Xunit;

namespace ReceiptPrint.Tests.Core
{
    public class DrawingTests
    {
        // 10 mm at 203 dpi is 79.9 dots, whatever unit the part is drawn in.
        [Theory]
        [InlineData(UnitType.Millimeter, 10.0)]
        [InlineData(UnitType.Inch, 10.0 / 25.4)]
        public void RectangleDrawnAtPrinterDpiCoversItsSizeInDots(UnitType unit, double size)
        {
            EvvoDex.Core.Common.Drawing.Instance = new ReceiptPrint.Tests.Parts.MillimeterDrawing();
            using (var bitmap = new Bitmap(100, 100, PixelFormat.Format32bppArgb))
            {
                // The drawing maps units to dots through the bitmap's resolution, so the
                // resolution is set before a Graphics is made from it.
                bitmap.SetResolution(203, 203);
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(System.Drawing.Color.White);
                    EvvoDex.Core.Common.Drawing.Instance.BeginDraw(g, unit);
                    EvvoDex.Core.Common.Drawing.Instance.DrawRectangle(EvvoDex.Core.Common.Brushes.Black, null, new RectD(0, 0, size, size));
                    EvvoDex.Core.Common.Drawing.Instance.EndDraw();
                }

                int row = 0, column = 0;
                // Counts dark pixels along row 40 and column 40, which both cross the square. 10 /
                // 25.4 * 203 = 79.92 rounds to 80.
                for (var i = 0; i < 100; i++)
                {
                    if (bitmap.GetPixel(i, 40).R < 128) { row++; }
                    if (bitmap.GetPixel(40, i).R < 128) { column++; }
                }
                Assert.Equal(80, row);
                Assert.Equal(80, column);
            }
        }
    }
}
