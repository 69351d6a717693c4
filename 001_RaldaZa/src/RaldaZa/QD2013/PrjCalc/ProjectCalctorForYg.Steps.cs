using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness.计算.扩展.费用;

namespace RaldaZa.QD2013.PrjCalc
{
    // Steps the progress (验工) calculator's pieces call under another name, or that no piece holds:
    // the joins point at the piece that does the work; the rest do the plainest computation their
    // names and call sites show.
    public partial class ProjectCalctorForYg
    {
        // 反算系数时的标记（ReverseCalcCoeff 的两次试算期间为真）
        private bool m_reverseCalc;

        private void SetReverseCalc(bool value)
        {
            m_reverseCalc = value;
        }

        // 计算前挂上文档：载入其工程配置与精度（.Catalog 的 SetDocument）
        private void SetupParentInfo(Document doc)
        {
            SetDocument(doc);
        }

        // 目录树：由下而上算各目录（.Catalog 的 CalcCatalog）
        private void CalcCatalogTree(GcCatalog catalog, CalcInfoStack stack, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            CalcCatalog(catalog, stack, sbInfos, sdInfos);
        }

        // 一个项目列表（.FyExpressions 的 CalcXmList），按列表自己的类型
        private double UpdateFyFeeInfo(XmList xmList, string ruleName, CalcInfoStack stack, double count, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            return CalcXmList(xmList, xmList.XmListType, stack, count, sbInfos, sdInfos);
        }

        // 一个项目（.PeriodZhdj 的 CalcXmItem），按其所在列表的类型
        private void UpdateXmItemFyInfo(XmItem item, string ruleName, CalcInfoStack stack, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            CalcXmItem(item, item.GetXmListType(), stack, sbInfos, sdInfos);
        }

        // 含量行的合价按编码记入栈（反算系数的外部信息）
        private void FUpdateOuterInfoForStack(HLList hls, CalcInfoStack stack, bool all)
        {
            foreach (HLItem hl in hls)
            {
                if (!all && (hl.TempDel || hl.ShDel))
                    continue;
                stack.AddCalcedItem(hl.BH, hl.MC, hl.SL * hl.DJ);
            }
        }

        // 费用表的值（.ReportValues 的 GetValueByYgTableInfo，整表合计）
        private double CalcFyTableValue(FyTable table, CalcInfoStack stack, bool isWaiJian)
        {
            return GetValueByYgTableInfo(table, stack, isWaiJian);
        }

        // 项目自身耗量行（人材机）的合价，乘项目数量（ProjectCalctorOfDw 的 GetOtherFee）
        private double HZErJFmVg5v(XmItem item)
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

        // 清单分部分项的自动汇总、全局自动汇总（.Zdhz）
        private void D65rylaKdO1(GcCatalog gc) => CalcFbfxZdhz(gc);

        private void JVtry1LUZuA(GcCatalog gc) => CalcGlobalZdhz(gc);

        // 验工数据：项目的各期（KVHrJ7P3t21 备齐汇总，GRd16Uqz6h8kaS3JNAw6 取验工数据）
        private static void KVHrJ7P3t21(XmItem xm)
        {
            if (xm.YG != null && xm.YG.Summary == null)
            {
                xm.YG.Summary = new Model.验工.项目.XmYgSummary();
                xm.YG.Summary.SetOwner(xm.YG);
            }
        }

        private static Model.验工.项目.XmYgInfo GRd16Uqz6h8kaS3JNAw6(XmItem xm) => xm.YG;

        private static Model.验工.项目.XmYgPeriods lgZCdcqzKfRRfVLH9Md1(Model.验工.项目.XmYgInfo yg) => yg.Periods;

        private static int CountPeriods(Model.验工.项目.XmYgPeriods periods) => periods == null ? 0 : periods.Count;

        // 各类列表按期计算：分部分项按各期单价、其他项目按项目单价、措施项目按项目单价（.Periods）
        private void UToryqTQcyt(XmItem xm, CalcInfoStack stack) => CalcPeriodsByOwnPrice(xm, stack);

