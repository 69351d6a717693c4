/*
 * Computes material and equipment cost lists for a catalog node and rolls up the summary info
 * (ZdhzTotalInfo) through the catalog tree. ProcessOfZcList first reprices every list line with
 * the recursive CalcOfZcList. It then derives the breakdown figures from the list's own sum
 * helpers and writes them into a CalcInfoStack frame that is pushed and popped around the work.
 * ProcessOfZpsClList_WithoutZc either merges the children's summaries through
 * SumOfChildZdhzTotalInfo or collects item totals from the Fbfx and Cs lists, then stores the
 * result with SetZdhzTotalInfo. Because a parent reads its children's ZdhzTotalInfo directly,
 * children must be summarized first.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.目录;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc

{
    /// <summary>单位工程计价器(2013)</summary>
    public partial class ProjectCalctorOfDw : IProjectCalctor,IDisposable
    {
        #region 计算实际存在的各级项目的金额;
        /// <summary>计算主材费、设备费及其组成(柱状列表)</summary>
        /// <param name="catalog"></param>
        /// <param name="t"></param>
        /// <param name="info"></param>
        private double ProcessOfZcList(GcCatalog catalog, ZcListType t, CalcInfoStack info)
        {
            // Every figure starts at 0, so a missing or empty list, or an early failure, makes the
            // method return 0.
            double total = 0, zhT = 0, zhCount = 0, zcf = 0, sbf = 0, qtf = 0, sbZcf = 0, zf = 0, zcZcf = 0;
            try
            {
                ZpsClList list = catalog.GetZpsClList(t);
                if (list != null && list.Any())
                {
                    // A missing stack is replaced by a new one, so the info lines always have
                    // somewhere to go.
                    if (info == null) info = NewCalcInfoStack();
                    // This push is matched by the PopInfo in the finally block, which keeps the
                    // stack balanced even when a step below throws.
                    info.PushInfo();
                    try
                    {
                        // Runs before the list's sum helpers so that each line's Hj and DeHj are
                        // refreshed before they are summed.
                        total = CalcOfZcList(list);
                        zhT = list.CalcOfZcListWithoutRgf();
                        // This is the part of the total not covered by the without-Rgf sum; for
                        // example, total 1000 and zhT 700 give zhCount 300.
                        zhCount = total - zhT;
                        zcf = list.CalcOfZcList_Zc();
                        sbf = list.CalcOfZcList_Sb();
                        // For example, total 1000, material 400 and equipment 250 leave 350 of
                        // other costs.
                        qtf = total - zcf - sbf;
                        sbZcf = list.CalcOfZcList_SbZc();
                        zcZcf = list.CalcOfZcList_ZcZc();
                        // Other material is the material cost not found under equipment or nested
                        // material; for example, 400 - 100 - 50 = 250.
                        zf = zcf - sbZcf - zcZcf;

                        // Only the Sb and Zc list types write info lines; any other type still
                        // returns the total but records nothing.
                        switch (t)
                        {
                            case ZcListType.Sb:
                                info.AddInfo("（直接费及杂项费用）合计", "=各项费用合计", total);
                                info.AddInfo("其中：主材费小计", "=[主材费]", zcf);
                                info.AddInfo("（其中：）主材费小计", "=[设备费]中的[主材费]", sbZcf);
                                info.AddInfo("（主材费其中：）其它主材", "=[主材费]-[设备费]中的[主材费]-[主材费]中的[主材费]", zf);
                                info.AddInfo("（其中：）主材中的主材小计", "=[主材费]中的[主材费]", zcZcf);
                                break;
                            case ZcListType.Zc:
                                info.AddInfo("（直接费及杂项费用）合计", "=各项费用合计", total);
                                info.AddInfo("其中：主材费小计", "=[主材费]", zcf);
                                info.AddInfo("其中：设备费小计", "=[设备费]", sbf);
                                info.AddInfo("（其中：）其它费用", "=各项费用合计-主材费-设备费", qtf);
                                info.AddInfo("（人工、材料、机械、设备）合计", "=各项费用合计-主材费-主材设备费", zhT);
                                info.AddInfo("（主材费及设备费）合计", "=主材费+主材设备费", zhCount);
                                // For example, zhT 700 less 100 of material inside equipment gives
                                // 600.
                                info.AddInfo("（其中：）不含设备主材合计", "=（人工、材料、机械、设备）合计-[设备费]中的[主材费]", zhT - sbZcf);
                                info.AddInfo("（其中：）主材费小计", "=[设备费]中的[主材费]", sbZcf);
                                info.AddInfo("（主材费及设备费其中：）已列主材", "=（主材费及设备费）合计-其它主材", zhCount - zf);
                                info.AddInfo("（主材费其中：）其它主材", "=[主材费]-[设备费]中的[主材费]-[主材费]中的[主材费]", zf);
                                info.AddInfo("（其中：）主材中的主材小计", "=[主材费]中的[主材费]", zcZcf);
                                break;
                        }
                        // The snapshot is cloned while the frame is still pushed, before the
                        // finally block pops it.
                        if (KeepInfo)
                        {
                            list.Calced = true;
                            list.CalcedInfo = info.CloneInfo(true);
                        }
                    }
                    finally
                    {
                        info.PopInfo(1d, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed. If it came after the repricing, the caller still
                // gets the computed total; otherwise it gets 0.
                LogError(ex.Message);
                TraceError(ex.Message);
            }
            return total;
        }
        /// <summary>计算主材清单(含子级清单)中各项的合价，并返回合计</summary>
        /// <param name="list"></param>
        private double CalcOfZcList(ZpsClList list)
        {
            // A null or empty list adds nothing and ends the recursion.
            if (list == null) return 0d;
            if (list.Count == 0) return 0d;
            double total = 0d;
            foreach (ZpsClItem item in list)
            {
                // Child lines are repriced first, but their returned sum is discarded: a parent's
                // Hj depends only on its own price and quantity.
                CalcOfZcList(item.ZpsClItems);
                // Adds the surcharge (YzfRate) and the CbfRate markup, both in percent; for
                // example, Price 100, YzfRate 5, Sl 2 and CbfRate 10 give 100 × 1.05 × 2 × 1.10 =
                // 231.
                item.Hj = item.Price * (1d + item.YzfRate / 100d) * item.Sl * (1d + item.CbfRate / 100d);
                // The quota amount leaves out the CbfRate markup; for example, DePrice 80 with the
                // same rates gives 80 × 1.05 × 2 = 168.
                item.DeHj = item.DePrice * (1d + item.YzfRate / 100d) * item.Sl;
                // Only top-level lines go into the returned total, so nested lines are not counted
                // twice.
                total += item.Hj;
            }
            return total;
        }
        /// <summary>处理分项工程的汇总数据</summary>
        /// <param name="catalog"></param>
        private void ProcessOfZpsClList(GcCatalog catalog)
        {
            try
            {
                // The throw is caught below and only logged, so a null catalog makes the method
                // return without doing anything.
                if (catalog == null) throw new ArgumentNullException($"参数<catalog>不允许为空！");

                // Any catalog that is not an Fxgc is left untouched.
                if (catalog is Fxgc)
                {
                    if (catalog.HasCatalogs())
                    {
                        // The dictionary is local and discarded; the only effect that matters is
                        // the rebuilt ZdhzTotalInfo on the catalog.
                        var totals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
                        SumOfChildZdhzTotalInfo(catalog, totals);
                    }
                    else
                    {
                        // A leaf Fxgc is handled from its Fbfx item list instead of from children.
                        ProcessOfFbfxList(catalog.GetXmList(XmListType.Fbfx), catalog);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
                TraceError(ex.Message);
            }
        }
        /// <summary>汇总各级项目的指定汇总信息(<see cref="GcCatalog.ZdhzTotalInfo"/>)</summary>
        /// <param name="catalog"></param>
        private void ProcessOfZpsClList_WithoutZc(GcCatalog catalog)
        {
            try
            {
                if (catalog == null) throw new ArgumentNullException($"参数<catalog>不允许为空！");

                if (catalog is Fxgc)
                {
                    if (catalog.HasCatalogs())
                    {
                        var totals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
                        SumOfChildZdhzTotalInfo(catalog, totals);
                    }
                    else
                    {
                        // Items and totals are shared by both lists, so the final totals cover
                        // both the Fbfx and the Cs items.
                        var items = new List<XmItem>();
                        var totals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
                        var subTotals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
                        CollectXmItems(catalog.GetXmList(XmListType.Fbfx), items, totals, subTotals, 1d);
                        UpdateXmListTotals(catalog.GetXmList(XmListType.Fbfx), subTotals);
                        // SubTotals is replaced so that the Cs list's totals cover only its own
                        // items and do not carry over the Fbfx figures.
                        subTotals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
                        CollectXmItems(catalog.GetXmList(XmListType.Cs), items, totals, subTotals, 1d);
                        UpdateXmListTotals(catalog.GetXmList(XmListType.Cs), subTotals);
                        // Runs only after both lists are collected, so it sees every item and the
                        // combined totals.
                        UpdateItemCostQuantities(items, totals);
                        SetZdhzTotalInfo(catalog, totals);
                    }
                }
                else if (catalog is Dwgc)
                {
                    // A Dwgc starts from its children's merged totals and then adds its own Cs
                    // items on top; it reads no Fbfx list of its own.
                    var items = new List<XmItem>();
                    var totals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
                    var subTotals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
                    SumOfChildZdhzTotalInfo(catalog, totals);
                    CollectXmItems(catalog.GetXmList(XmListType.Cs), items, totals, subTotals, 1d);
                    UpdateItemCostQuantities(items, totals);
                    SetZdhzTotalInfo(catalog, totals);
                }
            }
            catch (Exception ex)
            {
                LogError(ex.Message);
                TraceError(ex.Message);
            }
        }
        /// <summary>将所有子级的汇总信息累加到本级，并写入<paramref name="totals"/></summary>
        /// <param name="catalog"></param>
        /// <param name="totals"></param>
        private void SumOfChildZdhzTotalInfo(GcCatalog catalog, Dictionary<string, MyDicKeyValueOfDirTypeStruct> totals)
        {
            if (catalog == null) return;
            if (totals == null) return;

            // Cleared first so a repeated run rebuilds the sums instead of adding to old ones.
            catalog.ZdhzTotalInfo.Clear();
            foreach (GcCatalog c in catalog.GetCatalogs())
            {
                foreach (var a in c.ZdhzTotalInfo)
                {
                    // A key already taken from an earlier child is merged field by field with the
                    // incoming child's values.
                    if (catalog.ZdhzTotalInfo.ContainsKey(a.Key))
                    {
                        var tem = catalog.ZdhzTotalInfo[a.Key];
                        tem.RgSl += a.Value.RgSl;
                        tem.ZhRgSl += a.Value.ZhRgSl;
                        tem.JxSl += a.Value.JxSl;
                        tem.JxslCgChecked += a.Value.JxslCgChecked;
                        tem.JxhjCgChecked += a.Value.JxhjCgChecked;
                        tem.RgHj += a.Value.RgHj;
                        tem.ClHj += a.Value.ClHj;
                        tem.JxHj += a.Value.JxHj;
                        tem.DeRgHj += a.Value.DeRgHj;
                        tem.DeJxHj += a.Value.DeJxHj;
                    }
                    else
                    {
                        // The first occurrence of a key is copied field by field into a new
                        // ZdhzTotalInfo rather than storing the child's own instance.
                        ZdhzTotalInfo tem = new ZdhzTotalInfo();
                        tem.RgSl = a.Value.RgSl;
                        tem.ZhRgSl = a.Value.ZhRgSl;
                        tem.JxSl = a.Value.JxSl;
                        tem.JxslCgChecked = a.Value.JxslCgChecked;
                        tem.JxhjCgChecked = a.Value.JxhjCgChecked;
                        tem.RgHj = a.Value.RgHj;
                        tem.ClHj = a.Value.ClHj;
                        tem.JxHj = a.Value.JxHj;
                        tem.DeRgHj = a.Value.DeRgHj;
                        tem.DeJxHj = a.Value.DeJxHj;
                        catalog.ZdhzTotalInfo.Add(a.Key, tem);
                    }
                }
            }
            // The caller's dictionary is emptied and refilled from the merged catalog info, so it
            // mirrors that info exactly.
            totals.Clear();
            foreach (var a in catalog.ZdhzTotalInfo)
            {
                if (!totals.ContainsKey(a.Key))
                {
                    var tem = new MyDicKeyValueOfDirTypeStruct();
                    tem.SetRgSl(a.Value.RgSl);
                    tem.SetZhRgSl(a.Value.ZhRgSl);
                    tem.SetJxSl(a.Value.JxSl);
                    tem.SetRgHj(a.Value.RgHj);
                    tem.SetClHj(a.Value.ClHj);
                    tem.SetJxHj(a.Value.JxHj);
                    tem.SetDeRgHj(a.Value.DeRgHj);
                    tem.SetDeJxHj(a.Value.DeJxHj);
                    tem.SetJxhjCgChecked(a.Value.JxhjCgChecked);
                    tem.SetJxslCgChecked(a.Value.JxslCgChecked);
                    totals.Add(a.Key, tem);
                }
            }
        }
        /// <summary>用<paramref name="totals"/>重新生成本级的汇总信息</summary>
        /// <param name="catalog"></param>
        /// <param name="totals"></param>
        private void SetZdhzTotalInfo(GcCatalog catalog, Dictionary<string, MyDicKeyValueOfDirTypeStruct> totals)
        {
            if (catalog == null) return;
            if (totals == null) return;

            // The catalog's info is rebuilt entirely from the totals, so keys missing from the
            // totals are dropped.
            catalog.ZdhzTotalInfo.Clear();
            foreach (var a in totals)
            {
                ZdhzTotalInfo tem = new ZdhzTotalInfo();
                tem.RgSl = a.Value.GetRgSl();
                tem.ZhRgSl = a.Value.GetZhRgSl();
                tem.JxSl = a.Value.GetJxSl();
                tem.JxslCgChecked = a.Value.GetJxslCgChecked();
                tem.JxhjCgChecked = a.Value.GetJxhjCgChecked();
                tem.RgHj = a.Value.GetRgHj();
                tem.ClHj = a.Value.GetClHj();
                tem.JxHj = a.Value.GetJxHj();
                tem.DeRgHj = a.Value.GetDeRgHj();
                tem.DeJxHj = a.Value.GetDeJxHj();
                catalog.ZdhzTotalInfo.Add(a.Key, tem);
            }
        }
        #endregion
    }
}
