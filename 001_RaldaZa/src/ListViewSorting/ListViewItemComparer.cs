/*
 * Sorts ListView rows by the text of one chosen column through the non-generic IComparer
 * interface. Compare takes the sort column's text from both items. It compares them as numbers
 * when both parse as double and as case-insensitive strings otherwise, then applies Order.
 */
using System.Collections;
using System.Windows.Forms;
namespace ListViewSorting
{
    /// <summary> 
    /// Implements the manual sorting of items by columns. 
    /// </summary> 
    class ListViewItemComparer : IComparer
    {
        public ListViewItemComparer()
        {
            Order = SortOrder.None;
            comparer = new CaseInsensitiveComparer();
            SetSortColumn(0);
        }

        public int Compare(object a, object b)
        {
            int retVal;
            ListViewItem x = (ListViewItem)a;
            ListViewItem y = (ListViewItem)b;

            string s1 = (string)x.SubItems[GetSortColumn()].Text;
            string s2 = (string)y.SubItems[GetSortColumn()].Text;
            double num1, num2;
            // Numeric comparison puts "9" before "10", which a string comparison would reverse. If
            // only one side parses, as with "abc" against "5", both are compared as strings.
            if (double.TryParse(s1, out num1) && double.TryParse(s2, out num2))
            {
                if (num1 > num2)
                {
                    retVal = 1;
                }
                else if (num1 < num2)
                {
                    retVal = -1;
                }
                else
                {
                    retVal = 0;
                }
            }
            else
            {
                retVal = ((CaseInsensitiveComparer)comparer).Compare(s1, s2);
            }

            if (Order == SortOrder.Ascending)
            {
                return retVal;
            }
            if (Order == SortOrder.Descending)
            {
                return -retVal;
            }
            // When Order is None, which the constructor sets, every pair compares equal.
            return 0;
        }
        
        public int GetSortColumn() { return sortColumn; }
        
        public void SetSortColumn(int column) { sortColumn = column; }
        
        private object comparer;        
        private int sortColumn; 
        
        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }
        
        private SortOrder order;
    }
}
