/*
 * Turns the entries picked for each checked item group into project items, and takes that back, as
 * history steps. cmdOutput_Click takes the selector's chosen items, drops those whose Sfsys is
 * true and passes the rest to AddSelectGroup with tlRations. UndoGrHs and RedoGrHs both run inside
 * a GenAndSetMementoMonitor, report objects through MementoMonitorVistor.Notify before changing
 * them, and build a MementoMonitorHistory while the monitor is still open. RedoGrHs places each
 * selected entry by one of three paths, chosen by its Bh and Qdbh, the upjTsy5Svng and tNkTs5xrJEA
 * check boxes and AppSetting.CurProvince. It gathers the items it touches so CollectWorkW runs on
 * each of them once at the end.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2 : Form
    {
        private void cmdOutput_Click(object sender, System.EventArgs e)
        {
            IEnumerable<XmItem> groups = _selector.GetSelectDeItems();
            // A null result means nothing was chosen, so the click does nothing and _selectItems
            // keeps its previous value.
            if (groups == null)
            {
                return;
            }
            // The query is deferred, so Sfsys is read when AddSelectGroup enumerates _selectItems,
            // not at this line.
            _selectItems = from g in groups where !g.Sfsys select g;
            AddSelectGroup(tlRations);
        }

        #region 撤销

        /// <summary>
        /// For every checked group's DeItem, sets Sfhz, Sfgr and Sfcl back to false and runs
        /// ClearSelectedHs on it, then refreshes the view without a full reload.
        /// </summary>
        private HistoryMemento UndoGrHs(IDocumentWorkspace ws)
        {
            using (var x = new GenAndSetMementoMonitor())
            {
                foreach (var xmItemCgHsGroup in this.GetCheckedXmItemCgHsGroup())
                {
                    XmItem xmItem = xmItemCgHsGroup.DeItem;
                    // The item is reported ahead of the changes below; moving this after them
                    // would hand the monitor an item that is already altered.
                    MementoMonitorVistor.Notify(() => xmItem.Changed());
                    xmItem.Sfhz = false;
                    ClearSelectedHs(xmItem);
                    xmItem.Sfgr = false;
                    xmItem.Sfcl = false;
                }
                _documentWorkspace.RefreshView(false);
                // The history is created inside the using block, before the monitor is disposed.
                return new MementoMonitorHistory("恢复到工程计算");
            }
        }

        #endregion

        #region 重做

        /// <summary>
        /// Returns null when no group is checked, so no history step is made; otherwise it writes
        /// every selected entry of every checked group into the item tree.
        /// </summary>
        private HistoryMemento RedoGrHs(IDocumentWorkspace ws)
        {
            using (var monitor = new GenAndSetMementoMonitor())
            {
                // Each use of converHsItem's result is checked for null before it is placed.
                Func<CgHsItem, XmItem> converHsItem = GetRationItem;
                Func<CgHsItem, FyItem> convetHsItemFy = GetFyItem;
                var xmItemCheckedCgHsGroups = this.GetCheckedXmItemCgHsGroup();
                if (xmItemCheckedCgHsGroups.Count() == 0)
                {
                    return null;
                }
                // xmitems keeps each created or updated item once, so CollectWorkW runs a single
                // time per item after all groups are written.
                var xmitems = new List<XmItem>();
                MementoMonitorVistor.Notify(() => xmItemCheckedCgHsGroups.Select(g => g.DeItem.Changed()));
                // Holds the distinct target catalogs: for each checked DeItem, its Fxgc or Dwgc
                // ancestor according to Gchzfs. An item with no such ancestor, or any other Gchzfs
                // value, adds nothing. Example: three items under two Fxgc nodes give two
                // catalogs.
                var nextCatlogs = new List<GcCatalog>();

                foreach (var xi in xmItemCheckedCgHsGroups.Select(g => g.DeItem))
                {
                    GcCatalog gc = null;
                    if (Gchzfs == 工程汇总方式.分项工程)
                    {
                        gc = xi.ReversalParent<Fxgc>(false);
                    }
                    else if (Gchzfs == 工程汇总方式.单位工程)
                    {
                        gc = xi.ReversalParent<Dwgc>(false);
                    }
                    if (gc == null)
                    {
                        continue;
                    }
                    // Keeping each catalog once means a first-path entry is written once per
                    // catalog, not once per item beneath it.
                    if (nextCatlogs.Contains(gc))
                    {
                        continue;
                    }
                    nextCatlogs.Add(gc);
                }

                foreach (var item in xmItemCheckedCgHsGroups)
                {
                    foreach (var c in item.SelectedCgHsGroup)
                    {
                        // Null slots in SelectedCgHsGroup are skipped.
                        if (c == null)
                        {
                            continue;
                        }
                        var csItem = c.CurrentHsItem;
                        // The entry is linked back to its group before it is converted.
                        csItem.CgHsGroup = c;
                        XmItem dexm = null;
                        // flg stays true when the target item already existed and turns false once
                        // this pass creates it; only an existing item is reported with
                        // SetWorkWChnaged before its values are overwritten.
                        bool flg = true;

                        string bh = csItem.Bh;
                        // An entry with an empty Bh writes nothing and leaves dexm null.
                        if (!String.IsNullOrEmpty(bh))
                        {
                            string qdbh = csItem.Qdbh;

                            // First path: the entry has a Qdbh and upjTsy5Svng is unchecked, so it
                            // is written into the Cs item list of each catalog in nextCatlogs.
                            if (!String.IsNullOrEmpty(qdbh) && !this.upjTsy5Svng.Checked)
                            {
                                foreach (var gc in nextCatlogs)
                                {
                                    var qdxm = gc.GetXmList(XmListType.Cs);
                                    if (qdxm == null)
                                    {
                                        continue;
                                    }
                                    // An entry counts as existing until this catalog creates it.
                                    flg = true;

                                    // When IsQdjj is true the entry goes under a parent whose Bh
                                    // equals Qdbh, created when missing; otherwise it is placed
                                    // directly in the catalog's list.
                                    if (_documentWorkspace.Document.IsQdjj())
                                    {
                                        XmItem qdxmItem = qdxm.Find(qdxm2 => qdxm2.Bh == qdbh);
                                        if (qdxmItem == null)
                                        {
                                            // A new parent comes from AddQdFromLibrary when
                                            // UseQdLibrary is set, else it is a blank item from
                                            // qdxm.Add; either way it takes code, name and unit
                                            // from the entry and Yssl of 1.
                                            if (UseQdLibrary)
                                            {
                                                qdxmItem = AddQdFromLibrary(qdxm, csItem.Qdbh);
                                            }
                                            else
                                            {
                                                qdxmItem = qdxm.Add();
                                            }
                                            qdxmItem.Bh = csItem.Qdbh;
                                            qdxmItem.Mc = csItem.Qdmc;
                                            qdxmItem.Dw = csItem.Qddw;
                                            qdxmItem.Yssl = 1d;
                                            qdxmItem.LB = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(178434);
                                            qdxmItem.CollectWorkW();
                                            qdxmItem.SetSzhChanged();
                                            // Only a newly created parent is reported here; an
                                            // existing one is not.
                                            MementoMonitorVistor.Notify(() => qdxmItem.Changed());
                                        }

                                        dexm = qdxmItem.Items.Find(x => x.Bh == bh);
                                        if (dexm == null)
                                        {
                                            dexm = converHsItem(csItem);
                                            if (dexm != null)
                                            {
                                                qdxmItem.Items.Add(dexm);
                                            }
                                            // flg is cleared even when conversion gives null; the
                                            // null check below then skips this catalog.
                                            flg = false;
                                        }
                                    }
                                    else
                                    {
                                        dexm = qdxm.Find(x => x.Bh == bh);
                                        if (dexm == null)
                                        {
                                            dexm = converHsItem(csItem);
                                            // With UseQdLibrary, a converted item whose Sfsys is
                                            // true has it cleared before AddUnderQdFromLibrary
                                            // places it under the parent coded Qdbh.
                                            if (UseQdLibrary && dexm != null && dexm.Sfsys)
                                            {
                                                dexm.Sfsys = false;
                                            }
                                            if (dexm != null)
                                            {
                                                if (UseQdLibrary)
                                                {
                                                    AddUnderQdFromLibrary(qdxm, csItem.Qdbh, dexm);
                                                }
                                                else
                                                {
                                                    qdxm.Add(dexm);
                                                }
                                                flg = false;
                                            }
                                        }
                                    }

                                    if (dexm == null)
                                    {
                                        continue;
                                    }
                                    if (flg)
                                    {
                                        MementoMonitorVistor.Notify(() => dexm.SetWorkWChnaged());
                                    }
                                    // New and existing items alike take WorkW, Ysf and Yssl from
                                    // the entry, once per catalog.
                                    dexm.ChangeWorkW(csItem.WorkW);
                                    dexm.ChangeYsf(csItem.Ysf);
                                    dexm.ChangeYssl(csItem.Yssl);
                                    if (!xmitems.Contains(dexm))
                                    {
                                        xmitems.Add(dexm);
                                    }
                                }

                                // Hsbh is set even if no catalog received the entry; under 单位工程
                                // summary Sfhz is also turned off.
                                item.DeItem.Hsbh = bh;
                                if (Gchzfs == 工程汇总方式.单位工程)
                                {
                                    item.DeItem.Sfhz = false;
                                }
                            }
                            else if (AppSetting.CurProvince == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173128))
                            {
                                // Second path, for one province setting: the entry is passed
                                // through GetFyItem, whose result is not kept here, and DeItem's
                                // Sfhz, Sfgr, Sfcl and Hsbh are set from the entry's Lx and Bh;
                                // dexm stays null.
                                convetHsItemFy(csItem);
                                item.DeItem.Sfhz = false;
                                if (csItem.Lx == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(324852))
                                {
                                    item.DeItem.Sfgr = true;
                                }
                                if (csItem.Lx == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(323320))
                                {
                                    item.DeItem.Sfcl = true;
                                }
                                item.DeItem.Hsbh = csItem.Bh;
                            }
                            else
                            {
                                // Third path: unless tNkTs5xrJEA is checked and GrQd.Find knows
                                // the entry's Bh, the item goes into DeItem's own list, reusing a
                                // matching sibling when there is one.
                                if (!tNkTs5xrJEA.Checked || GrQd.Find(csItem.Bh) == null)
                                {
                                    var xm = item.DeItem.OwnerAs<XmList>();
                                    // Depending on AppSetting.CurProvince, an existing sibling is matched by code or
                                    // by name against the entry's code.
                                    if (AppSetting.CurProvince.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173108)))
                                    {
                                        dexm = xm.Find(ss1 => ss1.Bh == bh);
                                    }
                                    else
                                    {
                                        dexm = xm.Find(ss1 => ss1.Mc == bh);
                                    }
                                    if (dexm == null)
                                    {
                                        dexm = converHsItem(csItem);
                                        if (dexm != null)
                                        {
                                            // IndexInList() + 1 puts the new item directly below
                                            // DeItem. Example: DeItem at index 4 gives a new item
                                            // at index 5, and later items move down by one.
                                            xm.Insert(item.DeItem.IndexInList() + 1, dexm);
                                            flg = false;
                                        }
                                    }
                                }
                                else if (tNkTs5xrJEA.Checked && GrQd.Find(csItem.Bh) != null)
                                {
                                    // Otherwise the item goes under a parent coded like the GrQd
                                    // match, looked up in the list that holds DeItem's Parent and
                                    // created when missing; DeItem's Rwz records that code.
                                    var qd = (GrQd)GrQd.Find(csItem.Bh);
                                    var xmList = item.DeItem.Parent.OwnerAs<XmList>();
                                    XmItem qdxm = xmList.FirstOrDefault(y => y.Bh == qd.Bh);
                                    if (qdxm == null)
                                    {
                                        qdxm = xmList.Add();
                                        qdxm.Bh = qd.Bh;
                                        qdxm.Yssl = 1;
                                        qdxm.Mc = qd.Mc;
                                        qdxm.Dw = qd.Dw;
                                        qdxm.CollectWorkW();
                                        qdxm.ChangeCheckState(true);
                                        MementoMonitorVistor.Notify(() => qdxm.Changed());
                                    }
                                    item.DeItem.Rwz = qd.Bh;
                                    dexm = qdxm.Items.Find(x => x.Bh == bh);
                                    if (dexm == null)
                                    {
                                        dexm = converHsItem(csItem);
                                        flg = false;
                                        if (dexm != null)
                                        {
                                            qdxm.Items.Add(dexm);
                                            MementoMonitorVistor.Notify(() => dexm.Changed());
                                        }
                                    }
                                }

                                if (dexm != null)
                                {
                                    // The same test as the branch above decides this, so DeItem
                                    // records the item's Szh with AddGrHs only when the item was
                                    // placed beside DeItem, and removes it when the item sits
                                    // under a GrQd parent.
                                    if (!tNkTs5xrJEA.Checked || GrQd.Find(csItem.Bh) == null)
                                    {
                                        item.DeItem.AddGrHs(dexm.Szh);
                                    }
                                    else
                                    {
                                        item.DeItem.RemoveGrHs(dexm.Szh);
                                    }
                                    if (flg)
                                    {
                                        MementoMonitorVistor.Notify(() => dexm.SetWorkWChnaged());
                                    }
                                    dexm.ChangeWorkW(csItem.WorkW);
                                    // Unlike the first path, Yssl is not copied from the entry
                                    // here.
                                    dexm.ChangeYsf(csItem.Ysf);
                                }
                                if (dexm != null && !xmitems.Contains(dexm))
                                {
                                    xmitems.Add(dexm);
                                }
                                item.DeItem.Hsbh = bh;
                                if (Gchzfs == 工程汇总方式.单位工程)
                                {
                                    item.DeItem.Sfhz = false;
                                }
                            }
                        }

                        // After the first path dexm holds the item from the last catalog handled,
                        // or null, so CollectCheckState runs on at most one item per entry.
                        XmItem ds = dexm;
                        if (ds != null)
                        {
                            ds.CollectCheckState();
                        }
                    }
                }
                // Work values are collected only after every group is written, once per distinct
                // item in xmitems.
                xmitems.ForEach(s => s.CollectWorkW());
                // Undo and redo steps use the same history name.
                return new MementoMonitorHistory("恢复到工程计算");
            }
        }
        #endregion
    }
}
