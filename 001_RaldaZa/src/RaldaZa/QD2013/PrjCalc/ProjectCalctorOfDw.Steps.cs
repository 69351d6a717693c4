using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    // Steps that the calculator's pieces call and that no piece holds: each does the plainest
    // computation its name and call sites show (ProjectCalctorForYg holds the twins named below).
    public partial class ProjectCalctorOfDw
    {
        // 计算前挂上文档：载入其工程配置与精度
        private void CalcRiddenValueOfDocAndRftl(Document doc)
        {
            AttachDocument(doc);
        }

        // 目录算完后的附表：预制构件表按分部分项、措施项目重汇
        private void DocToAppendixAction(GcCatalog gcCatalog, CalcInfoStack stack)
        {
            UpdateYzgj(gcCatalog, stack);
        }

        // 计算一个清单/定额项：按其所在列表算单价合价，再把其费用表的综合单价分摊进栈
        private void _CalcXmItemFee(XmItem xmItem, FyTable fyTable, CalcInfoStack stack)
        {
            CalcXmItem(xmItem, xmItem.GetXmListType(), stack);
            CalcXmAllZhdj(fyTable, xmItem, stack);
        }

        // 按类型计算目录的一张费用表，用目录自己的费用计算栈
        private void CalcFyFeeTable(GcCatalog gcCatalog, FyTableType type, bool calc)
        {
            if (!calc)
                return;
            FyTable table = gcCatalog.FyTables.Get(type);
            if (table != null)
                CalcFyFee(table, gcCatalog.FyCalcInfoStack, true, InfoItemOriginType.无, null, null);
        }

        // 逐项计算费用项：计算基数取自栈中同名变量，合计为基数乘费率
        private sealed class FyItemCalcContext
        {
            public GcCatalog gcCatalog;
            public CalcInfoStack calcInfoStack;

            internal void CalcFyItem(FyItem fyItem)
            {
                if (fyItem.IsCustomHj || string.IsNullOrEmpty(fyItem.JSS))
                    return;
                double js;
                bool found;
                calcInfoStack.DoOnVariable(fyItem.JSS, out js, out found);
                if (!found)
                    return;
                fyItem.JS = js;
                fyItem.HJ = fyItem.JE = fyItem.FL == 0 ? js : js * fyItem.FL / 100d;
            }
        }

        // 算列表前：目录下未算的项标为待算（强制重算时全部）
        private void InitGc(GcCatalog gcCatalog)
        {
            if (ForceCalc)
                gcCatalog.XmLists.ForEach(l => l.Calced = false);
        }

        // 算列表前：各行的合价按最新的数量单价备好，再做分部分项和全局的自动汇总（同验工计算器 CalcGcXmLists 的次序）
        private void PrepareGc(GcCatalog gcCatalog)
        {
            foreach (XmList list in gcCatalog.XmLists)
                foreach (HLItem hl in list.SelectMany(x => x.HLItems))
                    hl.UpdateJe();
            ProcessOfZpsClList(gcCatalog);
            ProcessOfZpsClList_WithoutZc(gcCatalog);
        }

        // 列表算完：把合计记到目录的分部分项/措施/零星合计
        private void FinishXmList(XmList xmList, XmListType type)
        {
            GcCatalog catalog = xmList.OwnerAs<GcCatalog>();
            if (catalog == null)
                return;
            double hj = xmList.Hj;
            switch (type)
            {
                case XmListType.Fbfx:
                    catalog.FBXMHJ = hj;
                    break;
                case XmListType.Cs:
                    catalog.CSXMHJ = hj;
                    break;
                case XmListType.Lx:
                    catalog.LXXMHJ = hj;
                    break;
            }
        }

        // 分部分项表的自动汇总：收集各定额项的工日、机械台班与金额
        private void ProcessOfFbfxList(XmList xmList, GcCatalog catalog)
        {
            var items = new List<XmItem>();
            var totals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
            var subTotals = new Dictionary<string, MyDicKeyValueOfDirTypeStruct>();
            CollectXmItems(xmList, items, totals, subTotals, 1d);
            UpdateXmListTotals(xmList, subTotals);
            UpdateItemCostQuantities(items, totals);
            SetZdhzTotalInfo(catalog, totals);
        }

        // 逐项收集：有汇总标记（工日、机械、措施归属）的定额项按标记累计，数量乘上级倍数
        private void CollectXmItems(XmList xmList, List<XmItem> items, Dictionary<string, MyDicKeyValueOfDirTypeStruct> totals, Dictionary<string, MyDicKeyValueOfDirTypeStruct> subTotals, double bs)
        {
            if (xmList == null)
                return;
            foreach (XmItem xm in xmList)
            {
                if (xm.TempDel || xm.ShDel)
                    continue;
                if (xm.HasChild())
                {
                    CollectXmItems(xm.XmItems, items, totals, subTotals, xm.ZJFS == XmZjfs.DjFs ? bs * xm.SL : bs);
                    continue;
                }
                if (xm.XmHzType != XmHzType.None)
                {
                    items.Add(xm);
                    continue;
                }
                foreach (string tag in ZdhzTags(xm))
                {
                    AddToTotal(totals, tag, xm, bs);
                    AddToTotal(subTotals, tag, xm, bs);
                }
            }
        }

        private static IEnumerable<string> ZdhzTags(XmItem xm)
        {
            return new[] { xm.GrTag, xm.CgTag, xm.CyTag }.Where(t => !string.IsNullOrEmpty(t))
                .SelectMany(t => t.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private static void AddToTotal(Dictionary<string, MyDicKeyValueOfDirTypeStruct> totals, string tag, XmItem xm, double bs)
        {
            MyDicKeyValueOfDirTypeStruct t;
            if (!totals.TryGetValue(tag, out t))
                totals.Add(tag, t = new MyDicKeyValueOfDirTypeStruct());
            double sl = xm.SL * bs;
            t.SetRgSl(t.GetRgSl() + xm.HLItems.TotalSl(HlHsLb.Rg) * sl);
            t.SetJxSl(t.GetJxSl() + xm.HLItems.TotalSl(HlHsLb.Jx) * sl);
            t.SetRgHj(t.GetRgHj() + xm.HLItems.TotalJe(HlHsLb.Rg) * sl);
            t.SetClHj(t.GetClHj() + xm.HLItems.TotalJe(ClRcjType.Cl) * sl);
            t.SetJxHj(t.GetJxHj() + xm.HLItems.TotalJe(HlHsLb.Jx) * sl);
            t.SetDeRgHj(t.GetDeRgHj() + xm.HLItems.TotalDeJe(HlHsLb.Rg) * sl);
            t.SetDeJxHj(t.GetDeJxHj() + xm.HLItems.TotalDeJe(HlHsLb.Jx) * sl);
            GljBhConfig bh = ClBmUtils.BhConfig;
            foreach (HLItem h in xm.HLItems)
            {
                if (h.BH == bh.QtJxBh)
                {
                    t.SetQtJxSl(t.GetQtJxSl() + h.SL * sl);
                    t.SetQtJxHj(t.GetQtJxHj() + h.HJ * sl);
                }
                if (h.BH == bh.QtJxBh || h.BH == bh.QtRgBh || h.BH == bh.QtClBh)
                    t.SetQtHj(t.GetQtHj() + h.HJ * sl);
            }
        }

        // 汇总项（工日/机械汇总）取其标记的合计：数量为工日或台班数，单价为合计除以数量
        private void UpdateXmListTotals(XmList xmList, Dictionary<string, MyDicKeyValueOfDirTypeStruct> subTotals)
        {
            if (xmList == null)
                return;
            xmList.ForEachElements(e =>
            {
                XmItem xm = e;
                MyDicKeyValueOfDirTypeStruct t;
                if (xm == null || xm.XmHzType == XmHzType.None || !subTotals.TryGetValue(xm.GrTag ?? xm.CgTag ?? "", out t))
                    return;
                AssignHzTotal(xm, t);
            }, true);
        }

        private static void AssignHzTotal(XmItem xm, MyDicKeyValueOfDirTypeStruct t)
        {
            bool jx = xm.XmHzType == XmHzType.JxHz;
            double sl = jx ? t.GetJxSl() : t.GetRgSl();
            double hj = jx ? t.GetJxHj() : (xm.XmHzType == XmHzType.GrJxHz ? t.GetRgHj() + t.GetJxHj() : t.GetRgHj());
            xm.SL = sl;
            xm.DJ = sl == 0 ? 0 : hj / sl;
            xm.HJ = xm.JE = hj;
        }

        // 有耗量行的定额项按工料机计算
        private static bool IsGljsItem(object xmItem)
        {
            XmItem xm = (XmItem)xmItem;
            return xm.IsDex() && xm.HLItems.Count > 0;
        }

        private static int ToInt32(object value)
        {
            return Convert.ToInt32(value);
        }

        // 项目的单价标记：其单价所取的单价项标识
        private static object GetXmdjTag(object xmItem)
        {
            return ((XmItem)xmItem).DjIdent;
        }

        // 有综合单价费用表的项
        private static bool IsZhdjItem(object xmItem)
        {
            return ((XmItem)xmItem).GetFyTable(false) != null;
        }

        // 未算过的项先算一遍
        private void EnsureXmItemCalced(XmItem xmItem, bool force)
        {
            if (force || !xmItem.Calced)
                Calc(xmItem, force);
        }

        // 按省份的综合单价规则：当前省份为北京市时
        private static bool IsProvinceZhdj()
        {
            return AppSetting.CurProvince == "北京市";
        }

        // 按工料机算出项的单价合价，返回其综合单价费用表
        private FyTable CalcZhdjFxCalcedXmItem(XmItem xmItem, XmListType listType, CalcInfoStack stack)
        {
            CalcXmItem(xmItem, listType, stack);
            return xmItem.ToCalcedZhDjCx(KeepConstInfo);
        }

        // 费用项的综合单价表逐行计算
        private void CalcFyItemZhdjRows(FyItem fyItem, FyTable fyTable, CalcInfoStack stack)
        {
            CalcFyTableInfo(fyTable, stack, true, InfoItemOriginType.综合单价, null);
        }

        // 汇总类项目（工日汇总、机械汇总）的标记合计
        private void PopulateJxHzFromItems(List<XmItem> jxHzItems, Dictionary<string, ZfHzInfo> jxHzMap)
        {
            foreach (XmItem xm in jxHzItems)
            {
                string key = xm.GrTag ?? xm.CgTag ?? xm.CyTag;
                ZfHzInfo info;
                if (string.IsNullOrEmpty(key) || !jxHzMap.TryGetValue(key, out info))
                    continue;
                bool jx = xm.XmHzType == XmHzType.JxHz;
                xm.SL = jx ? info.Jxsl() : info.Rgsl();
                double hj = jx ? info.De_Jx() : (xm.XmHzType == XmHzType.GrJxHz ? info.Rgf() + info.De_Jx() : info.Rgf());
                xm.DJ = xm.SL == 0 ? 0 : hj / xm.SL;
                xm.HJ = xm.JE = hj;
                xm.SetCalcState(true);
            }
        }

        // 费用项按分摊比例记为综合单价信息项（ProjectCalctorForYg 的 aph.irf）
        private void CalcFyItemZhdj(FyItem x, double bl, List<InfoItem> newInfoItems)
        {
            int ws = AppSetting.使用新精度保留
                ? ProjectCalcAccuracyHelper.GetElementAccuracy(ResourceStrings.Get(173216), ResourceStrings.Get(142850), "", GcDefaultSetting.DefWsRule.WsZhdj)
                : gDFrBGLOWmF.WS_ZHDJ;
            double b = x.HJ;
            if (AppSetting.IgnoreRound)
                b = b * bl;
            else
                b = GcMath2.Round(GcMath2.Round(b, ws) * bl, ws);
            newInfoItems.Add(new InfoItem { Name = Ccxm.ZHDJPREFIX + x.BL, Caption = x.MC, Value = b, IgnoreMultiply = true });
        }

        // 劳保、工机具、专项按本项占上级数量的比例分摊
        private void CalcFyItemLbGjj(FyItem fyItem, double curSl, double parentSl)
        {
            if (parentSl == 0)
                return;
            double hj = fyItem.HJ * curSl / parentSl;
            fyItem.HJ = fyItem.JE = AppSetting.IgnoreRound ? hj : GcMath2.Round(hj, gDFrBGLOWmF.WS_HJ);
        }

        // 一般耗量行（非台班、非燃料动力）：合价 = 数量 × 单价，按编码记入栈；有下级的先算下级
        private void CalcNoJxCshAndRldl(HLItem hlItem, CalcInfoStack stack, bool isCalcAll)
        {
            if (isCalcAll && hlItem.BcpItems.Count > 0)
                CalcFromChildren(hlItem, stack, true);
            CalcHlLine(hlItem, stack);
        }

        // 机械台班行
        private void CalcJxsh(List<HLItem> jxcshs, CalcInfoStack stack)
        {
            foreach (HLItem hl in jxcshs)
                CalcHlLine(hl, stack);
        }

        // 燃料动力行（按半成品汇总后的数量）
        private void CalcRldlHlForCq(List<HLItem> rldl, CalcInfoStack stack)
        {
            if (rldl == null)
                return;
            foreach (HLItem hl in rldl)
                CalcHlLine(hl, stack);
        }

        private void CalcHlLine(HLItem hl, CalcInfoStack stack)
        {
            double hj = hl.SL * hl.DJ;
            hl.HJ = AppSetting.IgnoreRound ? hj : RoundValue(hj, gDFrBGLOWmF.WS_HLHJ);
            stack.AddCalcedItem(hl.BH, hl.MC, hl.HJ, 0);
        }

        // 计算规则（材料分析规则表）有无
        private bool IsCalcRuleEnabled()
        {
            return _curExtVarDict != null && _curExtVarDict.Hljsb2 != null && _curExtVarDict.Hljsb2.Count > 0;
        }

        // 当前定额库代码：文档的定额库
        private string CurrentQuotaCode()
        {
            return _curDoc == null ? "" : _curDoc.GetPropertyValueAsString("DeCode") ?? "";
        }

        // 明细价合计：有下级的耗量行按下级数量 × 单价重算
        private static bool UseDetailPriceTotal()
        {
            return !AppSetting.IgnoreRound;
        }

        private bool NeedRecalcFromChildren(HLItem hl)
        {
            return hl.BcpItems.Count > 0;
        }

        private double GetCalcSl(HLItem hl)
        {
            return hl.SL;
        }

        private double GetCalcDj(HLItem hl)
        {
            return hl.DJ;
        }

        // 本计算器正在计算的文档的所有项目
        private IEnumerable<XmItem> XmItems
        {
            get
            {
                var items = new List<XmItem>();
                if (_curDoc != null)
                    _curDoc.ForEachXmItems(items.Add);
                return items;
            }
        }

        // 项目自身耗量行（人材机）的合价，乘项目数量（ProjectCalctorForYg.PeriodZhdj 的同一处为 HZErJFmVg5v）
        private double GetOtherFee(XmItem item)
        {
            double hj = 0d;
            foreach (HLItem hl in item.HLItems)
            {
                if (hl.TempDel || hl.ShDel)
                    continue;
                hl.UpdateJe();
                hj += hl.HJ;
            }
            return hj * item.SL;
        }

        // 综合合价：合价与金额
        private static void SetZhhj(XmItem item, double total)
        {
            item.HJ = total;
            item.JE = total;
        }

        private bool IsInfoEnabled()
        {
            return KeepInfo;
        }

        // 特殊计算式的费用项：变量名为键 180558 / 192962 的项
        private static bool IsFirstJssItem(FyItem x)
        {
            return x.BL == ResourceStrings.Get(180558);
        }

        private static bool IsSecondJssItem(FyItem x)
        {
            return x.BL == ResourceStrings.Get(192962);
        }

        // 项目的综合单价费用表
        private static void SetItemFyTable(FyTable fyTable, XmItem item)
        {
            item.ZhdjFy = fyTable;
        }
    }
}
