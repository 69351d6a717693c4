/*
 * Handles edits made in the item tree of the bill-quantity form, in two ways. A price entered on a
 * ration row either creates a new sub-item for it or reprices its existing sub-items, and a typed
 * code either replaces the row or offers several matches. Price changes share one pattern: record
 * mementos, change the item, find or create its material to get its code, mark it for
 * recalculation, then pass the mementos to Runer.PerformAction as one undoable action. AddCl
 * collects matching rations and catalog entries for a code and picks the replacement path by how
 * many it finds.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Cljg;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.FbfxTree;
using RaldaZa.QD2013.Jc;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.基础单价;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace RaldaZa.QD2013.工程量.Actions
{
    /// <summary>
    /// 编辑单价器件栏帮助
    /// </summary>
    public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
        /// <summary>
        /// 是否可编辑属性值
        /// </summary>
        /// <param name="propName"></param>
        /// <returns></returns>
        private bool isEditablePropValue(string propName)
        {
            // Only these six property names return true; any other name, including one not known
            // to WorkForm, returns false.
            switch (propName)
            {
                case WorkForm.XmPropName_LB:
                case WorkForm.XmPropName_LX:
                case WorkForm.XmPropName_DJ:
                case WorkForm.XmPropName_DW:
                case WorkForm.XmPropName_GG:
                case WorkForm.XmPropName_XH:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Adds a new sub-item to spItem, priced at dj and marked as IsJj, and records the addition
        /// as one undoable action.
        /// </summary>
        private void changeJjBySetResult(XmItem spItem, double dj)
        {
            // The code is derived from the parent's code and then replaced by the code of the
            // material found or created below, so the derived value only seeds the lookup.
            var item = new HLItem
            {
                MC = spItem.MC,
                BH = ClBmUtils.GetGcClbhByDeBh(spItem.BH),
                DW = spItem.DW,
                DJ = dj,
                LB = SR.JjItemLb,
                JcSlExp = SR.JcSlRationStr,
                IsJj = true,
            };
            var mementos = new GenAndSetMementoMonitor();
            try
            {
                // The sub-item must hold the material's code before it is synchronised and added
                // to the parent.
                var mat = View.Workspace.Document.GetHelpers().CljgHelper.FindAndNewMaterial(item, false, true);
                item.BH = mat.BH;
                JjHelper.SynchronizeJj(item, dj, View.Workspace.Document);
                spItem.HLItems.Add(item);
                // Marks the new sub-item as not yet calculated so the parent's totals are
                // recomputed.
                item.SetCalcState(false);
                mementos.Add(item.GenerateMemento(MementoKind.Add));
                Runer.PerformAction(ws => new ActionMemento(mementos));
            }
            finally
            {
                // The memento monitor is disposed even if the material lookup or the action
                // throws.
                if (null != mementos)
                    mementos.Dispose();
            }
        }

        /// <summary>
        /// Sets a new price on one sub-item. When isSelect is true, it also updates the code of
        /// every item in the document that shared that sub-item's code.
        /// </summary>
        private void updateZcItemDj(HLItem firstZcItem, bool isSelect, double dj)
        {
            var mementos = new GenAndSetMementoMonitor();
            try
            {
                var document = firstZcItem.GetDocument();
                // The memento is captured before DJ changes, so undo restores the old price.
                mementos.Add(firstZcItem.GenerateMemento(MementoKind.ChangedPropValue));
                firstZcItem.DJ = dj;
                JjHelper.SynchronizeJj(firstZcItem, dj, document);
                var mat = document.GetHelpers().CljgHelper.FindAndNewMaterial(firstZcItem, false, false);
                if (isSelect)
                {
                    document.ForEachXmItems(m =>
                    {
                        SbHelper.UpdateSbRelaProp(document, m);
                        var newMat = document.GetHelpers().CljgHelper.FindAndNewMaterial(m, false, false);
                        // firstZcItem.BH is reassigned only after this loop, so this compares
                        // against the code it had before the price change. For example, items
                        // sharing code A move to whatever code the lookup returns for each of
                        // them.
                        if (m.BH == firstZcItem.BH)
                        {
                            m.BH = newMat.BH;
                        }
                        m.SetCalcState(false);
                        mementos.Add(m.GenerateMemento(MementoKind.ChangedPropValue));
                    }, true, true);
                }
                firstZcItem.BH = mat.BH;
                firstZcItem.SetCalcState(false);
                if (mementos.Count > 0)
                {
                    Runer.PerformAction(ws => new ActionMemento(mementos));
                }
            }
            finally
            {
                if (null != mementos)
                    mementos.Dispose();
            }
        }

        /// <summary>
        /// Handles a price typed on a ration row. It returns true only when the change is refused
        /// after a message. On every other path, including a row that is not IsDex, it returns
        /// false.
        /// </summary>
        private bool SureChange(NodeValueChangeExtandEventArgs spHlItemInfo, XmItem spItem, IEnumerable<HLItem> singleItemsWhencheck, string lb)
        {
            // The edited value arrives as text and is parsed to a double here.
            var dj = spHlItemInfo.ValueAs<string>().ToParseDouble();
            if (spItem.IsDex())
            {
                var singleItems = singleItemsWhencheck.ToList();
                // The empty case must be tested before the All check below, because All is true
                // for an empty sequence.
                if (!singleItems.Any())
                {
                    var item = new HLItem
                    {
                        MC = spItem.MC,
                        BH = ClBmUtils.GetGcClbhByDeBh(spItem.BH),
                        DW = spItem.DW,
                        DJ = dj,
                        LB = lb,
                        JcSlExp = SR.JcSlRationStr,
                        IsJj = true,
                    };
                    {
                        var mementos = new GenAndSetMementoMonitor();
                        try
                        {
                            var mat = View.Workspace.Document.GetHelpers().CljgHelper.FindAndNewMaterial(item, false, true);
                            item.BH = mat.BH;
                            JjHelper.SynchronizeJj(item, dj, View.Workspace.Document);
                            spItem.HLItems.Add(item);
                            item.SetCalcState(false);
                            mementos.Add(item.GenerateMemento(MementoKind.Add));
                            Runer.PerformAction(ws => new ActionMemento(mementos));
                        }
                        finally
                        {
                            if (null != mementos)
                                mementos.Dispose();
                        }
                    }
                }
                else
                {
                    var isSelect = false;
                    // If every sub-item already has the parent's own code, the change is not
                    // applied and ChangeOther is set. This early return also skips the
                    // recalculation flag set at the end.
                    if (singleItems.All(m => m.BH == spItem.BH))
                    {
                        SysUtils.ShowCxMsg(SR.SbTips1, SR.Title_Tips);
                        spHlItemInfo.ChangeOther = true;
                        return true;
                    }
                    else if (singleItems.Count == 1)
                    {
                        // The user is asked only when the configuration does not suppress this
                        // message. No is the default button, and with the message suppressed
                        // isSelect stays false.
                        if (AppSetting.ConfigRw.ValueAs<bool>(ConfigKeys.Key_ModifyHlItemWhenDjChangeMsgVisiable) == false)
                            isSelect = SysUtils.CxMsgYes(string.Format(SR.SbTips2, singleItems.First().MC, dj), SR.Title_Tips, MessageBoxDefaultButton.Button2);
                    }
                    // Same steps as updateZcItemDj, with isSelect coming from the answer above.
                    if (singleItems.Count == 1)
                    {
                        var firstZcItem = singleItems.First();
                        {
                            var mementos = new GenAndSetMementoMonitor();
                            try
                            {
                                mementos.Add(firstZcItem.GenerateMemento(MementoKind.ChangedPropValue));
                                firstZcItem.DJ = dj;
                                var document = firstZcItem.GetDocument();
                                JjHelper.SynchronizeJj(firstZcItem, dj, document);
                                var mat = document.GetHelpers().CljgHelper.FindAndNewMaterial(firstZcItem, false, false);
                                if (isSelect)
                                {
                                    document.ForEachXmItems(m =>
                                    {
                                        SbHelper.UpdateSbRelaProp(document, m);
                                        var newMat = document.GetHelpers().CljgHelper.FindAndNewMaterial(m, false, false);
                                        if (m.BH == firstZcItem.BH)
                                        {
                                            m.BH = newMat.BH;
                                        }
                                        m.SetCalcState(false);
                                        mementos.Add(m.GenerateMemento(MementoKind.ChangedPropValue));
                                    }, true, true);
                                }
                                firstZcItem.BH = mat.BH;
                                firstZcItem.SetCalcState(false);
                                if (mementos.Count > 0)
                                {
                                    Runer.PerformAction(ws => new ActionMemento(mementos));
                                }
                            }
                            finally
                            {
                                if (null != mementos)
                                    mementos.Dispose();
                            }
                        }
                    }
                    // With several sub-items the dialog always opens. With one, it opens unless
                    // the configuration suppresses it, and it receives the user's earlier choice
                    // as UpdateAllCl.
                    if (singleItems.Count > 1 || (singleItems.Count == 1 && !AppSetting.ConfigRw.ValueAs<bool>(ConfigKeys.Key_NotShow_EditSame_Cl_Msg)))
                    {
                        using (var frm = new NewUpdateDjOfZcAndSbForm())
                        {
                            frm.HlItems = singleItems;
                            frm.View = View;
                            frm.UpdateAllCl = isSelect;
                            frm.Workspace = View.Workspace;
                            frm.Band();
                            frm.ShowDialog();
                        }
                    }
                }

                // Marks the row as needing recalculation once any price path has run.
                spHlItemInfo.Element.SetCalced(false, true);
            }
            return false;
        }


        /// <summary>
        /// Resolves a typed code into a replacement for the current row. It returns false when
        /// nothing matches and true once some replacement path has run.
        /// </summary>
        private bool AddCl(string bh)
        {
            // An anonymous object pairs the code with the list of matching catalog entries built
            // below.
            var gc = new
            {
                bh = bh,
                gcData = new List<XmItem>(),
            };
            List<RationData> rationDatas = null;
            // Starts empty so the count below stays valid in name-search mode, where no
            // supplementary rations are fetched.
            List<RationData> rationDatas1 = new List<RationData>();
            var xmProps = new string[] { WorkForm.XmPropName_LB, WorkForm.XmPropName_BH, WorkForm.XmPropName_DJ, WorkForm.XmPropName_DW, WorkForm.XmPropName_MC };
            // In name-search mode only the ration lookup is used. Otherwise supplementary rations
            // and Fxgc catalog entries whose IsMyBh accepts the code are also gathered.
            if (isRationNameSearchMode())
            {
                rationDatas = RationNavigationManager.GetRationData(gc.bh.ToString(), true, View.Text, false, false);
            }
            else
            {
                rationDatas = RationNavigationManager.GetRationData(gc.bh, true, View.Text, false, true);
                rationDatas1 = RationNavigationManager.GetBcRationDatas(gc.bh);
                var catalogs = this.Workspace.Document.As<GcCatalog>();
                catalogs.ForEachCatalogs<Fxgc>(ct =>
                {
                    if (ct.IsMyBh(gc.bh))
                    {
                        gc.gcData.Add(ct.GenerateXmForEditHl());
                    }
                }, true, true);
            }
            var count = rationDatas.Count + rationDatas1.Count + gc.gcData.Count;
            if (count <= 0)
            {
                return false;
            }
            // In name-search mode only rationDatas can make count positive, so its first element
            // always exists here.
            if (isRationNameSearchMode())
            {
                AddRationPackInfoNew(new Derived_Actions.AddRationPackInfoNew(View, rationDatas[0], InvokeDataActionKind.Repalce));
                return true;
            }
            // A single match from any one source replaces the row directly.
            if (count == 1)
            {
                if (rationDatas.Count == 1)
                {
                    AddRationPackInfoNew(new Derived_Actions.AddRationPackInfoNew(View, rationDatas[0], InvokeDataActionKind.Repalce));
                }
                else if (rationDatas1.Count == 1)
                {
                    AddRationPackInfoNew(new Derived_Actions.AddRationPackInfoNew(View, rationDatas1[0], InvokeDataActionKind.Repalce));
                }
                else
                {
                    var item = new RationData();
                    copyFrom(item, gc.gcData[0], false);
                    AddRationPackInfoNew(new Derived_Actions.AddRationPackInfoNew(View, item, InvokeDataActionKind.Repalce));
                }
                return true;
            }
            // Supplementary rations are merged into the catalog list, skipping any whose LB, BH,
            // DJ, DW and MC all equal an existing entry.
            if (rationDatas1.Count > 0)
            {
                foreach (var ration in rationDatas1)
                {
                    var bcConver = ration.ToXmItem();
                    if (gc.gcData.Exists(m => xmProps.All(p => Equals(m.GetPropValue(p), bcConver.GetPropValue(p)))))
                    {
                        continue;
                    }
                    gc.gcData.Add(ration.ToXmItem());
                }
                // Example: one catalog entry and one identical supplementary ration give count 2,
                // but after merging only one entry remains. With no rations, the row is then
                // replaced by the supplementary ration.
                if (gc.gcData.Count == 1 && rationDatas.Count == 0)
                {
                    AddRationPackInfoNew(new Derived_Actions.AddRationPackInfoNew(View, rationDatas1[0], InvokeDataActionKind.Repalce));
                    return true;
                }
            }
            // Several distinct matches remain, so the code, the rations and the merged list are
            // handed on together.
            deDingEquipConvertJj(gc.bh, rationDatas, gc.gcData);
            return true;
        }
    }
}
