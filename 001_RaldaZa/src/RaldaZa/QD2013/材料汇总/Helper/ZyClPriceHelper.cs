/*
 * Builds the main-material (ZYCL) and provisional-material (ZGCL) price tables of the active Dwgc
 * catalog, either from material summary items or from imported Excel rows, and keeps the links
 * between summary items and table entries consistent. The workspace constructor fills the summary
 * list once through GetHzItems. The ConvetTo methods then create table entries and stamp each
 * source summary item with the new entry's id. RemoveSameItems swaps the table's replaceable
 * entries for the new ones, and AutomaticLink clears the links of the dropped entries and hands
 * both item groups to the view. The parameterless constructor leaves workspace and view1 null, so
 * only the conversion methods work on an instance built that way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.DAL;

using RaldaZa.QD2013.Excel.Core;

namespace RaldaZa.QD2013.材料汇总.Helper
{
    /// <summary>
    /// 材料输出
    /// </summary>
    public class ZyClPriceHelper
    {
        #region 字段
        /// <summary>
        /// Holds the summary list that GetHzItems fills and that AutomaticLink searches and edits
        /// in place.
        /// </summary>
        private readonly ClHzHelper hzHelper;
        #endregion

        #region 属性

        private ZyclPriceBandHelper BandHelper;
        /// <summary>
        /// The form whose UpdateHlValue receives the summary items changed by AutomaticLink.
        /// </summary>
        private BaseClExpansionForm view1;
        /// <summary>
        /// 文档管理器
        /// </summary>
        private IDocumentWorkspace workspace { get; set; }

        /// <summary>
        /// 材料汇总列表
        /// </summary>
        public ClHzItemList ClHzList
        {
            get { return hzHelper.ClHzList; }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZyClPriceHelper(IDocumentWorkspace workspace, BaseClExpansionForm view)
        {
            // Reading view.BandHelper means a null view throws here, before any other field is
            // set.
            this.BandHelper = view.BandHelper;
            hzHelper = new ClHzHelper();
            this.workspace = workspace;

            this.view1 = view;
            // Runs last because it reads the workspace assigned just above.
            this.GetHzItems();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ZyClPriceHelper()
        {
            hzHelper = new ClHzHelper();
        }

        #region 方法

        /// <summary>
        /// 获取汇总项目
        /// </summary>
        public void GetHzItems()
        {
            // The three source flags are combined with | so that a single detection pass covers
            // all of them.
            hzHelper.HzAutoDetect(this.workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);

        }

        /// <summary>
        /// 剔除重复项目
        /// </summary>
        public List<ZYCL> RemoveSameItems(List<ZYCL> addItems,List<ClHzItem> addGlItems)
        {
            // The active catalog must be a Dwgc, or the cast yields null and the member access
            // throws. The ToList snapshot lets entries be removed from the live table without
            // disturbing the enumeration.
            var updateItems = (this.workspace.ActiveCatalog as Dwgc).ZyclPriceTable.ToList();

            // Entries are not compared with addItems. Every entry whose Myself is false is
            // dropped, and entries with Myself true stay alongside the added ones.
            var items = updateItems.Where(i => !i.Myself).ToList();
            items.ForEach(i => (this.workspace.ActiveCatalog as Dwgc).ZyclPriceTable.Remove(i));

            addItems.ForEach(i => (this.workspace.ActiveCatalog as Dwgc).ZyclPriceTable.Add(i));
            // The dropped entries go to AutomaticLink so that summary items still pointing at them
            // lose their link.
            AutomaticLink(addGlItems, items);

            // Returns a fresh copy of the whole table after the swap, so later table edits do not
            // change the returned list.
            return (this.workspace.ActiveCatalog as Dwgc).ZyclPriceTable.ToList();
        }

        public List<ZGCL> RemoveSameItems(List<ZGCL> addItems, List<ClHzItem> addGlItems)
        {
            var updateItems = (this.workspace.ActiveCatalog as Dwgc).ZgclTable.ToList();

            // Same swap as the ZYCL overload, except that entries with BoolImport true survive.
            var items = updateItems.Where(i => !i.BoolImport).ToList();
            items.ForEach(i => (this.workspace.ActiveCatalog as Dwgc).ZgclTable.Remove(i));

            addItems.ForEach(i => (this.workspace.ActiveCatalog as Dwgc).ZgclTable.Add(i));
            AutomaticLink(addGlItems, items);

            return (this.workspace.ActiveCatalog as Dwgc).ZgclTable.ToList();
        }

        /// <summary>
        /// Call ConvetToZyCl first. Its summary items then already hold the new entries' ids, so
        /// the match on the removed entries' old ids leaves those fresh links alone, provided the
        /// ids differ.
        /// </summary>
        public void AutomaticLink(List<ClHzItem> addGlItems, List<ZYCL> removeItems)
        {
            // With nothing removed, only the added items are passed to the view.
            if (removeItems.Any())
            {
                var removeHzItems = new List<ClHzItem>();
                removeItems.ForEach(i => {
                    // A removed entry may be linked from several summary items, and all of them
                    // are collected.
                    var hzItems = this.hzHelper.ClHzList.Where(k => k.ZyCbrClID == i.ZyCbrClID).ToList();
                    hzItems.ForEach(f => { f.ZyCbrClID = null; f.IsCbrZycl = false; });
                    removeHzItems.AddRange(hzItems);
                });
                // Unlinked items are sent before the added items.
                view1.UpdateHlValue(removeHzItems, new List<string> {"Hzsj_Hj","Clbjhz_Hj"});
            }
            view1.UpdateHlValue(addGlItems, new List<string> { "Hzsj_Hj", "Clbjhz_Hj" });
        }


        /// <summary>
        /// Mirrors the ZYCL overload, but it works on ZGCLID and IsZg and passes Hzsj_Czf_Hj in
        /// place of Hzsj_Hj.
        /// </summary>
        public void AutomaticLink(List<ClHzItem> addGlItems, List<ZGCL> removeItems)
        {
            if (removeItems.Any())
            {
                var removeHzItems = new List<ClHzItem>();
                removeItems.ForEach(i => {
                    // Summary items are matched by ZGCLID against the entry's ZGCLID, and their
                    // link and provisional flag IsZg are cleared.
                    var hzItems = this.hzHelper.ClHzList.Where(k => k.ZGCLID == i.ZGCLID).ToList();
                    hzItems.ForEach(f => { f.ZGCLID = null; f.IsZg = false; });
                    removeHzItems.AddRange(hzItems);
                });
                view1.UpdateHlValue(removeHzItems, new List<string> { "Hzsj_Czf_Hj", "Clbjhz_Hj" });
            }
            view1.UpdateHlValue(addGlItems, new List<string> { "Hzsj_Czf_Hj", "Clbjhz_Hj" });
        }

        public void RemoveLink()
        {
        }


        /// <summary>
        /// The source summary items are modified in place: each is linked, flagged and selected,
        /// and glItems returns the same objects to pass on to RemoveSameItems.
        /// </summary>
        public List<ZYCL> ConvetToZyCl(List<ClHzItem> items,out List<ClHzItem> glItems,string index=null)
        {
            var ls = new List<ZYCL>();
            glItems = new List<ClHzItem>();
            foreach (var i in items)
            {
                var item = new ZYCL();
                item.GenerateNewIdent();
                item.MC = i.MC;
                item.GLLB = GLLB.None;
                item.Gyfs = i.Gyfs;
                item.GG = i.GG;
                item.DW = i.DW;
                // When index is given, every entry shares it. For example, index "A1" gives each
                // entry JFCLH "A1"; otherwise each entry takes its own summary item's BH.
                if (index != null)
                    item.JFCLH = index;
                else
                    item.JFCLH = i.BH;
                item.AssociatedMaBH = i.BH;               
                item.SL = i.SL;
                item.DJ = i.DJ;
                item.ClCd = i.ClCd;
                item.ClCj = i.ClCj;
                // This overrides the None set earlier, so every converted entry ends fully
                // associated.
                item.GLLB = GLLB.AllAssociate;
                item.IsAssociated = true;
                // This is read after GenerateNewIdent, so the summary item takes whatever id that
                // call gave the new entry.
                i.ZyCbrClID = item.ZyCbrClID;
                i.IsCbrZycl = true;
                i.Selected = true;
                glItems.Add(i);
                ls.Add(item);
            }
            return ls;
        }

        public List<ZGCL> ConvetToZgCl(List<ClHzItem> items, out List<ClHzItem> glItems, string index = null)
        {
            var ls = new List<ZGCL>();
            glItems = new List<ClHzItem>();
            // num makes XH a 1-based position: three items get "1", "2" and "3".
            int num = 0;
            foreach (var i in items)
            {
                ++num;
                var item = new ZGCL();
                item.GenerateNewIdent();
                item.BH = i.BH;
                item.MC = i.MC;
                item.XH = num.ToString();
                item.Gyfs = i.Gyfs;
                item.GG = i.GG;
                item.DW = i.DW;
               
                item.SL = i.SL;
                item.DJ = i.DJ;
                item.ClCd = i.ClCd;
                item.ClCj = i.ClCj;

                item.IsAssociated = true;
                // This links the summary item to the new ZGCL, which AutomaticLink later matches
                // through ZGCLID.
                i.ZGCLID = item.ZGCLID;
                i.IsZg = true;
                i.Selected = true;
                glItems.Add(i);
                ls.Add(item);
            }
            return ls;
        }

        /// <summary>
        /// Rows are read in order, and a RemoveTag row merges into the closest kept row above it.
        /// </summary>
        public List<ZYCL> ConvetExcelToZycl(List<CDataRow> rows)
        {
            // The placeholder is not in the list. If the first row is RemoveTag, Remove does
            // nothing and this empty entry, carrying the row's text, is added.
            var mergeItem = new ZYCL();
            var list = new List<ZYCL>();
            rows.ForEach(i => {

                var item = new ZYCL();
                item.GenerateNewIdent();
                // A SkipTag row keeps no values, but a new ident is still generated for it before
                // it is discarded.
                if (i.Ident != "SkipTag")
                {
                    // A failed number conversion stops reading the rest of that row's columns. The
                    // row is still kept, with the fields read so far.
                    try
                    {
                        foreach (var k in i.Values)
                        {
                            switch (k.Key)
                            {
                                // "编号" is parsed into the numeric Ft, not into BH, and an empty
                                // cell gives 0.
                                case "编号": item.Ft = string.IsNullOrEmpty(k.Value) ? 0 : Convert.ToDouble(k.Value); break;

                                case "主材号": item.JFCLH = k.Value; break;
                                case "名称": item.MC = k.Value; break;
                                case "规格型号": item.GG = k.Value; break;
                                case "单位": item.DW = k.Value; break;
                                case "来源": item.BZ = k.Value; break;
                                case "产地": item.ClCd = k.Value; break;
                                case "厂家": item.ClCj = k.Value; break;
                                // "工程量" fills SL while "数量" fills GCL, so the two quantity columns
                                // land in different fields.
                                case "工程量": item.SL = string.IsNullOrEmpty(k.Value) ? 0 : Convert.ToDouble(k.Value); break;
                                case "数量": item.GCL = string.IsNullOrEmpty(k.Value) ? 0 : Convert.ToDouble(k.Value); break;
                                case "单价": item.DJ = string.IsNullOrEmpty(k.Value) ? 0 : Convert.ToDouble(k.Value); break;
                            }

                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (i.Ident != "RemoveTag" && i.Ident != "SkipTag")
                {
                    // Every row not tagged RemoveTag or SkipTag is kept. SkipTag rows add nothing
                    // and do not change which entry a later continuation row merges into.
                    mergeItem = item;
                    list.Add(item);
                }
                else if (i.Ident == "RemoveTag")
                {
                    // A continuation row extends the last kept entry: its MC, BH and GG become
                    // the two rows' values joined end to end, e.g. "C25" and "商品混凝土"
                    // give "C25商品混凝土". Every other field and the ident of the earlier entry
                    // are kept.
                    list.Remove(mergeItem);
                    mergeItem.MC = string.Concat(mergeItem.MC, item.MC);
                    mergeItem.BH = string.Concat(mergeItem.BH, item.BH);
                    mergeItem.GG = string.Concat(mergeItem.GG, item.GG);
                    list.Add(mergeItem);
                }
            });

            return list;
        }

        /// <summary>
        /// Follows ConvetExcelToZycl, but "编号" goes to BH as text and "弹性M2消耗量" fills HSZGJ.
        /// </summary>
        public List<ZGCL> ConvertExcelToZgcl(List<CDataRow> rows)
        {
            var mergeItem = new ZGCL();
            var list = new List<ZGCL>();
            rows.ForEach(i => {

                var item = new ZGCL();
                item.GenerateNewIdent();

                if (i.Ident != "SkipTag")
                {
                    // There is no try here, so a non-numeric value in a number column throws out
                    // of the method.
                    foreach (var k in i.Values)
                    {
                        switch (k.Key)
                        {
                            case "编号": item.BH = k.Value; break;

                            case "名称": item.MC = k.Value; break;
                            case "规格型号": item.GG = k.Value; break;
                            case "单位": item.DW = k.Value; break;
                            case "来源": item.BZ = k.Value; break;
                            case "产地": item.ClCd = k.Value; break;
                            case "厂家": item.ClCj = k.Value; break;
                            case "工程量": item.SL = string.IsNullOrEmpty(k.Value) ? 0 : Convert.ToDouble(k.Value); break;
                            case "弹性M2消耗量": item.HSZGJ = string.IsNullOrEmpty(k.Value) ? 0 : Convert.ToDouble(k.Value); break;
                            case "单价": item.DJ = string.IsNullOrEmpty(k.Value) ? 0 : Convert.ToDouble(k.Value); break;
                        }
                    }

                    // Only DataTag rows are kept. A row with any other tag, or with none, is read
                    // and then dropped, which is stricter than the ZYCL version.
                    if (i.Ident == "DataTag")
                    {
                        mergeItem = item;
                        list.Add(item);
                    }
                    else if (i.Ident == "RemoveTag")
                    {
                        // Merging works as in ConvetExcelToZycl: MC, BH and GG are joined onto the
                        // last DataTag entry.
                        list.Remove(mergeItem);
                        mergeItem.MC = string.Concat(mergeItem.MC, item.MC);
                        mergeItem.BH = string.Concat(mergeItem.BH, item.BH);
                        mergeItem.GG = string.Concat(mergeItem.GG, item.GG);
                        list.Add(mergeItem);
                    }
                }

            });

            return list;
        }
        #endregion
    }
}
