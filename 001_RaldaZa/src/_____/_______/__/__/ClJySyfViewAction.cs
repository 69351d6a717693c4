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
    /// <summary>
    /// Base for material inspection and testing fee actions, holding the fee view that T must
    /// provide.
    /// </summary>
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
        /// Call before using FyTable; throws if the view is missing or its table was never set.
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
        /// <summary>
        /// Suggests the next item number from the top-level rows of OperatingTreeList, returned as
        /// text.
        /// </summary>
        public string GetMaxNumber()
        {
            int maxnum = 0;
            cxTreeList operatingtreelist = this.clJySyfView.OperatingTreeList;
            // With no rows, the suggestion is "1".
            if (operatingtreelist.Nodes.Count != 0)
            {
                // A single row leaves this at 1, so the result is "2" whatever that row's BH
                // holds.
                maxnum = 1;
                foreach (cxTreeListNode node in operatingtreelist.Nodes)
                {
                    // The first row has no predecessor, so comparison starts at the second row.
                    if(operatingtreelist.Nodes.IndexOf(node)==0)
                    {
                        continue;
                    }
                    else
                    {
                        FyItem item = node.DataAs<FyItem>();
                        FyItem previtem = operatingtreelist.Nodes[operatingtreelist.Nodes.IndexOf(node) - 1].DataAs<FyItem>();
                        // Each pass overwrites maxnum with the larger BH of the current and
                        // previous row, so only the last pair decides. Example: BH 1, 5, 3 gives
                        // 5, then "6".
                        if (item.BH.TryToInt() < previtem.BH.TryToInt())
                        {
                            maxnum = previtem.BH.TryToInt();
                            continue;
                        }
                        else
                        {
                            maxnum = item.BH.TryToInt();
                            continue;
                        }
                    }
                }
                int result = maxnum + 1;
                return result.ToString();
            }
            else
            {
                maxnum =1;
            }
            return maxnum.ToString();
        }
    }
}
