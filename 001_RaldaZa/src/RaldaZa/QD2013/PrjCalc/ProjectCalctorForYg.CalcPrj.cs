/*
 * Prices one project item (`XmItem` `a`) and records its results into the running `CalcInfoStack`
 * `c` and into each per-period stack in `newInfoItems` and `oldInfoItems`. For `IsYj` items it
 * first rebuilds a companion `HLItem` from `GetYjTotalHj`. It then runs `Clac` and
 * `ProcessPrjSqlAndHsxs`, builds a fee table with `ToCalcedZhDjCx`, evaluates it through `CalcFy`,
 * and sets the item's `DJ` before `UpdateJe`. Province and mode settings in `AppSetting` select
 * extra steps and the entries pushed into the stacks. The shared fields `KeepConstInfo`,
 * `KeepInfo` and `m_prjRule` steer table building, snapshotting and the `SQ`/`KZJ` totals, and the
 * fee table is returned.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using rRichTextBoxLib.TreeView;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// 试图维持统一逻辑的项目的计价。
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <param name="newInfoItems"></param>
        /// <param name="oldInfoItems"></param>
        /// <returns></returns>
        FyTable CalcPrj(XmItem a, XmListType b, CalcInfoStack c, List<CalcInfoStack> newInfoItems, List<CalcInfoStack> oldInfoItems)
        {
            a.Calced = true;

            if (a.IsYj())
            {
                // `FindAndCreateQtCl(true)` may return null, in which case the whole rebuild below
                // is skipped and the item keeps its existing child rows.
                HLItem chItem = a.FindAndCreateQtCl(true);
                if (chItem != null)
                {
                    // All fields are cleared to neutral values (`DJ` and `JJ` set to 1, the rest
                    // to 0 or empty) before the total is fetched, so no expression left over from
                    // an earlier run feeds into the rebuilt row.
                    chItem.JcSl = 0;
                    chItem.XttzJss = "";
                    chItem.HsLogExp = "";
                    chItem.HsXsExp = "";
                    chItem.FbszjXsExp = "";
                    chItem.SL = 0;
                    chItem.DJ = 1;
                    chItem.JJ = 1;
                    chItem.HJ = 0;

                    double yjTotalHj = GetYjTotalHj(a, chItem.Lb2);
                    yjTotalHj = GcMath2.Round(yjTotalHj, 5);
                    chItem.JcSl = yjTotalHj;

                    chItem.XttzJss = "";
                    chItem.HsXsExp = "";
                    chItem.HsLogExp = "";
                    chItem.FbszjXsExp = "";

                    chItem.SL = chItem.JcSl;

                    chItem.IsJj = true;
                }
            }

            // 计算含量
            bool hljrgf2 = true;
            // `hljrgf2` is false only for a Yunnan 2020 project priced from the `Lx` list, and in
            // every other case it is true; it is passed as the third argument to `Clac`.
            if (AppSetting.IsYunNanSheng20Project() && b == XmListType.Lx)//云南省建设项目
            {
                hljrgf2 = false;
            }
            Clac(a.HLItems, c, hljrgf2);
            ProcessPrjSqlAndHsxs(a, c, newInfoItems, oldInfoItems);
            // In Yunnan construction-project mode, the role info is computed once, and then
            // `CalcCalse` runs for each period stack with its zero-based position. New stacks use
            // `FyItem.CurCalced` and old stacks use `FyItem.CurNewCalced`.
            if (AppSetting.IsYunNanSheng() && AppSetting.MajorVersionTag == ProjectCalcVersionTypeHelper.ProjectCalcVersionType.云南省建设项目)//云南省
            {
                //计算工日单价
                CalcRoleInfo(a, c);
                int nowi = 0;
                foreach (CalcInfoStack cs in newInfoItems)
                {
                    CalcCalse(a, nowi, cs, FyItem.CurCalced);
                    nowi++;
                }
                nowi = 0;
                foreach (CalcInfoStack cs in oldInfoItems)
                {
                    CalcCalse(a, nowi, cs, FyItem.CurNewCalced);
                    nowi++;
                }
            }

            // The fee table is built from the item with the shared `KeepConstInfo` flag;
            // everything below that prices or copies values works on this `djBhst` instance.
            FyTable djBhst = a.ToCalcedZhDjCx(KeepConstInfo);

            //上海规则需要计算【待求专业调整】的费用
            if (JjCommon.IsShModel && a.RelationalItem != null)
            {
                FyTable zdztable = a.RelationalItem.ToCalcedZhDjCx(KeepConstInfo);
                CalcFy(zdztable, c);
                // Only parent fee rows (`HasChildren`) take the `Fyval` of the same-named row in
                // the related item's priced table, and a name with no match gives 0.
                djBhst.FyItems.ForEachFyItems((f) => { if (f.HasChildren) { f.Fyval = zdztable.FyItems.FindByName(f.Name, false)?.Fyval ?? 0; } });
            }


            double TotalAllByDj = 0;
            if (b != XmListType.Lx || !AppSetting.IsYunNanSheng20Project())//建设项目
            {
                // `ReCalcFyForNewItems` runs after `CalcFy` so it works on the already priced
                // table.
                TotalAllByDj = CalcFy(djBhst, c).Total;
                //新建倒排工程量
                ReCalcFyForNewItems(djBhst, newInfoItems, oldInfoItems);
            }
            if (AppSetting.IsYunNanSheng20Project())
            {
                //节材用量计算
                CalcRoleRg(djBhst, a);
                //计算机械汇总
                CalcLdgklResult(djBhst, a, c);
                // Same per-period pairing as above: each stack's index selects its period, with
                // `CurCalced` for new stacks and `CurNewCalced` for old ones.
                int nowi = 0;
                foreach (CalcInfoStack cs in newInfoItems)
                {
                    CalcLdgkl(djBhst, a, nowi, cs, FyItem.CurCalced);
                    nowi++;
                }
                nowi = 0;
                foreach (CalcInfoStack cs in oldInfoItems)
                {
                    CalcLdgkl(djBhst, a, nowi, cs, FyItem.CurNewCalced);
                    nowi++;
                }
            }

            if (!a.IsYj())
            {
                a.DJ = TotalAllByDj;
            }
            // `UpdateJe` is called after `DJ` is set, so it sees this pass's value.
            a.UpdateJe();

            //验工条数
            if (AppSetting.IsYanGongDoc())
            {
                for (int i = 0; i < AppSetting.CurPeriodCount; i++)
                {
                    // Only periods that exist are rounded; for example, with `CurPeriodCount` 5
                    // and 3 periods, only indices 0–2 are touched.
                    if (i <= a.YG.Periods.Count - 1)
                    {
                        Model.验工.项目.XmYgPeriod row = a.YG.Periods[i];
                        // With `IgnoreRound`, the quantities are kept unrounded. Otherwise the
                        // digits come from `GetElementAccuracy` (kind 1, default `WsGcl`) when the
                        // new-precision setting is on, or from `WsGcl` directly.
                        row.Sb_Sl = AppSetting.IgnoreRound ? row.Sb_Sl : GcMath.Round(row.Sb_Sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(a, 1, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
                        row.Sd_Sl = AppSetting.IgnoreRound ? row.Sd_Sl : GcMath.Round(row.Sd_Sl, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(a, 1, GcDefaultSetting.DefWsRule.WsGcl) : GcDefaultSetting.DefWsRule.WsGcl);
                    }
                }
            }

            CalcMaterialByMaterPrice(a, b, c);

            bool addqt = false;
            if (AppSetting.CurProvince == Provinces.重庆)
            {
                if (!string.IsNullOrEmpty(a.ShortGCLB)) { addqt = true; }
            }
            else if (AppSetting.CurProvince == Provinces.上海)
            {
                if (!string.IsNullOrEmpty(a.ShortGCLB) && !a.IsBgj()) { addqt = true; }
                // `Bgj` items in Shanghai are recorded only under the description matching
                // `BgjLb`; any other `BgjLb` value leaves `des` empty and nothing is added.
                if (a.IsBgj())
                {
                    string des = "";
                    if (a.BgjLb == "合同外零星工作费")
                    {
                        des = pubConsts.ZhjcCalcLxgzj;
                    }
                    else if (a.BgjLb == "其他费")
                    {
                        des = pubConsts.ZhjcCalcQtf;
                    }

                    if (!string.IsNullOrEmpty(des))
                    {
                        c.AddCalcedItem(des, a.BgjLb, a.HJ, 987);
                    }
                }
            }
            else if (AppSetting.CurProvince.Contains("江西"))
            {
                double blzL;
                double blzM;
                double blzX;
                double blzBgjL;
                double blzBgjM;
                double blzBgjX;
                double jxYhgcHtMl;
                double jxYhgcBklSl;
                double jxYhgcGlSl;
                // The `Jiangxi` branch never sets `addqt`, so it records only these values, each
                // with a caption prefixed by `ShortGCLB`.
                a.CalcFsXxBlValue(out blzL, out blzM, out blzX, out blzBgjL, out blzBgjM, out blzBgjX, out jxYhgcHtMl, out jxYhgcBklSl, out jxYhgcGlSl);
                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "粉质膨润土", blzL, 987);
                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "改性型膨润土", blzM, 987);
                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "混点型膨润土", blzX, 987);

                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "粉质膨润土", blzBgjL, 987);
                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "改性型膨润土", blzBgjM, 987);
                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "混点型膨润土", blzBgjX, 987);

                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "合同内增加材料", jxYhgcHtMl, 987);
                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "保坎路片石", jxYhgcBklSl, 987);
                c.AddCalcedItem(pubConsts.BankulAdjust, a.ShortGCLB + "挂篮模板", jxYhgcGlSl, 987);

                // 三材
                double jsjdcRgHj = a.CalcJsjdcRgHj();
                double jzzjRgHj = a.CalcGcJzZjRgHj();
                c.AddCalcedItem(pubConsts.GcRgJsjdcTzStr, a.ShortGCLB + "三材机械调整", jsjdcRgHj, 987);
                c.AddCalcedItem(pubConsts.GcRgJzzjTzStr, a.ShortGCLB + "三材工程车辆调整", jzzjRgHj, 987);
            }
            else if (AppSetting.IsShanXiSheng())
            {
                if (!string.IsNullOrEmpty(a.ShortGCLB))
                {
                    addqt = true;
                    if (!string.IsNullOrEmpty(a.ShortGCLB))
                    {
                        string gljsRate = "机械费,管理费,利润";
                        string gljsRateAdd = "";
                        string gljsRateAddCaption = "";
                        // Each of the three fee names adds one entry keyed `ShortGCLB` + separator
                        // + fee name, with its own caption, and all three carry `a.HJ`.
                        foreach (string str in gljsRate.Split(new char[] { ',' }))
                        {
                            if (str == "机械费")
                            {
                                gljsRateAdd = "机械费";
                                gljsRateAddCaption = "绿色施工费";
                            }
                            else if (str == "管理费")
                            {
                                gljsRateAdd = "管理费";
                                gljsRateAddCaption = "施工模拟加价费";
                            }
                            else if (str == "利润")
                            {
                                gljsRateAdd = "利润";
                                gljsRateAddCaption = "其他措施费";
                            }

                            string ln = a.ShortGCLB;
                            if (!string.IsNullOrEmpty(ln))
                            {
                                c.AddCalcedItem(ln + pubConsts.First_Seporator + gljsRateAdd, ln + gljsRateAddCaption, a.HJ, 987);
                            }
                        }
                    }
                }
            }
            else if (AppSetting.IsYunNanSheng())
            {
                if (!string.IsNullOrEmpty(a.ShortGCLB)) { addqt = true; }
            }

            if (addqt && !string.IsNullOrEmpty(a.ShortGCLB))
            {
                InfosGroupType xmType = InfosGroupType.All;
                string lb = "";
                string lbadd = "";
                string zcdesjg = "";
                // Any other list type leaves `xmType` as `All` and the strings empty, so the
                // second pushed identity becomes "_" plus the category.
                switch (b)
                {
                    case XmListType.Fbfx:
                        xmType = InfosGroupType.Fbfxxm;
                        lb = "分部分项";
                        lbadd = "分部分项";
                        zcdesjg = "FbfxConstTjje";
                        break;
                    case XmListType.Cs:
                        xmType = InfosGroupType.Jscsxm;
                        lb = "技措";
                        lbadd = "技术措施";
                        zcdesjg = "JscsConstTjje";
                        break;
                    case XmListType.Lx:
                        xmType = InfosGroupType.Qtxm;
                        lb = "零星";
                        lbadd = "其他";
                        zcdesjg = "QtConstTjje";
                        break;
                }
                string xmlb = a.ShortGCLB;
                if (AppSetting.IsYunNanSheng() && AppSetting.MajorVersionTag == ProjectCalcVersionTypeHelper.ProjectCalcVersionType.云南省建设项目 && a.ParentXm != null)//云南省
                {
                    // In Yunnan construction-project mode, a child item is grouped under its
                    // parent's category, which may be empty even though `a.ShortGCLB` is not.
                    xmlb = a.ParentXm.ShortGCLB;
                }
                // Two identities are pushed; for example, `Fbfx` with category "X" pushes "X" and
                // then "FbfxConstTjje_X".
                c.PushCurIDentInfo(xmlb, xmType);
                c.PushCurIDentInfo(zcdesjg + "_" + xmlb, xmType);
                if (!string.IsNullOrEmpty(xmlb))
                {
                    c.AddCalcedItem(xmlb + pubConsts.First_Seporator + lb, xmlb + lbadd, a.HJ, 987);
                }
                if (newInfoItems != null)
                {
                    int i = 0;
                    foreach (CalcInfoStack cs in newInfoItems)
                    {
                        cs.PushCurIDentInfo(xmlb, xmType);
                        cs.PushCurIDentInfo(zcdesjg + "_" + xmlb, xmType);
                        if (!string.IsNullOrEmpty(xmlb))
                        {
                            // The per-period value comes from `GetSbHj(i)` for new stacks and from
                            // `GetSdHj(i)` for old ones, where `i` is the stack's position in its
                            // list.
                            cs.AddCalcedItem(xmlb + pubConsts.First_Seporator + lb, xmlb + lbadd, a.YG.Periods.GetSbHj(i), 987);
                        }
                        i++;
                    }
                }
                if (oldInfoItems != null)
                {
                    int i = 0;
                    foreach (CalcInfoStack cs in oldInfoItems)
                    {
                        cs.PushCurIDentInfo(xmlb, xmType);
                        cs.PushCurIDentInfo(zcdesjg + "_" + xmlb, xmType);
                        if (!string.IsNullOrEmpty(xmlb))
                        {
                            cs.AddCalcedItem(xmlb + pubConsts.First_Seporator + lb, xmlb + lbadd, a.YG.Periods.GetSdHj(i), 987);
                        }
                        i++;
                    }
                }
            }

            if (KeepInfo)
            {
                // The snapshots are taken after all entries above have been added, so they hold
                // this item's full results.
                a.CalcedInfo = c.CloneInfo();
                a.Sb_CalcedInfos = ConvertCssToCEs(newInfoItems);
                a.Sd_CalcedInfos = ConvertCssToCEs(oldInfoItems);
            }

            if (m_prjRule.IsCalcSq)
            {
                // `SQ.HJ` = `DJ` × `SL`; for example, 2.5 × 3 gives 7.5. It is rounded unless
                // `IgnoreRound`, using `GetElementAccuracy` (kind 2, default `WsXmhj`) or else
                // `m_prjRule.WS_XMHJ`. `KZJ` below follows the same rule.
                a.SQ.HJ = AppSetting.IgnoreRound ? (a.SQ.DJ * a.SQ.SL) : DoubleRound((a.SQ.DJ * a.SQ.SL), AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(a, 2, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
            }
            if (m_prjRule.IsCalcKzj)
            {
                a.KZJ.HJ = AppSetting.IgnoreRound ? (a.KZJ.DJ * a.KZJ.SL) : DoubleRound((a.KZJ.DJ * a.KZJ.SL), AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(a, 2, GcDefaultSetting.DefWsRule.WsXmhj) : m_prjRule.WS_XMHJ);
            }
            if (AppSetting.CurProvince == Provinces.辽宁)
            {
                a.GenerateLxclTyjxFl();
            }

            return djBhst;
        }
    }
}