        private void nYxryYqUtPv(XmItem xm, CalcInfoStack stack) => CalcPeriodsByItemPrice(xm, stack);

        private void u2vryx2slfe(XmItem xm, CalcInfoStack stack) => CalcCsPeriodsByItemPrice(xm, stack);

        // 分部分项、措施项目的各期汇总：与其他项目（CalcLxTotal）同样汇总各期
        private void CalcFbfx(XmItem item) => CalcLxTotal(item);

        private void CalcCs(XmItem item) => CalcLxTotal(item);

        // 清单的计量标记：项目的工程类别码
        private static void ic94dqE4dwh(ref CalcInfoStack stack, XmItem parent, double sl)
        {
            if (parent != null)
                stack.AddCalcedItem(parent.BH, parent.MC, sl);
        }

        // 定额的关联工作内容：每项措施费（.ZhdjAndCsFee 的 CalcCs）
        private void CalcGzLjFy(FyItem fy, double sl, double qdsl) => CalcCs(fy, sl, qdsl);

        // 含量行按其计算方式计算（.CountHL 的 CountHL）
        private void CalcMode(HLItem hl, CalcInfoStack info, bool evalLockedItem) => CountHL(hl, info, evalLockedItem);

        private static bool IsStdFee(HLItem hl) => !hl.TempDel && !hl.ShDel;

        // 主材设备：取列表、各项价格与合价（.Zdhz）
        private static ZpsClList GetCL(GcCatalog gc, ZcListType type) => gc.GetZpsClList(type);

        private static void Push_i(CalcInfoStack stack) => stack.PushInfo();

        private static double GetMidFee(ZpsClList list) => list.GetJgHj();

        private static double GetSysFee(ZpsClList list) => list.GetSbHj();

        private static double GetWmzjFee(ZpsClList list) => list.GetXcHj();

        private static double GetZjflFee(ZpsClList list) => list.GetJgHj_SB();

        private static double GetTzsbFee(ZpsClList list) => list.GetJdHj_SB();

        private static int CountOf(ZpsClList list) => list.Count;

        private static ZpsClList GetSubList(ZpsClItem item) => item.ZpsClItems;

        private static double GetPrice(ZpsClItem item) => item.DJ;

        private static double GetDePrice(ZpsClItem item) => item.DePrice;

        private static double GetLossRate(ZpsClItem item) => item.SHL;

        private static double GetQuantity(ZpsClItem item) => item.SL;

        private static double GetAdjustRate(ZpsClItem item) => item.BZXS;

        private static void SetHj(ZpsClItem item, double hj) => item.HJ = hj;

        private static void SetDeHj(ZpsClItem item, double hj) => item.DeHj = hj;

        private static double GetHj(ZpsClItem item) => item.HJ;

        private static void WarnException(string message) => System.Diagnostics.Trace.TraceWarning(message);

        private static void LogException(string message) => LogHelper.LogError(message);

        // 自动汇总：全局自动汇总为开时汇总各清单的类别信息，否则清除内置表达式
        private static bool IsGlobalZdhz(GcCatalog gc) => AppSetting.CurCalcHzFs != 0;

        private void CollectFbfxZdhz(GcCatalog gc, Dictionary<string, XmItemQdTypeInfo> totalInfo)
        {
            CalcGlobalZdhzCsitem(gc.GetXmList(XmListType.Fbfx), new List<XmItem>(), totalInfo, new Dictionary<string, XmItemQdTypeInfo>(), 1);
            SetZdhzTotalInfo(gc, totalInfo);
        }

        // 全局自动汇总关闭时：汇总项按其汇总计算式（GrhzJss）写入耗量行的计算式清除
        private static void ClearBuildinExpr(XmList list, GcCatalog gc)
        {
            list?.ForEachElements(e =>
            {
                if (e is XmItem xm && xm.XmHzType != XmHzType.None && !string.IsNullOrEmpty(xm.GrhzJss))
                    foreach (HLItem hl in xm.HLItems)
                        hl.JcSlExp = null;
            }, true);
        }

