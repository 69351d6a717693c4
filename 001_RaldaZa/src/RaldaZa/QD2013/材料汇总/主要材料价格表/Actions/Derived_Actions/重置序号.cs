/*
 * Renumbers the active unit's ZgclTable rows from 1 and refills the tree with them, only when the
 * view's text is "分机码"; other views are left unchanged.
 */
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using RaldaZa.UIControl;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions.Derived_Actions
{
    [Cmd("材料汇总.重置序号")]
    public class 重置序号 : ZyclPriceViewAction
    {
        public 重置序号(BaseClExpansionForm form) : base(form)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (View.Text == "分机码")
            {
                int xh = 0;
                Dwgc ga = workspace.ActiveCatalog as Dwgc;
                var ss = ga.ZgclTable;
                // XH counts up in table order, so the third row gets "3"; the tree is rebuilt
                // afterwards to show the new numbers.
                ss.ForEach(i =>
                {
                    xh = xh + 1;
                    i.XH = xh.ToString();
                });
                View.OperatingTreeList.Nodes.Clear();
                ss.ForEach(i =>
                {
                    View.OperatingTreeList.AppendObject(null, i);
                });

            }
            return null;
        }
    }
}
