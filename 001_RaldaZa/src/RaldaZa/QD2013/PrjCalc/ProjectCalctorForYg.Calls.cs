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
        // .2 规则的各项位数（WriteRuleValues）：UAPv 为工程量位数（其在 .8 按工程量位数使用），其余依 PrjectRule 的声明次序
        static int kZODtVqmh2IXF0C4brHa(PrjectRule r) => r.WS_DJ;
        static int UAPvNVqmyrjfjMsDsope(PrjectRule r) => r.WS_GCL;
        static int FHsgQfqmsLuAoVeVVRYb(PrjectRule r) => r.WS_HJ;
        static int cBfjQBqmI5DB1jJuvvBv(PrjectRule r) => r.WS_ZHDJ;
        static int LeR4HQqmZFqPPURCQ3O7(PrjectRule r) => r.WS_GCZJ;
        static int GXOhoAqmQnpSIT8DCnNd(PrjectRule r) => r.WS_XMHJ;
        static int G4QTAvqmL5mORtTmEp78(PrjectRule r) => r.WS_FYCXHJ;
        static int aqYMTcqmaegWise5rOoj(PrjectRule r) => r.WS_ZHDJFYCXHJ;
        static int TFPkkiqmOf2t0JMdvS0W(PrjectRule r) => r.WS_QTXMHJ;

        // .2 配置中的各项精度（LoadRuleSettings），依 ProjectCalctorOfDw.ReloadConfig 的次序
        static void Ti0vS6qmvhEQ8kVqLPD6(PrjectRule r, int v) => r.GcJtfDis = v;
        static void okyGcDqmSOykVTVTsl6J(PrjectRule r, int v) => r.GcRgfDis = v;
        static void JbaTFcqmpm7g25usx0sj(PrjectRule r, int v) => r.GcCljDis = v;
        static void BDYEqAqm07eJuK0avvN1(PrjectRule r, int v) => r.GcCsjDis = v;
        static void WVnb3mqmfLJZLe0pi7Gg(PrjectRule r, int v) => r.GcGljDis = v;
        static void qo9bbRqmgDhZ8QFqhBaY(PrjectRule r, int v) => r.GcQtfDis = v;
        static void shbP78qmDCuKqGVOJPZd(PrjectRule r, int v) => r.GcGdjjfDis = v;
        static void QceiZtqmwc4EckFoNp9Q(PrjectRule r, int v) => r.GcLrDis = v;
        static void rhsdMhqmV0CAuSSkRoYH(PrjectRule r, int v) => r.GcSbjjfDis = v;

        // .2 挂上文档（ProjectCalctorOfDw.AttachDocument 的同一步）
        static void qucSo6qmRuc9ftQovxPA(PrjectRule r) => r.Dispose();
        static PrjConfig VZVtHqqmosY38nwM0WkL(Document d) => d.PrjConfig;
        static string llfcWBqmPabFM4AFOeTI(PrjConfig c) => c.ConfigData;
        static void SqdelMqm3oTPvZqn5Osd(string data) => Global.LoadPrjConfig(data);
        static object gE58D7qml4D3PoC97HAj() => Global.CurDocument;
        static void qEge3QqmFbTDUfvGpyfT(object doc) => CalcUtils.ResetCache(doc);

        // 各期的栈数：当前的期数
        static int K2Z3qJqmcHbXB8gXrQcq() => AppSetting.CurPeriodCount;

        // .2 指数调差的耗量表用毕清空
        static void i1ubgJqm8bEptIPcrLK6(Dictionary<string, List<TcClTz>> d) => d.Clear();

        // .4 费用表计算：变量前缀、目录的各费用表
        static string VlfxndqN2iuigtCHQiwH(FyCxCalctorForYg c) => c.BlQz;
        static void Cb6SiBqNqFxNxjUmjvnT(FyCxCalctorForYg c, string v) => c.BlQz = v;
        static object XYC4Gjqm1DTDSZfSeobH(GcCatalog gc) => gc.FyTables;
        static object rysBNSqmmGvHikeSxwvW(object tables) => ((FyTableList)tables).FyCs();
        static object qKk03jqNG2TxMWum4poR(object tables) => ((FyTableList)tables).Qtf();
        static object qF3rrqqmHM6kdlQqIgA2(object tables) => ((FyTableList)tables).ZjHz();
        static object I60YYIqNXy09kd4jBalS(object tables) => ((FyTableList)tables).Qtfy();
        static void hQ1WgSqNJ8jtnJjEPkua(CalcInfoStack s) => s.PushInfo();
        static void anHRxQqNTmBPwv2mONU5(CalcInfoStack s, string code, string caption, double value, int lx) => s.AddCalcedItem(code, caption, value, lx);
        static object sHFqP2qN6D4NrSf9KSpA(FyTable t) => t.FyId;
        static object ebG8RPqNKNkbkG3JpGQ1(object code) => ((string)code)?.Trim();
        static string jHDKJ7qNMTP4kmanx5eF(FyTable t) => t.Name;
        static void k9kj7OqNCWq6sIoBlsZw(Fy_Param_Ext e, double v) => e.实际比例 = v;
        static double aSElNGqmxFiDND3BZH3k(double v) => Math.Abs(v);
        static double E9gemVqNdORFcGUt0Ohk(GcCatalog gc) => gc.FBXMHJ;
        static double F5748UqmiYG1XWDmMesn(CalcInfoStack s, string code) => s.FindCalcedValue(code);
        static bool OLBlb2qNttAgNWjNWSU8() => AppSetting.IsShenHeDoc();
        static bool tWJKuOqNUMQhKAsANKk9() => AppSetting.IsYanGongDoc();
        static object jDRxBjqNEaf7fiPqyK8m(FyTable t) => t.FyItems;
        static void ITtSJ1qNntjbS3N5vIqy(XmItem item, double v) => item.SL = v;
        void DANryK0xUc3(GcCatalog gc, XmListType type, CalcInfoStack s, List<CalcInfoStack> sb, List<CalcInfoStack> sd) => CalcXmList(gc, type, s, sb, sd);

        // .4 费用表的筛选：逐期的暂列金额表、其他项目表
        private sealed class aox
        {
            public static readonly aox ioj = new aox();
            public static Func<XmItem, bool> iow;

            internal bool ipq(FyTable t) => t.FyType == FyTableType.FyZlj;

            internal bool ipr(FyTable t) => t.FyType == FyTableType.FyQtxm;

            // 可汇总的子项：未删除的定额
            internal bool ipz(XmItem x) => x.IsDex() && !x.TempDel && !x.ShDel;
        }

        // .4 预制构件：同编码的分部分项、措施项目的数量汇入
        private sealed class aoz
        {
            public XmItem item;

            internal void iqr(XmItem xm)
            {
                if (xm != item && xm.BH == item.BH)
                    item.SL += xm.SL;
            }
        }

        // .8 综合单价：按工料机计算的项、项目的单价标记、列表类型
        static bool HSBfLCqzGMtsdeiON85N(XmItem xm) => xm.IsDex() && xm.HLItems.Count > 0;
        static object TqlNTSqN89sewaKcktBh(XmItem xm) => xm.DjIdent;
        static int yMw2ctqNlKYZhnlwFfVy(object v) => Convert.ToInt32(v);
        static void vJ5SnyqmU0SPHl1kN32e(CalcInfoStack s) => s.PushInfo();
        static XmListType yuXgMNqmAJ3gCyOEJxci(XmItem xm) => xm.GetXmListType();
        static bool L7ZumHqzExFFV9ULof9L(XmItem xm) => xm.GetFyTable(false) != null;
        static bool sa7T71qNwGHg9fJETLMe() => AppSetting.CurProvince == "北京市";
        static bool YYl857qzbQt9OW2hYEV0() => AppSetting.IgnoreRound;
        static double fhCtfCqNzxlPMlwvw2y0(XmItem xm) => xm.SL;
        static double tQva0aqzccSEpo8tp2pD(double v, int digits) => GcMath2.Round(v, digits);
        static bool Ye2Fw6qNVBYm6e4te54Y() => AppSetting.使用新精度保留;
        static int yHIwniqzqFRSuGfROIUL(XmItem xm, string name, int def) => ProjectCalcAccuracyHelper.GetElementAccuracy(xm, name, def);
        static object OygBKdqNonTkhrGNpR8G() => GcDefaultSetting.DefWsRule;
        static object gKA45aqmk3G03kJWsEgY(XmItem xm, bool keepConst) => xm.ToCalcedZhDjCx(keepConst);
        static bool nSWoSNqzJM3vCPBbFIyO(XmItem xm) => xm.IsDlQf();
        void mYFrJvWyvDw(FyTable t, Dictionary<string, string> saved) => ClearJss(t, saved);
        void jRHrJf90Kxm(FyTable t, Dictionary<string, string> saved) => RestoreJss(t, saved);

        // 按工料机算出项的单价合价，返回其综合单价费用表（ProjectCalctorOfDw.CalcZhdjFxCalcedXmItem）
        FyTable V1XrJLMZXUS(XmItem xm, XmListType type, CalcInfoStack s, List<CalcInfoStack> sb, List<CalcInfoStack> sd)
        {
            CalcXmItem(xm, type, s, sb ?? new List<CalcInfoStack>(), sd ?? new List<CalcInfoStack>());
            return xm.ToCalcedZhDjCx(KeepConstInfo);
        }

        // 未算过的项先算一遍
        void RZMryEDXfQ2(XmItem xm, bool force)
        {
            if (force || !xm.Calced)
                Calc(xm, force);
        }

        // 以常量信息算出的综合单价表
        FyTable aivrJlchU1n(XmItem xm) => xm.ToCalcedZhDjCx(KeepConstInfo);

        // 以算好的信息计算费用表
        void ONZrJoXf68Y(FyTable t, ICalcedInfo info, bool keep, string periodType)
        {
            haWrJUvaU4g.IgnoreRound = AppSetting.IgnoreRound;
            haWrJUvaU4g.CalcFyCx(t, info.DoOnVariable, null, null, -1, periodType, null);
        }

        // 费用项的综合单价表
        FyTable Ac8rJraZKoX(FyItem fy, CalcInfoStack s) => CalcYgFyTable(fy.FyTable, s, false);
    }
}
