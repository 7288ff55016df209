namespace EvvoDex.Library.Controls
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public partial class SortListView
    {
        /// <summary> 
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SortListView()
        {
            InitializeComponent();

            listViewItemSorter = new ListViewItemComparer();

        }

        /// <summary> 
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region	Component Designer generated code
        /// <summary> 
        ///  Required method for Designer support - do not modify 
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SortListView
            // 
            this.View = System.Windows.Forms.View.Details;
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    class FileSystemItemComparer : System.Collections.IComparer
    {
        private int _column;
        private System.Windows.Forms.SortOrder _order;
        private ComparerMode _mode;

        public int Column
        {
            get
            {
                return _column;
            }
            set
            {
                if (_column == value)
                {
                    if (_order == System.Windows.Forms.SortOrder.Ascending)
                    {

                        _order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else if (_order == System.Windows.Forms.SortOrder.Descending)
                    {
                        _order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                _column = value;
            }
        }
        public System.Windows.Forms.SortOrder Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
            }
        }
        public ComparerMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        public FileSystemItemComparer(int col, System.Windows.Forms.SortOrder ord, ComparerMode cmod)
        {
            _column = col;
            _order = ord;
            _mode = cmod;
        }

        public FileSystemItemComparer()
        {
            _column = 0;
            _order = System.Windows.Forms.SortOrder.Ascending;
            _mode = ComparerMode.String;
        }

        // Compare the items in the corresponding columns. 
        public int Compare(object x, object y)
        {
            int returnVal = 0;
            // Cast the objects to be compared to ListViewItem objects. 
            System.Windows.Forms.ListViewItem listviewX = (System.Windows.Forms.ListViewItem)x;
            System.Windows.Forms.ListViewItem listviewY = (System.Windows.Forms.ListViewItem)y;



            //ImageIndexが大きい項目を先に並べる
            if (listviewX.ImageIndex != listviewY.ImageIndex)
            {
                returnVal = (listviewX.ImageIndex > listviewY.ImageIndex) ? -1 : 1;

            }
            else
            {

                //ソート方法によるソート**********
                int maxlen = (listviewX.SubItems[_column].Text.Length >= listviewY.SubItems[_column].Text.Length) ? listviewX.SubItems[_column].Text.Length : listviewY.SubItems[_column].Text.Length;


                double dblX; double dblY;


                switch (_mode)
                {
                    case ComparerMode.String:
                        returnVal
                            = String.Compare(listviewX.SubItems[_column].Text,
                                listviewY.SubItems[_column].Text);
                        break;

                    case ComparerMode.Integer:
                        if (double.TryParse(listviewX.SubItems[_column].Text, out dblX)
                            && double.TryParse(listviewY.SubItems[_column].Text, out dblY))
                        {
                            returnVal = (dblX == dblY) ? 0 : (dblX - dblY) > 0 ? 1 : -1;
                        }
                        //数値変換できなかったときは、KそしてMの処理3.5K,3.5M
                        else if (SortListView.ConvertByteUnit(listviewX.SubItems[_column].Text, out dblX)
                            && SortListView.ConvertByteUnit(listviewY.SubItems[_column].Text, out dblY))
                        {
                            returnVal = ((dblX - dblY)) == 0 ? 0 : (dblX - dblY) > 0 ? 1 : -1;
                        }
                        else
                        {
                            returnVal
                                = String.Compare(listviewX.SubItems[_column].Text.PadLeft(maxlen),
                                      listviewY.SubItems[_column].Text.PadLeft(maxlen));
                        }



                        break;
                    case ComparerMode.DateTime:
                        DateTime dtX, dtY;
                        bool timeParsedX = DateTime.TryParse(listviewX.SubItems[_column].Text, out dtX);
                        bool timeParsedY = DateTime.TryParse(listviewY.SubItems[_column].Text, out dtY);
                        if (timeParsedX && timeParsedY)
                        {
                            returnVal = DateTime.Compare(dtX, dtY);
                        }
                        else if (!timeParsedX && !timeParsedY)
                        {
                            returnVal
                                = String.Compare(listviewX.SubItems[_column].Text,
                                listviewY.SubItems[_column].Text);
                        }
                        else
                        {
                            returnVal = (timeParsedX) ? -1 : 1;
                        }
                        break;


                }//switch


            }//endif


            // Determine whther the sort order is descending.
            if (_order == System.Windows.Forms.SortOrder.Descending)
                // Invert the value returned by String.Compare.
                returnVal *= -1;
            else if (_order == System.Windows.Forms.SortOrder.None)
            {
                //未ソート
                returnVal = 0;
            }
            return returnVal;
        }
    }

    class ListViewItemComparer : System.Collections.IComparer
    {
        private int _column;
        private System.Windows.Forms.SortOrder _order;
        private ComparerMode _mode;

        public int Column
        {
            get
            {
                return _column;
            }
            set
            {
                if (_column == value)
                {
                    if (_order == System.Windows.Forms.SortOrder.Ascending)
                    {

                        _order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else if (_order == System.Windows.Forms.SortOrder.Descending)
                    {
                        _order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                _column = value;
            }
        }
        public System.Windows.Forms.SortOrder Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
            }
        }
        public ComparerMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        public ListViewItemComparer(int col, System.Windows.Forms.SortOrder ord, ComparerMode cmod)
        {
            _column = col;
            _order = ord;
            _mode = cmod;
        }

        public ListViewItemComparer()
        {
            _column = 0;
            _order = System.Windows.Forms.SortOrder.Ascending;
            _mode = ComparerMode.String;
        }

        // Compare the items in the corresponding columns. 
        public int Compare(object x, object y)
        {
            int returnVal = 0;
            // Cast the objects to be compared to ListViewItem objects. 
            System.Windows.Forms.ListViewItem listviewX = (System.Windows.Forms.ListViewItem)x;
            System.Windows.Forms.ListViewItem listviewY = (System.Windows.Forms.ListViewItem)y;

            //ソート方法によるソート
            switch (_mode)
            {
                case ComparerMode.String:
                    returnVal
                        = String.Compare(listviewX.SubItems[_column].Text,
                            listviewY.SubItems[_column].Text);
                    break;

                case ComparerMode.Integer:
                    double dblX; double dblY;
                    if (double.TryParse(listviewX.SubItems[_column].Text, out dblX)
                        && double.TryParse(listviewY.SubItems[_column].Text, out dblY))
                    {
                        returnVal = ((dblX - dblY)) == 0 ? 0 : (dblX - dblY) > 0 ? 1 : -1;
                    }
                    else if (SortListView.ConvertByteUnit(listviewX.SubItems[_column].Text, out dblX)
                        && SortListView.ConvertByteUnit(listviewY.SubItems[_column].Text, out dblY))
                    {
                        returnVal = ((dblX - dblY)) == 0 ? 0 : (dblX - dblY) > 0 ? 1 : -1;
                    }
                    else
                    {
                        int maxlen = (listviewX.SubItems[_column].Text.Length >= listviewY.SubItems[_column].Text.Length) ? listviewX.SubItems[_column].Text.Length : listviewY.SubItems[_column].Text.Length;

                        returnVal
                            = String.Compare(listviewX.SubItems[_column].Text.PadLeft(maxlen),
                                  listviewY.SubItems[_column].Text.PadLeft(maxlen));
                    }

                    break;
                case ComparerMode.DateTime:
                    DateTime dtX, dtY;
                    bool timeParsedX = DateTime.TryParse(listviewX.SubItems[_column].Text, out dtX);
                    bool timeParsedY = DateTime.TryParse(listviewY.SubItems[_column].Text, out dtY);
                    if (timeParsedX && timeParsedY)
                    {
                        returnVal = DateTime.Compare(dtX, dtY);
                    }
                    else if (!timeParsedX && !timeParsedY)
                    {
                        returnVal
                            = String.Compare(listviewX.SubItems[_column].Text,
                            listviewY.SubItems[_column].Text);
                    }
                    else
                    {
                        returnVal = (timeParsedX) ? -1 : 1;
                    }
                    break;

            }//switch
            // Determine whther the sort order is descending.
            if (_order == System.Windows.Forms.SortOrder.Descending)
                // Invert the value returned by String.Compare.
                returnVal *= -1;
            else if (_order == System.Windows.Forms.SortOrder.None)
            {
                //未ソート
                returnVal = 0;
            }
            return returnVal;
        }
    }
}