        // 清单按类别（工程类别码）累加合价
        private static void CalcGlobalZdhzCsitem(XmList list, List<XmItem> items, Dictionary<string, XmItemQdTypeInfo> totalInfo, Dictionary<string, XmItemQdTypeInfo> byRegion, double bs)
        {
            if (list == null)
                return;
            foreach (XmItem xm in list)
            {
                items.Add(xm);
                string key = xm.GCLBM;
                if (string.IsNullOrEmpty(key))
                    continue;
                if (!byRegion.TryGetValue(key, out XmItemQdTypeInfo info))
                    byRegion[key] = info = new XmItemQdTypeInfo();
                info.DeRgHj += xm.Dergf * bs;
                info.DeJxHj += xm.Dejxf * bs;
            }
        }

        // 本列表的工日、机械汇总项：数量取本列表中同类别码各项的定额人工、机械合计，乘汇总系数（为 0 时不乘），
        // 与 ProjectCalctorForYg_ 的汇总相同；不同步汇总项时不改
        private static void CalcZdhzByRegion(XmList list, Dictionary<string, XmItemQdTypeInfo> byRegion)
        {
            list?.ForEachElements(e =>
            {
                if (AppSetting.NoSyncAutoSumItem || !(e is XmItem xm) || string.IsNullOrEmpty(xm.GCLBM) || !byRegion.TryGetValue(xm.GCLBM, out XmItemQdTypeInfo info))
                    return;
                double total;
                switch (xm.XmHzType)
                {
                    case XmHzType.GrHz:
                    case XmHzType.DeGrHz:
                        total = info.DeRgHj;
                        break;
                    case XmHzType.JxHz:
                    case XmHzType.DeJxHz:
                        total = info.DeJxHj;
                        break;
                    default:
                        return;
                }
                xm.SL = xm.XmHzXs == 0 ? total : total * xm.XmHzXs;
            }, true);
        }

        private static void CollectZdhzTotalInfo(List<XmItem> items, Dictionary<string, XmItemQdTypeInfo> totalInfo)
        {
            foreach (XmItem xm in items)
            {
                string key = xm.GCLBM;
                if (string.IsNullOrEmpty(key))
                    continue;
                if (!totalInfo.TryGetValue(key, out XmItemQdTypeInfo info))
                    totalInfo[key] = info = new XmItemQdTypeInfo();
                info.DeRgHj += xm.Dergf;
                info.DeJxHj += xm.Dejxf;
            }
        }

        // 费用表取值
        private FyTable CalcReportFyTable(FyTable table, CalcInfoStack stack, bool isWaiJian, InfoItemOriginType origin, CalcInfoStack relationStack)
        {
            return CalcYgFyTable(table, stack, isWaiJian, origin, relationStack);
        }

        // 设置计算（Global.Config 为工程配置；规则读自程序的配置器）
        private static object GetConfigRw() => AppSetting.ConfigRw ?? (AppSetting.ConfigRw = new ConfigRw());

        private const string FY_VAR_PREFIX = "FY_VAR_PREFIX";
        private const string SPECIAL_JSS_1 = "SPECIAL_JSS_1";
        private const string SPECIAL_JSS_2 = "SPECIAL_JSS_2";
        private const string SPECIAL_JSS_3 = "SPECIAL_JSS_3";
        private const string SPECIAL_JSS_4 = "SPECIAL_JSS_4";
        private const string SPECIAL_JSS_5 = "SPECIAL_JSS_5";
        private const string FY_ACCURACY_ELEMENT = "FY_ACCURACY_ELEMENT";
        private const string FY_ACCURACY_NAME = "FY_ACCURACY_NAME";

