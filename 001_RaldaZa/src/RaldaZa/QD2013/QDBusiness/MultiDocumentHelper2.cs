/*
 * Links each shenDing catalog, XmItem, HLItem and FyItem to a songShen counterpart by pointing its
 * Relational* reference at that element and setting RelationalId to the songShen Ident. It then
 * places zeroed clones of songShen content into the shenDing document. Init matches by Name, BH,
 * MC and BL when no shenDing catalog carries a RelationalId, then fills the inherited
 * dictionaries. The songShen dictionaries are keyed by Ident and the shenDing ones by
 * RelationalId, so one songShen Ident finds its shenDing partner. ProcessMultiDocuments relates by
 * id and then adds virtual catalogs, items and fee items under the shenDing parents found through
 * those links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness
{
    public class MultiDocumentHelper2 : MultiDocumentHelperBase
    {
        /// <summary>
        /// Set only by the two-document constructor and read by MakeCatalogRelationshipByName and
        /// CalulateMultiDocuments; Init and GenerateSsSdDic work on the documents passed to them
        /// instead.
        /// </summary>
        private readonly Document songShenDocument;
        private readonly Document shenDingDocument;

        /// <summary>
        /// Leaves both document fields null; CalulateMultiDocuments tolerates that through its
        /// null-conditional calls.
        /// </summary>
        public MultiDocumentHelper2()
        {
        }

        public MultiDocumentHelper2(Document songShenDoc, Document shenDingDoc)
        {
            songShenDocument = songShenDoc;
            shenDingDocument = shenDingDoc;
        }

        // 旧模式文件（审定文件无关联记录）：按名称、编号补上关联，再生成字典
        public void Init(Document songShenDoc, Document shenDingDoc)
        {
            // Old-mode test: true when no shenDing catalog has a RelationalId, and also when it
            // has no catalogs at all, since All is true on an empty list. Name matching then links
            // Dxgc and Dwgc pairs, and each linked Dwgc pair also gets item and fee matching.
            if (songShenDoc != null && shenDingDoc != null && GetAllCatalogsInDocument<GcCatalog>(shenDingDoc).All(p => p.RelationalId == 0L))
            {
                MakeCatalogRelationshipByName();
                foreach (Dwgc sdDwgc in GetAllCatalogsInDocument<Dwgc>(shenDingDoc))
                {
                    Dwgc ssDwgc = sdDwgc.RelationalCatalog as Dwgc;
                    if (ssDwgc != null)
                    {
                        MakeXmItemRelationship(ssDwgc, sdDwgc);
                        MakeFyItemRelationship(ssDwgc, sdDwgc);
                    }
                }
            }
            // The dictionaries are built after any name matching, so shenDing entries are keyed by
            // the RelationalId just written; shenDing elements whose RelationalId is still 0 are
            // left out.
            GenerateSsSdDic(songShenDoc, shenDingDoc);
        }

        public void ProcessMultiDocuments()
        {
            // Relations come first, because both Generate steps locate a shenDing parent by
            // comparing its RelationalCatalog or RelationalItem with the songShen parent.
            MakeRelationshipById();
            GenerateVirtualCatalog();
            GenerateVirtualXmAndFyItem();
        }

        // 两个文件都待重算
        public void CalulateMultiDocuments()
        {
            songShenDocument?.SetCalcedFalse(true);
            shenDingDocument?.SetCalcedFalse(true);
        }

        // 审定项的 RelationalId 按关联重写，无关联的为 0
        public void UpdateLianJieInfo()
        {
            // Only values of the four ShenDing dictionaries are rewritten. A link cleared in the
            // object model resets RelationalId to 0, while the dictionary keys stay as they were.
            foreach (GcCatalog p in ShenDingCataDic.Values)
            {
                p.RelationalId = p.RelationalCatalog == null ? 0L : p.RelationalCatalog.Ident;
            }
            foreach (XmItem p in ShenDingXmItemDic.Values)
            {
                p.RelationalId = p.RelationalItem == null ? 0L : p.RelationalItem.Ident;
            }
            foreach (HLItem p in ShenDingHlDic.Values)
            {
                p.RelationalId = p.RelationalHl == null ? 0L : p.RelationalHl.Ident;
            }
            foreach (FyItem p in ShenDingFyDic.Values)
            {
                p.RelationalId = p.RelationalFyItem == null ? 0L : p.RelationalFyItem.Ident;
            }
        }

        // 把两个文件中名称相同的单项工程及其下名称相同的单位工程关联起来
        public void MakeCatalogRelationshipByName()
        {
            List<Dxgc> list = GetAllCatalogsInDocument<Dxgc>(songShenDocument);
            List<Dxgc> list2 = GetAllCatalogsInDocument<Dxgc>(shenDingDocument);
            foreach (Dxgc ssDxgc in list)
            {
                // The first shenDing Dxgc with an equal Name wins. If that one is already linked,
                // this songShen Dxgc stays unlinked even if a later catalog has the same name.
                // Dwgc children are matched only inside a newly linked Dxgc pair.
                Dxgc dxgc = list2.Find((Dxgc p) => p.Name == ssDxgc.Name);
                if (dxgc != null && dxgc.RelationalCatalog == null)
                {
                    MakeCatalogRelationship(ssDxgc, dxgc);
                    List<Dwgc> list3 = GetAllCatalogsInDocument<Dwgc>(ssDxgc);
                    List<Dwgc> list4 = GetAllCatalogsInDocument<Dwgc>(dxgc);
                    foreach (Dwgc ssDwgc in list3)
                    {
                        Dwgc matchedDwgc = list4.Find((Dwgc p) => p.Name == ssDwgc.Name);
                        if (matchedDwgc != null && matchedDwgc.RelationalCatalog == null)
                        {
                            MakeCatalogRelationship(ssDwgc, matchedDwgc);
                        }
                    }
                }
            }
        }

        // 生成 songShen 和 shenDing 的目录、项目、清单、费用的字典
        public void GenerateSsSdDic(Document songShenDoc, Document shenDingDoc)
        {
            if (songShenDoc != null)
            {
                // Every songShen element is stored under its own Ident; the two true flags go to
                // the ForEach calls unchanged.
                songShenDoc.ForEachCatalogs<GcCatalog>(AddSongShenCatalog, true, true);
                songShenDoc.ForEachXmItems(AddSongShenXmItem, true, true);
                songShenDoc.ForEachHlItems(AddSongShenHlItem, true, true);
                songShenDoc.ForEachFyItems(AddSongShenFyItem, true, true);
            }
            if (shenDingDoc != null)
            {
                // shenDing elements are stored under RelationalId, the Ident of their songShen
                // partner, so a songShen Ident looks up its shenDing counterpart directly.
                shenDingDoc.ForEachCatalogs<GcCatalog>(AddShenDingCatalog, true, true);
                shenDingDoc.ForEachXmItems(AddShenDingXmItem, true, true);
                shenDingDoc.ForEachHlItems(AddShenDingHlItem, true, true);
                shenDingDoc.ForEachFyItems(AddShenDingFyItem, true, true);
            }
        }

        public void MakeXmItemRelationship(Dwgc ssDwgc, Dwgc sdDwgc)
        {
            // Items are paired by equal BH, taking the first match in the shenDing list. An
            // already linked shenDing item is not relinked, and each new pair goes on to its
            // children or HL items.
            List<XmItem> rightList = sdDwgc.GetXmItems(false, true);
            foreach (XmItem ssXm in ssDwgc.GetXmItems(false, true))
            {
                XmItem sdXm = rightList.Find((XmItem p) => p.BH == ssXm.BH);
                if (sdXm != null && sdXm.RelationalItem == null)
                {
                    SetXmItemRelationship(ssXm, sdXm);
                    MakeXmItemRelationship(ssXm, sdXm);
                }
            }
        }

        public void MakeXmItemRelationship(XmItem ssXm, XmItem sdXm)
        {
            // For a Qdx item, the children are paired by BH and then their HL items are linked;
            // any other item has its own HL items linked directly.
            if (sdXm.IsQdx())
            {
                foreach (XmItem ssDe in ssXm.XmItems)
                {
                    XmItem sdChild = sdXm.XmItems.Find((XmItem p) => p.BH == ssDe.BH);
                    if (sdChild == null || sdChild.RelationalItem != null)
                    {
                        continue;
                    }
                    // A shenDing child is linked only when its parent item is already linked,
                    // which keeps links running top-down.
                    if (sdChild.ParentXm != null && sdChild.ParentXm.RelationalItem == null)
                    {
                        continue;
                    }
                    SetXmItemRelationship(ssDe, sdChild);
                    foreach (HLItem ssHl in ssDe.HLItems)
                    {
                        HLItem sdHl = sdChild.HLItems.Find((HLItem h) => IsSameHlItem(h, ssHl));
                        // IsParentRelated requires the owning XmItem of a top-level HL item, or
                        // the parent of a nested one, to be linked already.
                        if (sdHl != null && sdHl.RelationalHl == null && IsParentRelated(sdHl))
                        {
                            MakeElementRelationship(ssHl, sdHl);
                        }
                    }
                }
                return;
            }

            foreach (HLItem ssHl in ssXm.HLItems)
            {
                HLItem item = sdXm.HLItems.Find((HLItem h) => IsSameHlItem(h, ssHl));
                if (item != null && item.RelationalHl == null && IsParentRelated(item))
                {
                    MakeElementRelationship(ssHl, item);
                }
            }
        }

        /// <summary>
        /// Links sdXmItem to songShenXmItem and, for a Dex item, pairs their HL items; unmatched
        /// top-level songShen HL items are copied in as zeroed clones. Returns at once on a null
        /// sdXmItem; songShenXmItem must not be null.
        /// </summary>
        public void ResetSsDate(XmItem songShenXmItem, XmItem sdXmItem, GenAndSetMementoMonitor mt)
        {
            if (sdXmItem == null)
            {
                return;
            }
            sdXmItem.RelationalItem = songShenXmItem;
            sdXmItem.RelationalId = songShenXmItem.Ident;
            if (!sdXmItem.IsDex())
            {
                return;
            }
            List<HLItem> ssHlList = new List<HLItem>();
            List<HLItem> sdHlList = new List<HLItem>();
            sdXmItem.HLItems.ForEachElements(delegate (HLItem p)
            {
                sdHlList.Add(p);
            }, true);
            songShenXmItem.HLItems.ForEachElements(delegate (HLItem p)
            {
                ssHlList.Add(p);
            }, true);
            // Pairing uses IsSameHlItem, the same rule as in MakeXmItemRelationship: equal BH and
            // equal parent BH. Unlike there, it does not check whether the shenDing HL item is
            // already linked.
            foreach (HLItem ssHl in ssHlList)
            {
                HLItem hLItem = sdHlList.Find((HLItem h) => IsSameHlItem(h, ssHl));
                if (hLItem != null)
                {
                    hLItem.RelationalHl = ssHl;
                    hLItem.RelationalId = ssHl.Ident;
                }
                else if (ssHl.IsTop)
                {
                    // Only an unmatched top-level songShen HL item is cloned; an unmatched nested
                    // one gets no clone of its own here. In the clone, DJ, SL and JcSlExp are
                    // cleared on every element.
                    HLItem hLItem2 = ssHl.Clone2<HLItem>();
                    hLItem2.ForEachElements<HLItem>(delegate (HLItem p)
                    {
                        p.DJ = 0.0;
                        p.SL = 0.0;
                        p.JcSlExp = "";
                        p.ShDel = true;
                        p.IsShItem = true;
                        // Must run before GenerateNewIdent below, because the match uses p's
                        // current Ident; with no match, RelationalId becomes 0.
                        HLItem sourceHl = ssHl.FindElement<HLItem>((HLItem x) => x.Ident == p.Ident, true, true);
                        p.RelationalHl = sourceHl;
                        p.RelationalId = sourceHl == null ? 0L : sourceHl.Ident;
                        p.GenerateNewIdent();
                    }, true, true, true);
                    sdXmItem.HLItems.Add(hLItem2);
                    // An Add memento for the clone is recorded in mt, so mt must be non-null
                    // whenever a clone is added.
                    mt.Add((IMemento)hLItem2.GenerateMemento(MementoKind.Add, new string[0]));
                }
            }
        }

        public void MakeFyItemRelationship(Dwgc ssDwgc, Dwgc sdDwgc)
        {
            // Fee items are paired by equal MC and BL and the same FyType of their FyTable
            // ancestor. Two items with no FyTable both give null and count as the same.
            List<FyItem> ssFyList = GetAllFyItemsInDocument(ssDwgc);
            List<FyItem> sdFyList = GetAllFyItemsInDocument(sdDwgc);
            foreach (FyItem ssFyItem in ssFyList)
            {
                FyItem sdp = sdFyList.Find(delegate (FyItem p)
                {
                    if (p.MC != ssFyItem.MC || p.BL != ssFyItem.BL)
                    {
                        return false;
                    }
                    FyTable sdTable = p.ReversalParent<FyTable>(false);
                    FyTable ssTable = ssFyItem.ReversalParent<FyTable>(false);
                    FyTableType? sdType = sdTable == null ? (FyTableType?)null : sdTable.FyType;
                    FyTableType? ssType = ssTable == null ? (FyTableType?)null : ssTable.FyType;
                    return sdType == ssType;
                });
                // Only the first candidate is considered. If it is already linked, or its parent
                // fee item is unlinked, the songShen item stays unpaired.
                if (sdp == null || sdp.RelationalFyItem != null)
                {
                    continue;
                }
                if (sdp.ParentAsFyItem() != null && sdp.ParentAsFyItem().RelationalFyItem == null)
                {
                    continue;
                }
                MakeElementRelationship(ssFyItem, sdp);
            }
        }

        public void GenerateVirtualCatalog()
        {
            // Each songShen catalog whose parent IsMatched and has a shenDing partner gets a
            // renamed clone appended under that partner.
            foreach (GcCatalog ssCatalog in SongShenCataDic.Values)
            {
                GcCatalog ssParent = ssCatalog.ParentAs<GcCatalog>();
                if (ssParent == null || !ssParent.IsMatched)
                {
                    continue;
                }
                // Catalogs enter ShenDingCataDic through AddShenDingCatalog when they have a
                // nonzero RelationalId; the clones added below are not put into it here.
                GcCatalog parentAs = ShenDingCataDic.Values.FirstOrDefault<GcCatalog>((GcCatalog p) => p.RelationalCatalog == ssCatalog.ParentAs<GcCatalog>());
                if (parentAs == null)
                {
                    continue;
                }
                // The partner was found by its RelationalCatalog being the songShen parent, which
                // already passed the IsMatched test above, so a Fxgc that reaches this point is
                // skipped.
                if (ssCatalog is Fxgc && parentAs.RelationalCatalog != null && parentAs.RelationalCatalog.IsMatched)
                {
                    continue;
                }
                // The clone carries the suffix "-虚拟", a new Ident, ShDel and a link back to
                // ssCatalog.
                GcCatalog gcCatalog = CloneWithOutXmItemAndFyItem(ssCatalog);
                ((System.Collections.IList)parentAs.GetCatalogs()).Add(gcCatalog);
            }
        }

        public void GenerateVirtualXmAndFyItem()
        {
            foreach (XmItem ssXmItem in SongShenXmItemDic.Values)
            {
                // A Dex item with no parent item is placed like a Qdx item. One under a parent is
                // cloned under the shenDing item linked to that parent, and skipped if there is
                // none.
                if (ssXmItem.IsDex())
                {
                    if (ssXmItem.ParentXm == null)
                    {
                        AddVirtualXmItem(ssXmItem);
                        continue;
                    }
                    XmItem xmItem = ShenDingXmItemDic.Values.FirstOrDefault<XmItem>((XmItem p) => p.RelationalItem == ssXmItem.ParentXm);
                    if (xmItem == null)
                    {
                        continue;
                    }
                    XmItem item = CloneXmItem(ssXmItem);
                    xmItem.XmItems.Add(item);
                    if (!ssXmItem.ParentXm.IsMatched)
                    {
                        item.Type = ShType.Delete;
                    }
                }
                else if (ssXmItem.IsQdx())
                {
                    AddVirtualXmItem(ssXmItem);
                }
            }
            foreach (FyItem ssFyItem in SongShenFyDic.Values)
            {
                // A top-level fee item goes into the fee table of the linked shenDing Dwgc. A
                // nested one is cloned under the shenDing partner of its parent; when there is no
                // partner, the clone is built but not attached.
                if (ssFyItem.ParentAsFyItem() == null)
                {
                    AddVirtualFyItem(ssFyItem);
                    continue;
                }
                FyItem sdParent = ShenDingFyDic.Values.FirstOrDefault<FyItem>((FyItem p) => p.RelationalFyItem == ssFyItem.ParentAsFyItem());
                FyItem fyItem = CloneFyItem(ssFyItem);
                if (sdParent != null)
                {
                    sdParent.FyItems.Add(fyItem);
                }
                // SetShTypeCalced(true, false) runs whether or not the clone was attached.
                fyItem.SetShTypeCalced(true, false);
            }
        }

        /// <summary>
        /// 把送审清单项的克隆插入到审定文件对应单位工程的清单中
        /// </summary>
        private void AddVirtualXmItem(XmItem ssXmItem)
        {
            // The list type comes from the owning XmList. The target is the shenDing catalog
            // linked to the item's songShen Dwgc.
            XmListType xmListType = ssXmItem.OwnerAs<XmList>().XmListType;
            Dwgc ssDwgc = ssXmItem.ReversalParent<Dwgc>(false);
            GcCatalog sdParent = ShenDingCataDic.Values.FirstOrDefault<GcCatalog>((GcCatalog p) => p.RelationalCatalog == ssDwgc);
            // Fbfx items go into the first child catalog of that shenDing catalog; nothing is
            // added when there is no partner or it has no children.
            if (xmListType == XmListType.Fbfx)
            {
                GcCatalog gcCatalog = sdParent?.Children.FirstOrDefault();
                if (gcCatalog == null)
                {
                    return;
                }
                GList<XmItem> fbList = gcCatalog == null ? null : (GList<XmItem>)gcCatalog.GetXmItems(xmListType);
                XmItem fbItem = CloneXmItem(ssXmItem);
                if (fbList != null)
                {
                    fbList.Add(fbItem);
                }
                return;
            }

            XmList xmList = sdParent == null ? null : (XmList)sdParent.GetXmItems(xmListType);
            if (xmList == null)
            {
                return;
            }
            XmItem item = CloneXmItem(ssXmItem);
            // Without YBH the clone is made but not added. Otherwise the name CsGsHelper derives
            // from YBH selects a row whose MC equals it; with no such row the clone is appended at
            // the end.
            if (ssXmItem.YBH == null)
            {
                return;
            }
            string csGs = (string)CsGsHelper.GetCsGs(ssXmItem.YBH);
            XmItem xmItem3 = xmList.Find((XmItem p) => p.MC == csGs);
            if (xmItem3 == null)
            {
                xmList.Add(item);
                return;
            }
            // The found row's Type becomes None. The scan then moves index past the following
            // rows, skipping IsFbxj rows and stopping at the first IsGsxj row, and the clone goes
            // after the last row reached.
            xmItem3.Type = ShType.None;
            int index = xmList.IndexOf(xmItem3);
            // The bound Count - 1 leaves the last row unscanned. Example: rows [H, A, B, S] with H
            // at 0; A and B set index to 2, the loop ends before S, and the clone is inserted at
            // 3. With rows [H, A, B], only A is scanned and the clone goes to 2, before B.
            for (int num = index + 1; num < xmList.Count - 1; num++)
            {
                XmItem xmItem4 = xmList[num];
                if (xmItem4.IsFbxj())
                {
                    continue;
                }
                if (xmItem4.IsGsxj())
                {
                    break;
                }
                index = num;
            }
            item.CsGs = csGs;
            xmList.InsertItem(item, index + 1);
        }

        /// <summary>
        /// 克隆送审清单项，作为审定文件中关联到送审项的虚拟项
        /// </summary>
        private XmItem CloneXmItem(XmItem source)
        {
            // The clone is a placeholder on the shenDing side. It keeps whatever Clone2 copied but
            // has zero SL and HJ, an empty SLBDS and a fresh Ident, and it points back to source
            // through RelationalItem and RelationalId.
            XmItem xmItem = source.Clone2<XmItem>();
            xmItem.ShTypeCalced = false;
            xmItem.SL = 0.0;
            xmItem.SLBDS = "";
            xmItem.GenerateNewIdent();
            xmItem.RelationalItem = source;
            xmItem.IsShItem = true;
            xmItem.RelationalId = source.Ident;
            xmItem.ShDel = true;
            xmItem.HJ = 0.0;
            // For a Qdx item, each child is reset and relinked and its HL items go through
            // ResetVirtualHlItem; any other item has its own HL items reset that way.
            if (xmItem.IsQdx())
            {
                foreach (XmItem de in xmItem.XmItems)
                {
                    de.ShTypeCalced = false;
                    de.SL = 0.0;
                    de.SLBDS = "";
                    XmItem ssXm = null;
                    // The search runs before de.GenerateNewIdent below, because it matches on de's
                    // current Ident against every element under source.
                    source.ForEachElements<XmItem>(delegate (XmItem x)
                    {
                        if (x.Ident == de.Ident)
                        {
                            ssXm = x;
                        }
                    }, true, true, true);
                    de.RelationalItem = ssXm;
                    de.IsShItem = true;
                    de.RelationalId = ssXm == null ? 0L : ssXm.Ident;
                    de.ShDel = true;
                    de.GenerateNewIdent();
                    de.Type = ShType.Delete;
                    de.HJ = 0.0;
                    de.HLItems.ForEachElements(ResetVirtualHlItem, true);
                }
            }
            else
            {
                xmItem.HLItems.ForEachElements(ResetVirtualHlItem, true);
            }
            xmItem.Type = ShType.Delete;
            xmItem.IsCustomQd = true;
            return xmItem;
        }

        private void ResetVirtualHlItem(HLItem hlItem)
        {
            // Matched against SongShenHlDic by the Ident the clone carries, so it must precede
            // GenerateNewIdent; with no match RelationalHl becomes null, and RelationalId is not
            // set here.
            hlItem.RelationalHl = SongShenHlDic.Values.FirstOrDefault<HLItem>((HLItem x) => x.Ident == hlItem.Ident);
            hlItem.GenerateNewIdent();
            hlItem.SL = 0.0;
            hlItem.JcSlExp = "";
            hlItem.DJ = 0.0;
            hlItem.ShDel = true;
            hlItem.Type = ShType.Delete;
            hlItem.SetShTypeCalced(false, true);
        }

        /// <summary>
        /// 把送审费用项的克隆加入审定文件对应单位工程的费用表中
        /// </summary>
        private void AddVirtualFyItem(FyItem ssFyItem)
        {
            // A null item, or one whose FyTable has no FyType, is not cloned.
            FyTableType? fyType = ssFyItem != null ? ssFyItem.ReversalParent<FyTable>(true).FyType : (FyTableType?)null;
            if (!fyType.HasValue)
            {
                return;
            }
            Dwgc ssDwgc = ssFyItem.ReversalParent<Dwgc>(false);
            // The clone is added only to the shenDing catalog linked to the songShen Dwgc, in the
            // fee list for the same FyType; it is created and marked even when it is not added.
            GcCatalog sdParent = ShenDingCataDic.Values.FirstOrDefault<GcCatalog>((GcCatalog p) => p.RelationalCatalog == ssDwgc);
            FyItem fyItem = CloneFyItem(ssFyItem);
            if (sdParent != null)
            {
                GList<FyItem> fyList = (GList<FyItem>)sdParent.GetFyItems(fyType.Value);
                if (fyList != null)
                {
                    fyList.Add(fyItem);
                }
            }
            fyItem.SetShTypeCalced(true, false);
        }

        private FyItem CloneFyItem(FyItem source)
        {
            // Follows the same scheme as CloneXmItem: SL, FL, JS, JSS and HJ are cleared at each
            // level, and each element is linked back to the source element with the same Ident
            // before GenerateNewIdent replaces it.
            FyItem fyItem = source.Clone2<FyItem>();
            fyItem.ShTypeCalced = false;
            fyItem.SL = 0.0;
            fyItem.FL = 0.0;
            fyItem.JSS = "";
            fyItem.JS = 0.0;
            fyItem.HJ = 0.0;
            fyItem.GenerateNewIdent();
            fyItem.RelationalFyItem = source;
            fyItem.IsShItem = true;
            fyItem.ShDel = true;
            fyItem.RelationalId = source.Ident;
            // Direct children are reset here. Their descendants are reset in the nested
            // ForEachElements, and each one searches the whole source tree by Ident.
            foreach (FyItem fy in fyItem.FyItems)
            {
                FyItem ssFy = null;
                source.ForEachElements<FyItem>(delegate (FyItem x)
                {
                    if (x.Ident == fy.Ident)
                    {
                        ssFy = x;
                    }
                }, true, true, true);
                fy.ShTypeCalced = false;
                fy.RelationalFyItem = ssFy;
                fy.RelationalId = ssFy == null ? 0L : ssFy.Ident;
                fy.SL = 0.0;
                fy.FL = 0.0;
                fy.JSS = "";
                fy.JS = 0.0;
                fy.HJ = 0.0;
                fy.GenerateNewIdent();
                fy.ShDel = true;
                fy.IsShItem = true;
                fy.Type = ShType.Delete;
                fy.FyItems.ForEachElements(delegate (FyItem p)
                {
                    FyItem ssP = null;
                    source.ForEachElements<FyItem>(delegate (FyItem x)
                    {
                        if (x.Ident == p.Ident)
                        {
                            ssP = x;
                        }
                    }, true, true, true);
                    p.RelationalFyItem = ssP;
                    p.RelationalId = ssP == null ? 0L : ssP.Ident;
                    p.GenerateNewIdent();
                    p.SL = 0.0;
                    p.FL = 0.0;
                    p.JSS = "";
                    p.JS = 0.0;
                    p.HJ = 0.0;
                    p.ShDel = true;
                    p.IsShItem = true;
                    p.Type = ShType.Delete;
                    p.SetShTypeCalced(false, true);
                }, true);
            }
            fyItem.Type = ShType.Delete;
            return fyItem;
        }

        private GcCatalog CloneWithOutXmItemAndFyItem(GcCatalog a)
        {
            GcCatalog catalog = null;
            // The type tests run in the order Dwgc, Dxgc, Fxgc, so the clone keeps its source's
            // type through Clone2<T>; any other catalog type returns null.
            if (a is Dwgc)
            {
                catalog = a.Clone2<Dwgc>();
            }
            else if (a is Dxgc)
            {
                catalog = a.Clone2<Dxgc>();
            }
            else if (a is Fxgc)
            {
                catalog = a.Clone2<Fxgc>();
            }
            else
            {
                return null;
            }
            catalog.Name = catalog.Name + "-虚拟";
            catalog.GenerateNewIdent();
            catalog.RelationalCatalog = a;
            catalog.ShDel = true;
            catalog.RelationalId = a.Ident;
            return catalog;
        }

        /// <summary>
        /// 获取文档中所有指定类型目录
        /// </summary>
        private List<T> GetAllCatalogsInDocument<T>(GcCatalog doc) where T : GcCatalog
        {
            List<T> list = new List<T>();
            // Accepts any GcCatalog root, not only a Document; MakeCatalogRelationshipByName
            // passes Dxgc catalogs here to gather their Dwgc children.
            doc.ForEachCatalogs<T>(delegate (T gc)
            {
                list.Add(gc);
            }, true, true);
            return list;
        }

        private void MakeCatalogRelationship(GcCatalog ssCatalog, GcCatalog sdCatalog)
        {
            // Only the shenDing side is written and the songShen catalog is left unchanged, as in
            // the other link helpers below.
            sdCatalog.RelationalCatalog = ssCatalog;
            sdCatalog.RelationalId = ssCatalog.Ident;
        }

        /// <summary>
        /// 设置两个输入项为关联
        /// </summary>
        /// <param name="ssXm">送审清单项</param>
        /// <param name="sdXm">审定清单项</param>
        private void SetXmItemRelationship(XmItem ssXm, XmItem sdXm)
        {
            sdXm.RelationalItem = ssXm;
            sdXm.RelationalId = ssXm.Ident;
        }

        /// <summary>
        /// 设置两个输入项为关联
        /// </summary>
        /// <param name="ssHl"></param>
        /// <param name="sdHl"></param>
        private void MakeElementRelationship(HLItem ssHl, HLItem sdHl)
        {
            sdHl.RelationalHl = ssHl;
            sdHl.RelationalId = ssHl.Ident;
        }

        /// <summary>
        /// 设置两个输入项为关联
        /// </summary>
        private void MakeElementRelationship(FyItem ssFyItem, FyItem sdFyItem)
        {
            sdFyItem.RelationalFyItem = ssFyItem;
            sdFyItem.RelationalId = ssFyItem.Ident;
        }

        private static bool IsSameHlItem(HLItem sdHl, HLItem ssHl)
        {
            // Two HL items match when their BH and their parents' BH agree. Top-level items have a
            // null parent BH, so two top-level items with equal BH match, while BH A under P does
            // not match BH A under Q.
            if (sdHl.BH != ssHl.BH)
            {
                return false;
            }
            HLItem sdParent = sdHl.ParentAs<HLItem>();
            HLItem ssParent = ssHl.ParentAs<HLItem>();
            return (sdParent == null ? null : sdParent.BH) == (ssParent == null ? null : ssParent.BH);
        }

        private static bool IsParentRelated(HLItem sdHl)
        {
            // A top-level HL item counts as parent-related when its owning XmItem is linked; a
            // nested one counts when its parent HL item is linked.
            if (sdHl.IsTop)
            {
                XmItem owner = sdHl.ReversalParent<XmItem>(false);
                return owner != null && owner.RelationalItem != null;
            }
            HLItem parentHl = sdHl.ParentAs<HLItem>();
            return parentHl != null && parentHl.RelationalHl != null;
        }

        private List<FyItem> GetAllFyItemsInDocument(GcCatalog doc)
        {
            List<FyItem> list = new List<FyItem>();
            // The list keeps the ForEachFyItems visiting order, which is the order in which
            // MakeFyItemRelationship pairs items and checks parent links.
            doc.ForEachFyItems(delegate (FyItem ssfy)
            {
                list.Add(ssfy);
            }, true, false);
            return list;
        }

        private void AddSongShenCatalog(GcCatalog catalog)
        {
            // Keyed by the catalog's own Ident, unlike the ShenDing dictionaries, which use
            // RelationalId.
            SongShenCataDic.Add(catalog.Ident, catalog);
        }

        private void AddSongShenXmItem(XmItem xmItem)
        {
            SongShenXmItemDic.Add(xmItem.Ident, xmItem);
        }

        private void AddSongShenHlItem(HLItem hlItem)
        {
            SongShenHlDic.Add(hlItem.Ident, hlItem);
        }

        private void AddSongShenFyItem(FyItem fyItem)
        {
            // Only fee items whose ReversalParent<GcCatalog> is a Dwgc are kept; the shenDing side
            // applies the same filter, so both fee dictionaries cover the same level.
            if (fyItem.ReversalParent<GcCatalog>(false) is Dwgc)
            {
                SongShenFyDic.Add(fyItem.Ident, fyItem);
            }
        }

        private void AddShenDingCatalog(GcCatalog catalog)
        {
            // Unlinked shenDing catalogs, with RelationalId 0, are not stored.
            if (catalog.RelationalId != 0L)
            {
                ShenDingCataDic.Add(catalog.RelationalId, catalog);
            }
        }

        private void AddShenDingXmItem(XmItem xmItem)
        {
            if (xmItem.RelationalId == 0L)
            {
                return;
            }
            // When a second shenDing item points to the same songShen Ident, the first stays in
            // the dictionary and the id is appended to RepeatId; for example, two items with
            // RelationalId 42 add "42," once.
            if (ShenDingXmItemDic.ContainsKey(xmItem.RelationalId))
            {
                RepeatId = RepeatId + xmItem.RelationalId.ToString() + ",";
            }
            else
            {
                ShenDingXmItemDic.Add(xmItem.RelationalId, xmItem);
            }
        }

        private void AddShenDingHlItem(HLItem hlItem)
        {
            // The duplicate test comes before the zero test, but 0 is never added as a key, so a
            // zero RelationalId still ends up skipped.
            if (ShenDingHlDic.ContainsKey(hlItem.RelationalId))
            {
                RepeatId = RepeatId + hlItem.RelationalId.ToString() + ",";
            }
            else if (hlItem.RelationalId != 0L)
            {
                ShenDingHlDic.Add(hlItem.RelationalId, hlItem);
            }
        }

        private void AddShenDingFyItem(FyItem fyItem)
        {
            // Unlinked fee items and those not directly under a Dwgc are skipped before the
            // duplicate check, which then works as it does for XmItems.
            if (fyItem.RelationalId == 0L || !(fyItem.ReversalParent<GcCatalog>(false) is Dwgc))
            {
                return;
            }
            if (ShenDingFyDic.ContainsKey(fyItem.RelationalId))
            {
                RepeatId = RepeatId + fyItem.RelationalId.ToString() + ",";
            }
            else
            {
                ShenDingFyDic.Add(fyItem.RelationalId, fyItem);
            }
        }
    }
}
