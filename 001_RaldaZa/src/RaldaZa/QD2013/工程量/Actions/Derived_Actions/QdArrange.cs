/*
 * Regroups a catalog's bill items into a tree of Fxgc and ZFxgc sub-catalogs. Nodes are named from
 * the 2-, 4- and 6-character prefixes of each item's BH, as chosen in a dialog. PerformAction
 * strips the chosen catalog of its items and sub-catalogs, then walks the sorted items. It calls
 * Fxgc弹窗 to find or create each group and file the item under the deepest one built for it. Both
 * methods append to the shared _mementos list, so PerformAction must create it before the first
 * Fxgc弹窗 call. Items with no matching prefix stay on the catalog, and the records come back as one
 * undo group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Data;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.QD2013.DataProcess;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.工程量.Actions四级;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    #region 清单整理
    [Cmd("工程量.清单整理")]
    public class QdArrange : NewFbfxViewAction
    {
        /// <summary>
        /// Only used to fetch the catalog data table whose 编号 and Name columns name the new groups.
        /// </summary>
        ListingNavigationManager _QdBllNavigation;
        /// <summary>
        /// Undo records shared by PerformAction and Fxgc弹窗, appended in the order the changes are
        /// made; PerformAction recreates the list on each run.
        /// </summary>
        List<IMemento> _mementos;

        public QdArrange(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {

        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            QdArrangeForm dialog = null;

            try
            {
                //界面操作弹出界面，是同是对下级目录进行排序
                #region

                dialog = new QdArrangeForm();

                // Cancelling leaves the document untouched and records nothing.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;

                _QdBllNavigation = new ListingNavigationManager(null);

                // Indexes 1, 2 and 3 select grouping by 2-, 4- and 6-character BH prefixes, index
                // 0 is never read by the grouping switch, and the last entry also decides whether
                // groups go under the enclosing Dwgc.
                List<bool> list = dialog.CheckedNumberList;


                //判断是否为清单概预算
                List<XmItem> listXm = new List<XmItem>();
                // Only documents where IsQdjj holds are regrouped; others end before any change.
                if (!(workspace.Document as GcCatalog).IsQdjj())
                    return null;
                #region 表格清单

                _mementos = new List<IMemento>();
                List<XmItem> listSort = new List<XmItem>();

                // With IsMakeByDwGc the work happens on the enclosing Dwgc rather than the active
                // catalog; a null result ends the action.
                GcCatalog catalog = (dialog.IsMakeByDwGc ? workspace.ActiveCatalog.ReversalParent<Dwgc>(true) : workspace.ActiveCatalog);
                if (catalog == null)
                    return null;
                // The sorted list is taken before items are removed and drives the rebuild loop,
                // so its order is the order items are regrouped.
                listSort = MyExtensions.SortXmItems(catalog, 0, catalog.XmItems.Count - 1, _mementos);


                listXm = new List<XmItem>();
                // The Contains check keeps an item reached twice from being deleted twice; only
                // items passing IsQdx in the Fbfx list are removed.
                catalog.ForEachXmItems(p =>
                {
                    if (!listXm.Contains(p) && p.IsQdx())
                        listXm.Add(p);
                }, XmListType.Fbfx);

                //表格清单操作

                foreach (XmItem xm in listXm)
                {
                    _mementos.Add(xm.GenerateMemento(MementoKind.Delete));
                    xm.RemoveThis();
                }

                // Walks backwards so removing an entry does not shift the ones still to visit.
                for (int i = catalog.GetCatalogs().Count - 1; i >= 0; i--)
                {
                    GcCatalog p = catalog.GetCatalogs()[i];
                    _mementos.Add(p.GenerateMemento(MementoKind.Delete));
                    p.RemoveThis();
                }
                DataTable dt = _QdBllNavigation.GetCatalogData(null) as DataTable;

                Dictionary<string, string> dic = new Dictionary<string, string>();
                // Maps 编号 to Name; when a number repeats, the first row wins.
                foreach (DataRow row in dt.Rows)
                {
                    string name = row["Name"].ToString();
                    string curNumber = row["编号"].ToString();
                    if (dic.ContainsKey(curNumber))
                        continue;
                    dic.Add(curNumber, name);
                }
                Fxgc _fxgc = null;
                //生成 分项工程
                GcCatalog targetCatalog = (list[list.Count - 1] ? catalog.ReversalParent<Dwgc>(true) : catalog);
                _DeleteFxgcParent = null;
                _DeleteFxgcParent = DeleteFxgcParent;
                _DeleteZFxgc = null;
                _DeleteZFxgc = DeleteZFxgc;
                // With the last flag plus other flags, the top-level Fxgc above the catalog is
                // removed; with the last flag alone, only the ZFxgc chain down to the catalog is
                // removed.
                if (list[list.Count - 1] && list.FindAll(p => p).Count > 1)
                {
                    _DeleteFxgcParent(catalog);
                }
                else if (list[list.Count - 1] && list.FindAll(p => p).Count == 1)
                {
                    _DeleteZFxgc(catalog);
                }
                // IndexOf returns the first position holding the same value, so this counts every
                // true entry unless the first true is in the last slot. Example: [false, true,
                // true, false] gives IndexOf(true) = 1, so ckCount = 2.
                int ckCount = list.Count(p => list.IndexOf(p) != list.Count - 1 & p);
                // Example: a ZFxgc at level 2 with ckCount 2 gives 4, which exceeds 3, so the
                // action warns and stops.
                if (targetCatalog is ZFxgc && (targetCatalog as ZFxgc).ZFxLevel + ckCount > 3)
                {
                    SysUtils.CxMsgWarning("合计操作后，分级层数最多只能为3级工程于科目内", "一键操作");
                    return null;
                }
                // Records a delete for the items on every catalog reached from the target before
                // they are regrouped.
                targetCatalog.ForEachCatalogs<GcCatalog>(p =>
                {
                    if (p.XmItems != null && p.XmItems.Count > 0)
                        p.XmItems.ForEach(x => _mementos.Add(x.GenerateMemento(MementoKind.Delete)));
                }, true, true);
                #region 操作方法
                int i1 = 0;
                List<XmItem> keptItems = new List<XmItem>();
                foreach (XmItem xm in listSort)
                {
                    // Custom items are skipped when the last flag is set; otherwise they collect
                    // under a "00" 特殊工程 group in the working catalog.
                    if (xm.IsCustomQd)
                    {
                        if (list[list.Count - 1])
                            continue;
                        Fxgc弹窗("00", "特殊工程", catalog, xm);
                        continue;
                    }

                    string bh = xm.BH;
                    string name1 = "";
                    string name2 = "";
                    string name3 = "";
                    string code1 = "";
                    string code2 = "";
                    string code3 = "";
                    // An empty BH leaves all three names empty, so the item falls through and
                    // stays on the catalog.
                    for (i1 = 0; i1 < list.Count; i1++)
                    {
                        if (string.IsNullOrEmpty(bh))
                            continue;
                        if (!list[i1])
                            continue;
                        // Substring throws if BH is shorter than the prefix, and the indexer
                        // throws KeyNotFoundException if the prefix has no row. Example: BH
                        // "010203001" with flags 1 to 3 set gives codes "01", "0102" and "010203".
                        switch (i1)
                        {
                            case 1:
                                code1 = bh.Substring(0, 2);
                                name1 = dic[code1];
                                break;
                            case 2:
                                code2 = bh.Substring(0, 4);
                                name2 = dic[code2];
                                break;
                            case 3:
                                code3 = bh.Substring(0, 6);
                                name3 = dic[code3];
                                break;
                        }
                    }

                    // Each present level nests under the previous present one and the item goes to
                    // the deepest; a skipped middle level nests the next present level directly,
                    // as with names 1 and 3.
                    if (name1 != "")
                    {
                        if (name2 != "")
                        {
                            _fxgc = Fxgc弹窗(code1, name1, targetCatalog, null);
                            if (name3 == "")
                            {
                                Fxgc弹窗(code2, name2, _fxgc, xm);
                            }
                            else
                            {
                                Fxgc subFxgc = Fxgc弹窗(code2, name2, _fxgc, null);
                                Fxgc弹窗(code3, name3, subFxgc, xm);
                            }
                        }
                        else if (name3 == "")
                        {
                            Fxgc弹窗(code1, name1, targetCatalog, xm);
                        }
                        else
                        {
                            _fxgc = Fxgc弹窗(code1, name1, targetCatalog, null);
                            Fxgc弹窗(code3, name3, _fxgc, xm);
                        }
                        continue;
                    }
                    if (name2 != "")
                    {
                        if (name3 == "")
                        {
                            _fxgc = Fxgc弹窗(code2, name2, targetCatalog, xm);
                        }
                        else
                        {
                            _fxgc = Fxgc弹窗(code2, name2, targetCatalog, null);
                            Fxgc弹窗(code3, name3, _fxgc, xm);
                        }
                        continue;
                    }
                    if (name3 != "")
                    {
                        Fxgc弹窗(code3, name3, targetCatalog, xm);
                        continue;
                    }

                    // No level produced a name, so the item stays on the working catalog.
                    if (!catalog.XmItems.Contains(xm))
                        catalog.XmItems.Add(xm);
                    keptItems.Add(xm);
                    // Its delete was recorded above, so undo takes it out before putting it back.
                    _mementos.Add(xm.GenerateMemento(MementoKind.Add));
                    xm.SetCalcState(false);
                    // If the last sorted item falls here and no sub-catalog was built, this branch
                    // removes every sub-catalog, recalculates and returns. The catalog sort further
                    // below is then never reached.
                    if (listSort.IndexOf(xm) != listSort.Count - 1 || catalog.GetCatalogs().Count > 0)
                        continue;

                    // The p == catalog test keeps the working catalog itself from being removed.
                    catalog.ForEachCatalogs<GcCatalog>(p =>
                    {
                        if (p == catalog)
                            return;
                        _mementos.Add(p.GenerateMemento(MementoKind.Delete));
                        p.RemoveThis();
                    }, false, true);
                    catalog.SetCalcState(false);
                    // Under 自动汇总, PerformWjtzForCsFy runs on the FyCs table before the catalog is
                    // recalculated.
                    if (AppSetting.CurCalcHzFs == 工程汇总方式.自动汇总)
                        WjtzHelper.PerformWjtzForCsFy(catalog.FyTables.FyCs());
                    Workspace.Calcer.CalcElement(catalog, true);
                    catalog.Qf(false);
                    workspace.RefreshView(false);
                    if (_mementos.Count > 0)
                        return new ElementHistoryMementoGroup("清单整理", _mementos);
                    return null;
                }
                #endregion
                // Rebuilds the working catalog's item list from only the items that stayed
                // ungrouped, in sorted order.
                catalog.XmItems.Clear();
                keptItems.ForEach(x => catalog.XmItems.Add(x));
                // Position mementos for every catalog are taken before SortCatalogs reorders the
                // new groups.
                catalog.ForEachCatalogs<GcCatalog>(p => { _mementos.Add(p.GenerateMemento(MementoKind.ChangedPostion)); }, true, true);
                // The range 0 to Count - 1 covers every direct sub-catalog of the target.
                MyExtensions.SortCatalogs(targetCatalog, 0, targetCatalog.GetCatalogs().Count - 1);

                targetCatalog.Qf(false);

                workspace.RefreshView(false);

                workspace.IsCatalogChanged = true;

                #endregion
                #endregion
            }
            finally
            {
                // Disposes the dialog on every exit, including the early returns inside the try
                // block.
                if (dialog != null)
                    dialog.Dispose();
            }

            // A run that recorded nothing returns null instead of an empty group.
            if (_mementos.Count > 0)
                return new ElementHistoryMementoGroup("清单整理", _mementos);
            else
                return null;
        }

        /// <summary>
        /// Finds or creates the group named v2 with code v1 under catalog, then files item into it
        /// when one is given.
        /// </summary>
        private Fxgc Fxgc弹窗(string v1, string v2, GcCatalog catalog, XmItem item = null)
        {
            string name = v2;
            Fxgc fxgc = new Fxgc();
            GcCatalog parent = null;
            // A null catalog yields a fresh Fxgc outside the tree, and the item is not placed.
            if (catalog == null)
                return fxgc;

            // Lookup by name lets items sharing a prefix reuse one group. If the match is not an
            // Fxgc, the result is null and the item is not placed.
            Element element = ((IElementList)catalog.GetCatalogs()).FindElement(p => p.Name == name);
            if (element != null)
            {
                fxgc = element as Fxgc;
            }
            else
            {
                if (catalog is Dwgc)
                    parent = catalog as Dwgc;
                else if (catalog is ZFxgc)
                    parent = catalog as ZFxgc;
                else if (catalog is Fxgc)
                    parent = catalog as Fxgc;

                if (parent == null)
                    return fxgc;
                // Level 3 is the deepest ZFxgc parent allowed; nothing is created below it and the
                // item is not placed.
                if (parent is ZFxgc && (parent as ZFxgc).ZFxLevel >= 3)
                    return fxgc;

                TreeNode node = new TreeNode();
                // ZFxgc must be tested before Fxgc, since a ZFxgc also passes the Fxgc test and
                // would then get no level. Example: a level 2 parent gives a level 3 child.
                if (parent is ZFxgc)
                {
                    fxgc = new ZFxgc();
                    (fxgc as ZFxgc).ZFxLevel = (parent as ZFxgc).ZFxLevel + 1;
                    parent.GetCatalogs().Add(fxgc as ZFxgc);
                    DocTempleteHelper.InterEmptyGcCatalog(fxgc as ZFxgc, parent);
                }
                else if (parent is Fxgc)
                {
                    // A ZFxgc under a plain Fxgc keeps its default ZFxLevel.
                    fxgc = new ZFxgc();
                    parent.GetCatalogs().Add(fxgc as ZFxgc);
                    DocTempleteHelper.InterEmptyGcCatalog(fxgc as ZFxgc, parent);
                }
                else if (parent is Dwgc)
                {
                    // A Dwgc parent gets a plain Fxgc child.
                    fxgc = new Fxgc();
                    parent.GetCatalogs().Add(fxgc);
                    DocTempleteHelper.InterEmptyGcCatalog(fxgc, parent);
                }
                fxgc.Name = name;
                fxgc.Code = v1;
                fxgc.NewGcCatalogBm(null, true);
                node.Text = fxgc.Name;
                node.Tag = fxgc;
                _mementos.Add(fxgc.GenerateMemento(MementoKind.Add));
                // The TreeNode only carries the new group's text and tag into ReBuildCatalog.
                Workspace.ReBuildCatalog(node);
            }

            if (fxgc == null || item == null)
                return fxgc;

            // The group is recalculated before the item is added, and the item's calc state is
            // cleared on both sides of the add.
            item.SetCalcState(false);
            if (AppSetting.CurCalcHzFs == 工程汇总方式.自动汇总)
                WjtzHelper.PerformWjtzForCsFy(fxgc.FyTables.FyCs());
            Workspace.Calcer.CalcElement(fxgc, true);
            fxgc.XmItems.Add(item);
            _mementos.Add(item.GenerateMemento(MementoKind.Add));
            item.SetCalcState(false);
            return fxgc;
        }

        /// <summary>
        /// Climbs from a ZFxgc through its parents to the first plain Fxgc and removes it with
        /// everything beneath it. Any other input, including a null from the cast, does nothing.
        /// </summary>
        void DeleteFxgcParent(GcCatalog catalog)
        {
            if (catalog is Fxgc && !(catalog is ZFxgc))
            {
                catalog.RemoveThis();
                return;
            }
            if (catalog is ZFxgc)
            {
                DeleteFxgcParent(catalog.GetParent() as Fxgc);
            }
        }
        /// <summary>
        /// Recurses to the top of the ZFxgc chain first, then removes each ZFxgc on the way back
        /// down to catalog; the plain Fxgc above the chain stays.
        /// </summary>
        void DeleteZFxgc(GcCatalog catalog)
        {
            if (catalog is ZFxgc)
            {
                DeleteZFxgc(catalog.GetParent() as Fxgc);
                catalog.RemoveThis();
            }
        }
        /// <summary>
        /// Set to DeleteFxgcParent and DeleteZFxgc during each PerformAction run before either is
        /// called.
        /// </summary>
        System.Action<GcCatalog> _DeleteFxgcParent;
        System.Action<GcCatalog> _DeleteZFxgc;




    }
    #endregion






}
