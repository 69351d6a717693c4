/*
 * Lets the user pick rows in a modal dialog and puts the chosen rows in the view's tree list, in
 * place of what it held. The helper's RemoveSameItems first filters the chosen rows against the
 * dialog's GlItems. The view's caption sets the mode, and the mode decides how the dialog is built
 * and which row type and result list are used. The tree list is changed only when the dialog
 * closes with OK.
 */
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.UIControl;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions.Derived_Actions
{
    [Cmd("主要材料表.从人材机汇总中选择")]
    public class 从人材机汇总中选择 : ZyclPriceViewAction
    {
        public 从人材机汇总中选择(BaseClExpansionForm form) : base(form)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            Model.ZyclMode mode;
            // Any caption other than 发包人主要材料表 gives 承包人主要材料表 mode, so that mode is the fallback.
            if(!(View.Text==Resource1.发包人主要材料表))
            {
                mode = Model.ZyclMode.承包人主要材料表;
            }
            else
            {
                mode = Model.ZyclMode.暂估价主要材料表;
            }
            ZyClPriceHelper helper=new ZyClPriceHelper(workspace,View);
            // The using block disposes the dialog after both branches, including when the user
            // cancels.
            using(RcjSummarySelectForm form=new RcjSummarySelectForm(workspace,mode))
            {
                if (mode==Model.ZyclMode.承包人主要材料表)
                {
                    List<Model.ZYCL> table = (workspace.ActiveCatalog as Model.Dwgc).ZyclPriceTable.ToList();
                    if (form.ShowDialog()==DialogResult.OK)
                    {
                        List<Model.ZYCL> zyList = form.ZyList;
                        List<ClHzItem> items = form.GlItems;
                        table.Where(i=>!i.Myself).ToList().ForEach(i=> table.Remove(i));
                        List<Model.ZYCL> model= helper.RemoveSameItems(zyList, items);
                        // Clearing first makes the selection replace the tree's rows rather than
                        // add to them.
                        View.OperatingTreeList.Nodes.Clear();
                        int count = 0;
                        model.ForEach(i=>
                        {
                            count++;
                            // JFCLH is renumbered from 1 in list order, so three rows get "1", "2"
                            // and "3".
                            i.JFCLH = count.ToString();
                            View.OperatingTreeList.AppendObject(null, i);
                        });

                    }
                }
                else
                {
                    List<Model.ZGCL> table = (workspace.ActiveCatalog as Model.Dwgc).ZgclTable.ToList();
                    if (form.ShowDialog()==DialogResult.OK)
                    {
                        List<Model.ZGCL> zgList = form.ReturnZgList;
                        List<ClHzItem> items = form.GlItems;
                        table.Where(i => !i.BoolImport).ToList().ForEach(i => table.Remove(i));
                        List<Model.ZGCL> models= helper.RemoveSameItems(zgList, items);
                        View.OperatingTreeList.Nodes.Clear();
                        models.ForEach(i=>
                        {
                            View.OperatingTreeList.AppendObject(null, i);
                        });
                    }
                }
            }
            // Returns null on every path, whether or not anything changed.
            return null;
        }
    }
}
