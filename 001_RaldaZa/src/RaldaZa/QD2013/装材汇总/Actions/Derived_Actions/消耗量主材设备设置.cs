/*
 * Lets the user choose, separately for equipment ("设备") and main-material ("主材") items, whether to
 * zero each item's unit price or delete it, and leaves items of any other category untouched. A
 * memento is recorded for each item before it changes. After the loop the active catalog is
 * recalculated and the view refreshed. The mementos are returned as one named history group, or
 * null if the dialog is cancelled or nothing changed.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.装材汇总.Forms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    [Cmd("装材汇总.消耗量主材设备设置")]
    public class 消耗量主材设备设置 : ZchzViewAction
    {
        private const string Caption = "消耗量主材设备设置";

        public 消耗量主材设备设置(装材汇总Form view) : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (提取定额主材设备Form form = new 提取定额主材设备Form())
            {
                List<IMemento> mementos = new List<IMemento>();
                form.Workspace = workspace;
                form.Text = Caption;
                form.Init();
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }
                var si = form.SbSelIdx;
                var zi = form.ZcSelIdx;
                form.DataItems.Reverse();

                HLItem item;
                // Walking the indices downward means positions not yet visited keep their index
                // even if a removal shortens the list.
                for (int i = form.DataItems.Count - 1; i >= 0; i--)
                {
                    item = form.DataItems[i];
                    int sel;
                    if (item.LB == "设备")
                    {
                        sel = si;
                    }
                    else if (item.LB == "主材")
                    {
                        sel = zi;
                    }
                    else
                    {
                        continue;
                    }

                    // A choice of 0 zeroes the price and 2 deletes the item; any other value
                    // leaves it unchanged.
                    if (sel == 0)
                    {
                        // The memento is taken before the edit so that it holds the old value.
                        mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                        item.DJ = 0;
                        item.SetCalcState(false);
                    }
                    else if (sel == 2)
                    {
                        mementos.Add(item.GenerateMemento(MementoKind.Delete));
                        item.SetCalcState(false);
                        item.RemoveThis();
                    }
                }
                // Recalculation runs once, after every edit is done, rather than once per item.
                workspace.Calcer.CalcActiveCatalog(false);
                View.RefreshData();
                if (mementos.Count <= 0)
                {
                    return null;
                }
                IHistoryMemento mt = new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup(Caption, mementos);
                return mt;
            }
        }
    }
}
