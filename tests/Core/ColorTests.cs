/*
 * Checks that the type converter of the library's own Color parses the colour names used as
 * settings defaults into exact ARGB values. The alias keeps System.Drawing.Color out of the way.
 */
using System.ComponentModel;
using Xunit;

using Color = EvvoDex.Core.Common.Color;

namespace ReceiptPrint.Tests.Core
{
    public class ColorTests
    {
        // The names the settings hold as colour defaults.
        [Theory]
        [InlineData("LightGray", 255, 211, 211, 211)]
        [InlineData("Transparent", 0, 255, 255, 255)]
        [InlineData("Aquamarine", 255, 127, 255, 212)]
        [InlineData("Green", 255, 0, 128, 0)]
        public void ConverterReadsColourNames(string name, int a, int r, int g, int b)
        {
            var converter = TypeDescriptor.GetConverter(typeof(Color));

            // The invariant-string call keeps the current culture out of the parse.
            Assert.Equal(Color.FromArgb(a, r, g, b), (Color)converter.ConvertFromInvariantString(name));
        }
    }
}
