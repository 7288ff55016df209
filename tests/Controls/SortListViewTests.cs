using System.Linq;
using System.Windows.Forms;
using EvvoDex.Library.Controls;
using Xunit;

namespace ReceiptPrint.Tests.Controls
{
    public class SortListViewTests
    {
        private class ClickableSortListView : SortListView
        {
            public void ClickColumn(int column) { OnColumnClick(new ColumnClickEventArgs(column)); }
        }

        // As text both columns would sort otherwise: "10", "100", "9" and "2023/12/24", "2024/10/1", "2024/9/1".
        [Theory]
        [InlineData(1, new[] { "a", "c", "b" })]
        [InlineData(2, new[] { "c", "b", "a" })]
        public void ColumnClickSortsByColumnMode(int column, string[] expected)
        {
            using (var list = new ClickableSortListView())
            {
                list.Columns.Add("Name");
                list.Columns.Add("Size");
                list.Columns.Add("Modified");
                list.ColumnModes = new[] { ComparerMode.String, ComparerMode.Integer, ComparerMode.DateTime };
                list.Items.Add(new ListViewItem(new[] { "a", "9", "2024/10/1" }));
                list.Items.Add(new ListViewItem(new[] { "b", "100", "2024/9/1" }));
                list.Items.Add(new ListViewItem(new[] { "c", "10", "2023/12/24" }));
                // A list view sorts its items once it has a window, as when shown.
                list.CreateControl();

                list.ClickColumn(column);

                Assert.Equal(expected, list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray());
            }
        }

        // In a group an empty date sorts after the dates; an item in no group stays, after the groups.
        [Fact]
        public void GroupedListSortsEmptyDatesLastAndKeepsUngroupedItems()
        {
            using (var list = new ClickableSortListView())
            using (var closer = new Timer { Interval = 50 })
            {
                list.Columns.Add("Name");
                list.Columns.Add("Modified");
                list.ColumnModes = new[] { ComparerMode.String, ComparerMode.DateTime };
                ListViewGroup group = list.Groups.Add("files", "Files");
                list.Items.Add(new ListViewItem(new[] { "a", "" }, group));
                list.Items.Add(new ListViewItem(new[] { "b", "2024/9/1" }, group));
                list.Items.Add(new ListViewItem(new[] { "c", "2023/12/24" }, group));
                list.Items.Add(new ListViewItem(new[] { "d", "2022/1/1" }));
                list.CreateControl();
                // A failed sort shows its error in a message box, which is closed.
                closer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.Close());
                closer.Start();

                list.ClickColumn(1);

                Assert.Equal(new[] { "c", "b", "a", "d" }, list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray());
            }
        }
    }
}
