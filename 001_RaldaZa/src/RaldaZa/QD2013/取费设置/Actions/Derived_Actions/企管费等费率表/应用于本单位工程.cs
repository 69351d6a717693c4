/*
 * Copies rates from the active catalog's rate table onto every other catalog under the same
 * parent, then resets and recalculates them. It does nothing unless a rate table is loaded and the
 * active catalog is an Fxgc. Each overwritten item's old state is saved as a memento, so the
 * change undoes as one group.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using DevExpress.XtraBars;

namespace RaldaZa.QD2013.取费设置.Actions.Derived_Actions.企管费等费率表
{
    [Cmd("费率表.应用于本单位工程")]
    public class 应用于本单位工程 : FeeConfigViewAction
    {
        public 应用于本单位工程(BaseFeeConfigForm view) : base(view) { }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            try
            {
                CheckZhfyTreeList();
                if (FlTable == null || FlTable.FlItems == null)
                    return null;
                if (!(workspace.ActiveCatalog is Fxgc))
                    return null;


                using (GenAndSetMementoMonitor mementos =
                  new GenAndSetMementoMonitor())
                {
                    GcCatalog selectedCatalog = workspace.ActiveCatalog as GcCatalog;

                    GcCatalog parentCatalog = selectedCatalog.ParentDirectory();
                    // Assigned null first so the lambda can call itself through this variable; C#
                    // forbids using a local before definite assignment.
                    Action<FlList> action = null;
                    action = (list) =>
                    {
                        foreach (FlItem flItem in list)
                        {
                            // Children are updated before their parent item.
                            action(flItem.Items);
                            // Items are matched by Mc; an item with no match in the active table
                            // keeps its values.
                            FlItem flItem2 =
                              FlTable.GetFlItem(flItem.Mc);
                            if (flItem2 == null)
                                continue;
                            // Only items with an empty Mc, or an empty parent Mc, take the rate;
                            // the memento is captured before assignment so it keeps the old
                            // values.
                            if ((flItem.ParentAs<FlItem>() != null && flItem.ParentAs<FlItem>().Mc == "")
                                || flItem.Mc == "")
                            {
                                mementos.Add(flItem.GenerateMemento(MementoKind.ChangedPropValue));
                                flItem.Fl = flItem2.Fl;
                                flItem.IsDef = flItem2.IsDef;
                            }
                        }
                    };
                    foreach (GcCatalog catalog in parentCatalog.GetCatalogs())
                    {
                        // The active catalog is the source and stays untouched.
                        if (catalog != selectedCatalog)
                        {
                            action(catalog.FlTable.FlItems);
                            //清除配置
                            catalog.ResetFyTableFl(false);
                            //重算
                            catalog.SetCalcedFalse(true);
                        }
                    }


                    // One parent recalculation covers all siblings marked uncalculated above.
                    workspace.Calcer.CalcElement(parentCatalog, true);

                    SysUtils.ShowCxMsg("完成", "下级目录取费设置，保持与本目录的费用保持相同.");
                    if (mementos.Count > 0)
                    {
                        return new ElementHistoryMementoGroup("应用于本单位工程",
                          mementos);
                    }
                    else
                    {
                        return null; //由于不是标准操作，所以返回null。否则会造成重做/撤消出错。
                    }
                }

            }
            finally
            {
                // Runs even after an exception, so the tree reflects whatever was changed.
                ZhfyTreeList.Refresh();
                FocuseZhfyList();
            }
        }
    }
}
