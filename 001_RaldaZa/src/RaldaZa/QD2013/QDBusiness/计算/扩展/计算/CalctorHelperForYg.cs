/*
 * Builds three caller-owned dictionaries keyed by BH: one for labour rows, one for material-type
 * rows and one for JiXieBm rows, each holding HLItem rows whose YG.Tzf is TcYgTzf.tytJGZSCETZF. It
 * does this only when AppSetting.IsYunNanSheng20Project() is true. 收集指数调差的耗量列表 passes the Fbfx
 * list of each Fxgc and the Dwgc's own Cs list to RecurseSetXmItemsByFlagForStructs, which
 * descends through items and hands each leaf to SetXmItemByFlagForStructs. That method reads each
 * leaf's HLItems and up to two levels of BcpItems. The dictionaries are the only shared state, and
 * entries are only ever appended to them.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDBusiness.计算.扩展.计算
{
    /// <summary>
    /// Has no fields, so every call works only on the dictionaries passed in, and the caller
    /// decides whether they start empty.
    /// </summary>
    public class CalctorHelperForYg
    {
        // 收集指数调差的 耗量列表，也就是 验工时的  人材机。
        public void 收集指数调差的耗量列表(GcCatalog gcCatalog, Dictionary<string, List<TcClTz>> rg_ZsTc_Hls, Dictionary<string, List<TcClTz>> cl_ZsTc_Hls,
            Dictionary<string, List<TcClTz>> jx_ZsTc_Hls)
        {
            // Returns with nothing collected when the catalog, the labour dictionary or the
            // JiXieBm dictionary is null.
            if (gcCatalog == null)
            {
                return;
            }
            if (rg_ZsTc_Hls == null)
            {
                return;
            }
            if (jx_ZsTc_Hls == null)
            {
                return;
            }

            if (AppSetting.IsYunNanSheng20Project())
            {
                // Only a Dwgc is walked; any other GcCatalog leaves the dictionaries unchanged.
                if (!(gcCatalog is Dwgc))
                {
                    return;
                }

                (gcCatalog as Dwgc).ForEachCatalogs<Fxgc>(fxgc =>
                {
                    var fx = (XmList)fxgc.GetXmItems(XmListType.Fbfx);
                    RecurseSetXmItemsByFlagForStructs(fx, rg_ZsTc_Hls, cl_ZsTc_Hls, jx_ZsTc_Hls);
                }, true, true);
                // After the Fbfx lists of all Fxgc items, the Dwgc's own Cs list is read, so both
                // feed the same dictionaries.
                var xm = (gcCatalog as Dwgc).GetXmItems(XmListType.Cs);
                RecurseSetXmItemsByFlagForStructs(xm, rg_ZsTc_Hls, cl_ZsTc_Hls, jx_ZsTc_Hls);
            }
        }

        /// <summary>
        /// Walks a list depth first. An item for which IsQdx() is true is treated only as a
        /// container and its XmItems are visited. Every other item goes to
        /// SetXmItemByFlagForStructs, so no item is both recursed into and collected.
        /// </summary>
        void RecurseSetXmItemsByFlagForStructs(XmList xmItems, Dictionary<string, List<TcClTz>> rg_ZsTc_Hls,
            Dictionary<string, List<TcClTz>> cl_ZsTc_Hls,
            Dictionary<string, List<TcClTz>> jx_ZsTc_Hls)
        {
            // A null list, such as the XmItems of an IsQdx item, ends that branch quietly.
            if (xmItems == null)
            {
                return;
            }
            if (rg_ZsTc_Hls == null)
            {
                return;
            }
            if (cl_ZsTc_Hls == null)
            {
                return;
            }
            if (jx_ZsTc_Hls == null)
            {
                return;
            }

            foreach (var item in xmItems)
            {
                if (item.IsQdx())
                {
                    RecurseSetXmItemsByFlagForStructs(item.XmItems, rg_ZsTc_Hls, cl_ZsTc_Hls, jx_ZsTc_Hls);
                    continue;
                }

                SetXmItemByFlagForStructs(item, rg_ZsTc_Hls, cl_ZsTc_Hls, jx_ZsTc_Hls);
            }
        }

        /// <summary>
        /// Each entry's Sl is the row's SL times xmItem.SL, and for nested BcpItems it is also
        /// multiplied by each parent's SL, so Sl covers the whole item rather than one unit. A
        /// repeated BH appends to the existing list, so a list holds one entry per occurrence
        /// across all items, not a summed total.
        /// </summary>
        void SetXmItemByFlagForStructs(XmItem xmItem, Dictionary<string, List<TcClTz>> rg_ZsTc_Hls, Dictionary<string, List<TcClTz>> cl_ZsTc_Hls,
            Dictionary<string, List<TcClTz>> jx_ZsTc_Hls)
        {
            if (xmItem == null)
            {
                return;
            }
            if (rg_ZsTc_Hls == null)
            {
                return;
            }
            if (cl_ZsTc_Hls == null)
            {
                return;
            }
            if (jx_ZsTc_Hls == null)
            {
                return;
            }

            foreach (HLItem xmItemHl in xmItem.HLItems)
            {
                // Rows with a null or empty LB are skipped entirely, including their BcpItems.
                if (!String.IsNullOrEmpty(xmItemHl.LB))
                {
                    // Labour rows go to the labour dictionary without the YG.XZ check that material
                    // rows need.
                    if (xmItemHl.LB == HlStringDefine.RenGongBm)
                    {
                        // Example: a row SL of 0.5 on an item with SL 10 gives Sl 5.
                        if (xmItemHl.YG.Tzf == TcYgTzf.tytJGZSCETZF && !String.IsNullOrEmpty(xmItemHl.BH))
                        {
                            // The first row with a given BH creates its list; later rows with that
                            // BH, from this item or any other, append to it.
                            if (!rg_ZsTc_Hls.ContainsKey(xmItemHl.BH))
                            {
                                var 调差耗量临时量 = new List<TcClTz>();
                                调差耗量临时量.Add(new TcClTz { Hl = xmItemHl, Sl = xmItemHl.SL * xmItem.SL });
                                rg_ZsTc_Hls.Add(xmItemHl.BH, 调差耗量临时量);
                            }
                            else
                            {
                                rg_ZsTc_Hls[xmItemHl.BH].Add(new TcClTz { Hl = xmItemHl, Sl = xmItemHl.SL * xmItem.SL });
                            }
                        }
                    }
                    else if (xmItemHl.LB.Equals(HlStringDefine.CaiLiaoBm)
                        || xmItemHl.LB.Equals(HlStringDefine.RenGongBm)
                        || xmItemHl.LB.Equals(HlStringDefine.ZhuCaiBm)
                        || xmItemHl.LB.Equals(HlStringDefine.ZhongLeiJuXing)
                        || xmItemHl.LB.Equals(HlStringDefine.ZhongLeiZhuCai)
                        || xmItemHl.LB.Equals(HlStringDefine.XunHuanCailiao)
                        || xmItemHl.LB.Equals(HlStringDefine.SheBeiZhuHuoCl)
                        )
                    {
                        // A material-type row is added itself only when it has no BcpItems. A row
                        // with BcpItems is not added here; for ZhongLeiJuXing, its children are
                        // collected by the block below instead.
                        if (xmItemHl.BcpItems.Count == 0)
                        {
                            if (!xmItemHl.YG.XZ)
                            {
                                // continue moves to the next HLItem, so nothing later in the loop
                                // body runs for this row.
                                continue;
                            }
                            if (xmItemHl.YG.Tzf == TcYgTzf.tytJGZSCETZF && !String.IsNullOrEmpty(xmItemHl.BH))
                            {
                                if (!cl_ZsTc_Hls.ContainsKey(xmItemHl.BH))
                                {
                                    var 调差耗量临时量 = new List<TcClTz>();
                                    调差耗量临时量.Add(new TcClTz { Hl = xmItemHl, Sl = xmItemHl.SL * xmItem.SL });
                                    cl_ZsTc_Hls.Add(xmItemHl.BH, 调差耗量临时量);
                                }
                                else
                                {
                                    cl_ZsTc_Hls[xmItemHl.BH].Add(new TcClTz { Hl = xmItemHl, Sl = xmItemHl.SL * xmItem.SL });
                                }
                            }
                        }
                    }

                    // This is a separate if rather than an else, so it runs after the branches
                    // above. A JiXieBm row is never added itself; only its BcpItems are.
                    if (xmItemHl.LB == HlStringDefine.ZhongLeiJuXing || xmItemHl.LB == HlStringDefine.JiXieBm)
                    {
                        foreach (var dxmItemHl in xmItemHl.BcpItems)
                        {
                            // A child needs its own YG.XZ; the parent row's XZ is not checked on
                            // this path.
                            if (dxmItemHl.YG.XZ)
                            {
                                // Children are sorted by their own LB: CaiLiaoBm goes to cl and
                                // JiXieBm goes to jx. A child with any other LB is not added, but
                                // its BcpItems are still read below.
                                if (dxmItemHl.LB == HlStringDefine.CaiLiaoBm)
                                {
                                    if (dxmItemHl.YG.Tzf == TcYgTzf.tytJGZSCETZF)
                                    {
                                        if (!cl_ZsTc_Hls.ContainsKey(dxmItemHl.BH))
                                        {
                                            var 调差耗量临时量 = new List<TcClTz>();
                                            // Example: a child SL of 2 under a row SL of 0.5 on an
                                            // item with SL 10 gives 2 × 0.5 × 10 = 10.
                                            调差耗量临时量.Add(new TcClTz { Hl = dxmItemHl, Sl = dxmItemHl.SL * xmItemHl.SL * xmItem.SL });
                                            cl_ZsTc_Hls.Add(dxmItemHl.BH, 调差耗量临时量);
                                        }
                                        else
                                        {
                                            cl_ZsTc_Hls[dxmItemHl.BH].Add(new TcClTz { Hl = dxmItemHl, Sl = dxmItemHl.SL * xmItemHl.SL * xmItem.SL });
                                        }
                                    }
                                }
                                else if (dxmItemHl.LB == HlStringDefine.JiXieBm)
                                {
                                    if (dxmItemHl.YG.Tzf == TcYgTzf.tytJGZSCETZF)
                                    {
                                        if (!jx_ZsTc_Hls.ContainsKey(dxmItemHl.BH))
                                        {
                                            var 调差耗量临时量 = new List<TcClTz>();
                                            调差耗量临时量.Add(new TcClTz { Hl = dxmItemHl, Sl = dxmItemHl.SL * xmItemHl.SL * xmItem.SL });
                                            jx_ZsTc_Hls.Add(dxmItemHl.BH, 调差耗量临时量);
                                        }
                                        else
                                        {
                                            jx_ZsTc_Hls[dxmItemHl.BH].Add(new TcClTz { Hl = dxmItemHl, Sl = dxmItemHl.SL * xmItemHl.SL * xmItem.SL });
                                        }
                                    }
                                }
                                // 调差的主材的配合料处理
                                foreach (var pdxmItemHl in dxmItemHl.BcpItems)
                                {
                                    // Grandchildren are read for every XZ child whatever the
                                    // child's LB, and only JiXieBm grandchildren with the matching
                                    // Tzf are kept. Nothing deeper than this level is read.
                                    if (pdxmItemHl.YG.XZ)
                                    {
                                        if (pdxmItemHl.LB == HlStringDefine.JiXieBm)
                                        {
                                            if (pdxmItemHl.YG.Tzf == TcYgTzf.tytJGZSCETZF)
                                            {
                                                if (!jx_ZsTc_Hls.ContainsKey(pdxmItemHl.BH))
                                                {
                                                    var 调差耗量临时量 = new List<TcClTz>();
                                                    // Four factors apply here; for example, 3 × 2 × 0.5
                                                    // × 10 = 30.
                                                    调差耗量临时量.Add(new TcClTz { Hl = pdxmItemHl, Sl = pdxmItemHl.SL * dxmItemHl.SL * xmItemHl.SL * xmItem.SL });
                                                    jx_ZsTc_Hls.Add(pdxmItemHl.BH, 调差耗量临时量);
                                                }
                                                else
                                                {
                                                    jx_ZsTc_Hls[pdxmItemHl.BH].Add(new TcClTz { Hl = pdxmItemHl, Sl = pdxmItemHl.SL * dxmItemHl.SL * xmItemHl.SL * xmItem.SL });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pairs a collected HLItem (Hl) with Sl, which is its own SL multiplied by the SL of every
    /// level above it in the walk.
    /// </summary>
    public class TcClTz
    {
        public HLItem Hl { get; set; }
        public double Sl { get; set; }
    }
}