        private static class Info
        {
            public const string 材料调整系数_专项 = "材料调整系数_专项";
            public const string 材料调整系数_变动 = "材料调整系数_变动";
            public const string 材料调整系数_施工附加 = "材料调整系数_施工附加";
            public const string 直接费 = "直接费";
            public const string 本期完成_辅助核算 = "本期完成_辅助核算";
            public const string 累计完成_辅助核算 = "累计完成_辅助核算";
        }

        private static class Unit
        {
            public const string 位 = "位";
        }

        private static class ValueNames
        {
            public const string BQjdf = "BQjdf";
            public const string DErGf = "DErGf";
            public const string DJ = "DJ";
            public const string DeJxf = "DeJxf";
            public const string Gf = "Gf";
            public const string XmHJ = "XmHJ";
            public const string ZgJf = "ZgJf";
        }

        private static class UnitNames
        {
            public const string Yuan = "Yuan";
        }

        private static class KjCalcedType
        {
            public const string InfoItemPlus = "InfoItemPlus";
            public const string InfoItemSing = "InfoItemSing";
            public const string JGM_Flag = "JGM_Flag";
            public const string JGM_JE = "JGM_JE";
            public const string JSCS_Flag = "JSCS_Flag";
            public const string JSCS_JE = "JSCS_JE";
            public const string QTXM_JE = "QTXM_JE";
            public const string RV_QDLB_Dgf = "RV_QDLB_Dgf";
            public const string RV_QDLB_Dj = "RV_QDLB_Dj";
            public const string RV_QDLB_Ghsd = "RV_QDLB_Ghsd";
            public const string RV_QDLB_Je = "RV_QDLB_Je";
            public const string RV_QDLB_Sgf = "RV_QDLB_Sgf";
            public const string RV_QDLB_Ssl = "RV_QDLB_Ssl";
            public const string RV_QDLB_Whcf = "RV_QDLB_Whcf";
            public const string RV_QDLB_Wjjlf = "RV_QDLB_Wjjlf";
            public const string RV_QDLB_Wjsl = "RV_QDLB_Wjsl";
            public const string RV_QDLB_Ysf = "RV_QDLB_Ysf";
            public const string RV_QDLB_Yssl = "RV_QDLB_Yssl";
            public const string RV_QDLB_Zjf = "RV_QDLB_Zjf";
        }

        private static class FyItemTypes
        {
            public const string MARKER = "MARKER";
            public const string SUMMARIZING = "SUMMARIZING";
        }

        // 验工计算的设置：不取舍为程序的忽略精度，按项目精度为新精度规则，工程量、合价位数为默认精度规则的
        private static class Settings
        {
            public static YgSettings Current { get; } = new YgSettings();
        }

        private sealed class YgSettings
        {
            public bool YgNoRound => AppSetting.IgnoreRound;

            public bool YsghOpen => AppSetting.使用新精度保留;

            public int WsGcl => GcDefaultSetting.DefWsRule.WsGcl;

            public int WsXmhj => GcDefaultSetting.DefWsRule.WsXmhj;
        }

        // 四舍五入（中点远离零）
        private static class CommonMethod
        {
            public static double Round(double value, int digits) => GcMath2.Round(value, digits);
        }


        // 字符串相等；当前省份
        private static bool StringEquals(string a, string b) => a == b;

        private static bool SameString(string a, string b) => a == b;

        private static string GetCurProvince() => AppSetting.CurProvince;

        private static string GetCurrentProvince() => AppSetting.CurProvince;

        private static class NewMath
        {
            public static double Round(double value, int digits) => GcMath2.Round(value, digits);
        }

        // 调差费的人材机项：汇成的费用行随即按其计算方式计入栈
        private void DealJc(List<HLItem> hls, CalcInfoStack info)
        {
            var dlfItems = new List<HLItem>();
            DealJc(hls, dlfItems);
            foreach (HLItem hl in dlfItems)
                CalcMode(hl, info, true);
        }

