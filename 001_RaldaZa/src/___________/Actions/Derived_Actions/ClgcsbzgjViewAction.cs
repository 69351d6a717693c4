/*
 * Holds a fee-form view for derived workspace actions, checks that the view and its fee table are
 * set, and computes the next number for the view's tree list. The number comes from the largest BH
 * value among the list's nodes plus one.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Properties;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace 材料_工程设备_暂估价.Actions.Derived_Actions
{
    public abstract class ClgcsbzgjViewAction<T> : DocumentWorkspaceAction where T : 费用编辑.Forms.IBaseFeeFormExpansion
    {
        private T gcsbzgjView;

        public ClgcsbzgjViewAction(T gcsbzgjView)
        {
            this.gcsbzgjView = gcsbzgjView;
        }

        /// <summary>
        /// Throws with one message whether the view itself or its FyTable is null, so derived
        /// actions can call this before touching the table.
        /// </summary>
        public void CheckView()
        {
            if (this.gcsbzgjView == null)
            {
                throw new Exception("操作视图全局变量为null,请初始化材料_工程设备_暂估价操作视图全局变量。");
            }
            if (this.gcsbzgjView.FyTable == null)
                throw new Exception("操作视图全局变量为null,请初始化材料_工程设备_暂估价操作视图全局变量。");
        }

        public string GetMaxNumber()
        {
            cxTreeList cxTreeList = this.gcsbzgjView.OperatingTreeList;
            bool flag = cxTreeList.Nodes.Count == 0;
            string result;
            // An empty tree list gives "1" without reading any BH value.
            if (flag)
            {
                result = "1";
            }
            else
            {
                // Because the scan starts at 1, any non-empty list yields at least "2": if every
                // BH converts to 0, the result is "2".
                int num = 1;
                RaldaZa.QD2013.Model.FyItem fyItem;
                foreach (cxTreeListNode node in cxTreeList.Nodes)
                {
                    fyItem = node.DataAs<RaldaZa.QD2013.Model.FyItem>();
                    // Each step keeps the largest BH seen so far. For
                    // example, if the largest BH value is 5, the result is "6".
                    num = Math.Max(num, fyItem.BH.TryToInt());
                }
                num++;
                result = num.ToString();
            }
            return result;
        }

        /// <summary>
        /// Returns the same instance that was passed to the constructor.
        /// </summary>
        public T QzjspView
        {
            get { return this.gcsbzgjView; }
        }
    }
}
