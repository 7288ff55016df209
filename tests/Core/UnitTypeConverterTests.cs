using EvvoDex.Core.Common;
using Xunit;

namespace ReceiptPrint.Tests.Core
{
    /// <summary>
    /// Checks UnitTypeConverter.ToValue. With two units it converts a value; with a dpi first it
    /// converts to dots, and with a dpi last it converts from dots.
    /// </summary>
    public class UnitTypeConverterTests
    {
        [Theory]
        [InlineData(UnitType.Millimeter, UnitType.Inch, 1.0, 25.4)]
        [InlineData(UnitType.Point, UnitType.Millimeter, 25.4, 72.0)]
        public void ConvertsBetweenUnits(UnitType to, UnitType from, double value, double expected)
        {
            // 1 inch gives 25.4 mm, and 25.4 mm gives 72 points.
            Assert.Equal(expected, UnitTypeConverter.ToValue(to, from, value), 9);
        }

        [Fact]
        public void ConvertsToAndFromDotsAtDpi()
        {
            // 10 / 25.4 * 203 = 79.92126 dots, and 203 dots at 203 dpi is one inch, or 25.4 mm.
            Assert.Equal(79.92126, UnitTypeConverter.ToValue(203.0, UnitType.Millimeter, 10.0), 5);
            Assert.Equal(25.4, UnitTypeConverter.ToValue(UnitType.Millimeter, 203.0, 203.0), 9);
        }

        [Fact]
        public void DpiOfZeroMeansScreenResolution()
        {
            // One inch at dpi 0 gives 96 dots.
            Assert.Equal(96.0, UnitTypeConverter.ToValue(0.0, UnitType.Inch, 1.0), 9);
        }
    }
}