        // 规则所指的汇总项（ProjectCalctorOfDw 的 JnprKM3p5aD：栈中该规则的项），挂上所计的含量行
        private IEnumerable<InfoItem> GetImp2InfoItemsByRule(HLItem hl, HlCalcRuleItem rule, CalcInfoStack stack)
        {
            InfoItem item = stack.FindOrCreate(rule);
            item.hlItem = hl;
            return new[] { item };
        }

        // 市场价差的限价按材料编码查；只在计算某文档时查（ProjectCalctorOfDw 的 qFarB5Ofl4L）
        private object EeNrJqD0sTZ => m_curDoc;

        // 一条含量行的合价：数量乘单价
        private static double GetSingleHlHj(HLItem hl, CalcInfoStack stack, out double dj)
        {
            dj = hl.DJ;
            return hl.SL * hl.DJ;
        }

        private static class Util
        {
            public static void ShowError(string message) => System.Windows.Forms.MessageBox.Show(message);
        }

        private static class LogClient
        {
            public static void Debug(string message) => System.Diagnostics.Debug.WriteLine(message);
        }

        // 验工的价格：文档中同编码材料的单价；市场价为含量行的单价，指数市场价为其信息价，基价为其基价
        private static class Fx_YgBandle
        {
            public static InfoItem GetDocRptInfo(string bh)
            {
                var info = new InfoItem();
                Global.CurDocument?.ForEachHlItems(h =>
                {
                    if (info.hlItem == null && h.BH == bh)
                    {
                        info.hlItem = h;
                        info.hl_dj = h.DJ;
                    }
                });
                return info;
            }

            public static readonly TzMatch bllFx_TzMatch = new TzMatch();

            public sealed class TzMatch
            {
                public double GetMktPrice(HLItem hl) => hl.DJ;

                public double GetZsMktPrice(HLItem hl) => hl.XXJ;

                public double GetJjPrice(HLItem hl) => hl.JJ;
            }
        }

        // 变量名：字母、汉字、下划线开头，其后字母、数字、汉字、下划线
        private static class ExpressionHelper
        {
            public static bool IsVariableName(string text)
            {
                if (string.IsNullOrEmpty(text) || char.IsDigit(text[0]))
                    return false;
                foreach (char c in text)
                    if (!char.IsLetterOrDigit(c) && c != '_')
                        return false;
                return true;
            }
        }

        // 辅助核算、单位工程的值记入造价汇总表（与各期的值同一张表）
        private void _RdlwdgcObjToTable(GcCatalog catalog, CalcInfoStack stack, int periodIndex, string prefix)
        {
            _PeriodObjToTable(catalog, stack, periodIndex, prefix, InfoItemOriginType.造价汇总);
        }

        private void DwgcObjToTable(GcCatalog catalog, CalcInfoStack stack, List<CalcInfoStack> curStacks, List<CalcInfoStack> lastStacks)
        {
            CalcYgFyTable(catalog.FyTables.ZjhzTable, stack, false, InfoItemOriginType.造价汇总);
        }

        // 按期写入费用表（CalcYgFyTable，参数一一对应）
        private FyTable CifStackToFyTable(FyTable table, CalcInfoStack stack, bool doPop, InfoItemOriginType origin, CalcInfoStack ubStack, int periodNo, string periodType, Fy_Param_Ext ext)
        {
            return CalcYgFyTable(table, stack, doPop, origin, ubStack, periodNo, periodType, ext);
        }

        // 费用项取计算后的合计为金额
        private static void UpdateFyItem(FyItem fy)
        {
            fy.JE = fy.HJ;
        }

        // 含量行计价的版本与方式：工程类型、河南、整体计算、计算方式、主版本
        private static bool nowIsCalcVersionGC(string kind) => Global.CheckCurProject(kind);

        private static bool calcVersionQDYgHBGC(string kind) => Global.CheckCurProject(kind);

        private static bool nowIsCalcVersionHA() => AppSetting.IsHeNanSheng();

        private bool iUseWholeCalc;

        private static string getCurCalcModuleType() => AppSetting.CurDocCalcMode;

        private static int getCalcModeValidVersion()
        {
            int.TryParse(AppSetting.MajorVersionTag, out int v);
            return v;
        }

