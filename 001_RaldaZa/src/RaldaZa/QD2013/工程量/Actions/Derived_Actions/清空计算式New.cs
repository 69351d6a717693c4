/*
 * Clears the JSS and JSSES strings on items the user picks in a dialog, and on each item's direct
 * children, recording undo state as it goes. PerformAction shows the dialog and runs one clearing
 * delegate over each selected item and each child, adding a memento for every item it changes. If
 * anything changed, it refreshes the view and returns those mementos as one history group;
 * otherwise it returns null.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.清空计算式")]
    public class 清空计算式New : NewFbfxViewAction
    {
        public 清空计算式New(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            Func<XmItem, List<IMemento>, bool> action = delegate (XmItem 项目, List<IMemento> 备忘列表)
            {
                // Items whose two strings are both empty are skipped, so they add no memento and
                // are not counted.
                if (string.IsNullOrEmpty(项目.JSS) && string.IsNullOrEmpty(项目.JSSES))
                {
                    return false;
                }

                // The memento is taken before the strings are blanked, so it holds the old values.
                var memento = 项目.GenerateMemento(MementoKind.ChangedPropValue);
                备忘列表.Add(memento);
                
                项目.JSS = "";
                项目.JSSES = "";
                项目.SetCalcState(false);

                return true;
            };            

            using (var form = new 清空计算式窗体())
            {
                form.InitData(workspace, View.XmListType);
                form.ShowDialog();
                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    int count = 0;
                    List<IMemento> mementos = new List<IMemento>();
                    foreach (var item in form.获取选中的项目())
                    {
                        if (action(item, mementos))
                            count++;

                        // Only one level of children is visited. A child that is also selected is
                        // met twice, but the second pass finds it empty and returns false.
                        if (item.XmItems.Any())
                            foreach (var child in item.XmItems)
                            {
                                if (action(child, mementos))
                                    count++;
                            }
                    }
                    
                    // With three items cleared, count is 3 and the group holds three mementos.
                    // With zero, the method returns null.
                    if (count > 0)
                    {
                        View.RefreshView(true);
                        View.RefreshActiveExpansionView(false);
                        return new ElementHistoryMementoGroup(Properties.Resources.刷新图文工料机_描述, mementos);
                    }
                }
            }

            return null;
        }
    }
}
