/*
 * A ListView that sorts its rows when a column header is clicked. Each click updates one shared
 * ListViewItemComparer, whose column, order and per-column ComparerMode persist between clicks. If
 * groups are shown, the rows are sorted within each group and the list is rebuilt; otherwise the
 * comparer is assigned as ListViewItemSorter. ConvertByteUnit lets Integer-mode columns compare
 * sizes such as "3.5 KB".
 */
using System;
using System.Windows.Forms;

namespace EvvoDex.Library.Controls
{
    public enum DisplayMode { Normal,FileAndFolder }
    public enum ComparerMode { String, Integer ,DateTime}

    public partial class SortListView : ListView
    {
        /// <summary>
        /// Indexed by column number; when null or shorter than the clicked column, that column
        /// sorts as String.
        /// </summary>
        public ComparerMode[] ColumnModes;
        public DisplayMode _dispMode = DisplayMode.Normal;
        private ListViewItemComparer listViewItemSorter;

        public DisplayMode DispMode
        {
            set { _dispMode = value; }
            get { return _dispMode; }
        }

        /// <summary>
        /// Setting Column to the same index as the last click flips Ascending and Descending; a new
        /// column keeps the current order, so clicking column 2 twice gives Ascending, then
        /// Descending.
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            try
            {

                //前回と同じ列の場合、昇順降順を入れ替える 
                listViewItemSorter.Column = e.Column;

                if (ColumnModes == null || ColumnModes.Length <= e.Column)
                    listViewItemSorter.Mode = ComparerMode.String;
                else
                    listViewItemSorter.Mode = ColumnModes[e.Column];
                // Groups are only honoured when ShowGroups is on and at least one group exists.
                if (this.ShowGroups && this.Groups.Count > 0)
                {
                    //グループ化されている場合は、グループ内でソートする
                    SortInnerGroups();
                }
                else
                {
                    switch (_dispMode)
                    {
                        case DisplayMode.Normal:
                            // Assigning the sorter makes the ListView sort immediately with the
                            // shared comparer.
                            this.ListViewItemSorter = listViewItemSorter;
                            break;
                        case DisplayMode.FileAndFolder:
                            // Copies the current column, order and mode into a
                            // FileSystemItemComparer, which places rows with a larger ImageIndex
                            // first and compares column text only on ties.
                            this.ListViewItemSorter
                                = new FileSystemItemComparer(listViewItemSorter.Column, listViewItemSorter.Order, listViewItemSorter.Mode);
                            break;

                    } //switch
                }

            }
            catch (Exception ce)
            {
                // Any failure during sorting is shown to the user instead of propagating.
                MessageBox.Show(ce.Message);
            }

            //解除しないとソートができない
            this.ListViewItemSorter = null;
        }

        //グループ化されているときはグループ化された中でソートする
        private void SortInnerGroups()
        {
            // lvgrlst keeps the groups in their current order; lstlist holds each group's sorted
            // rows at the same index.
            System.Collections.ArrayList lvgrlst = new System.Collections.ArrayList();
            System.Collections.ArrayList lstlist
                = new System.Collections.ArrayList();

            foreach (ListViewGroup gitem in this.Groups)
            {
                lvgrlst.Add(gitem);
                System.Collections.ArrayList lst = new System.Collections.ArrayList();
                foreach (ListViewItem item in this.Items)
                {
                    // Rows are matched to groups by Name, not by group object.
                    if (item.Group != null && gitem.Name == item.Group.Name)
                    {
                        lst.Add(item);
                    }
                }//foreach item

                // Grouped sorting always uses ListViewItemComparer, whatever DispMode is set to.
                lst.Sort(listViewItemSorter);
                lstlist.Add(lst);
            }//foreach gitem

            // Rows without a group are sorted separately and appended after every grouped row.
            System.Collections.ArrayList ungrouped = new System.Collections.ArrayList();
            foreach (ListViewItem item in this.Items)
            {
                if (item.Group == null)
                {
                    ungrouped.Add(item);
                }
            }
            ungrouped.Sort(listViewItemSorter);

            //リストのクリア
            this.Items.Clear();
            // The row objects survive the clear because the ArrayLists still hold them.
            this.Groups.Clear();
            //GROUPS
            for (int i = 0; i < lvgrlst.Count; i++)
            {
                ListViewGroup gitem = (ListViewGroup)lvgrlst[i];
                // Groups are recreated from Name and Header only; if two old groups share a Name,
                // both sets of rows land in the first one.
                if (this.Groups[gitem.Name] == null)
                {
                    this.Groups.Add(gitem.Name, gitem.Header);
                }
                //ITEM
                foreach (ListViewItem item in (System.Collections.ArrayList)lstlist[i])
                {
                    // Rows must point at the new group object, since the old one was removed by
                    // Groups.Clear.
                    item.Group = this.Groups[gitem.Name];
                    this.Items.Add(item);
                }
            }//end for
            foreach (ListViewItem item in ungrouped)
            {
                this.Items.Add(item);
            }
        }//SortInnerGroups

        /// <summary>
        /// 列ごとの並び替え方法を指定します
        /// </summary>
        public ComparerMode[] ColumnMode
        {
            set { ColumnModes = value; }
            get { return ColumnModes; }
        }

        //単位の付いた文字列を10進数に
        public static bool ConvertByteUnit(string source, out double dblResult)
        {
            // Returns false with dblResult 0 for null or blank text, text not ending in an
            // uppercase "B", or nothing before it.
            bool hasResult = false;
            dblResult = 0;
            if (null == source) { return (hasResult); }
            if (source.Trim().Length <= 0) { return (hasResult); }
            source = source.Trim();
            if ("B" != source.Substring(source.Length - 1)) { return (hasResult); }
            source = source.Substring(0, source.Length - 1).Trim();
            if (0 >= source.Length) { return (hasResult); }

            // Multipliers are powers of ten, not 1024: " 3.5 MB " trims to "3.5 M", then to "3.5",
            // and gives 3,500,000.
            long mag = 1;
            switch (source.Substring(source.Length - 1))
            {
                case "K":
                    source = source.Substring(0, source.Length - 1).Trim();
                    mag = (long)(Math.Pow(10, 3));
                    break;
                case "M":
                    source = source.Substring(0, source.Length - 1).Trim();
                    mag = (long)(Math.Pow(10, 6));
                    break;
                case "G":
                    source = source.Substring(0, source.Length - 1).Trim();
                    mag = (long)(Math.Pow(10, 9));
                    break;
                case "T":
                    source = source.Substring(0, source.Length - 1).Trim();
                    mag = (long)(Math.Pow(10, 12));
                    break;
                // No unit letter: "512B" leaves "512" with mag 1.
                default:
                    source = source.Trim();
                    break;
            }

            double converted;
            // Parsing follows the current culture's number format.
            if (double.TryParse(source, out converted))
            {
                dblResult = converted * mag;
                hasResult = true;
            }
            return (hasResult);
        }//ConvertByteUnit


       
    }
}