        // 配合比行的费用：下级含量行合价之和
        private static double CalcSlYsf(HLItem hl, CalcInfoStack stack, bool isCalByAudit) => HLItemHelper.GetSlPhj(hl);

        // 含量行的合价按编码记入栈
        private static void CalcWorkPInfo(HLItem hl, CalcInfoStack stack)
        {
            stack.AddCalcedItem(hl.BH, hl.MC, hl.SL * hl.DJ);
        }

        // 分部的字段值：分部计算结果中同名的值
        private static double GetFxgcFieldValue(Fxgc fxgc, string name)
        {
            return fxgc == null || fxgc.CalcedInfo == null || string.IsNullOrEmpty(name) ? 0d : fxgc.CalcedInfo.GetDouble(name);
        }

        // 审计的计价项：备好费用与审计两个汇总项
        private void SetYjAndSjFlag(HLItem hl, HlTotalRuleTable rules, CalcInfoStack stack, int level)
        {
            stack.FindOrCreate("ysfinfo");
            stack.FindOrCreate("sjinfo");
        }

        private static class Logger
        {
            public static void Write(string message) => LogHelper.LogError(message);

            public static void ShowError(string message) => System.Windows.Forms.MessageBox.Show(message);
        }

        // .cs.cs 的闭包：通用计算的清单（其通用计算清单编码）、计算器与汇总表
        private sealed partial class ape
        {
            public XmItem lsxm;

            public ProjectCalctorForYg iqy;

            public Dictionary<string, V_GcJzcRg> tygrhzTotalInfos;
        }

        // .cs.cs 的 api.irg 与 .ZhdjAndCsFee 的 计算综合单价 同一步：取或建栈中该变量的项，名称、金额、来源
        private static InfoItem FindOrCreateInfo(CalcInfoStack stack, string bl) => stack.FindOrCreate(bl);

        private static string GetFyMc(FyItem p) => p.MC;

        private static void SetInfoCaption(InfoItem item, string caption) => item.Caption = caption;

        private static double GetFyJe(FyItem p) => p.GetJe();

        private static void SetInfoValue(InfoItem item, double value) => item.Value = value;

        private static bool IsBjrhj(FyItem p) => p.Bjrhj;

        private static InfoItemOriginType GetInfoOrigin(InfoItem item) => item.Origin;

        private static void SetInfoOrigin(InfoItem item, InfoItemOriginType origin) => item.Origin = origin;

        // 汇总项的计算式：合计值后接计算式（空时即合计值）
        private static string GetJsValue(string exp, double value, XmItem xm)
        {
            return string.IsNullOrEmpty(exp) ? value.ToString() : value + exp;
        }

        private static class ErrOrMsg
        {
            public const string Err = "Err";
        }

        private static class AccuracyKinds
        {
            public static class FormatQty
            {
                public const string Char = "Char";
            }
        }

        private static class NullableHelper
        {
            public static double Consume(double value) => value;
        }

        // .Callbacks 的回调规则：规则内容按表达式取值（.FyExpressions 的 CalcExpression），合计价的取舍
        private double F2Cal(string content, bool needCalc2, CalcInfoStack stack) => CalcExpression(content, null, stack);

        private double Round(double value, int digits) => RoundValue(value, digits);

        private enum 汇总类型
        {
            合计价 = 2
        }

        private static bool IsEqual(string a, string b) => string.Equals(a, b);

        // 当前的专业阶段（工程配置中的同名项）
        private static class ProjectSetter
        {
            public static string 当前专业阶段 => Global.Config.ValueAs<string>("当前专业阶段");
        }

        private static class MediumBise
        {
            public const string YG2020019 = "YG2020019";
            public const string YG2020141 = "YG2020141";
            public const string YG2020203 = "YG2020203";
        }

        // 清单的措施标记（.XmItemZhdj 中与同一串比较的是 CgTag）
        private static string GetCgTag(XmItem xm) => xm.CgTag;

