/*
 * Adds a listing item built from a listing data record to the bill-quantity tree, or overwrites an
 * existing item with it. PerformAction asks ResolveAppendItem whether to create or replace. A new
 * item is filled, inserted as a tree node and reported to the runner. A replaced item has its old
 * state captured as mementos and pushed as one undo group. Tree updates happen between
 * BeginUnboundLoad and EndUnboundLoad, and the affected node is focused and expanded afterwards.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{

    /// <summary>
    /// An add action for ListingData records, run against the tree list of the bill-quantity form.
    /// </summary>
    public class AddListingPackInfo : AddData<ListingData>
    {
        public AddListingPackInfo(BillQuantityForm form, ListingData data,
            InvokeDataActionKind kind) :
            base(form, data, kind)
        {
        }

        /// <summary>
        /// Always returns null, whether it stops early or finishes; the undo record for a
        /// replacement is handed to the runner instead.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if ((workspace != null) && (workspace.Document != null) &&
                ((Document) workspace.Document).IsReadOnly)
            {
                return null;
            }
            TreeListNode newParent = null;
            // The tree must be checked before BeginUnboundLoad. Every later exit, including the
            // early return for a childless unit project, passes through the finally block, which
            // ends the load.
            CheckTreeList();
            OperatingTreeList.BeginUnboundLoad();
            string oldMc = null;
            // Copies SourceData into an item. With a memento list, it records the property change
            // and each existing feature and work-content deletion first, so undo can restore the
            // old state. With null, as for a brand-new item, nothing is recorded.
            System.Func<XmItem, List<IMemento>, bool> upQdXh = delegate(XmItem NewQdxb, List<IMemento> mtlist)
            {
                if (mtlist != null)
                {
                    mtlist.Add(NewQdxb.GenerateMemento(MementoKind.ChangedPropValue));
                    if (NewQdxb.XmTz.XmTzItems.Count > 0)
                    {
                        // Deletions are recorded from the last item to the first, and all of them
                        // are recorded before the lists are cleared below.
                        for (int i = NewQdxb.XmTz.XmTzItems.Count - 1; i >= 0; i--)
                        {
                            mtlist.Add(NewQdxb.XmTz.XmTzItems[i].GenerateMemento(MementoKind.Delete));
                        }
                    }
                    for (int i = NewQdxb.GZNRS.GzNrItems.Count - 1; i >= 0; i--)
                    {
                        mtlist.Add(NewQdxb.GZNRS.GzNrItems[i].GenerateMemento(MementoKind.Delete));
                    }
                }
                // After the generic copy, ZJFS is taken from the current setting and JqKwl is
                // recomputed from the item's BH, so both come from the current setting and the
                // code rather than the source record.
                DataConvertUtils.Data2QdItem(SourceData, NewQdxb);
                NewQdxb.ZJFS = GetCurZJFS();
                NewQdxb.JqKwl = 土石方工程配置帮助者.QdIsTfGc(NewQdxb.BH);
                if (NewQdxb.XmTz.XmTzItems.Count > 0)
                {
                    // The lists are cleared and rebuilt, so the item ends with exactly the
                    // source's features and work contents. Only MC is copied into each new entry.
                    NewQdxb.XmTz.XmTzItems.Clear();
                }
                foreach (XmtzData tz in SourceData.Xmtz)
                {
                    XmTzItem xItem = new XmTzItem();
                    xItem.MC = tz.MC;
                    NewQdxb.XmTz.XmTzItems.Add(xItem);
                    if (mtlist != null)
                    {
                        mtlist.Add(xItem.GenerateMemento(MementoKind.Add));
                    }
                }

                if (NewQdxb.GZNRS.GzNrItems.Count > 0)
                {
                    NewQdxb.GZNRS.GzNrItems.Clear();
                }
                foreach (GznrData gz in SourceData.GZNRS)
                {
                    GzNrItem gItem = new GzNrItem();
                    gItem.MC = gz.MC;
                    NewQdxb.GZNRS.GzNrItems.Add(gItem);
                    if (mtlist != null)
                    {
                        mtlist.Add(gItem.GenerateMemento(MementoKind.Add));
                    }
                }
                return true;
            };
            try
            {
                // This check only shows a message; the action still continues afterwards.
                if (((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>("Form_Listing_ParetoAnalysis_CondQdbh_Auto") &&
                    QdClassifyHelper.IsCsXmByBm(QdBmUtils.GetYbh(SourceData.BH)))
                {
                    SysUtils.ShowCxMsg("Form_Listing_ParetoAnalysis_CondQdbh_Error",
                        SourceData.BH);
                }
                // In unit-project summary mode on the Fbfx list, a Dwgc catalog with no children
                // cannot take the item, so the action stops here.
                if ((AppSetting.CurCalcHzFs == 工程汇总方式.单位工程) && (View.XmListType == XmListType.Fbfx) &&
                    ((workspace.ActiveCatalog is Dwgc) && !((Element) workspace.ActiveCatalog).HasChild()))
                {
                    MessageBox.Show("Form_Listing_AddListingPack_Species_No_Add",
                        "Form_Listing_AddListingPack_Species_No_Add_Title", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return null;
                }
                InvokeDataActionKind auto = InvokeDataActionKind.Auto;
                using (GenAndSetMementoMonitor mtlist = new GenAndSetMementoMonitor())
                {
                    TreeListNode anchorNode;
                    TreeListNode appendParent;
                    // auto tells which branch runs. Add means a fresh item placed after anchorNode
                    // or under appendParent; anything else means NewXmItem already exists and is
                    // replaced.
                    XmItem NewXmItem = ResolveAppendItem(XmElementType.Qdx, ActionKind,
                        out auto, out anchorNode, out appendParent);

                    if (auto == InvokeDataActionKind.Add)
                    {
                        upQdXh(NewXmItem, null);
                        // Only when CheckBandNode passes is a node created; otherwise newParent
                        // stays null and nothing is focused at the end.
                        if (CheckBandNode(NewXmItem))
                        {
                            TreeListNode node1 = (TreeListNode)((anchorNode != null)
                                ? (object) OperatingTreeList.InsertObject(anchorNode, NewXmItem,
                                    InsertNodePosition.inpAfter)
                                : ((cxTreeListPlus)OperatingTreeList).AppendObjectPlus(appendParent, NewXmItem));
                            newParent = node1;
                        }
                        // NewQdXh runs after the item's fields are filled, in both branches.
                        if (NewXmItem.IsQdx())
                        {
                            NewXmItem.NewQdXh();
                        }
                        TryShowCombineForm(workspace, NewXmItem, InvokeDataActionKind.Add);
                        ((IRuner) workspace.Runer).PerformElementAdd(NewXmItem);
                        View.ShowDefaultActivePage = false;
                    }
                    else
                    {
                        // When NotUpdateMc is set, the name copied from the source is discarded
                        // and the item keeps its previous MC.
                        oldMc = NewXmItem.MC;
                        upQdXh(NewXmItem, mtlist);
                        if (AppSetting.GclSetting.NotUpdateMc)
                        {
                            NewXmItem.MC = oldMc;
                        }
                        TryShowCombineForm(workspace, NewXmItem, InvokeDataActionKind.Repalce);
                        // The undo group is created only if mementos were recorded, so a
                        // replacement that records nothing leaves no empty undo step.
                        if (mtlist.Count > 0)
                        {
                            // 保存撤销
                            ((IRuner) workspace.Runer).PerformAction((w) => new ElementHistoryMementoGroup("Undo_Msg_Listing_Add_Species", mtlist), false);
                        }
                        if (NewXmItem.IsQdx())
                        {
                            NewXmItem.NewQdXh();
                        }
                        View.RefreshActiveExpansionView(true);
                        // A replaced item keeps its existing node, so anchorNode becomes the node
                        // to refill, focus and expand.
                        newParent = anchorNode;
                    }
                    // newParent may be null here when a new item failed CheckBandNode.
                    AddChildNodes(OperatingTreeList, newParent, NewXmItem);
                }
            }
            finally
            {
                OperatingTreeList.EndUnboundLoad();
                if (newParent != null)
                {
                    FocuseThisNode(newParent);
                    newParent.ExpandAll();
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing unless the configuration flag it reads is true. Otherwise it opens the
        /// combine form for the item, marks the item's calculation state false and recalculates the
        /// active catalog.
        /// </summary>
        private void TryShowCombineForm(IDocumentWorkspace workspace, XmItem item,
            InvokeDataActionKind kind = InvokeDataActionKind.Add)
        {
            if (!((ConfigRw)AppSetting.ConfigRw).ValueAs<bool>(""))
            {
                return;
            }
            GuideActionHelper.ShowCombineForm("", item, workspace);
            item.SetCalcState(false);
            ((ICalcer) workspace.Calcer).CalcActiveCatalog(false);
        }
    }


}
