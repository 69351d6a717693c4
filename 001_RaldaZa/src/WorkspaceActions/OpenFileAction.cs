/*
 * Sorts list view rows by one column and opens a file as a workspace action. The comparer reads
 * the chosen subitem's text in both rows, compares as numbers when both parse and as
 * case-insensitive text otherwise, then applies the sort order. The action opens its stored path
 * in a new workspace, then applies the configured font size.
 */
using System.Collections;
using System.Windows.Forms;
using RaldaZa.QD2013;

namespace WorkspaceActions
{
    class ListViewItemComparer : IComparer
    {
        private object m_comparer;
        private int col;
        private SortOrder order;
        public ListViewItemComparer()
        {
            col = 0;
            m_comparer = new CaseInsensitiveComparer();
            order = System.Windows.Forms.SortOrder.None;
        }
        public int Compare(object x, object y)
        {
            int m_result = 0;
            ListViewItem lvi1 = (ListViewItem)x;
            ListViewItem lvi2 = (ListViewItem)y;
            string str1 = (string)lvi1.SubItems[col].Text;
            string str2 = (string)lvi2.SubItems[col].Text;
            double fl1;
            double fl2;

            // Both cells must parse for a numeric compare: "10" against "9" gives 1 here, while
            // text comparison would put "10" first. If only one parses, both are compared as text.
            if (double.TryParse(str1, out fl1) && double.TryParse(str2, out fl2))
            {
                //数字列
                if (fl1 > fl2)
                {
                    m_result = 1;
                }
                else if (fl1 < fl2)
                {
                    m_result = -1;
                }
                else
                {
                    m_result = 0;
                }
            }
            else
            {
                //文本
                m_result = ((CaseInsensitiveComparer)m_comparer).Compare(str1, str2);
            }
            // Ascending keeps the result and Descending flips its sign. None, the constructor's
            // default, makes every pair equal, so Order must be set before sorting.
            if (this.Order == SortOrder.Ascending)
            {
            }
            else if (this.Order == SortOrder.Descending)
            {
                m_result = -m_result;
            }
            else
            {
                m_result = 0;
            }
            return m_result;
        }
        public void SetColumn(int col)
        {
            this.col = col;
        }
        public int GetSortColumn()
        {
            return this.col;
        }

        public SortOrder Order
        {
            get { return order; }
            set { order = value; }
        }
    }
}

namespace WorkspaceActions
{
    sealed class OpenFileAction : AppWorkspaceAction
    {
        public OpenFileAction(string path)
        {
            filePaht = path;
        }
        readonly object filePaht;

        public override void PerformAction(IAppWorkspace workspace)
        {
            workspace.OpenFileInNewWorkspace((string)filePaht);

            // The font size is applied after the file opens, and only when the setting is not
            // null.
            if (RaldaZa.QD2013.QDCommon.AppSetting.FontSize != null) workspace.SetFontSize(RaldaZa.QD2013.QDCommon.AppSetting.FontSize);
        }
    }
}
