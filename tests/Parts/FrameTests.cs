/*
 * Tests frame parts that build a display string and push it into an inner text part: the base
 * frame, a numbered frame, a date frame and a table-backed data frame, plus a SOAP round trip.
 * Each test builds its frame through WithText, which registers TextField as the inner part type,
 * then reads the result back through InnerText. The number test switches the current culture to
 * invariant and restores it in finally, so its separators don't depend on the machine running it.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using EvvoDex.Core.Common;
using EvvoDex.Core.Parts.Frames;
using Xunit;

namespace ReceiptPrint.Tests.Parts
{
    public class FrameTests
    {
        /// <summary>
        /// Registers TextField as the inner part type and marks the frame as text. It is generic so
        /// callers keep the concrete frame type and can set its own properties afterwards.
        /// </summary>
        private static T WithText<T>(T frame) where T : FrameBase
        {
            frame.Regist(typeof(TextField));
            frame.FrameType = FrameTypes.Text;
            return frame;
        }

        /// <summary>
        /// The cast holds only for frames made through WithText; any other inner part type throws
        /// InvalidCastException.
        /// </summary>
        private static string InnerText(FrameBase frame)
        {
            return ((TextField)frame.InternalParts).Text;
        }

        [Fact]
        public void FrameComposesPrefixTextAndSuffixIntoItsInnerPart()
        {
            var frame = WithText(new FrameBase());
            frame.Text = "12";
            frame.PrefixText = "No.";
            frame.SuffixText = "pcs";

            Assert.Equal("No.12pcs", InnerText(frame));
            // An empty frame takes the default size, and the inner part follows its geometry.
            Assert.Equal(new SizeD(50, 30), frame.Size);
            Assert.Equal(frame.Bounds, frame.InternalParts.Bounds);
        }

        /// <summary>
        /// Each row is initial + increment × index. For example 1 + 2×3 = 7, and 255 + 0×0 = 255
        /// shown in hex and zero filled to 4 digits is 00FF. Also 1000 + 1000×1233 = 1,234,000 with
        /// separators, and 2 + 10×1 = 12 zero filled to 5 digits is 00012.
        /// </summary>
        [Theory]
        [InlineData(1, 2, 3u, false, false, false, 1, "7")]
        [InlineData(255, 0, 0u, true, false, true, 4, "00FF")]
        [InlineData(1000, 1000, 1233u, false, true, false, 1, "1,234,000")]
        [InlineData(2, 10, 1u, false, false, true, 5, "00012")]
        public void NumberFormatsInitialPlusIncrementTimesIndex(double initial, double increment, uint index, bool hex, bool thousands, bool zeroFill, int digits, string expected)
        {
            // The caller's culture is saved so finally can put it back even when an assertion
            // fails. Invariant culture fixes the thousands separator to a comma.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                var number = WithText(new NumberBase());
                number.Initial = initial;
                number.Increment = increment;
                number.Index = index;
                number.IntegralDigits = digits;
                number.Hexadecimal = hex;
                number.ThousandsSeparator = thousands;
                number.ZeroFill = zeroFill;

                Assert.Equal(expected, InnerText(number));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DateGivesFixedNowAndOffsetDatesInItsFormat()
        {
            var date = WithText(new DateBase());
            date.Format = "yyyy-MM-dd";
            // Before DateTimeSpecified is changed, the frame shows this fixed value; the time of
            // day drops out under the format.
            date.DateTime = new DateTime(2020, 1, 30, 10, 0, 0);
            Assert.Equal("2020-01-30", InnerText(date));

            // Years, then months, then days: Jan 30 + 1 month is Feb 29 (2020 is a leap year), + 1 day.
            date.OffsetMonths = 1;
            date.OffsetDays = 1;
            // In Offset mode the offsets apply to the fixed DateTime, not to the current time,
            // which is why the result is 2020-03-01.
            date.DateTimeSpecified = DateTimeSpecified.Offset;
            Assert.Equal("2020-03-01", InnerText(date));

            // Now is read when the text is produced, so the date is sampled on both sides. If
            // midnight passes in between, either day is accepted.
            string before = DateTime.Now.ToString("yyyy-MM-dd");
            date.DateTimeSpecified = DateTimeSpecified.Now;
            string after = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.Contains(InnerText(date), new[] { before, after });
        }

        [Fact]
        public void DataFrameReadsTheTableCellAtTheTablesPage()
        {
            // The frame reads the row from the table's current RowIndex whenever its inner text is
            // read. Moving the index therefore changes the text of a frame that is already set up.
            var table = new FrameTable();
            table.AddRow(new[] { "a0", "b0" });
            table.AddRow(new[] { "a1", "b1" });
            var frame = WithText(new DataFrame());
            frame.FrameTable = table;
            frame.ColumnIndex = 1;

            table.RowIndex = 0;
            Assert.Equal("b0", InnerText(frame));
            table.RowIndex = 1;
            Assert.Equal("b1", InnerText(frame));
            // Index 2 is past the last row; the frame yields an empty string rather than throwing.
            table.RowIndex = 2;
            Assert.Equal(string.Empty, InnerText(frame));
        }

        // A data frame is saved with no column chosen, -1.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SoapRoundTripKeepsFrameTextAndBounds(bool dataFrame)
        {
            // The conditional's type is FrameBase in both cases, so the final assertion is what
            // proves the round trip restores the runtime type.
            var frame = WithText(dataFrame ? new DataFrame() : new FrameBase());
            frame.Text = "Total";
            frame.Bounds = new RectD(1.5, 2, 30, 8);

            // The formatter writes the whole object graph, including the inner part. The copy's
            // inner part must still hold the text and follow the copy's bounds.
            var formatter = new SoapFormatter();
            FrameBase copy;
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, frame);
                stream.Position = 0;
                copy = (FrameBase)formatter.Deserialize(stream);
            }

            Assert.Equal("Total", copy.Text);
            Assert.Equal(new RectD(1.5, 2, 30, 8), copy.Bounds);
            Assert.Equal("Total", InnerText(copy));
            Assert.Equal(copy.Bounds, copy.InternalParts.Bounds);
            Assert.Equal(dataFrame, copy is DataFrame);
        }
    }
}
