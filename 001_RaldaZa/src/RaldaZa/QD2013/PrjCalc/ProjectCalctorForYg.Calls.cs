using System;
using System.Collections.Generic;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness.计算.扩展.费用;
using RaldaZa.QD2013.QDBusiness.计算.扩展.计算;

namespace RaldaZa.QD2013.PrjCalc
{
    // The scrambled calls of the progress (验工) calculator's pieces, each handed to the member its
    // call site shows (the picks are named in the commit message).
    public partial class ProjectCalctorForYg
    {
        // .Catalog 规则的各项位数（WriteRuleValues）：GetWsGcl 为工程量位数（其在 .XmItemZhdj 按工程量位数使用），其余依 PrjectRule 的声明次序
        static int GetWsDj(PrjectRule r) => r.WS_DJ;
        static int GetWsGcl(PrjectRule r) => r.WS_GCL;
        static int GetWsHj(PrjectRule r) => r.WS_HJ;
        static int GetWsZhdj(PrjectRule r) => r.WS_ZHDJ;
        static int GetWsGczj(PrjectRule r) => r.WS_GCZJ;
        static int GetWsXmhj(PrjectRule r) => r.WS_XMHJ;
        static int GetWsFycxhj(PrjectRule r) => r.WS_FYCXHJ;
        static int GetWsZhdjFycxhj(PrjectRule r) => r.WS_ZHDJFYCXHJ;
        static int GetWsQtxmhj(PrjectRule r) => r.WS_QTXMHJ;

        // .Catalog 配置中的各项精度（LoadRuleSettings），依 ProjectCalctorOfDw.ReloadConfig 的次序
        static void SetGcJtfDis(PrjectRule r, int v) => r.GcJtfDis = v;
        static void SetGcRgfDis(PrjectRule r, int v) => r.GcRgfDis = v;
        static void SetGcCljDis(PrjectRule r, int v) => r.GcCljDis = v;
        static void SetGcCsjDis(PrjectRule r, int v) => r.GcCsjDis = v;
        static void SetGcGljDis(PrjectRule r, int v) => r.GcGljDis = v;
        static void SetGcQtfDis(PrjectRule r, int v) => r.GcQtfDis = v;
        static void SetGcGdjjfDis(PrjectRule r, int v) => r.GcGdjjfDis = v;
        static void SetGcLrDis(PrjectRule r, int v) => r.GcLrDis = v;
        static void SetGcSbjjfDis(PrjectRule r, int v) => r.GcSbjjfDis = v;

        // .Catalog 挂上文档（ProjectCalctorOfDw.AttachDocument 的同一步）
        static void DisposeRule(PrjectRule r) => r.Dispose();
        static PrjConfig GetPrjConfig(Document d) => d.PrjConfig;
        static string GetConfigData(PrjConfig c) => c.ConfigData;
        static void LoadPrjConfig(string data) => Global.LoadPrjConfig(data);
        static object GetCurDocument() => Global.CurDocument;
        static void ResetCalcCache(object doc) => CalcUtils.ResetCache(doc);

        // 各期的栈数：当前的期数
        static int GetCurPeriodCount() => AppSetting.CurPeriodCount;

        // .Catalog 指数调差的耗量表用毕清空
        static void ClearTcClTz(Dictionary<string, List<TcClTz>> d) => d.Clear();

        // .Fxgc 费用表计算：变量前缀、目录的各费用表
        static string GetBlQz(FyCxCalctorForYg c) => c.BlQz;
        static void SetBlQz(FyCxCalctorForYg c, string v) => c.BlQz = v;
        static object GetFyTables(GcCatalog gc) => gc.FyTables;
        static object GetFyCsTable(object tables) => ((FyTableList)tables).FyCs();
        static object GetQtfTable(object tables) => ((FyTableList)tables).Qtf();
        static object GetZjHzTable(object tables) => ((FyTableList)tables).ZjHz();
        static object GetQtfyTable(object tables) => ((FyTableList)tables).Qtfy();
        static void PushInfo(CalcInfoStack s) => s.PushInfo();
        static void AddCalcedItem(CalcInfoStack s, string code, string caption, double value, int lx) => s.AddCalcedItem(code, caption, value, lx);
        static object GetFyId(FyTable t) => t.FyId;
        static object TrimCode(object code) => ((string)code)?.Trim();
        static string GetFyTableName(FyTable t) => t.Name;
        static void Set实际比例(Fy_Param_Ext e, double v) => e.实际比例 = v;
        static double Abs(double v) => Math.Abs(v);
        static double GetFbxmhj(GcCatalog gc) => gc.FBXMHJ;
        static double FindCalcedValue(CalcInfoStack s, string code) => s.FindCalcedValue(code);
        static bool IsShenHeDoc() => AppSetting.IsShenHeDoc();
        static bool IsYanGongDoc() => AppSetting.IsYanGongDoc();
        static object GetFyItems(FyTable t) => t.FyItems;
        static void SetSl(XmItem item, double v) => item.SL = v;
        void DANryK0xUc3(GcCatalog gc, XmListType type, CalcInfoStack s, List<CalcInfoStack> sb, List<CalcInfoStack> sd) => CalcXmList(gc, type, s, sb, sd);

