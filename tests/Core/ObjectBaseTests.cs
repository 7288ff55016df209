using EvvoDex.Core.Common;
using Xunit;

namespace ReceiptPrint.Tests.Core
{
    /// <summary>
    /// Checks that updates nested inside an outer BeginUpdate/EndUpdate notify only once. Changing
    /// fires once either way. Changed fires once only if a value really changed; otherwise
    /// ChangingCancel fires once in its place.
    /// </summary>
    public class ObjectBaseTests
    {
        // Pen is an ObjectBase whose setters each run their own BeginUpdate/EndUpdate.
        [Theory]
        [InlineData(true, 1, 0)]
        [InlineData(false, 0, 1)]
        public void NestedUpdatesNotifyOnceAtOutermostEnd(bool change, int changed, int cancelled)
        {
            var pen = new Pen(Color.FromArgb(255, 0, 0, 0));
            int changingCount = 0, changedCount = 0, cancelCount = 0;
            pen.Changing += (s, e) => changingCount++;
            pen.Changed += (s, e) => changedCount++;
            pen.ChangingCancel += (s, e) => cancelCount++;

            pen.BeginUpdate();
            // When change is false, each property is given its current value, so nothing differs.
            pen.Width = change ? 1.0 : pen.Width;
            pen.DashStyle = change ? DashStyle.Dash : pen.DashStyle;
            pen.EndUpdate(false);

            Assert.Equal(1, changingCount);
            Assert.Equal(changed, changedCount);
            Assert.Equal(cancelled, cancelCount);
        }
    }
}
