/*
 * Assigns ration data to selected items that have no BH value, as one undoable command.
 * PerformAction shows 重套窗体, keeps the chosen XmItem elements that are not IsQdDeZx, and looks up
 * ration data for each by MC and DW through a lazily built RationNavigationManager. The first
 * match is copied into the item, its DePubHsLogs are cleared with delete mementos recorded, and
 * its calculation state is reset. All mementos gather in one GenAndSetMementoMonitor and come back
 * as a single history group.
 */
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using System.Windows.Forms;
using RaldaZa.QD2013.工程量;
using RaldaZa.QD2013.HistoryMementos;
using System.Linq;
using System.Collections.Generic;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using System;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.重置定额编码")]
    public class 重套定额编码:FbfxViewAction
    {
        private RationNavigationManager _rationNavigationManager;


        public 重套定额编码(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
			: base(billQuantityForm)
		{
		}

        public RationNavigationManager RationNavigationManager
        {
            get
            {
                // Built on first access from View.RationName and reused afterwards, so a later
                // change to RationName is not picked up.
                return this._rationNavigationManager ?? (this._rationNavigationManager = new RationNavigationManager(this.View.RationName));
            }
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (var frm = new 重套窗体())
            {
                frm.Init(workspace,"替换定额编码");
                frm.ShowDialog();
                // Cancelling or closing the dialog returns null, so no history entry is created.
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    var xmList = frm.SelectElements.OfType<XmItem>().Where(x => !x.IsQdDeZx()).ToList();
                    if (xmList.Count>0)
                    {
                        using (var mh=new GenAndSetMementoMonitor())
                        {
                            foreach (var xmItem in xmList)
                            {
                                // Items that already have a BH are left untouched; only items with
                                // a null or empty BH are recoded.
                                if (!string.IsNullOrEmpty(xmItem.BH))
                                {
                                    continue;
                                }

                                //定额库以当前店用的定额库开始查找----------------------------
                                var curRds = RationNavigationManager.GetRationDataByMcAndDw(xmItem.MC, xmItem.DW, true);
                                // With no match the item is skipped and no memento is recorded for
                                // it.
                                if (curRds.Count <= 0)
                                {
                                    continue;
                                }

                                // The snapshot is taken before Data2DeItem2 overwrites the item,
                                // so undo can restore the old values.
                                mh.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                //data->item
                                DataConvertUtils.Data2DeItem2(curRds[0], xmItem);
                                new CljgHelper((Model.Document)workspace.Document).ApplyLastestCljg(xmItem);

                                List<IMemento> rollback = ((DeHs)xmItem.DeHs).DePubHsLogs.Select(hs => hs.GenerateMemento(MementoKind.Delete, new string[0]) as IMemento).ToList();
                                // Reversed so the group holds the delete mementos in the opposite
                                // order to DePubHsLogs.
                                rollback.Reverse();
                                mh.AddRange(rollback);

                                ((DeHs)xmItem.DeHs).DePubHsLogs.Clear();
                                xmItem.DeHsIdent = 0;
                                WjtzHelper.PerformWjtzForDe(xmItem, new string[] { EnumFindDataProperty.GclSuppliedMark.ToString(), EnumFindDataProperty.GclDescription.ToString(), EnumFindDataProperty.MachineRationMc.ToString(), EnumFindDataProperty.MachineRationMcId.ToString() });
                                xmItem.SetCalcState(false);//切换状态，自动清空计算
                            }
                            // Recalculation and refresh run whenever the filtered list is
                            // non-empty, even if every item was skipped.
                            CalcActiveCatalog(false);
                            View.RefreshView(false);
                            View.RefreshActiveExpansionView(false);
                            // If no item changed, control falls through to return null.
                            if (mh.Count>0)
                            {
                                return new ElementHistoryMementoGroup("替换定额编码", mh);
                            }
                        }

                    }
                }

            }
            return null;
        }
    }
}
