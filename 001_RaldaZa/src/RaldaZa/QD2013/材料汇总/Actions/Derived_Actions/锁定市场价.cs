/*
 * Locks or unlocks the market unit price of the selected summary items, taking the direction from
 * the menu text. The flag is mirrored into the document's HzCl collection, and an entry is added
 * there for an item that has none. Each change is recorded as a memento so the batch can be undone
 * as one group, and the tree list is refreshed on every exit.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Properties;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model.材料;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.锁定市场价")]
    public class 锁定市场价 : ClhzViewAction
    {
        public 锁定市场价(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            List<IMemento> childrenMementos = new List<IMemento>();
            try
            {
                var extendInfos = workspace.Document.HzCl;
                var finder = extendInfos.GetFinder(false);
                // islock is true only when the menu text equals AppString.Str7588; any other text
                // clears the flag.
                bool islock = this.MenuToolTipText == AppString.Str7588;
                foreach (var item in this.SelectedList)
                {
                    // Items already in the target state add no mementos. For example, three
                    // selected items with one already matching yield four mementos, two for each
                    // changed item.
                    if (item.IsLockDj == islock)
                        continue;
                    childrenMementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                    item.IsLockDj = islock;
                    var extendInfo = finder.FinItem(item.BH);
                    if (extendInfo != null)
                    {
                        childrenMementos.Add(extendInfo.GenerateMemento(MementoKind.ChangedPropValue));
                        extendInfo.IsLockDj = item.IsLockDj;
                    }
                    else
                    {
                        extendInfo = extendInfos.AddNewItem(item);
                        childrenMementos.Add(extendInfo.GenerateMemento(MementoKind.Add));
                    }
                }
                if (childrenMementos.Count > 0)
                    return new ElementHistoryMementoGroup(AppString.Str5302, childrenMementos);
            }
            finally
            {
                this.OperatingTreeList.Refresh();
            }
            return null;
        }
    }
}
