/*
 * Orders ListView items by the case-insensitive text of one subitem column, in the direction given
 * by Order.
 */
using System;
using System.Windows.Forms;
using System.Collections;

namespace EPRLibrary
{
    public class DataViewSorter : IComparer
    {
        private int ColumnToSort;
        private SortOrder OrderOfSort;
        private CaseInsensitiveComparer ObjectCompare;

        public DataViewSorter()
        {
            // Defaults are the first column and no ordering, so Compare returns 0 until Order is
            // set.
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;
            ObjectCompare = new CaseInsensitiveComparer();
        }

        /// <summary>
        /// Negates the text comparison for Descending, and with SortOrder.None every pair compares
        /// equal. Arguments that are not ListViewItem objects, or that lack the column, make the
        /// method return 0.
        /// </summary>
        public int Compare(Object x, Object y)
        {
            int compareResult = 0;

            try
            {
                ListViewItem listviewX, listviewY;

                listviewX = (ListViewItem)x;
                listviewY = (ListViewItem)y;

                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text,
                    listviewY.SubItems[ColumnToSort].Text);

                if (OrderOfSort == SortOrder.Ascending)
                {
                } else if (OrderOfSort == SortOrder.Descending)
                {
                    compareResult = -compareResult;
                } else
                {
                    compareResult = 0;
                }
            }
            catch (Exception){}

            return compareResult;
        }

        public int SortColumn
        {
            set 
            {
                ColumnToSort = value;
            }
            get {
                return ColumnToSort;
            }
        }

        public SortOrder Order
        {
            set 
            {
                OrderOfSort = value;
            }
            get 
            {
                return OrderOfSort;
            }
        }
    }
}
