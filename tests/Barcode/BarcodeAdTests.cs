using System.Drawing;
using System.Drawing.Imaging;
using EvvoDex.Core.Common;
using EvvoDex.Library.Barcode;
using QRMAKERADLib;
using ReceiptPrint.Tests.Parts;
using Xunit;

namespace ReceiptPrint.Tests.Barcode
{
    public class BarcodeAdTests
    {
        private static BarcodeAd Make(enumCodeType type, string data)
        {
            var barcode = new BarcodeAd();
            barcode.CodeType = type;
            barcode.InputData = data;
            return barcode;
        }

        /// <summary>Renders on a white 203 dpi bitmap while printing, as the receipt print does.</summary>
        private static Bitmap Render(BarcodeAd barcode, int size)
        {
            EvvoDex.Core.Common.Drawing.Instance = new MillimeterDrawing();
            var bitmap = new Bitmap(size, size, PixelFormat.Format32bppArgb);
            bitmap.SetResolution(203, 203);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(System.Drawing.Color.White);
                barcode.Render(g);
            }
            return bitmap;
        }

        [Theory]
        [InlineData(enumCodeType.codeQR, "HELLO 123", true)]
        [InlineData(enumCodeType.CodeTypeCODE128, "ABC-123", true)]
        [InlineData(enumCodeType.CodeTypeEAN13, "4901234567894", true)]
        [InlineData(enumCodeType.CodeTypeEAN13, "49012345678AB", false)]
        [InlineData(enumCodeType.CodeTypeEAN13, "4901234", false)]
        public void CanDrawTellsWhetherTheSymbologyTakesTheData(enumCodeType type, string data, bool expected)
        {
            EvvoDex.Core.Common.Drawing.Instance = new MillimeterDrawing();
            Assert.Equal(expected, Make(type, data).CanDraw);
        }

        // QR and DataMatrix models may be chosen while the code is linear; they wait for a 2D code type.
        [Fact]
        public void ModelsChosenForA2DCodeKeepALinearBarcodeDrawable()
        {
            EvvoDex.Core.Common.Drawing.Instance = new MillimeterDrawing();
            BarcodeAd barcode = Make(enumCodeType.CodeTypeEAN13, "4901234567894");

            barcode.ModelNo = enumModelNo.model1M4;
            barcode.DmxModel = enumDmxModel.dmxModelMicro11;
            barcode.iQRModel = enumDmxModel.dmxModelMicro11;

            Assert.True(barcode.CanDraw);
        }

        // Bounds 5..15 mm (40..120 dots). A 21-cell QR with its 5-cell quiet zone is 31 cells: at 0.5 mm
        // (4 dots) its modules run from 60 to 144 dots and are cut at the bounds; at 0.25 mm they fit.
        [Theory]
        [InlineData(0.5)]
        [InlineData(0.25)]
        public void RenderDrawsModulesOnlyInsideTheBounds(double cellPitch)
        {
            BarcodeAd barcode = Make(enumCodeType.codeQR, "HELLO 123");
            barcode.CellPitch = cellPitch;
            barcode.Bounds = new RectD(5, 5, 10, 10);
            using (Bitmap bitmap = Render(barcode, 240))
            {
                int inside = 0, outside = 0;
                for (int y = 0; y < bitmap.Height; y++)
                {
                    for (int x = 0; x < bitmap.Width; x++)
                    {
                        if (bitmap.GetPixel(x, y).R >= 128) { continue; }
                        bool within = x >= 40 && x < 120 && y >= 40 && y < 120;
                        if (within) { inside++; } else { outside++; }
                    }
                }
                Assert.True(inside > 400, "modules drawn: " + inside);
                Assert.Equal(0, outside);
            }
        }

        [Fact]
        public void QrDrawnFromTextDecodesBackToIt()
        {
            BarcodeAd barcode = Make(enumCodeType.codeQR, "Receipt No. 0042");
            barcode.CellPitch = 0.5;
            barcode.Bounds = new RectD(2, 2, 35, 35);
            using (Bitmap bitmap = Render(barcode, 320))
            {
                var result = new ZXing.BarcodeReader().Decode(bitmap);
                Assert.NotNull(result);
                Assert.Equal("Receipt No. 0042", result.Text);
            }
        }
    }
}
