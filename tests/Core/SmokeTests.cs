using Xunit;
namespace ReceiptPrint.Tests.Core
{
    public class SmokeTests
    {
        [Fact]
        public void Runs() { Assert.Equal(25.4, EvvoDex.Core.Common.UnitTypeConverter.ToValue(EvvoDex.Core.Common.UnitType.Millimeter, EvvoDex.Core.Common.UnitType.Inch, 1.0), 6); }
    }
}