        // .Fxgc 费用表的筛选：逐期的暂列金额表、其他项目表
        private sealed class FyTableFilters
        {
            public static readonly FyTableFilters Instance = new FyTableFilters();
            public static Func<XmItem, bool> DexFilter;

            internal bool IsZlj(FyTable t) => t.FyType == FyTableType.FyZlj;

            internal bool IsQtxm(FyTable t) => t.FyType == FyTableType.FyQtxm;

            // 可汇总的子项：未删除的定额
            internal bool IsLiveDex(XmItem x) => x.IsDex() && !x.TempDel && !x.ShDel;
        }

        // .Fxgc 预制构件：同编码的分部分项、措施项目的数量汇入
        private sealed class SameBhSlSummer
        {
            public XmItem item;

            internal void AddSlOfSameBh(XmItem xm)
            {
                if (xm != item && xm.BH == item.BH)
                    item.SL += xm.SL;
            }
        }

        // .XmItemZhdj 综合单价：按工料机计算的项、项目的单价标记、列表类型
        static bool IsDexWithHl(XmItem xm) => xm.IsDex() && xm.HLItems.Count > 0;
        static object GetDjIdent(XmItem xm) => xm.DjIdent;
        static int ToInt32(object v) => Convert.ToInt32(v);
        static void PushCalcInfo(CalcInfoStack s) => s.PushInfo();
        static XmListType GetXmListType(XmItem xm) => xm.GetXmListType();
        static bool HasFyTable(XmItem xm) => xm.GetFyTable(false) != null;
        static bool IsBeijing() => AppSetting.CurProvince == "北京市";
        static bool IsIgnoreRound() => AppSetting.IgnoreRound;
        static double GetSl(XmItem xm) => xm.SL;
        static double RoundTo(double v, int digits) => GcMath2.Round(v, digits);
        static bool UseNewAccuracy() => AppSetting.使用新精度保留;
        static int GetElementAccuracy(XmItem xm, string name, int def) => ProjectCalcAccuracyHelper.GetElementAccuracy(xm, name, def);
        static object GetDefWsRule() => GcDefaultSetting.DefWsRule;
        static object ToCalcedZhDjCx(XmItem xm, bool keepConst) => xm.ToCalcedZhDjCx(keepConst);
        static bool IsDlQf(XmItem xm) => xm.IsDlQf();
        void mYFrJvWyvDw(FyTable t, Dictionary<string, string> saved) => ClearJss(t, saved);
        void jRHrJf90Kxm(FyTable t, Dictionary<string, string> saved) => RestoreJss(t, saved);

        // 按工料机算出项的单价合价，返回其综合单价费用表（ProjectCalctorOfDw.CalcZhdjFxCalcedXmItem）
        FyTable CalcZhdjFxCalcedXmItem(XmItem xm, XmListType type, CalcInfoStack s, List<CalcInfoStack> sb, List<CalcInfoStack> sd)
        {
            CalcXmItem(xm, type, s, sb ?? new List<CalcInfoStack>(), sd ?? new List<CalcInfoStack>());
            return xm.ToCalcedZhDjCx(KeepConstInfo);
        }

        // 未算过的项先算一遍
        void EnsureCalced(XmItem xm, bool force)
        {
            if (force || !xm.Calced)
                Calc(xm, force);
        }

        // 以常量信息算出的综合单价表
        FyTable GetConstZhdjTable(XmItem xm) => xm.ToCalcedZhDjCx(KeepConstInfo);

        // 以算好的信息计算费用表
        void CalcFyTableByInfo(FyTable t, ICalcedInfo info, bool keep, string periodType)
        {
            haWrJUvaU4g.IgnoreRound = AppSetting.IgnoreRound;
            haWrJUvaU4g.CalcFyCx(t, info.DoOnVariable, null, null, -1, periodType, null);
        }

        // 费用项的综合单价表
        FyTable GetFyItemZhdjTable(FyItem fy, CalcInfoStack s) => CalcYgFyTable(fy.FyTable, s, false);
    }
}
