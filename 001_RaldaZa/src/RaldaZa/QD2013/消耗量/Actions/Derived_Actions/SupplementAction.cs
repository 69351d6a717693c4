/*
 * Adds a new material line to the selected consumption list in the tree view. PerformAction hands
 * off to SupplementList, which looks up a material for an empty code. When none is found, the user
 * defines a custom material in a dialog, it is inserted, and its fields are copied into a new
 * HLItem. The item is appended to the tree and the list, and its add memento is pushed to the view
 * as one undo group. A finally block always recalculates, ends the unbound load, restores focus
 * and refreshes the view.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Data.Core.Material.Model;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Consumption.Forms;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    /// <summary>
    /// 补充清单明细节点
    /// </summary>
    [Cmd("消耗量.补充")]
    public class SupplementAction : XhlViewAction
    {
        #region Ctors

        public SupplementAction(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {}
        #endregion

        #region Overrided

        /// <summary>
        /// Returns null because SupplementList records the undo entry itself through
        /// View.PerformAction rather than through this return value.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            var wjz = new MaterialNavigationManager();
            SupplementList(workspace, "");
            return null;
        }

        #endregion

        /// <summary>
        /// 清单的补充
        /// </summary>
        /// <param name="workspace"></param>
        /// <param name="flag"></param>
        private void SupplementList(IDocumentWorkspace workspace, string flag)
        {
            // This is paired with EndUnboundLoad in the outer finally, so the load is closed even
            // on the early return or an exception.
            OperatingTreeList.BeginUnboundLoad();
            TreeListNode tn = null;
            try
            {
                TreeListNode node;
                HLList li;
                HLItem it;
                // Nothing is added unless the selection resolves; li is the list that receives the
                // new item.
                if (GetSelectObj(out node, out li, out it))
                {
                    using (var helper = new HsOprHelper())
                    {
                        IMaterialData s = null;
                        var baseModel = new HLItem();
                        baseModel.IsJj = true;

                        // PerformAction passes an empty flag, so the code looked up comes from
                        // ClBmUtils.GetYbh(""). When a material is returned, the new item keeps
                        // only the IsJj value set above, and s is passed on to AddXHLZCNode.
                        s = workspace.DataProvider.GetFullMaterial(QDCommon.AppSetting.CurProvince, "", ClBmUtils.GetYbh(flag));
                        if (s == null)
                        {
                            var operate = new MaterialNavigationManager();
                            operate.GetMaterialCatalog(); //工料机管理

                            operate.GetCustomCl();
                            AddCustomMaterialFrm dlg = new AddCustomMaterialFrm() { parentId = 1, operate = operate };
                            // If the dialog is cancelled or returns no material, baseModel is set
                            // to null and nothing is appended.
                            if (dlg.ShowDialog() == DialogResult.OK && dlg.customCl != null)
                            {
                                string str = operate.InsertCustomMaterial(dlg.customCl);
                                // An empty result from the insert ends the method at once, but the
                                // outer finally block still runs.
                                if (!string.IsNullOrEmpty(str))
                                {
                                    int newId = str.ToParseInt();
                                    dlg.customCl.ID = newId;
                                    operate.InsertAtCustomMaterialZcs(new List<BaseModel>() { dlg.customCl });
                                    double defCLDJ;
                                    // A price that fails to parse leaves defCLDJ at 0, and that 0
                                    // becomes both DJ and JJ.
                                    double.TryParse(dlg.customCl.CLDJ.ToStr(), out defCLDJ);
                                    baseModel.BH = dlg.customCl.CLBH;
                                    baseModel.DJ = defCLDJ;
                                    baseModel.JJ = defCLDJ;
                                    baseModel.DW = dlg.customCl.CLDW;
                                    baseModel.GG = dlg.customCl.CLGG;
                                    baseModel.LB = dlg.customCl.CLLB;

                                    baseModel.MC = dlg.customCl.CLMC;
                                    baseModel.PP = dlg.customCl.PP;

                                    baseModel.AddDergfOfYn20();
                                    baseModel.OnItemAdded();
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                baseModel = null;
                            }
                        }
                        if (baseModel != null)
                        {
                            var mt = new GenAndSetMementoMonitor();
                            try
                            {
                                // A null parent places the node at the top level of the tree, and
                                // the finally block later focuses tn.
                                tn = OperatingTreeList.AppendObject(null, baseModel);
                                li.Add(baseModel);
                                mt.Add(baseModel.GenerateMemento(MementoKind.Add));
                                if (baseModel.GetParent() is XmItem)
                                {
                                    AddXHLZCNode(tn, baseModel, s);
                                }
                                WjtzHelper.PerformWjtzForCl(baseModel, new[] { "CLBH" });
                                // Marks the item as not yet calculated before the catalog
                                // recalculation in the finally block.
                                baseModel.SetCalced(false, true);
                                baseModel.SetShTypeCalced(false, true);
                                // Sets IsJj on the HLItem elements reached from the new item,
                                // matching the flag set when it was created.
                                baseModel.ForEachElements<HLItem>(p => p.IsJj = true, true, true, true);

                                // Every memento collected in mt becomes a single undo entry.
                                if (mt.Count > 0)
                                {
                                    View.PerformAction(ws =>
                                    {
                                        return new ElementHistoryMementoGroup("补充清单", mt);
                                    }, false);
                                }
                            }
                            finally
                            {
                                // The monitor is disposed even if appending or memento generation
                                // throws.
                                mt?.Dispose();
                            }
                        }
                    }
                }
            }
            finally
            {
                workspace.Calcer.CalcActiveCatalog(false);
                OperatingTreeList.EndUnboundLoad();
                // tn is still null here when nothing was appended.
                FocuseThisNode(tn);
                FocuseThisList();
                workspace.RefreshActiveExpansionView(true);
            }
        }
    }
}
