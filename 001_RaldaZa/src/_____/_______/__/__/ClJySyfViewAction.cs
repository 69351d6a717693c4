/*
 * Suggests numbers for new rows and checks a view held by actions. The action keeps the view
 * passed at construction and exposes it read-only. CheckView verifies that the view and its
 * FyTable exist, and GetMaxNumber derives the next number from the BH values of the view's
 * OperatingTreeList rows.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 其他费扩展.材料检验试验费.接口;

namespace 其他费扩展.材料检验试验费.动作.共享
{
    public abstract class ClJySyfViewAction<T> : DocumentWorkspaceAction where T : IBaseClJySyfFormExpansion
    {
        T clJySyfView;
        public ClJySyfViewAction(T clJySyfView)
        {
            this.clJySyfView = clJySyfView;
        }

        public T ClJySyfView
        {
            get { return this.clJySyfView; }
        }
        /// <summary>
        /// The null check on the view comes first, so FyTable is only read once the view is known
        /// to exist.
        /// </summary>
        public void CheckView()
        {
            if (this.clJySyfView == null)
            {
                throw new Exception("不能获取到IBaseQtFormExpansion类型视图！");
            }
            if (this.clJySyfView.FyTable == null)
            {
                throw new Exception("没有初始化Table！");
            }
        }
        public string GetMaxNumber()
        {
            int maxnum = 0;
            cxTreeList operatingtreelist = this.clJySyfView.OperatingTreeList;
            if (operatingtreelist.Nodes.Count != 0)
            {
                // A single row gives one more than its BH, and at least "2".
                maxnum = 1;
                // The loop walks operatingtreelist.Nodes only, without descending into child
                // nodes.
                foreach (cxTreeListNode node in operatingtreelist.Nodes)
                {
                    // maxnum keeps the largest BH seen so far across all rows. Example: BH
                    // 1, 5, 3 gives 5, then "6".
                    maxnum = Math.Max(maxnum, node.DataAs<FyItem>().BH.TryToInt());
                }
                int result = maxnum + 1;
                return result.ToString();
            }
            else
            {
                // With no rows, numbering starts at "1".
                maxnum =1;
            }
            return maxnum.ToString();
        }
    }
}