        // 汇总的子项：有验工数据者计其调整合价；子项的层级与计算（CountHL）
        private static bool GetYgYtj(HLItem hl) => hl.YG != null;

        private static void SetHlLevel(HLItem hl, int level) => hl.ItemDepth = level;

        private void Yilj(HLItem hl, CalcInfoStack stack, bool cal2) => CountHL(hl, stack, cal2);

        private static bool existChildren(HLItem hl) => hl.BcpItems.Count > 0;

        // .XmJeAndFyTable 费用表合计的取舍：取舍开时按综合单价位数
        private static bool CanRoundFyHeji() => !AppSetting.IgnoreRound;

        private static int GetWs(string model, string group, string rule, int defaultValue) => ProjectCalcAccuracyHelper.GetElementAccuracy(model, group, rule, defaultValue);

        private static GcCalcWsRule GetGcCalcWsRule() => GcDefaultSetting.DefWsRule;

        private static void ShowMsg(string message) => System.Windows.Forms.MessageBox.Show(message);

        // 费用计算的变量来源：正在计算的文档
        private object GetVarSource() => m_curDoc;

        // .Dknd 的位数：取舍开关、逐项精度、按位数取舍
        private static class CalcWsHelper
        {
            public static bool IsNoRound() => AppSetting.IgnoreRound;

            public static bool IsItemWsEnabled() => AppSetting.使用新精度保留;

            public static int GetItemWs(Element e, string name, int defaultValue) => ProjectCalcAccuracyHelper.GetElementAccuracy(e, name, defaultValue);

            public static int GetWs(string model, string group, string rule, int defaultValue) => ProjectCalcAccuracyHelper.GetElementAccuracy(model, group, rule, defaultValue);

            public static double Round(double value, int digits) => GcMath2.Round(value, digits);

            public static double RoundPrice(double value, int digits) => GcMath2.Round(value, digits);
        }

        // 按比例生成的费用信息项（.ZhdjAndCsFee 的 生成费用信息项）
        private void CollectDkndInfoItems(FyItem fy, double bl, List<InfoItem> items) => 生成费用信息项(fy, bl, items);

        // 费用项对照计算值栈：栈中有其变量的值时取为其上报、审定合计
        private static class FyCacheChecker
        {
            public static void CheckSbFyItem(FyItem fy, CalcInfoStack stack) => Check(fy, stack);

            public static void CheckSjFyItem(FyItem fy, CalcInfoStack stack) => Check(fy, stack);

            private static void Check(FyItem fy, CalcInfoStack stack)
            {
                InfoItem item = string.IsNullOrEmpty(fy.BL) ? null : stack.FindInfoItem(fy.BL.Trim());
                if (item != null)
                    fy.HJ = item.Value;
            }
        }

        // .CalcPrj 统一逻辑的项目计价（CalcPrj）的各步
        // 一价项的合计：该类别（Lb2）含量行的合价之和
        private static double GetYjTotalHj(XmItem a, string lb2)
        {
            return a.HLItems.Where(h => h.Lb2 == lb2).Sum(h => h.SL * h.DJ);
        }

        // 含量行的计算（.HlItems 的 CalcHLItems）
        private void Clac(HLList hls, CalcInfoStack stack, bool evalLockedItem) => CalcHLItems(hls, stack, evalLockedItem);

        // 各期的上报、审定合价记入各期的栈
        private static void ProcessPrjSqlAndHsxs(XmItem a, CalcInfoStack stack, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            for (int i = 0; sbInfos != null && i < sbInfos.Count; i++)
                sbInfos[i].AddCalcedItem(a.BH, a.MC, a.YG?.Periods == null ? 0d : a.YG.Periods.GetSbHj(i));
            for (int i = 0; sdInfos != null && i < sdInfos.Count; i++)
                sdInfos[i].AddCalcedItem(a.BH, a.MC, a.YG?.Periods == null ? 0d : a.YG.Periods.GetSdHj(i));
        }

