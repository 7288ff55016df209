using EvvoDex.Core.Common;
using EvvoDex.Library.Image;
using Xunit;

namespace ReceiptPrint.Tests.Image
{
    /// <summary>
    /// Gradients from black (offset 0) to R 200, G 100, B 40 (offset 100); pixels are B, G, R, A.
    /// </summary>
    public class GradientBitmapTests
    {
        private static readonly GradientColor[] Stops =
        {
            new GradientColor { Color = Color.FromArgb(255, 0, 0, 0), Offset = 0 },
            new GradientColor { Color = Color.FromArgb(255, 200, 100, 40), Offset = 100 },
        };

        private static byte[] Pixel(byte[] pixels, int stride, int x, int y)
        {
            var result = new byte[4];
            System.Array.Copy(pixels, stride * y + x * 4, result, 0, 4);
            return result;
        }

        [Fact]
        public void LinearRunsFromLeftEdgeToRightEdge()
        {
            var pixels = new byte[5 * 4];

            GradientBitmap.CreateLinePattern(5, 1, 20, pixels, 0, 0, 0, Stops);

            Assert.Equal(new byte[] { 0, 0, 0, 255, 8, 20, 40, 255, 16, 40, 80, 255, 24, 60, 120, 255, 32, 80, 160, 255 }, pixels);
        }

        // At 45 degrees the colour runs from the bottom-left corner to the top-right one, and is the
        // same along the other diagonal.
        [Fact]
        public void LinearAtAnAngleRunsAcrossTheImageToTheFarCorner()
        {
            var pixels = new byte[3 * 3 * 4];

            GradientBitmap.CreateLinePattern(3, 3, 12, pixels, 0, 0, 45, Stops);

            Assert.Equal(Pixel(pixels, 12, 0, 0), Pixel(pixels, 12, 2, 2));
            Assert.True(Pixel(pixels, 12, 2, 0)[2] > Pixel(pixels, 12, 1, 1)[2]);
            Assert.True(Pixel(pixels, 12, 1, 1)[2] > Pixel(pixels, 12, 0, 2)[2]);
        }

        // 8 x 4 image: the ellipse has radii 4 and 2 around the centre (4, 2).
        [Fact]
        public void CircleScalesDistanceByEllipseRadius()
        {
            var pixels = new byte[8 * 4 * 4];

            GradientBitmap.CreateCirclePattern(8, 4, 32, pixels, 0.5, 0.5, 0, Stops);

            Assert.Equal(new byte[] { 0, 0, 0, 255 }, Pixel(pixels, 32, 4, 2));
            Assert.Equal(new byte[] { 20, 50, 100, 255 }, Pixel(pixels, 32, 6, 2));
            Assert.Equal(new byte[] { 20, 50, 100, 255 }, Pixel(pixels, 32, 4, 3));
            Assert.Equal(new byte[] { 36, 90, 180, 255 }, Pixel(pixels, 32, 7, 3));
        }

        // Same image as the circle: (7, 3) lies 3/4 of the way to the rectangle's right edge.
        [Fact]
        public void RectangleScalesDistanceByRectangleEdge()
        {
            var pixels = new byte[8 * 4 * 4];

            GradientBitmap.CreateRectanglePattern(8, 4, 32, pixels, 0.5, 0.5, 0, Stops);

            Assert.Equal(new byte[] { 0, 0, 0, 255 }, Pixel(pixels, 32, 4, 2));
            Assert.Equal(new byte[] { 20, 50, 100, 255 }, Pixel(pixels, 32, 6, 2));
            Assert.Equal(new byte[] { 30, 75, 150, 255 }, Pixel(pixels, 32, 7, 3));
        }

        // Angle 90: the colour runs from straight up (0) to straight down (180), mirrored left and right.
        [Fact]
        public void ConicalFollowsAngleFromGivenDirection()
        {
            var pixels = new byte[4 * 4 * 4];

            GradientBitmap.CreateConePattern(4, 4, 16, pixels, 0.5, 0.5, 90, Stops);

            Assert.Equal(new byte[] { 0, 0, 0, 255 }, Pixel(pixels, 16, 2, 0));
            Assert.Equal(new byte[] { 10, 25, 50, 255 }, Pixel(pixels, 16, 3, 1));
            Assert.Equal(new byte[] { 20, 50, 100, 255 }, Pixel(pixels, 16, 3, 2));
            Assert.Equal(new byte[] { 20, 50, 100, 255 }, Pixel(pixels, 16, 0, 2));
            Assert.Equal(new byte[] { 40, 100, 200, 255 }, Pixel(pixels, 16, 2, 3));
        }
    }
}
