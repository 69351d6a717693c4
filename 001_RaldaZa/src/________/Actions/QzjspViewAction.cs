using System;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList.Nodes;

namespace 签证及索赔计价表.Actions
{
    public abstract class QzjspViewAction<T> : DocumentWorkspaceAction
        where T : IBaseQzjspFormExpansion
    {
        private T _qzjspView;

        public QzjspViewAction(T qzjspView)
        {
            this._qzjspView = qzjspView;
        }

        public T QzjspView
        {
            get { return _qzjspView; }
        }

        public  void CheckView()
        {
            if (this._qzjspView==null)
            {
                throw new Exception("工作空间中未找到QzjspView签证及索赔计价表视图！");
            }

            if (this._qzjspView.FyTable==null)
            {
                throw new Exception("QzjspView签证及索赔计价表中没有任何标签！");
            }
        }

        /// <summary>
        /// Proposes the next row number as text: one more than a BH value taken from the top-level
        /// nodes only. With BH values 1, 3, 2 it returns "4". With a single row numbered 1 it returns "2".
        /// </summary>
        public string GetMaxNumber()
        {
            cxTreeList list = QzjspView.OperatingTreeList;
            // Stays 1 when no row holds a larger number.
            int maxBH=1;
            if (list.Nodes.Count==0)
            {
                //如果没有添加任何行，则返回1
                return "1";
            }
            foreach (cxTreeListNode node in list.Nodes)
            {
                FyItem item = node.DataAs<FyItem>();
                maxBH = Math.Max(maxBH, item.BH.TryToInt());
            }
            // The result is always at least 2 once any row exists.
            int maxnumber = maxBH + 1;
            return maxnumber.ToString();
        }
    }
}
