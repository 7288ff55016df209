using EvvoDex.Core.Common;
using EvvoDex.Library.Image;
using Xunit;

namespace ReceiptPrint.Tests.Image
{
    /// <summary>
    /// ColorConverter works on 32-bpp pixel rows in B, G, R, A byte order. One class, so the tests
    /// never share its static tables at the same time.
    /// </summary>
    public class ColorConverterTests
    {
        private static byte[] Greys(params byte[] levels)
        {
            var pixels = new byte[levels.Length * 4];
            for (var i = 0; i < levels.Length; i++)
            {
                pixels[i * 4] = pixels[i * 4 + 1] = pixels[i * 4 + 2] = levels[i];
                pixels[i * 4 + 3] = 255;
            }
            return pixels;
        }

        private static byte[] Blues(byte[] pixels)
        {
            var result = new byte[pixels.Length / 4];
            for (var i = 0; i < result.Length; i++) { result[i] = pixels[i * 4]; }
            return result;
        }

        [Fact]
        public void TransparentSetsAlphaOfMatchingColourOnly()
        {
            var pixels = new byte[] { 10, 20, 30, 255, 1, 2, 3, 255 };
            var trans = new TransparentColor { Color = Color.FromArgb(255, 30, 20, 10), Ratio = 25 };

            ColorConverter.Transparent(2, 1, 8, pixels, new[] { trans });

            Assert.Equal(new byte[] { 10, 20, 30, 191, 1, 2, 3, 255 }, pixels);
        }

        // The contrast pivot is the median grey of the image (150 here), not the middle level.
        [Theory]
        [InlineData(50, new byte[] { 0, 49, 149, 255 })]
        [InlineData(-50, new byte[] { 75, 125, 150, 203 })]
        public void ContrastStretchesOrCompressesAroundMedianGrey(int contrast, byte[] expected)
        {
            var pixels = Greys(0, 100, 150, 255);

            ColorConverter.ColorConvert(4, 1, 16, pixels, 0, contrast, 1.0);

            Assert.Equal(Greys(expected), pixels);
        }

        // Brightness is added before the gamma curve: 0 + 14 -> 255 * (14 / 255) ^ 0.5 = 60.
        [Fact]
        public void BrightnessIsAddedBeforeGamma()
        {
            var pixels = Greys(0, 50, 241);

            ColorConverter.ColorConvert(3, 1, 12, pixels, 14, 0, 2.0);

            Assert.Equal(new byte[] { 60, 128, 255 }, Blues(pixels));
        }

        [Fact]
        public void MonotoneKeepsTintHueAtEachGreyLevel()
        {
            // Grey of a pixel is (max + min) / 2: (200 + 56) / 2 = 128.
            var pixels = new byte[] { 56, 100, 200, 77, 64, 64, 64, 255, 255, 255, 255, 255 };

            ColorConverter.Monotone(3, 1, 12, pixels, Color.FromArgb(255, 255, 0, 0));

            Assert.Equal(new byte[] { 1, 1, 255, 77, 0, 0, 128, 255, 255, 255, 255, 255 }, pixels);
        }

        [Fact]
        public void MonochromeByThresholdUsesLuma()
        {
            // Luma of pure red is 76 and of pure green 149.
            var pixels = new byte[] { 0, 0, 255, 9, 0, 255, 0, 9 };

            ColorConverter.Monochrome(2, 1, 8, pixels, MonochromeTypes.Slant, 100);

            Assert.Equal(new byte[] { 0, 0, 0, 9, 255, 255, 255, 9 }, pixels);
        }

        [Fact]
        public void MonochromeByDitherComparesWithTiledMatrix()
        {
            var pixels = Greys(130, 130, 130, 130, 130, 130, 130, 130, 130);

            ColorConverter.Monochrome(3, 3, 12, pixels, MonochromeTypes.Dither1, 0);

            Assert.Equal(new byte[] { 0, 255, 0, 255, 0, 255, 255, 255, 0 }, Blues(pixels));
        }

        [Fact]
        public void MonochromeByErrorDiffusionCarriesErrorToNeighbours()
        {
            // Grey 100 alone is below the threshold 127; the error carried right makes 143.
            var pixels = Greys(100, 100, 100, 100);

            ColorConverter.Monochrome(2, 2, 8, pixels, MonochromeTypes.ErrorDiffuse1, 0);

            Assert.Equal(new byte[] { 0, 255, 0, 0 }, Blues(pixels));
        }
    }
}
