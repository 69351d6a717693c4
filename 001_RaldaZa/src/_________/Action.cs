using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 专项技术措施暂估价
{
    public class 专项技术措施暂估价明细插件:QtFyViewExpansion
    {
        public override Control GenerateControl()
        {
            return new 专项技术措施暂估价窗体();
        }
        public override string GetName()
        {
            return "专项技术措施暂估价";
        }
    }
    /// <summary>
    /// Base for special technical-measure provisional sum actions, holding the view that T must
    /// provide.
    /// </summary>
    public abstract class ZyzgjViewAction<T> : DocumentWorkspaceAction where T : IBaseZXJSCSZGJFormExpansion
    {
        T zyzgjView;
        public ZyzgjViewAction(T qzjspView)
        {
            this.zyzgjView = qzjspView;
        }

        public T QzjspView
        {
            get { return this.zyzgjView; }
        }
        /// <summary>
        /// Call before using FyTable; throws if the view is missing or its table is not
        /// initialised.
        /// </summary>
        public void CheckView()
        {
            if (this.zyzgjView == null)
            {
                throw new Exception("不能获取到IBaseQtFormExpansion类型视图！");
            }
            if (this.zyzgjView.FyTable == null)
            {
                throw new Exception("没有初始化Table！");
            }
        }
        /// <summary>
        /// Suggests the next item number from the top-level rows of OperatingTreeList: "1" when
        /// there are none, otherwise one more than the largest number (at least "2").
        /// </summary>
        public string GetMaxNumber()
        {
            int maxnum = 0;
            cxTreeList operatingtreelist = this.zyzgjView.OperatingTreeList;
            if (operatingtreelist.Nodes.Count != 0)
            {
                maxnum = 1;
                foreach (cxTreeListNode node in operatingtreelist.Nodes)
                {
                    // maxnum keeps the largest BH seen so far across all rows.
                    // Example: BH 2, 9, 4 yields "10".
                    maxnum = Math.Max(maxnum, node.DataAs<FyItem>().BH.TryToInt());
                }
                int result = maxnum + 1;
                return result.ToString();
            }
            else
            {
                maxnum = 1;
                return maxnum.ToString();
            }
        }
    }
}