        private static class ProjectCalcVersionTypeHelper
        {
            public static class ProjectCalcVersionType
            {
                public const string 云南省建设项目 = "云南省建设项目";
            }
        }

        // 工日单价：人工行的合价之和
        private static void CalcRoleInfo(XmItem a, CalcInfoStack stack)
        {
            stack.AddCalcedItem("工日单价", a.MC, SumOf(a, ClUtils.RgClLb));
        }

        // 第 i 期的人工、机械：按该期（上报为本期计算、审定为本期新计算）的数量
        private static void CalcCalse(XmItem a, int i, CalcInfoStack stack, string flag)
        {
            stack.AddCalcedItem(flag, a.MC, SumOf(a, ClUtils.RgClLb) * PeriodSl(a, i, flag));
        }

        private void CalcLdgkl(FyTable table, XmItem a, int i, CalcInfoStack stack, string flag)
        {
            stack.AddCalcedItem(flag, a.MC, SumOf(a, ClUtils.JxClLb) * PeriodSl(a, i, flag));
        }

        private static double PeriodSl(XmItem a, int i, string flag)
        {
            if (a.YG?.Periods == null || i >= a.YG.Periods.Count)
                return 0d;
            return flag == FyItem.CurCalced ? a.YG.Periods[i].Sb_Sl : a.YG.Periods[i].Sd_Sl;
        }

        private static double SumOf(XmItem a, string lb) => a.HLItems.Where(h => h.LB == lb).Sum(h => h.SL * h.DJ);

        // 各期的综合单价表：上报按本期、审定按送达计算
        private void ReCalcFyForNewItems(FyTable table, List<CalcInfoStack> sbInfos, List<CalcInfoStack> sdInfos)
        {
            for (int i = 0; sbInfos != null && i < sbInfos.Count; i++)
                CalcYgFyTable(table, sbInfos[i], false, InfoItemOriginType.无, null, i, YGModelConst.期的类型_上报);
            for (int i = 0; sdInfos != null && i < sdInfos.Count; i++)
                CalcYgFyTable(table, sdInfos[i], false, InfoItemOriginType.无, null, i, YGModelConst.期的类型_送达);
        }

        // 人工（定额人工费）与机械汇总
        private static void CalcRoleRg(FyTable table, XmItem a)
        {
            a.Dergf = SumOf(a, ClUtils.RgClLb) * a.SL;
        }

        private static void CalcLdgklResult(FyTable table, XmItem a, CalcInfoStack stack)
        {
            stack.AddCalcedItem("机械汇总", a.MC, SumOf(a, ClUtils.JxClLb) * a.SL);
        }

        // 材料按材料价计入栈：各材料行的合价乘项目数量
        private static void CalcMaterialByMaterPrice(XmItem a, XmListType type, CalcInfoStack stack)
        {
            foreach (HLItem hl in a.HLItems)
                if (hl.LB == ClUtils.ClClLb)
                    stack.AddCalcedItem(hl.BH, hl.MC, hl.SL * hl.DJ * a.SL);
        }

        private static class Provinces
        {
            public const string 重庆 = "重庆市";
            public const string 上海 = "上海市";
            public const string 辽宁 = "辽宁省";
        }

        private static class pubConsts
        {
            public const string BankulAdjust = "BankulAdjust";
            public const string First_Seporator = "First_Seporator";
            public const string GcRgJsjdcTzStr = "GcRgJsjdcTzStr";
            public const string GcRgJzzjTzStr = "GcRgJzzjTzStr";
            public const string ZhjcCalcLxgzj = "ZhjcCalcLxgzj";
            public const string ZhjcCalcQtf = "ZhjcCalcQtf";
        }

        // 各期栈的结果（.XmLists 的 CloneInfos）；按位数取舍（RoundValue）
        private List<ICalcedInfo> ConvertCssToCEs(List<CalcInfoStack> stacks) => CloneInfos(stacks);

        private double DoubleRound(double value, int digits) => RoundValue(value, digits);
    }
}
