/*
 * Checks change notification and serialization of CollectionBase<T>. A range add raises one
 * Changing and one Changed for all its items. Clearing an already empty collection raises
 * CollectionChangingCancel instead of CollectionChanged. A SoapFormatter round trip of a list of
 * pens restores each pen's width, dash style and colour.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using EvvoDex.Core.Common;
using Xunit;

namespace ReceiptPrint.Tests.Core
{
    public class CollectionBaseTests
    {
        /// <summary>
        /// SoapFormatter cannot serialize generic types, so the pens are held in a non-generic
        /// subclass. The protected (info, context) constructor is the one the formatter calls when
        /// it deserializes.
        /// </summary>
        [Serializable]
        public class PenList : CollectionBase<Pen>
        {
            public PenList() { }

            protected PenList(SerializationInfo info, StreamingContext context) : base(info, context) { }
        }

        [Fact]
        public void AddRangeNotifiesOnce()
        {
            var list = new CollectionBase<int>();
            int changing = 0, changed = 0;
            list.CollectionChanging += (s, e) => changing++;
            list.CollectionChanged += (s, e) => changed++;

            // Three items, but only one Changing and one Changed.
            list.AddRange(new[] { 1, 2, 3 });

            Assert.Equal(1, changing);
            Assert.Equal(1, changed);
            Assert.Equal(new[] { 1, 2, 3 }, list.ToArray());
        }

        [Fact]
        public void ClearingEmptyCollectionCancels()
        {
            var list = new CollectionBase<int>();
            int changed = 0, cancelled = 0;
            list.CollectionChanged += (s, e) => changed++;
            list.CollectionChangingCancel += (s, e) => cancelled++;

            // With nothing to remove, the clear raises one cancel and no Changed.
            list.Clear();

            Assert.Equal(0, changed);
            Assert.Equal(1, cancelled);
        }

        [Fact]
        public void SoapRoundTripRestoresItems()
        {
            var list = new PenList();
            list.Add(new Pen(Color.FromArgb(255, 255, 0, 0)) { Width = 0.5 });
            list.Add(new Pen(Color.FromArgb(255, 0, 0, 255)) { DashStyle = DashStyle.Dot });
            var formatter = new SoapFormatter();
            var stream = new MemoryStream();

            formatter.Serialize(stream, list);
            // Rewound so that Deserialize reads from the start of what was written.
            stream.Position = 0;
            var copy = (PenList)formatter.Deserialize(stream);

            Assert.Equal(2, copy.Count);
            Assert.Equal(0.5, copy[0].Width);
            // The colour is read back through the pen's Brush, which comes back as a SolidBrush.
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), ((SolidBrush)copy[0].Brush).Color);
            Assert.Equal(DashStyle.Dot, copy[1].DashStyle);
            Assert.Equal(Color.FromArgb(255, 0, 0, 255), ((SolidBrush)copy[1].Brush).Color);
        }
    }
}
