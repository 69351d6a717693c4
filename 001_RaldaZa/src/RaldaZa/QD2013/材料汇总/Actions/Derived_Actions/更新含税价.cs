/*
 * Writes each summary item's own SHDJ back through ChangeHlItemShdj after the user confirms. All
 * resulting mementos are gathered by one monitor into a single undoable 更新含税价 entry. The using
 * block disposes the monitor on every return path.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Properties;
using System;
using System.Linq;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.更新含税价")]
    public  class 更新含税价 : ClhzViewAction
    {
        public 更新含税价(MaterialSummaryYgForm materialSummaryForm):base(materialSummaryForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (GenAndSetMementoMonitor monitor=new GenAndSetMementoMonitor())
            {
                // With no items, the user sees a notice and nothing is recorded.
                if (ClHzList.Count == 0)
                {
                    SysUtils.ShowCxMsg(Resources.当前系统中没有相关数据, Resources.提示);
                    return null;
                }
                else if (ClHzList.Count > 0)
                {
                    // The prompt shows the item count; if the user declines, the action returns
                    // null before any change.
                    if (!SysUtils.CxMsgYes(string.Format(Resources.总共为_不含材料耗量改量数据_0_是否更改, ClHzList.Count), Resources.提示, System.Windows.Forms.MessageBoxDefaultButton.Button1))
                        return null;
                }
                
                foreach (var item in ClHzList)
                {
                    // Items with zero SHDJ are skipped; for three items with SHDJ 5, 0 and 8, only
                    // two calls are made.
                    if (item.SHDJ.IsNotEqZero())
                    {
                        item.ChangeHlItemShdj(item.SHDJ);
                    }
                }
                 
                 // If no call registered a memento, no history entry is created and the method
                 // returns null.
                 if (monitor.ChildsMemenoCount > 0)
                     return new ElementHistoryMementoGroup(Resources.更新含税价, monitor);
            }
            return null;
        }
    }
}
