/*
 * The form releases its designer components on dispose and turns picked template items in a tree
 * into new ration lines. CreateXmItem makes two passes over the tree's root nodes. The first pass
 * deletes lines whose ids an earlier run stored on the origin item. The second pass, for each
 * matching pick, looks up ration data, creates a Dex line, attaches it by numitemtype and the
 * target arguments (creating or reusing a Qdx bill item when needed), fills it and sets its
 * quantity from the unit scales. It then stores the new id back on the origin item and adds the
 * new items to the workspace's ChangedItems. Two helpers read a number out of a text with regular
 * expressions.
 */
#region

using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

#endregion

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    public partial class 提取模板项目窗体 : Form, ICombineInterface, IWorkspaceAction, IBaseAction
    {
        #region Dispose方法

        /// <summary>
        /// Managed designer components are released only when disposing is true, and the base class
        /// is called in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components stays null when the designer created none, so the check keeps Dispose
                // from failing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private void CreateXmItem():生成新工程量line

        /// <summary>
        /// Turns every picked child node whose item is originItem into a new ration line, placed by
        /// numitemtype and the pick's Jtwz. Only the first level of children under each
        /// root node is visited.
        /// </summary>
        private void CreateXmItem(IDocumentWorkspace xuiworkspace, TreeList gwx_tree, int numitemtype,
           RationNavigationManager rnm, XmItem originItem, XmItem targetItem, XmList targetItemList)
        {
            // The removal pass runs over all root nodes before the creation pass, so every old
            // linked line is deleted before any new one is made.
            foreach (TreeListNode node in gwx_tree.Nodes)
            {
                #region  去掉之前的剔除
                if (node.HasChildren)
                {
                    foreach (TreeListNode sonnode in node.Nodes)
                    {
                        // A node whose data is no pick, or a pick for an item other than
                        // originItem, is skipped.
                        var pickItem = sonnode.DataAs<PickUpMbItemViewModel>();
                        if (pickItem == null || pickItem.deItem != originItem)
                        {
                            continue;
                        }
                        // The Dwgc is looked up from the workspace document, not from the pick,
                        // and when the lookup yields null nothing is removed for this pick.
                        Dwgc xmctlg = ((QObject)xuiworkspace.Document).ReversalParent<Dwgc>(true);
                        // An id of 0 in either slot is treated as no recorded line, so that slot
                        // is not searched.
                        if (pickItem.deItem.CsMbItem1Identy != 0L && xmctlg != null)
                        {
                            // The match is by Id, so every line in the returned list carrying that
                            // id is removed, not just the first one.
                            xmctlg.GetXmItems(true, true).FindAll(a => a.Id == pickItem.deItem.CsMbItem1Identy).ForEach(a => a.RemoveThis());
                        }
                        if (pickItem.deItem.CsMbItem2Identy != 0L && xmctlg != null)
                        {
                            xmctlg.GetXmItems(true, true).FindAll(a => a.Id == pickItem.deItem.CsMbItem2Identy).ForEach(a => a.RemoveThis());
                        }
                    }
                }
                #endregion 去掉之前的剔除
            }

            foreach (TreeListNode node in gwx_tree.Nodes)
            {
                #region 生成定额子目
                if (node.HasChildren)
                {
                    foreach (TreeListNode sonnode in node.Nodes)
                    {
                        var pickItem = sonnode.DataAs<PickUpMbItemViewModel>();
                        // Picks with BH QWT000012 get no new line, yet the first pass still
                        // removes their old linked lines, because that pass does not check BH.
                        if (pickItem != null && pickItem.deItem == originItem && pickItem.BH != "QWT000012")
                        {
                            // The lookup is by the pick's MbBH within the origin item's
                            // SpecialtyName. When several results come back, only result[0] is
                            // used for the fill below.
                            var result = rnm.GetRationData(pickItem.MbBH, false, originItem.SpecialtyName, false, false);

                            // An empty or null lookup for MbBH skips the pick without creating
                            // anything.
                            if (result != null && result.Count != 0)
                            {
                                var newdexItem = new XmItem { XmElementType = XmElementType.Dex };
                                if (newdexItem != null)
                                {
                                    GroupCollection groups, groupsq;
                                    // With numitemtype 0 the line is attached only when exactly
                                    // one of targetItem and targetItemList is set. If both or
                                    // neither are set, it is still filled and added to
                                    // ChangedItems but has no parent.
                                    if (numitemtype == 0)
                                    {
                                        if (targetItem == null && targetItemList != null)
                                        {
                                            targetItemList.Add(newdexItem);
                                        }
                                        else if (targetItem != null && targetItemList == null)
                                        {
                                            targetItem.XmItems.Add(newdexItem);
                                        }
                                    }
                                    else if (numitemtype > 0 && pickItem.Jtwz != null)
                                    {
                                        // A positive numitemtype needs a non-null Jtwz. If Jtwz is
                                        // null, the new line gets no parent in this branch.
                                        if (targetItem != null)
                                        {
                                            // A Jtwz without an owner is matched by Bh against the
                                            // Dwgc's items. An existing bill item with that Bh is
                                            // reused, and otherwise a new one is built from the
                                            // full listing data.
                                            if (pickItem.Jtwz.Owner == null)
                                            {
                                                var lmng = new ListingNavigationManager(xuiworkspace.Document.GcInfo.Listing);
                                                string csqdbh = pickItem.Jtwz.Bh;
                                                // xmxx is the item list of the Dwgc above
                                                // originItem. The new bill item is searched for and
                                                // inserted in this list.
                                                XmList xmxx = originItem.ReversalParent<Dwgc>(false).XmItems;
                                                var parentItem = xmxx.Find(p => p.Bh == csqdbh);
                                                XmItem qdItem = new XmItem { XmElementType = XmElementType.Qdx };

                                                if (parentItem == null)
                                                {
                                                    ListingData listingdata = lmng.GetFullQd(csqdbh);
                                                    // When no listing data exists for the Bh, this
                                                    // continue moves on to the next pick. The Dex line
                                                    // made above is then left unfilled and unattached,
                                                    // and no id is recorded for it.
                                                    if (listingdata == null) continue;

                                                    qdItem.XmItems.Add(newdexItem);
                                                    listingdata.Apply(qdItem);
                                                    // The new bill item takes a fresh id from the
                                                    // workspace's IdSeed before it is placed anywhere.
                                                    qdItem.Id = xuiworkspace.GetNewId(xuiworkspace.IdSeed);
                                                    string csGs = CsGsHelper.GetCsGs(qdItem.Bh);
                                                    // When CsGs yields no group code, the bill item is
                                                    // not inserted into xmxx and no features or work
                                                    // contents are copied. It is still marked
                                                    // uncalculated and added to ChangedItems.
                                                    if (!string.IsNullOrEmpty(csGs))
                                                    {
                                                        qdItem.CsGs = csGs;
                                                        var groupItem = xmxx?.Find(p => p.Bh == csGs);
                                                        if (groupItem != null)
                                                        {
                                                            // The scan moves index past each following non-Dex
                                                            // item until an Fb item is met, and skips Dex items
                                                            // without moving it. Example: [G, Q1, D, Q2, F, X]
                                                            // with G at 0 gives index 3, so the insert goes at
                                                            // 4, just before F. The bound Count - 1 means the
                                                            // last element is never examined.
                                                            int index = xmxx.IndexOf(groupItem);
                                                            for (int i = index + 1; i < xmxx.Count - 1; i++)
                                                            {
                                                                XmItem nextItem = xmxx[i];
                                                                if (!nextItem.IsDe)
                                                                {
                                                                    if (nextItem.IsFb())
                                                                    {
                                                                        break;
                                                                    }
                                                                    index = i;
                                                                }
                                                            }
                                                            // A bill item whose listing data left a quantity of
                                                            // 0 gets 1 before it is inserted.
                                                            if (qdItem.Sl == 0d)
                                                            {
                                                                qdItem.Sl = 1d;
                                                            }
                                                            xmxx.InsertItem(qdItem, index + 1);
                                                            qdItem.CsGs = csGs;
                                                        }

                                                        // Any existing feature entries are cleared so that
                                                        // only the listing's features remain. Only each
                                                        // feature's Name is copied.
                                                        if (qdItem.XmTz.XmTzItems.Count > 0)
                                                        {
                                                            qdItem.XmTz.XmTzItems.Clear();
                                                        }
                                                        foreach (XmtzData tz in listingdata.Xmtz)
                                                        {
                                                            var tzItem = new XmTzItem();
                                                            tzItem.Name = tz.Name;
                                                            qdItem.XmTz.XmTzItems.Add(tzItem);
                                                        }

                                                        // Work contents are handled the same way: old
                                                        // entries are cleared and only each entry's MC is
                                                        // copied, as the Name.
                                                        if (qdItem.GZNRS.GzNrItems.Count > 0)
                                                        {
                                                            qdItem.GZNRS.GzNrItems.Clear();
                                                        }
                                                        foreach (GznrData gznr in listingdata.GZNRS)
                                                        {
                                                            var gznrItem = new GzNrItem();
                                                            gznrItem.Name = gznr.MC;
                                                            qdItem.GZNRS.GzNrItems.Add(gznrItem);
                                                        }
                                                    }
                                                    // The bill item is marked uncalculated when it is
                                                    // not already calculated, so it can be recalculated
                                                    // later.
                                                    if (!qdItem.Calced)
                                                    {
                                                        qdItem.SetCalcState(false);
                                                    }
                                                    xuiworkspace.ChangedItems.Add(qdItem);
                                                }
                                                else
                                                {
                                                    // A reused bill item only gets the new line appended
                                                    // to its children. It is not added to ChangedItems
                                                    // in this branch.
                                                    qdItem = parentItem;
                                                    qdItem.XmItems.Add(newdexItem);
                                                }
                                            }
                                            else
                                            {
                                                // A Jtwz that already has an owner takes the new
                                                // line directly as a child.
                                                pickItem.Jtwz.XmItems.Add(newdexItem);
                                            }
                                        }
                                        else if (numitemtype == 1)
                                        {
                                            // When targetItem is null, numitemtype 1 appends the
                                            // line to the origin item's parent Dwgc, and 2 appends
                                            // it to the parent GcCatalog's CsItems. Any other
                                            // positive value leaves the line with no parent.
                                            originItem.ParentAs<Dwgc>().XmItems.Add(newdexItem);
                                        }
                                        else if (numitemtype == 2)
                                        {
                                            originItem.ParentAs<GcCatalog>().CsItems.Add(newdexItem);
                                        }
                                    }

                                    // The fill from the first lookup result runs after the line is
                                    // attached, in every placement case.
                                    DataConvertUtils.Data2DeItem(result[0], newdexItem);

                                    // The pattern captures the first run of digits and dots in
                                    // each unit text, so a unit written as 100m2 gives a scale of
                                    // 100.
                                    var str1 = new System.Text.RegularExpressions.Regex(@"([0-9.]+)");
                                    groups = str1.Match(originItem.Dw).Groups;
                                    groupsq = str1.Match(newdexItem.Dw).Groups;
                                    // Xs, when nonzero, takes precedence and scales the bill
                                    // item's quantity. Otherwise the fixed Gcl is used. If both
                                    // are zero, or either unit has no number, Sl stays as Apply
                                    // left it.
                                    if (!pickItem.Xs.IsEqZero())
                                    {
                                        if (groups.Count > 1 && groupsq.Count > 1)
                                        {
                                            double num22 = groups[1].Value.ToParseDouble();
                                            double num23 = groupsq[1].Value.ToParseDouble();
                                            // With bill Sl 3, units 100 and 10, and Xs 2, this
                                            // gives Sl = 3*100/10*2 = 60, and SLBDS holds
                                            // 600, the amount in base units. A ration unit scale
                                            // of 0 makes the division infinite or NaN.
                                            newdexItem.Sl = originItem.Sl * num22 / num23 * pickItem.Xs;
                                            // SLBDS keeps the quantity before the division by the
                                            // ration unit scale, stored as text.
                                            newdexItem.SLBDS = (originItem.Sl * pickItem.Xs * num22).ToStr();
                                        }
                                    }
                                    else if (!pickItem.Gcl.IsEqZero() && groups.Count > 1 && groupsq.Count > 1)
                                    {
                                        double num22 = groups[1].Value.ToParseDouble();
                                        double num23 = groupsq[1].Value.ToParseDouble();
                                        // With Gcl 5 and the same units, this gives Sl = 5*100/10
                                        // = 50 and SLBDS 500.
                                        newdexItem.Sl = pickItem.Gcl * num22 / num23;
                                        newdexItem.SLBDS = (pickItem.Gcl * num22).ToStr();
                                    }

                                    // The new id is stored back on the template item so that the
                                    // removal pass can delete this line the next time it runs.
                                    // Gllb chooses the first (部位项) or the second slot.
                                    if (pickItem.csItem != null)
                                    {
                                        // When csItem is null, no id is stored. The removal pass
                                        // of a later run then cannot find this line.
                                        if (pickItem.Gllb == "部位项")
                                        {
                                            pickItem.deItem.CsMbItem1Identy = newdexItem.Id;
                                        }
                                        else
                                        {
                                            pickItem.deItem.CsMbItem2Identy = newdexItem.Id;
                                        }
                                    }

                                    // Every created line ends unlocked and marked uncalculated,
                                    // and is added to the workspace's ChangedItems.
                                    newdexItem.IsLocked = false;
                                    // Surrounding spaces are trimmed from the name unless the
                                    // current Dwgc keeps ration names as they are.
                                    if (!xuiworkspace.CurrentDwgc.KeepDeName)
                                    {
                                        newdexItem.Name = newdexItem.Name.Trim();
                                    }
                                    newdexItem.SetCalcState(false);
                                    xuiworkspace.ChangedItems.Add(newdexItem);
                                }
                            }
                        }
                    }
                }
                #endregion 生成定额子目
            }
        }

        /// <summary>
        /// Returns the first run of digits and dots in the text as a number. Null or empty text,
        /// text with no digits, and a parsed value of 0 all give 1, so the result can be used as a
        /// divisor. Example: abc150 gives 150, and abc0 gives 1.
        /// </summary>
        private double geticount(string tzitemname)
        {
            if (string.IsNullOrEmpty(tzitemname))
            {
                return 1;
            }
            double result = 1;
            var str1 = new System.Text.RegularExpressions.Regex(@"([0-9.]+)");
            var value = str1.Match(tzitemname).Groups[1].Value;
            if (!string.IsNullOrEmpty(value))
            {
                result = value.ToParseDouble();
            }
            if (result == 0)
            {
                result = 1;
            }
            return result;
        }

        private string getunit(string tzitemname)
        {
            if (string.IsNullOrEmpty(tzitemname))
            {
                return "";
            }
            // The match needs at least one non-digit at the start, then takes the first run of
            // digits and dots after it. Example: abc12.5cm gives 12.5. Text that starts with a
            // digit does not match, and the empty group value is returned.
            return new System.Text.RegularExpressions.Regex(@"^(\D+)([0-9.]+)(.*)$").Match(tzitemname).Groups[2].Value;
        }

        #endregion private void CreateXmItem():生成新工程量line
    }
}
