/*
 * Handles standard-conversion actions for a band of elements: it refreshes summaries on the
 * attached form, adds or replaces conversion materials on HL items, recalculates top-level items,
 * and applies a conversion row as a rename, a quantity replacement or an append. AppendCatalog and
 * ReplaceCatalog share one flow: refresh the item's price fields through CljgHelper, scan the
 * document's DePubHsLogCol for one matching log, add its material via DoAddDePubMaterial, then run
 * WjtzHelper.PerformWjtzForCl. ConvertHasCrView reads the current expansion view's CljgWorkspace
 * selection and routes to RenameItem, DoChangeQuantity or AppendHLItem. AppendHLItem either hands
 * off to UpdateMaterialXxj or builds a temporary Fbfx carrying a StandardConversionStorage to
 * filter block items. The edit paths capture undo history, either through GenAndSetMementoMonitor
 * or through a SimpleTaskAction added to the undo manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
        public override void ViewKdSummary()
        {
            // Does nothing when no form is attached, so calling this before the band has a form is
            // harmless.
            if (m_frm != null) m_frm.ViewKdSummary();
        }
        public override void ViewHsSummary()
        {
            if (m_frm != null) m_frm.ViewHsSummary();
        }

        public override void AppendCatalog(HLItem hl, NflbRef project, Document doc, KdHsItem hsitem)
        {
            // doc must be a Document1, because the log collection below is read through that cast.
            CljgHelper cljgHelper = doc.GetHelper<CljgHelper>(true);
            if (hsitem != null)
            {
                // The item's price fields are refreshed before any material is added, so the
                // material search runs against the updated item.
                cljgHelper.UpdateHlItemXxj(hl, project as GcCatalog, true, false, 0);
                hl.RemoveAChar();
                DePubHsLogCol depubhsLogCol = (doc as Document1).BaseData.DePubHsLogCol;
                XmItem hlxm = hl.XmItemSP;
                // The empty if-branch lets a log through only when it is tied to this item's
                // XmItemSP by Ident and its Name contains hsitem.Name; every other log is skipped
                // by the else-continue.
                foreach (var hsLog in depubhsLogCol)
                {
                    if (hlxm.Ident == hsLog.XmItemRelated && hsLog.Name.Contains(hsitem.Name) )
                    {
                    }
                    else
                    {
                        continue;
                    }
                    if (string.IsNullOrEmpty(hsLog.RcCodeNew)) continue;
                    SjHsMaterial hsnr = new SjHsMaterial(hsLog);
                    // Only the first qualifying log with a non-empty RcCodeNew is applied; the
                    // break stops the scan.
                    DoAddDePubMaterial(hl, hsnr.BH);
                    break;
                }
                // Runs whenever hsitem is non-null, even when no log matched and no material was
                // added.
                WjtzHelper.PerformWjtzForCl(hl);
            }

        }

        /// <summary>
        /// Looks up BH in the default resource library of the main form's current document, not in
        /// a document passed by the caller, and assigns it to hl only when the lookup succeeds.
        /// </summary>
        void DoAddDePubMaterial(HLItem hl, string BH)
        {
            var mainFrm = AppSetting.MainFrm;
            Document1 doc =mainFrm.Doc as Document1;
            IDataProvider defRc = doc.DefaultRcjLib;
            var newHsnr = defRc.GetFullMaterial(BH, "定", "人材机");
            if (newHsnr != null)
            {
                var tmp = mainFrm.Workspace.GetFullMaterial(BH, "定", null);
                // isAdd is true when the open workspace has no material under this BH yet. It is
                // passed to AssignMaterial so the material can be added rather than reused.
                bool isAdd = tmp == null;

                hl.AssignMaterial(newHsnr, false, isAdd);
            }
        }

        public override void ReplaceCatalog(CrHsItem crItem, Element e, string[] crhs, string[] gclj, double bl, Document doc, KdHsItem hsitem)
        {
            {
                var mainForm = AppSetting.MainFrm as IMainForm;
                // First throws InvalidOperationException when no opened workspace holds doc.
                var fd = mainForm.AllOpenedDocumentWorkspaces.First(p => p.Document == doc);
                
                var work = fd as DocumentWorkspace;


                CljgHelper cljgHelper = doc.GetHelper<CljgHelper>(true);
                if (hsitem != null)
                {
                    // The monitor is built before any edit, with one group for the replaced item's
                    // parent CrCatalog and one added for the element. RecordHistory is called only
                    // after every edit, so a single history step covers them all.
                    var mementos = new GenAndSetMementoMonitor(fd, x =>
                    new ElementHistoryMementoGroup("替换" + e.ToString(), x as QDWorkspace,crItem.Parent as CrCatalog)
                    );
                    mementos.Mementos.Add(() => new ElementHistoryMementoGroup("替换" + e.ToString(), work, e as HLItem));
                    cljgHelper.UpdateHlItemXxj(e as HLItem, crItem.Parent as CrCatalog, true, false, 0);
                    (e as HLItem).RemoveAChar();
                    // The log scan repeats the one in AppendCatalog: a log must share the item's
                    // XmItemSP Ident and contain hsitem.Name, have a non-empty RcCodeNew, and only
                    // the first such log is applied.
                    DePubHsLogCol depubhsLogCol = (doc as Document).BaseData.DePubHsLogCol;
                    HLItem hl = e as HLItem;
                    XmItem hlxm = hl.XmItemSP;
                    foreach (var hsLog in depubhsLogCol)
                    {
                        if (hlxm.Ident == hsLog.XmItemRelated && hsLog.Name.Contains(hsitem.Name))
                        {
                        }
                        else
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(hsLog.RcCodeNew)) continue;
                        SjHsMaterial hsnr = new SjHsMaterial(hsLog);
                        DoAddDePubMaterial(e as HLItem, hsnr.BH);
                        break;

                    }
                    WjtzHelper.PerformWjtzForCl(e as HLItem);
                    mementos.RecordHistory(mainForm.Doc, work);
                }
                // Marks the element as calculated whether or not hsitem was null, so the element
                // is flagged even when nothing was replaced.
                e.SetCalced(true, true);
            }
        }

        public override void CalcTopXm()
        {
            var frm = AppSetting.MainFrm;
            var doc = frm.Doc as Document1;
            var p = doc.Prj;
            // The project's Gclj whose ATCLJ is "算出" is found before calculation and is reused for
            // every zero-priced item below.
            Gclj gclj = FindGCLJ(p, gc => gc.ATCLJ == "算出");
            ICalcer calcer = doc.GetHelper<ICalcer>();
            calcer.CalcTopXm();
            // Only items whose WPrice is exactly 0 after CalcTopXm get AddXmSbj, so the order
            // matters: calculating first decides which items count as unpriced.
            foreach (var x in p.XmCol)
            {
                if (x.WPrice == 0)
                {
                    p.AddXmSbj(x, gclj, false, false);
                }
            }

            ViewKdSummary();
        }

        public override void ConvertHasCrView(bool isReplace, GljXsItem item, Document1 doc0)
        {
            var mainForm = AppSetting.MainFrm as IMainForm;
            var fd = mainForm.AllOpenedDocumentWorkspaces.First(p => p.Document == doc0);
            
            var work = fd as DocumentWorkspace;
            IBaseExpansionView wjtzview = mainForm.CurrentFurtherExpansionView as IBaseExpansionView;
            var cljgWs = wjtzview.GetWorkspace() as CljgWorkspace;
            // Without a CljgWorkspace the method returns before any change or view refresh.
            if (cljgWs == null) return;
            if (isReplace)
            {
                
                // A non-empty Match means a rename; an empty Match means the row's NR is treated
                // as a new quantity.
                if (!string.IsNullOrEmpty(item.Match))
                {
                    // Redo is run once here to take the snapshot before the rename, and the task
                    // is added to the undo manager afterwards.
                    var task13 = new SimpleTaskAction(x =>
                    new ElementHistoryMementoGroup("重命名单耗", work, doc0.Prj.GetCatalogParent(cljgWs.Selection.Obj as HLItem))
                    );
                    task13.Redo();
                    RenameItem(item, cljgWs.Selection);

                    //替换后，重新打开该名称的窗口
                    var nfireHelper = doc0.NameFireHelper;
                    // The name window is closed first so it can be reopened below with data
                    // rebuilt from the renamed item.
                    if (nfireHelper.OpenFireContainer != null)
                    {
                        nfireHelper.Close("换算替换单耗");
                    }
                    if (cljgWs.Selection.Obj is HLItem)
                    {
                        var ft = doc0.GenClDeport(cljgWs.Selection.Obj as HLItem);
                        if (ft != null)
                        {
                            doc0.NameFireHelper.ShowFire(true, "换算替换单耗", ft) ;
                        }
                       
                    }

                    // The task is added only after the rename and window refresh, so the snapshot
                    // taken by Redo above reflects the state before the rename.
                    doc0.UndoManage.Add(task13);
                }
                else
                {
                    // When NR does not parse, d stays 0 and a quantity of 0 is passed on.
                    double.TryParse(item.NR, out double d);
                    DoChangeQuantity(cljgWs.Selection.Obj as HLItem, item.RcGuid, d );
                }
            }
            else
            {
                AppendHLItem(item, cljgWs.Selection);
            }
            // Both refreshes run after every branch except the early return, so the view shows the
            // rename, replacement or append.
            wjtzview.RefreshDocView();
            (wjtzview as BaseExpansionView).RefreshData();
           
        }

        #region 换算转替换

        /// <summary>
        /// Sets Name to the row's Match and TZMS to its NR on each selected HLItem.
        /// </summary>
        void RenameItem(GljXsItem gljItem, Selection selection)
        {
            List<object> selectedObjs = new List<object>();
            //获取所有选中的分部分项
            foreach (var obj in selection.ItemsInfo)
            {
                // Multi-selection entries take priority; selection.Obj is used only when none of
                // them is an Fbfx or HLItem.
                if (obj.Obj is Fbfx || obj.Obj is HLItem)
                {
                    selectedObjs.Add(obj.Obj);
                }
            }
            //无选中则取当前活动元素
            if (selectedObjs.Count <= 0)
            {
                if (selection.Obj is Fbfx || selection.Obj is HLItem)
                {
                    selectedObjs.Add(selection.Obj);
                }
            }
            if (selectedObjs.Count <= 0) return;
            foreach (var obj in selectedObjs)
            {
                // Only HLItem entries are renamed; collected Fbfx entries are passed over.
                if (obj is HLItem)
                {
                    var hlitem = (obj as HLItem);
                    var flieds2 = new[] { "Name", "TZMS" };
                    var newVals2 = new[] { gljItem.Match, gljItem.NR };
                    hlitem.SetFieldsValue(flieds2, newVals2);
                }

            }
        }

        void DoChangeQuantity(HLItem hlitem, string BH, double num1)
        {
            var mainFrm = AppSetting.MainFrm;

            // The history monitor is created before the new CrHsItem exists, so the recorded step
            // covers the addition to ClcRc.
            var mementos = new GenAndSetMementoMonitor(mainFrm.AllOpenedDocumentWorkspaces.First(p => p.Document == mainFrm.Doc), x =>
            new ElementHistoryMementoGroup("模糊替换", x as QDWorkspace, hlitem.Parent as CrCatalog)
            );
            mementos.Mementos.Add(() => new ElementHistoryMementoGroup("模糊替换", mainFrm.Workspace, hlitem));

            var crHsItem = new CrHsItem()
            {
                Name = "换算系数替换",
            };
            crHsItem.BH = hlitem.RcDm;
            (crHsItem as ILJRcFuncContainer).SetResValue(hlitem.Parent as CrCatalog, Math.Abs(num1), Math.Abs(num1), 1, 1, 1, 1, 1);
            Func<CrHsItem, bool> compareNum1 = x => {
                //判断相同规格,材料数量是否相同,是则匹配...
                return x.IsMatchByInclude(num1);
            };
            // The item is added, and history recorded, only when IsMatchByInclude accepts num1;
            // otherwise hlitem is left unchanged.
            if (compareNum1(crHsItem))
            {
                hlitem.ClcRc.Add(crHsItem);
                mementos.RecordHistory(mainFrm.Doc, mainFrm.Workspace);

            }
        }
        #endregion

        #region 换算转替代

        /// <summary>
        /// Applies the conversion row to HL items inside a block, using the selected HLItem as the
        /// reference whose totals are updated.
        /// </summary>
        void AppendHLItem(GljXsItem gljItem, Selection selection)
        {
            var cljgWs = AppSetting.MainFrm.CurrentFurtherExpansionView.GetWorkspace() as CljgWorkspace;
            Document1 doc = cljgWs.Document as Document1;
            XmItem xm = doc.BaseData.MainDocument.Prj.XmCol.First(p => p.Ident == 1);

            CljgSummaryHelper clHelper = doc.GetHelper<CljgSummaryHelper>(true);
            DePubHsLogCol depubhsLogCol = (doc as Document).BaseData.DePubHsLogCol;
            MainForm mainForm = AppSetting.MainFrm as MainForm;
            HLItem hlitem = selection.Obj as HLItem;
            DocumentWorkspace work = mainForm.Workspace;
            bool qdd = true;
            foreach (var block in work.Doc.BaseData.BlockGzgcCol.OfType<BlockGzgc>())
            {
                // bdwork is null when no open block-defining window shows this block, and then the
                // block is skipped.
                BlockDifiningWorkspace bdwork = mainForm.MdiChildrenWindows.OfType<BlockDifiningWorkspace>().FirstOrDefault(x => x.CurrentCatalogItem is BlockGzgc && (x.CurrentCatalogItem as BlockGzgc).Guid == block.Guid);
                var paransPair = RaldaZa.QD2013.Model.ObjectBinderHelper.GetWorkspaceInfos(block);
                // qdd starts true and is cleared on the first pass, so only the first block in
                // BlockGzgcCol is processed. Later blocks reach the continue, although each one's
                // window lookup and binder infos are still evaluated above.
                if (qdd) qdd = false;
                else continue;
                if (bdwork == null) continue;
                // The query combines summary HL items of the block-defining document tagged with
                // this block's Guid and top-level block items having any descendant so tagged.
                // Union removes duplicates, and the query is evaluated lazily each time it is
                // enumerated.
                var hlitems = (from x in bdwork.Document.BaseData.Gzgchz_HLItems
                               where x.DocumentHelpers.BlockHZDataHelper.BlockId == block.Guid
                               select x)
                               .Union(from h in block.HlItems
                                      from hz in h.GetAllChildrenHlItems()
                                      where hz.DocumentHelpers.BlockHZDataHelper.BlockId == block.Guid
                                      select h);
                foreach (var catalog in work.Prj.AllCatalogs.TraverseAllCatalogs().OfType<GcCatalog>())
                {
                    // Material rows of Consume kind are handled by UpdateMaterialXxj once, and the
                    // break skips the per-catalog conversion entirely.
                    if (gljItem.Kind == GljXsItem.enKind.Material && gljItem.NRKind == GljXsItem.enNRKind.Consume)
                    {
                        UpdateMaterialXxj(clHelper, gljItem, hlitems, paransPair, depubhsLogCol, hlitem);
                        break;
                    }
                    var fbfx = new Fbfx();
                    fbfx.Project = catalog.Project;

                    // First on the selected item's ClcRc throws when that list is empty. The args
                    // describe a BlockItems1 conversion toward DestNum parsed from NR.
                    var args = new StandardConversionHelperArgs
                    {
                        Kind = StandardConversionHelperArgs.TargetKind.BlockItems1,
                        CrBH = hlitem.RcDm,
                        CrName = hlitem.ClcRc.First().Name,
                        CrUnit = hlitem.ClcRc.First().CrUnit,
                        CrDm = hlitem.ClcRc.First().Number,
                        DestNum = gljItem.NR.ToDec(),
                        GljMatch = gljItem.Match,
                        AddOrRemove = false,
                        SrcCatalogRootName = gljItem.AllNameInRow.IsNullOrWhiteSpace() ? "" : gljItem.AllNameInRow,
                        DestCatalogRootName = "清单材料单耗的添加",
                        ToMaterialGuid = gljItem.RcGuid
                    };
                    // A throwaway Fbfx carries a one-entry conversion storage for this catalog, so
                    // IsObjConformStdConversion can filter block items against these args.
                    fbfx.Conversion = new StandardConversionStorage() { { catalog, args } };
                    string details;
                    var hlitems0 = hlitems.Where(hl => fbfx.IsObjConformStdConversion(hl, out details));
                    foreach (var item in hlitems0)
                    {
                        // The indexer throws KeyNotFoundException when the item has no binder
                        // info; a missing "Hlsl" value skips the item.
                        var hlbl = ObjectBinderHelper.GetValueByField("Hlsl", paransPair[item]);
                        if (hlbl == null) continue;
                        var xmbl = ObjectBinderHelper.GetValueByField("XMSL", paransPair[item]);
                        string matbh = gljItem.RcGuid;
                        // Items are changed only when the row's RcGuid is blank.
                        if ((matbh.IsNullOrWhiteSpace()))
                        {
                            foreach (CrHsItem crHsItem in item.CopyAsList(GlobalConst.ClrdByName.Resource_1_QD).OfType<CrHsItem>())
                            {
                                crHsItem.XhlRelated = "";
                                crHsItem.Name = gljItem.Match;
                                var sizeitem = new IkerValue(LBTYPE.enCrSize, "规格型号", gljItem.NR);
                                sizeitem.Id = 1;
                                crHsItem.ClrdCrSizeList.Add(sizeitem);
                                // A resource copy matches when the Hlsl value's text contains its
                                // GetClrdWptfPZL string.
                                bool matchByInclude = hlbl.ToString().Contains(crHsItem.GetClrdWptfPZL());
                                if (matchByInclude)
                                {
                                    HLItem item1 = item.Copy(); //得到分部分项中的综合单价
                                    // The ratio goes through a string and back. For example, XMSL
                                    // 10 and Hlsl 4 give "2.5", which is passed as 2.5.
                                    string bl = Convert.ToString(xmbl.ToDec() / hlbl.ToDec());
                                    var combinedItem = crHsItem.GetComBinChlNoCzs(Convert.ToDouble(bl), item1, false, mainForm.QdExternalCalc);

                                    item.ClcRc.Add(combinedItem);
                                    // Totals are recollected from the selected hlitem, not from
                                    // the block item that just received the combined resource.
                                    TongHsMaterial tongHsMaterial_02 = clHelper.CollectMatXxjResult(hlitem, false);
                                    hlitem.XXJ = tongHsMaterial_02.WPrice;
                                    hlitem.GRZJF = tongHsMaterial_02.DPZJF;
                                    qdd = false;
                                    // Only the first matching resource copy per block item is
                                    // combined.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void UpdateMaterialXxj(CljgSummaryHelper clHelper, GljXsItem gljItem, IEnumerable<HLItem> hlitems, Dictionary<object, IklBinder> paransPair, DePubHsLogCol depubhsLogCol, HLItem hlitem)
        {
            // Only one block item is handled: items with no "Hlsl" value are skipped, and the
            // break at the end stops after the first one that has it.
            foreach (HLItem item in hlitems)
            {
                object hlbl = ObjectBinderHelper.GetValueByField("Hlsl", paransPair[item]);
                HLItem item1 = item.Copy();
                // item1 is a copy with an empty resource list, used to recollect totals; new
                // materials are added to item itself.
                item1.ClcRc.Clear();
                if (hlbl == null)
                {
                    continue;
                }

                object xmbl = ObjectBinderHelper.GetValueByField("XMSL", paransPair[item]);
                string matbh = gljItem.RcGuid;
                //小计临时工程单价/含税临时工程单价/税额
                if ((matbh.IsNullOrWhiteSpace()))
                {
                    TongHsMaterial tongRcHsnr = AppSetting.DefaultRcjLib.GetFullMaterial(matbh, "定", null);
                    SjHsMaterial hsnr = new SjHsMaterial(tongRcHsnr);
                    hsnr.Number = gljItem.Match;
                    hsnr.Name = gljItem.Match;
                    hsnr.Unit = gljItem.Unit;
                    hsnr.SJ = gljItem.Dj;
                    // GCL is divided by XMSL/Hlsl, so GCL 5 with XMSL 10 and Hlsl 4 becomes 5 /
                    // 2.5 = 2. If the ratio comes out 0, decimal.Divide throws
                    // DivideByZeroException.
                    hsnr.GCL = decimal.Divide(hsnr.GCL, decimal.Divide(xmbl.ToDec(), hlbl.ToDec()));
                    hsnr.DJapplyArea = gljItem.ClName;
                    item.ClcRc.Add(hsnr);
                }
                else
                {
                    foreach (DePubHsLog hsLog in depubhsLogCol)
                    {
                        // The first log whose Name contains Match and whose RcCode equals Match is
                        // used; later logs are ignored.
                        if ((hsLog.Name.Contains(gljItem.Match)) && hsLog.RcCode == gljItem.Match) //判断相同规格,材料数量是否相同,是则匹配...
                        {
                            SjHsMaterial hsnr = new SjHsMaterial(hsLog);
                            // For "1-单位工程" items the divisor is XMSL divided by ClXsSz/NR. For
                            // other items GCL is scaled only when both XMSL and Hlsl are positive,
                            // and otherwise kept as logged.
                            if (item1.XmItemSP.Type == "1-单位工程")
                            {
                                hsnr.GCL = decimal.Divide(hsnr.GCL, decimal.Divide(xmbl.ToDec(), (item1.ClXsSz / gljItem.NR.ToDec()).ToString().ToDec()));
                            }
                            else
                            if (xmbl.ToDec() > 0)
                            {
                                if (hlbl.ToDec() > 0)
                                    hsnr.GCL = decimal.Divide(hsnr.GCL, decimal.Divide(xmbl.ToDec(), hlbl.ToDec()));
                            }
                            hsnr.DJapplyArea = gljItem.ClName;
                            item.ClcRc.Add(hsnr);
                            break;
                        }
                    }
                }
                // The recollected totals are written to both the copy and the selected hlitem, so
                // the selection shows the block item's result.
                TongHsMaterial tongHsMaterial_02 = clHelper.CollectMatXxjResult(item1, false);
                //小计临时工程单价/含税临时工程单价/税额
                item1.XXJ = tongHsMaterial_02.WPrice;
                item1.GRZJF = tongHsMaterial_02.DPZJF;
                hlitem.XXJ = item1.XXJ;
                hlitem.GRZJF = item1.GRZJF;
                break;
            }
        }
        #endregion

    }
}
