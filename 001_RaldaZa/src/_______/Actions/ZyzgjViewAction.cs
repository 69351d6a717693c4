using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
using System;
using System.Windows.Forms;

namespace 专业工程暂估价.Actions
{
    /// <summary>
    /// The view is supplied once through the constructor and cannot be replaced afterwards, so
    /// CheckView always tests that same instance.
    /// </summary>
    public abstract class ZyzgjViewAction<T> : DocumentWorkspaceAction where T : IBaseZyzgjFormExpansion
    {
        private T qzjspView;
        public ZyzgjViewAction(T qzjspView)
        {
            this.qzjspView = qzjspView;
        }

        public T QzjspView
        {
            get { return qzjspView; }
        }

        /// <summary>
        /// 检查视图是否有效，若无效则抛出异常
        /// </summary>
        public void CheckView()
        {
            if (qzjspView == null)
            {
                throw new Exception("视图无效。");
            }
            if (this.qzjspView.FyTable == null)
            {
                throw new Exception("当前视图未绑定费用表。");
            }
        }

        /// <summary>
        /// 获取目前最大的编号序列
        /// </summary>
        /// <returns></returns>
        public string GetMaxNumber()
        {
            // Only top-level nodes are read, so child rows never affect the number.
            cxTreeList operatingTreeList = this.QzjspView.OperatingTreeList;
            int num = 1;
            // An empty list gives "1". A list with a single node gives one more than its BH, and at least "2".
            if (operatingTreeList.Nodes.Count == 0)
            {
                return "1";
            }
            // num keeps the largest BH seen so far, so the result is one more than the largest BH of
            // all top-level nodes. For example, BH 1, 5, 3 gives "6".
            foreach (cxTreeListNode item in operatingTreeList.Nodes)
            {
                num = Math.Max(num, item.DataAs<FyItem>().BH.TryToInt());
            }
            return (num + 1).ToString();
        }
    }
}
