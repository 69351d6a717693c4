/*
 * Turns the CgHs groups checked in the form into edits of the project tree and returns them as one
 * history entry. aControlToGenerateHistoryMemento first collects three things from
 * GetCheckedCgHsGroups: the checked Xm items, their ancestor catalogs and the CgHsItem of each
 * selected group. Each CgHsItem with a non-empty xmtype then takes one of three paths. It is
 * merged into a list item in each catalog's Cs list, handed to CreateFyItem, or given an item
 * beside or under each checked Xm. Mementos of items that already exist are passed to
 * MementoMonitorVistor ahead of their edits, and each touched item gets 工程量清单 once at the end.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm : Form
    {

        private HistoryMemento aControlToGenerateHistoryMemento(IDocumentWorkspace doc)
        {
            // The using scope covers every edit and also the creation of the returned
            // MementoMonitorHistory, so the monitor is still open when that history is built.
            using (new GenAndSetMementoMonitor())
            {
                GcCatalog xmWj;
                XmItem xmItem;
                CgHsItem cgHsItem1;
                GcCatalog gcCatalog;
                // Gets the group's Xm once per selected non-null CgHsGroup, so an Xm with two
                // selected groups appears twice and is processed twice in the later loops.
                var tempList01 = new List<XmItem>();
                // Distinct items filled from a CgHsItem; each gets 工程量清单 called once after all
                // CgHsItems have been applied.
                var gjTableCode = new List<XmItem>();
                // One entry per selected group whose GetHsItem result is not null, in group order;
                // duplicates are kept.
                var cgHsItemList = new List<CgHsItem>();
                // Distinct ancestor catalogs of the checked Xm items; the merge path visits each
                // of them for every CgHsItem.
                var gcWjList = new List<GcCatalog>();
                var xmItemCheckedCgHsGroups = GetCheckedCgHsGroups();

                // With no checked group nothing is notified or edited, and the caller receives
                // null instead of a history entry.
                if (xmItemCheckedCgHsGroups.Count() == 0)
                {
                    return null;
                }
                // The current mementos of every checked Xm are handed to the monitor as a lambda
                // before any edit below runs.
                MementoMonitorVistor.Notify(() => xmItemCheckedCgHsGroups.Select((i) => i.Xm.GetMemento()));
                foreach (XmItem groupOfXm in xmItemCheckedCgHsGroups.Select((i) => i.Xm))
                {
                    xmWj = null;
                    // The mode picks which ancestor counts as the catalog: Fxgc under 合并汇总, Dwgc
                    // under 单位工程; any other mode leaves xmWj null and the Xm is skipped.
                    if (常用方法.工程计价模式决策支持() == 工程汇总方式.合并汇总)
                    {
                        xmWj = groupOfXm.ReversalParent<Fxgc>(false);
                    }
                    else if (常用方法.工程计价模式决策支持() == 工程汇总方式.单位工程)
                    {
                        xmWj = groupOfXm.ReversalParent<Dwgc>(false);
                    }
                    if (xmWj == null)
                    {
                        continue;
                    }
                    // Keeps one entry per catalog when several Xm share the same ancestor.
                    if (gcWjList.Contains(xmWj) == false)
                    {
                        gcWjList.Add(xmWj);
                    }
                }

                foreach (XmItemCgHsGroup xmItemCgHsGroup1 in xmItemCheckedCgHsGroups)
                {
                    foreach (CgHsGroup cgHsGroup in xmItemCgHsGroup1.SelectedCgHsGroup)
                    {
                        if (cgHsGroup == null)
                        {
                            continue;
                        }
                        xmItem = null;
                        // GetHsItem runs twice for the group, once for the cast kept here and once
                        // for AttachHsGroup.
                        cgHsItem1 = (CgHsItem)GetHsItem(cgHsGroup);
                        xmItem = (XmItem)xmItemCgHsGroup1.Xm;
                        AttachHsGroup(GetHsItem(cgHsGroup), cgHsGroup);
                        // A null item still has its Xm recorded below, so tempList01 can be longer
                        // than cgHsItemList.
                        if (cgHsItem1 != null)
                        {
                            cgHsItemList.Add(cgHsItem1);
                        }
                        if (xmItem != null)
                        {
                            tempList01.Add(xmItem);
                        }
                    }
                }
                // Adds any catalog of a recorded Xm not yet in gcWjList, using the same mode rule
                // as the first loop.
                foreach (XmItem xmItem2 in tempList01)
                {
                    gcCatalog = null;
                    if (常用方法.工程计价模式决策支持() == 工程汇总方式.合并汇总)
                    {
                        gcCatalog = xmItem2.ReversalParent<Fxgc>(false);
                    }
                    else if (常用方法.工程计价模式决策支持() == 工程汇总方式.单位工程)
                    {
                        gcCatalog = xmItem2.ReversalParent<Dwgc>(false);
                    }
                    if (gcCatalog == null)
                    {
                        continue;
                    }
                    if (gcWjList.Contains(gcCatalog))
                    {
                        continue;
                    }
                    gcWjList.Add(gcCatalog);
                }

                // An empty xmtype skips the CgHsItem entirely and leaves dexm null, so nothing is
                // refreshed for it.
                foreach (CgHsItem hsitem in cgHsItemList)
                {
                    XmItem dexm = null;
                    // True means dexm already existed; it turns false when the item is created
                    // here, which decides whether its prior memento is notified.
                    var objSignal = true;
                    var xmtype = hsitem.GetDataFieldValue<string>("xmtype");
                    if (string.IsNullOrEmpty(xmtype) == false)
                    {
                        var qdfylbbh = hsitem.GetDataFieldValue<string>("qdbh");
                        // Merge path, taken when qdbh has a value and chkNotMergeQd is unchecked.
                        if (string.IsNullOrEmpty(qdfylbbh) == false && chkNotMergeQd.Checked == false)
                        {
                            foreach (GcCatalog gcWj in gcWjList)
                            {
                                // Only the Cs list of each catalog is searched; a catalog without
                                // one is skipped.
                                var xmList = (XmList)gcWj.XmListOfType(XmListType.Cs);
                                if (xmList == null)
                                {
                                    continue;
                                }
                                XmItem existingQdxm = xmList.Find((m) => IsQdItem(m, qdfylbbh));
                                if (existingQdxm == null)
                                {
                                    existingQdxm = CreateQdItem(xmList, qdfylbbh);
                                    SetQdbh(existingQdxm, qdfylbbh);
                                    SetQdName(existingQdxm, GetQdName(hsitem));
                                    SetQdUnit(existingQdxm, GetQdUnit(hsitem));
                                    // A newly created list item starts at quantity 1 and is
                                    // refreshed and calculated before its memento is notified.
                                    SetQuantity(existingQdxm, 1d);
                                    SetQdRemark(existingQdxm, "UNREADABLE");
                                    RefreshQd(existingQdxm);
                                    CalculateQd(existingQdxm);
                                    MementoMonitorVistor.Notify(() => existingQdxm.GetMemento());
                                }
                                objSignal = true;
                                // Searches the list item's 列集 for an item of this xmtype; a
                                // missing one is built by CreateDeItem and appended with objSignal
                                // false, so no prior memento is notified for it.
                                dexm = ((GList<XmItem>)existingQdxm.列集).Find((m) => IsDeItem(m, xmtype));
                                if (dexm == null)
                                {
                                    dexm = CreateDeItem(hsitem);
                                    if (dexm != null)
                                    {
                                        ((GList<XmItem>)existingQdxm.列集).Add(dexm);
                                    }
                                    objSignal = false;
                                }
                                if (dexm == null)
                                {
                                    continue;
                                }
                                if (objSignal == true)
                                {
                                    MementoMonitorVistor.Notify(() => dexm.GetMemento());
                                }
                                // Fields are copied from the CgHsItem's memento, then 清单费用 and 指引号
                                // are set; only this path sets 指引号.
                                CovertXmDataField(dexm, hsitem.GetMemento());
                                set清单费用(dexm, get清单费用(hsitem));
                                set指引号(dexm, get指引号(hsitem));
                                if (gjTableCode.Contains(dexm) == false)
                                {
                                    gjTableCode.Add(dexm);
                                }
                            }
                            // After all catalogs are handled, each recorded Xm takes the xmtype,
                            // and under 单位工程 it is also unchecked.
                            foreach (XmItem xmItem2 in tempList01)
                            {
                                SetXmType(xmItem2, xmtype);
                                if (常用方法.工程计价模式决策支持() == 工程汇总方式.单位工程)
                                {
                                    SetChecked(xmItem2, false);
                                }
                            }
                        }
                        else if (公用方法.后台工程量计算还是用户修改工程量() == "1")
                        {
                            CreateFyItem(hsitem);
                            tempList01.ForEach((i) => ApplyHsItem(i, hsitem));
                        }
                        else
                        {
                            // Each recorded Xm is handled in turn; dexm is reassigned in both
                            // branches, so it never carries over from one Xm to the next.
                            foreach (XmItem xmItem3 in tempList01)
                            {
                                objSignal = true;
                                // With chkUseGrQd checked and a GrQd found for the xmtype, the Xm
                                // is moved under a list item carrying the GrQd code, in the list
                                // that owns its parent item.
                                if (chkUseGrQd.Checked && FindGrQd(xmtype) != null)
                                {
                                    var grQd = (GrQd)FindGrQd(xmtype);
                                    var xmList = ((QObject)GetParentItem(xmItem3)).OwnerAs<XmList>();
                                    XmItem existingQdxm = xmList.FirstOrDefault((m) => IsQdItem(m, GetGrQdCode(grQd)));
                                    if (existingQdxm == null)
                                    {
                                        // A missing one is appended through Add and given the GrQd
                                        // code, name, unit and quantity 1, then refreshed and
                                        // locked before its memento is notified.
                                        existingQdxm = xmList.Add();
                                        SetQdbh(existingQdxm, GetGrQdCode(grQd));
                                        SetQuantity(existingQdxm, 1d);
                                        SetQdName(existingQdxm, GetGrQdName(grQd));
                                        SetQdUnit(existingQdxm, GetGrQdUnit(grQd));
                                        RefreshQd(existingQdxm);
                                        LockQd(existingQdxm, true);
                                        MementoMonitorVistor.Notify(() => existingQdxm.GetMemento());
                                    }
                                    MoveToGrQd(xmItem3, GetGrQdCode(grQd));
                                    dexm = ((GList<XmItem>)existingQdxm.列集).Find((m) => IsDeItem(m, xmtype));
                                    if (dexm == null)
                                    {
                                        // As on the other creation paths, a null result of
                                        // CreateDeItem adds nothing.
                                        dexm = CreateDeItem(hsitem);
                                        objSignal = false;
                                        if (dexm != null)
                                        {
                                            ((GList<XmItem>)existingQdxm.列集).Add(dexm);
                                            // A new item's memento is notified right after it is
                                            // added; objSignal false keeps it from being notified
                                            // a second time below.
                                            MementoMonitorVistor.Notify(() => dexm.GetMemento());
                                        }
                                    }
                                }
                                else
                                {
                                    // Without GrQd, the item is looked up in the list that owns
                                    // the Xm itself, and the setting chooses IsDeItem or
                                    // IsHsDeItem as the match.
                                    var xmList = xmItem3.OwnerAs<XmList>();
                                    if (string.Equals(公用方法.后台工程量计算还是用户修改工程量(), "UNREADABLE"))
                                    {
                                        dexm = xmList.Find((m) => IsDeItem(m, xmtype));
                                    }
                                    else
                                    {
                                        dexm = xmList.Find((m) => IsHsDeItem(m, xmtype));
                                    }
                                    if (dexm == null)
                                    {
                                        dexm = CreateDeItem(hsitem);
                                        if (dexm != null)
                                        {
                                            // InsertDeItem places the new item relative to
                                            // xmItem3; objSignal turns false only when an item was
                                            // actually created.
                                            InsertDeItem(xmItem3, dexm);
                                            objSignal = false;
                                        }
                                    }
                                }
                                if (dexm != null)
                                {
                                    // Repeats the GrQd test to choose between SetGrDeCode and
                                    // SetDeCode on the Xm.
                                    if (chkUseGrQd.Checked && FindGrQd(xmtype) != null)
                                    {
                                        SetGrDeCode(xmItem3, GetDeCode(dexm));
                                    }
                                    else
                                    {
                                        SetDeCode(xmItem3, GetDeCode(dexm));
                                    }
                                    if (objSignal == true)
                                    {
                                        MementoMonitorVistor.Notify(() => dexm.GetMemento());
                                    }
                                    // Unlike the merge path, 指引号 is not set here.
                                    CovertXmDataField(dexm, hsitem.GetMemento());
                                    set清单费用(dexm, get清单费用(hsitem));
                                    if (gjTableCode.Contains(dexm) == false)
                                    {
                                        gjTableCode.Add(dexm);
                                    }
                                }
                                // The xmtype and the unchecking apply even when no item was found
                                // or created.
                                SetXmType(xmItem3, xmtype);
                                if (常用方法.工程计价模式决策支持() == 工程汇总方式.单位工程)
                                {
                                    SetChecked(xmItem3, false);
                                }
                            }
                        }
                    }
                    // dexm holds the item from the last catalog or Xm handled for this CgHsItem,
                    // so only that item is refreshed here.
                    if (dexm != null)
                    {
                        RefreshDeItem(dexm);
                    }
                }

                // Runs once per distinct item, after every CgHsItem has been applied.
                gjTableCode.ForEach((i) => { i.工程量清单(); });

                var str = "";
                // Names are joined with no separator, in cgHsItemList order; for example, items
                // named A and B give "AB".
                cgHsItemList.ForEach((i) => { str += GetDeHuanName(i); });
                OnChangeToDeHuanString(str);

                // Built inside the monitor scope with a fixed label.
                return new MementoMonitorHistory("更新系统账套到方案文件");
            }
        }
    }
}
