/*
 * Adds preset fee items to other-fee tables from a template picked in a dialog, as an undoable
 * command. PerformAction reads the focused tree node to find the item whose BL selects a template
 * name, opens AddDefaultFeeFrm, and hands it a handler. For each returned template table, the
 * handler gathers target FyTables through CollectFyTables and AddFyTables, adds missing items and
 * records an Add memento for each. The handler shares mtlist, needCalced and the focused node with
 * PerformAction by closure. If the dialog is accepted and anything was added, the catalog is
 * recalculated, and the mementos are returned as one group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.费用编辑.Forms;
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using HwHp17KdMbb9H16exS3;
using RaldaZa.QD2013.费用编辑.Forms.其他费;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.DataCenter;

namespace 费用编辑.Actions.Derived_Actions
{
    /// <summary>
    /// Command bound to the key given in Cmd, acting on the fee view passed to the constructor.
    /// </summary>
    [Cmd("其他费.增加默认费用")]
    public class 增加默认费用 : FeeViewAction<费用编辑.Forms.IBaseFeeFormExpansion>
    {
        public 增加默认费用(费用编辑.Forms.IBaseFeeFormExpansion baseFeeForm)
            : base(baseFeeForm)
        {

        }

        /// <summary>
        /// Returns null when no node is focused or nothing was added. Throws when neither the
        /// focused item's BL nor the template name has a table, or when the active catalog is not
        /// an Fxgc.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            Fxgc currentFxgc = null;
            bool needCalced = false;
            FyList fyList = null;

            List<IMemento> mtlist = new List<IMemento>();

            CheckView();

            string sMbmc = string.Empty;
            string prevBh = string.Empty;

            TreeListNode focusednode = FyView.OperatingTreeList.FocusedNode as TreeListNode;
            if (focusednode == null)
            {
                return null;
            }

            fyList = new FyList();

            FyItem currentFyItem = focusednode.Tag as FyItem;
            fyList = currentFyItem.OwnerAs<FyList>();

            FyItem blItem = null;
            // When the focused node has a parent, the parent item supplies BH, owner list and BL,
            // so focusing a child acts like focusing its parent; a root node stands for itself.
            if (focusednode.ParentNode != null)
            {
                FyItem fyiFy = focusednode.ParentNode.Tag as FyItem;
                prevBh = fyiFy.BH;
                fyList = fyiFy.OwnerAs<FyList>();
                blItem = fyiFy;
            }
            else
            {
                prevBh = currentFyItem.BH;
                blItem = currentFyItem;
            }

            // Maps blItem.BL to one of three template names. Any other BL leaves sMbmc empty, and
            // the check below then rests only on the focused item's BL.
            if (blItem != null && blItem.BL == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590))
            {
                sMbmc = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604);
            }
            else if (blItem != null && blItem.BL == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664))
            {
                sMbmc = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976);
            }
            else if (blItem != null && blItem.BL == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254842))
            {
                sMbmc = H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562);
            }

            if (!QtxmXxMbHelper.QtxmXxMb.HaveTableByBl(currentFyItem.BL) && !QtxmXxMbHelper.QtxmXxMb.HaveTableByMc(sMbmc))
            {
                throw new ArgumentNullException();
            }

            currentFxgc = workspace.ActiveCatalog as Fxgc;
            if (currentFxgc == null)
            {
                throw new Exception(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(523158));
            }

            needCalced = false;

            // Runs for the template tables accepted in the dialog; a null list does nothing.
            Action<System.Collections.Generic.List<RaldaZa.QD2013.DataCenter.QtxmXxFyTable>> showFyHandler = (qtxmXxFyTables) => {

                if (qtxmXxFyTables == null)
                {
                    return;
                }

                string sGcmc = string.Empty;
                string sGcnr = string.Empty;
                string sBl = null;

                List<FyTable> fytables = new List<FyTable>();

                foreach (QtxmXxFyTable qtxmFyTable in qtxmXxFyTables)
                {
                    // Target tables, formula and rate start fresh for each template table, so
                    // values from the previous table do not carry over.
                    fytables.Clear();
                    string sJss = string.Empty;
                    string sCExp = null;
                    double dFL = 0.0;
                    sGcmc = qtxmFyTable.Gcmc;
                    sGcnr = qtxmFyTable.Gcnr;
                    sBl = qtxmFyTable.Bl;

                    // Each input item is routed by its BL: one kind carries the formula, one a
                    // scope that picks target catalogs, and one a rate. Other kinds are ignored.
                    foreach (QtxmXxInputItem qtxmFyItem in qtxmFyTable.QtxmXxInputItems)
                    {
                        string sItemBl = qtxmFyItem.Bl;
                        if (sItemBl == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243552))
                        {
                            sJss = qtxmFyItem.ValueAsJss;
                            sCExp = qtxmFyItem.Value;
                        }
                        else if (sItemBl == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165272))
                        {
                            CollectFyTables(currentFxgc, qtxmFyItem.Value, fytables, sMbmc);
                        }
                        else if (sItemBl == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243564))
                        {
                            dFL = qtxmFyItem.ValueAsFloat;
                        }
                    }

                    if (fytables.Count > 0)
                    {
                        FyItem toFyItem = null;
                        foreach (FyTable fy in fytables)
                        {
                            // An item is added only if the table has no item with the same MC.
                            // Existing ones are left alone and produce no memento, so a second run
                            // with the same template adds nothing there.
                            FyItem refFyItem = fy.FyItems.FirstOrDefault(x => x.MC == sGcmc);
                            if (refFyItem == null)
                            {
                                refFyItem = fy.Add();
                                refFyItem.MC = sGcmc;
                                refFyItem.JSBF = sGcnr;
                                refFyItem.JSS = sJss;
                                refFyItem.CExp = sCExp;
                                refFyItem.BL = sBl;

                                SetFyItemProp(refFyItem, fyList, FyView.GetFyTableType(), false, prevBh, string.Empty);

                                refFyItem.SetCalced(false, true);

                                Fxgc fxgc = fy.ReversalParent<Fxgc>(false);
                                fy.ResetFl(null);

                                // dFL stays 0.0 when the template has no rate item, and a zero
                                // rate is not written either. A nonzero rate such as 3.5 is
                                // assigned after ResetFl has run.
                                if (dFL != 0.0)
                                {
                                    refFyItem.FL = dFL;
                                }

                                // Only items created in tables of the active catalog are shown in
                                // the tree; if several qualify, the last one is used.
                                if (fxgc == currentFxgc)
                                {
                                    toFyItem = refFyItem;
                                }

                                // Runs for every new item, whichever catalog owns its table.
                                ClearQtfJss(fxgc, fy);

                                // needCalced tells PerformAction after the dialog that a
                                // recalculation is due.
                                mtlist.Add(refFyItem.GenerateMemento(MementoKind.Add));
                                needCalced = true;
                            }
                        }

                        if (toFyItem != null)
                        {
                            // The new row goes under the focused node's parent, or under the
                            // focused node itself when it is a root, matching where blItem came
                            // from.
                            TreeListNode appendNode = focusednode.ParentNode != null ? focusednode.ParentNode : focusednode;

                            TreeListNode newnode = FyView.OperatingTreeList.AppendObject(appendNode, toFyItem);
                            // Focus moves to the new row and the old selection is cleared, so only
                            // the new row is selected.
                            FyView.OperatingTreeList.FocusedNode = newnode;
                            FyView.OperatingTreeList.Selection.Clear();

                            newnode.Selected = true;
                        }
                    }

                }

            };

            // The dialog gets the template name and the focused item's BL, not blItem's.
            AddDefaultFeeFrm fdfFrm = new AddDefaultFeeFrm(sMbmc, currentFyItem.BL);

            try
            {
                fdfFrm.ShowDialog();

                if (fdfFrm.DialogResult == DialogResult.OK)
                {
                    // The handler changes needCalced and mtlist. The checks below see only what it
                    // did before AfterAccept returned.
                    fdfFrm.AfterAccept(showFyHandler);

                    // Cleared on acceptance whether or not anything was added.
                    if (currentFyItem.IsCustomHj)
                    {
                        currentFyItem.IsCustomHj = false;
                    }

                    if (needCalced)
                    {
                        workspace.Calcer.CalcActiveCatalog(false);

                        FyView.OperatingTreeList.Refresh();
                    }
                }
            }
            finally
            {
                // Disposes the dialog even when the handler or recalculation throws.
                if (fdfFrm != null)
                {
                    fdfFrm.Dispose();
                }
            }

            // Cancel, or an accept that adds nothing, returns null, so no history entry is made.
            if (mtlist.Count > 0)
            {
                return new ElementHistoryMementoGroup(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(523176), mtlist);
            }

            return null;
        }

        /// <summary>
        /// Turns a scope value into a list of Fxgc catalogs: the active one alone, every Fxgc under
        /// its Dwgc ancestor, or every Fxgc under its Dxgc ancestor. An unknown scope adds nothing.
        /// Each chosen catalog gets SetCalcState(false) before its tables are appended to fyTables.
        /// </summary>
        private void CollectFyTables(Fxgc currentFxgc, string scope, System.Collections.Generic.List<FyTable> fyTables, string mbmc)
        {
            System.Collections.Generic.List<RaldaZa.QD2013.Model.Fxgc> fxgcs = new System.Collections.Generic.List<RaldaZa.QD2013.Model.Fxgc>();

            if(scope == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173590))
            {
                fxgcs.Add(currentFxgc);
                currentFxgc.SetCalcState(false);
                this.AddFyTables(fxgcs, fyTables, mbmc);
            }
            else if(scope == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166688))
            {
                currentFxgc.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(false).ForEachCatalogs<RaldaZa.QD2013.Model.Fxgc>((fxgc) => {
                    fxgcs.Add(fxgc);
                    fxgc.SetCalcState(false);
                }, true, true);
                this.AddFyTables(fxgcs, fyTables, mbmc);
            }
            else if (scope == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239440))
            {
                currentFxgc.ReversalParent<RaldaZa.QD2013.Model.Dxgc>(false).ForEachCatalogs<RaldaZa.QD2013.Model.Fxgc>((fxgc) => {
                    fxgcs.Add(fxgc);
                    fxgc.SetCalcState(false);
                }, true, true);
                this.AddFyTables(fxgcs, fyTables, mbmc);
            }
        }

        /// <summary>
        /// Appends one table per catalog, chosen by template name: Zlj, Zcbfwf or Qtfy. In each
        /// catalog's Qtf table it then expands the item found by the same BL constant that mapped
        /// to this template name in PerformAction. An unknown name appends nothing.
        /// </summary>
        private void AddFyTables(System.Collections.Generic.List<RaldaZa.QD2013.Model.Fxgc> fxgcs, System.Collections.Generic.List<FyTable> fyTables, string mbmc)
        {
            if(mbmc == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604))
            {
                fyTables.AddRange(fxgcs.Select(x => (FyTable)x.FyTables.Zlj()));
                foreach(RaldaZa.QD2013.Model.Fxgc fc in fxgcs)
                {
                    FyItem zjxfyi = fc.FyTables.Qtf().FindZjxByBl(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
                    if(zjxfyi != null)
                    {
                        zjxfyi.Expanded = true;
                    }
                }
            }
            else if(mbmc == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976))
            {
                fyTables.AddRange(fxgcs.Select(x => (FyTable)x.FyTables.Zcbfwf()));
                foreach (RaldaZa.QD2013.Model.Fxgc fc in fxgcs)
                {
                    FyItem zjxfyi = fc.FyTables.Qtf().FindZjxByBl(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
                    if (zjxfyi != null)
                    {
                        zjxfyi.Expanded = true;
                    }
                }
            }
            else if(mbmc == H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293562))
            {
                fyTables.AddRange(fxgcs.Select(x => (FyTable)x.FyTables.Qtfy()));
                foreach (RaldaZa.QD2013.Model.Fxgc fc in fxgcs)
                {
                    FyItem zjxfyi = fc.FyTables.Qtf().FindZjxByBl(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254842));
                    if (zjxfyi != null)
                    {
                        zjxfyi.Expanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// For Zlj and Zcbfwf tables, blanks JSS on the Qtf item that FindFyItem returns for the
        /// constant paired with that type. A null result leaves nothing to clear, and other table
        /// types change no item in the Qtf table.
        /// </summary>
        private void ClearQtfJss(Fxgc fxgc, FyTable fyTable)
        {
            FyItem c = new FyItem();

            if (fyTable.FyType == FyTableType.FyZlj)
            {
                c = fxgc.FyTables.Qtf().FyItems.FindFyItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590));
            }
            else if(fyTable.FyType == FyTableType.FyZcbfwf)
            {
                c = fxgc.FyTables.Qtf().FyItems.FindFyItem(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664));
            }

            if (c != null) {
                c.JSS = "";
            }

        }
    }
}
