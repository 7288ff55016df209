using EvvoDex.Core.Common;
using Xunit;

namespace ReceiptPrint.Tests.Core
{
    /// <summary>
    /// RectD takes x, y, width and height. Right is 2 + 10, Bottom is 3 + 4, and Center is (2 + 10
    /// / 2, 3 + 4 / 2).
    /// </summary>
    public class GeometryTests
    {
        [Fact]
        public void RectEdgesAndCentreFollowPositionAndSize()
        {
            var rect = new RectD(2, 3, 10, 4);

            Assert.Equal(12, rect.Right);
            Assert.Equal(7, rect.Bottom);
            Assert.Equal(new PointD(7, 5), rect.Center);
            Assert.Equal(new PointD(12, 3), rect.TopRight);
        }

        [Fact]
        public void PointAddMovesBySize()
        {
            // (1 + 3, 2 - 4) gives (4, -2).
            Assert.Equal(new PointD(4, -2), PointD.Add(new PointD(1, 2), new SizeD(3, -4)));
        }
    }
}
