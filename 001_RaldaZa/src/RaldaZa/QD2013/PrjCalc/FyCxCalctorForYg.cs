/*
 * Computes fee-table totals by walking the table's items depth first. Each item either evaluates
 * its JSS expression or sums its children, and results are rounded to a digit count chosen from
 * the table type. CalcFyCx keeps per-run state in fields (the item list, the variable callbacks,
 * the down-adjust flag and the ratio), runs the walk, then clears that state in a finally block,
 * so one instance cannot serve two calculations at the same time. With CurPeriodNo -1, items get
 * whole JS and HJ values; otherwise only the SB_ or SD_ fields of that period's record are
 * written. Expression variables resolve through a fixed chain: sibling totals (computed on demand,
 * with an in-progress stack that yields 0 for cycles), the caller's callbacks, catalog properties,
 * rate tables and project properties.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.QDBusiness.计算.扩展.费用;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class FyCxCalctorForYg : IFyCxCalctor
    {
        /// <summary>
        /// 正在计算的费用项
        /// </summary>
        private readonly Stack<FyItem> calcParenStack;

        /// <summary>
        /// 工程规则
        /// </summary>
        private readonly PrjectRule rule;
        /// <summary>
        /// 变量取值
        /// </summary>
        private VariableProc userFunc;

        /// <summary>
        /// 扩展变量取值
        /// </summary>
        private VariableProc userFuncEx;
        /// <summary>
        /// 当前费用表的费用项
        /// </summary>
        private FyList curFyItems;

        /// <summary>
        /// 当前计算的费用项
        /// </summary>
        private FyItem curFyItem;

        /// <summary>
        /// 是否允许下调
        /// </summary>
        private bool notFromCx;

        /// <summary>
        /// 金额保留位数
        /// </summary>
        private int wsDigit;

        /// <summary>
        /// 是否自动费率
        /// </summary>
        private bool breaked;

        /// <summary>
        /// 单位工程系数比例
        /// </summary>
        private double curSbHjLp;

        /// <summary>
        /// 汇总规则
        /// </summary>
        private HlTotalRuleTable hlZhiJin;


        /// <summary>
        /// Gets or sets the current fy table.
        /// </summary>
        /// <value>The current fy table.</value>
        private FyTable FyTable { get; set; }

        /// <summary>
        /// Gets or sets the type of the current fy table.
        /// </summary>
        /// <value>The type of the current fy table.</value>
        private FyTableType FyTableType { get; set; }

        /// <summary>
        /// 是否忽略舍入
        /// </summary>
        /// <value></value>
        public bool IgnoreRound { get; set; }
        /// <summary>
        /// Gets or sets the related fy item.
        /// </summary>
        /// <value>The related fy item.</value>
        public FyItem RelatedFyItem { get; set; }

        /// <summary>
        /// Gets or sets the bl qz.
        /// </summary>
        /// <value>The bl qz.</value>
        public string BlQz { get; set; }

        /// <summary>
        /// 当前期的编号
        /// </summary>
        /// <value>The m_int m_cur period no.</value>
        public int CurPeriodNo { get; set; }

        /// <summary>
        /// 当前期的类型
        /// </summary>
        /// <value></value>
        public string 期的类型 { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is sb.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is sb; otherwise, <c>false</c>.
        /// </value>
        private bool IsSb
        {
            // Only the reporting period type counts as SB and the 送达 type as SD. Any other string
            // leaves both false, so period mode then writes no SB_ or SD_ field.
            get { return 期的类型 == YGModelConst.期的类型_上报; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is sd.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is sd; otherwise, <c>false</c>.
        /// </value>
        private bool IsSd
        {
            get { return 期的类型 == YGModelConst.期的类型_送达; }
        }

        /// <summary>
        /// Gets the m_fy param_ ext.
        /// </summary>
        /// <value>The m_fy param_ ext.</value>
        private Fy_Param_Ext FyParam { get; set; }

        /// <summary>
        /// 初始化FyCxCalctor类的新实例.
        /// </summary>
        /// <param name="ARule">The A rule.</param>
        public FyCxCalctorForYg(PrjectRule ARule)
        {
            // The in-progress stack starts empty and DoCalcFyCx clears it again on every run. BlQz
            // starts empty, so callback lookups in OnVariable use the bare variable name until a
            // caller sets a prefix.
            calcParenStack = new Stack<FyItem>();
            BlQz = "";
            rule = ARule;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FyCxCalctorForYg"/> class.
        /// </summary>
        /// <param name="ARule">A rule.</param>
        /// <param name="hlTotalRule">The hl total rule.</param>
        public FyCxCalctorForYg(PrjectRule ARule, HlTotalRuleTable hlTotalRule)
        {
            calcParenStack = new Stack<FyItem>();
            BlQz = "";
            rule = ARule;
            // Only this constructor sets hlZhiJin; with the other one, NewCalcInfoStack passes
            // null into the CalcInfoStack it builds.
            hlZhiJin = hlTotalRule;

        }

        #region IFyCxCalctor 成员

        /// <summary>
        /// Calcs the fy cx.
        /// </summary>
        /// <param name="fyTable">The fy table.</param>
        /// <param name="aVarProc">A var proc.</param>
        /// <param name="aVarProcEx">A var proc ex.</param>
        /// <param name="aCalcInfoStack">A calc info stack.</param>
        /// <param name="curPeriodNo">The cur period no.</param>
        /// <param name="periodType">Type of the period.</param>
        /// <param name="param_Ext">The param_ ext.</param>
        public void CalcFyCx(FyTable fyTable, VariableProc aVarProc, VariableProc aVarProcEx,
            CalcInfoStack aCalcInfoStack = null, int curPeriodNo = -1, string periodType = "上报",
            Fy_Param_Ext param_Ext = null)
        {
            // Thin public entry; all state handling and the walk itself are in DoCalcFyCx.
            DoCalcFyCx(fyTable, aVarProc, aVarProcEx, aCalcInfoStack, curPeriodNo, periodType, param_Ext);
        }

        /// <summary>
        /// 执行计算预算费用表表达式.
        /// </summary>
        /// <param name="fyTable">The fy table.</param>
        /// <param name="aVarProc">aVarProc</param>
        /// <param name="aVarProcEx">aVarProcEx</param>
        /// <param name="aCalcInfoStack">CalcInfoStack</param>
        /// <param name="curPeriodNo">当前期的编号</param>
        /// <param name="periodType">当前期的类型</param>
        /// <param name="param_Ext">The param_ ext.</param>
        protected void DoCalcFyCx(FyTable fyTable, VariableProc aVarProc, VariableProc aVarProcEx,
            CalcInfoStack aCalcInfoStack = null, int curPeriodNo = -1, string periodType = "上报",
            Fy_Param_Ext param_Ext = null)
        {
            // These three are assigned before the null check, so they stay on the instance even
            // when fyTable is null and nothing is calculated. CurPeriodNo -1 selects whole-item
            // mode in DoClacFyItemHj.
            CurPeriodNo = curPeriodNo;
            FyParam = param_Ext;
            期的类型 = periodType;
            if (fyTable == null)
            {
                return;
            }
            // This push is matched by PopInfo(1) in the outer finally. The nested pushes in
            // ClacItemHj and the item methods pop themselves, so the info stack has the same depth
            // on return, even after an exception.
            if (aCalcInfoStack != null)
            {
                aCalcInfoStack.PushInfo();
            }
            try
            {
                //首先清空父子关系
                calcParenStack.Clear();
                //先初始赋值
                notFromCx = false;
                // curSbHjLp and breaked start neutral and are only set below for particular table
                // types. The outer finally resets them, so no run sees the values of the previous
                // run.
                curSbHjLp = 0;
                breaked = false;
                FyTable = fyTable;
                FyTableType = FyTable.FyType;

                // The rounding digit wsDigit depends on the table type. With the new precision
                // setting it comes from ProjectCalcAccuracyHelper for the named element, with the
                // default rule's digit passed as the last argument; otherwise it comes from the
                // project rule's WS_ fields. It is applied to every item's JS and HJ, each period
                // total, and the table's JE and SQJE.
                if (FyTableType == FyTableType.FyZhdj || FyTableType == FyTableType.FyYzGj)
                {
                    wsDigit = (AppSetting.使用新精度保留)
                        ? ProjectCalcAccuracyHelper.GetElementAccuracy(GcElementName.Wsfy_Zhdj_HJ.ToString(), GcElementName.Wsfy.ToString(),
                            "", ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsZhdjfycxhj)
                        : rule.WS_ZHDJFYCXHJ;
                }
                else if (FyTableType == FyTableType.FyZjhz)
                {
                    wsDigit = (AppSetting.使用新精度保留)
                                  ? ProjectCalcAccuracyHelper.GetElementAccuracy(GcElementName.Wsfy_GcZj_JE.ToString(),
                                      GcElementName.Wsfy.ToString(), "",
                                      ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsGczj)
                                  : rule.WS_GCZJ;
                }
                else if (FyTableType == FyTableType.FyCs)
                {
                    wsDigit = (AppSetting.使用新精度保留)
                                  ? ProjectCalcAccuracyHelper.GetElementAccuracy(GcElementName.Wsfy_GcZj_JE.ToString(),
                                      GcElementName.Wsfy.ToString(), "",
                                      ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsGczj)
                                  : rule.WS_GCZJ;
                }
                else if (ProjectCalcAccuracyHelper.AccuracySetting.GetAccuracyRuleValue(GcElementName.Wsfy_QtAggregate_JE.ToString(), GcElementName.Wsfy.ToString(), "", 0) != 0
                         && fyTable.FyType >= FyTableType.FyQtxm && !fyTable.IsEmpty())
                {
                    // This branch applies only to tables whose type sorts at or after FyQtxm, and
                    // only when the accuracy setting for that element is non-zero and the table is
                    // not empty. Every other case, like the FyZjhz and FyCs branches, uses the
                    // project-total digit.
                    wsDigit = (AppSetting.使用新精度保留)
                                  ? ProjectCalcAccuracyHelper.GetElementAccuracy(GcElementName.Wsfy_QtAggregate_JE.ToString(), GcElementName.Wsfy.ToString(), "", ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsQtxmhj)
                                  : rule.WS_QTXMHJ;
                }
                else
                {
                    wsDigit = (AppSetting.使用新精度保留)
                                  ? ProjectCalcAccuracyHelper.GetElementAccuracy(GcElementName.Wsfy_GcZj_JE.ToString(),
                                      GcElementName.Wsfy.ToString(), "",
                                      ((GcCalcWsRule) GcDefaultSetting.DefWsRule).WsGczj)
                                  : rule.WS_GCZJ;
                }
                // Only FyZjhz tables take the down-adjust flag from the owning Fxgc and the ratio
                // FBXS / 100 from the owning Dwgc. If either owner is missing, the flag or ratio
                // keeps its neutral value. The flag also enables the OnFbqVariable passes and the
                // SumFbqHj calls below.
                if (FyTableType == FyTableType.FyZjhz)
                {
                    var fx = FyTable.ReversalParent<Fxgc>(false);
                    if (fx != null)
                    {
                        notFromCx = fx.AllowDownToAdjust;
                        var dwgc = fx.ReversalParent<Dwgc>(false);
                        if (dwgc != null)
                        {
                            curSbHjLp = dwgc.FBXS / 100;
                        }
                    }
                }
                // For FyCs tables whose owning GcCatalog has AllowAutoFl set, breaked becomes
                // true; the null-conditional makes a missing catalog count as false.
                if (FyTable.FyType == FyTableType.FyCs && FyTable.ReversalParent<GcCatalog>(false)?.AllowAutoFl == true)
                {
                    breaked = true;
                }


                // The item list and callbacks are held in fields because OnVariable, OnFbqVariable
                // and FindFyItemValue read them while CalcUtils evaluates an expression, and they
                // receive no parameters for them.
                FyList fyItemsObj = (FyList)fyTable.FyItems;
                curFyItems = fyItemsObj;
                userFunc = aVarProc;
                userFuncEx = aVarProcEx;
                // BeforeCalc and AfterCalc bracket the walk with the same period number and type.
                // AfterCalc runs even if an item throws, and JE and SQJE are rounded only after
                // it.
                fyTable.BeforeCalc(CurPeriodNo, 期的类型);
                try
                {
                    // Only the top-level list is passed; each item recurses into its own children
                    // before its own value is set.
                    ClacItemHj(fyItemsObj, aCalcInfoStack);
                }
                finally
                {
                    fyTable.AfterCalc(CurPeriodNo, 期的类型);
                    //小数点位数
                    fyTable.JE = AppSetting.IgnoreRound ? fyTable.JE : GcMath2.Round(fyTable.JE, wsDigit);
                    fyTable.SQJE = AppSetting.IgnoreRound ? fyTable.SQJE : GcMath2.Round(fyTable.SQJE, wsDigit);
                }
            }
            finally
            {
                // Clearing the callbacks and item list ends the run. FyTable, FyTableType,
                // wsDigit, CurPeriodNo and FyParam keep their values until the next run overwrites
                // them.
                notFromCx = false;
                breaked = false;
                curSbHjLp = 0;
                curFyItems = null;
                userFunc = null;
                userFuncEx = null;
                if (aCalcInfoStack != null)
                {
                    aCalcInfoStack.PopInfo(1);
                }
            }
        }

        /// <summary>
        /// Clacs the m_fy item hj.
        /// </summary>
        /// <param name="aFristFyItemJh">一级费用集合.</param>
        /// <param name="InfoStack">The aCalcInfoStack.</param>
        private void ClacItemHj(IEnumerable<FyItem> aFristFyItemJh, CalcInfoStack InfoStack = null)
        {
            // Items are calculated in list order under one extra info level for the whole list.
            // This loop does not check Calced, so an item already computed on demand by an earlier
            // sibling's expression is calculated again here.
            if (InfoStack != null)
            {
                InfoStack.PushInfo();
            }
            try
            {
                foreach (FyItem p in aFristFyItemJh)
                {
                    DoClacFyItemHj(p, InfoStack);
                }
            }
            finally
            {
                if (InfoStack != null)
                {
                    InfoStack.PopInfo(1);
                }
            }
        }

        /// <summary>
        /// Determines whether [is zj hz].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is zj hz]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsZjHz()
        {
            // FyZjhz is the only table type for which the Dwgc ratio variable and the SumFbqHj
            // calls apply.
            return FyTableType == FyTableType.FyZjhz;
        }

        /// <summary>
        /// 按是否指定期计算费用项.
        /// </summary>
        /// <param name="fyItem">The a.</param>
        /// <param name="InfoStack">The aCalcInfoStack.</param>
        private void DoClacFyItemHj(FyItem fyItem, CalcInfoStack InfoStack = null)
        {
            // Any period number other than -1, including 0, selects period mode, which writes the
            // period record instead of the item's JS and HJ.
            if (CurPeriodNo != -1)
            {
                CalcFyItemPeriodHj(fyItem, InfoStack);
            }
            else
            {
                CalcFyItemHj(fyItem, InfoStack);
            }
        }

        /// <summary>
        /// 计算费用项当前期的合计.
        /// </summary>
        /// <param name="fyItem">The a.</param>
        /// <param name="InfoStack">The aCalcInfoStack.</param>
        private void CalcFyItemPeriodHj(FyItem fyItem, CalcInfoStack InfoStack = null)
        {
            // In period mode the item is marked in progress and its children are computed first.
            // Then the period record at CurPeriodNo is filled according to the JLFS mode that
            // applies to the period type.
            if (InfoStack != null)
            {
                InfoStack.PushInfo();
            }
            try
            {
                calcParenStack.Push(fyItem);
                //汇总所有下级
                ClacItemHj(fyItem.FyItems, InfoStack);
                FyYgPeriod fyYgPeriod = null;
                // A period number past the end of YG.Periods leaves no record. The item is then
                // only marked Calced and popped in the finally, and nothing is written.
                if (CurPeriodNo <= fyItem.YG.Periods.Count - 1)
                {
                    fyYgPeriod = fyItem.YG.Periods[CurPeriodNo];
                }
                if (fyYgPeriod == null)
                {
                    return;
                }
                // JLFS is the fallback mode; SB_JLFS or SD_JLFS replaces it for the matching
                // period type.
                FyYgJlFs ygQbFs = fyYgPeriod.JLFS;
                if (IsSb)
                {
                    ygQbFs = fyYgPeriod.SB_JLFS;
                }
                else if (IsSd)
                {
                    ygQbFs = fyYgPeriod.SD_JLFS;
                }
                // In fyjfSDSRHJ mode the period total already stored is left untouched.
                if (ygQbFs == FyYgJlFs.fyjfSDSRHJ)
                {
                    return;
                }
                // A percentage of the item's current HJ, which this method does not recompute: HJ
                // 2000 with SB_SDSRBL 30 gives 600, then rounded to wsDigit.
                if (ygQbFs == FyYgJlFs.fyjfSDSRBL)
                {
                    if (IsSb)
                    {
                        fyYgPeriod.SB_HJ = fyItem.HJ * fyYgPeriod.SB_SDSRBL / 100;
                        fyYgPeriod.SB_HJ = AppSetting.IgnoreRound ? fyYgPeriod.SB_HJ : GcMath2.Round(fyYgPeriod.SB_HJ, wsDigit);
                    }
                    else if (IsSd)
                    {
                        fyYgPeriod.SD_HJ = fyItem.HJ * fyYgPeriod.SD_SDSRBL / 100;
                        fyYgPeriod.SD_HJ = AppSetting.IgnoreRound ? fyYgPeriod.SD_HJ : GcMath2.Round(fyYgPeriod.SD_HJ, wsDigit);
                    }
                }
                else if (ygQbFs == FyYgJlFs.fyjfAFBFXWCBL)
                {
                    // The completion ratio is FyParam.实际比例 rounded half away from zero to two
                    // decimals, or 0 when there is no FyParam. For example, 12.345 becomes 12.35,
                    // and HJ 1000 then gives 123.5 before the wsDigit rounding.
                    if (IsSb)
                    {
                        fyYgPeriod.SB_SDWCBL = 0;
                        if (FyParam != null)
                        {
                            fyYgPeriod.SB_SDWCBL = Math.Round(FyParam.实际比例, 2, MidpointRounding.AwayFromZero);
                        }
                        fyYgPeriod.SB_HJ = fyItem.HJ * fyYgPeriod.SB_SDWCBL / 100;
                        fyYgPeriod.SB_HJ = AppSetting.IgnoreRound ? fyYgPeriod.SB_HJ : GcMath2.Round(fyYgPeriod.SB_HJ, wsDigit);
                    }
                    else if (IsSd)
                    {
                        fyYgPeriod.SD_SDWCBL = 0;
                        if (FyParam != null)
                        {
                            fyYgPeriod.SD_SDWCBL = Math.Round(FyParam.实际比例, 2, MidpointRounding.AwayFromZero);
                        }
                        fyYgPeriod.SD_HJ = fyItem.HJ * fyYgPeriod.SD_SDWCBL / 100;
                        fyYgPeriod.SD_HJ = AppSetting.IgnoreRound ? fyYgPeriod.SD_HJ : GcMath2.Round(fyYgPeriod.SD_HJ, wsDigit);
                    }
                }
                else if (ygQbFs == FyYgJlFs.fyjfNone || ygQbFs == FyYgJlFs.fyjfASJFS)
                {
                    // Uses the same expression rules as CalcFyItemHj, but keeps only the final
                    // value. The result of the zero-substituted evaluation is not stored, although
                    // its lookups can still calculate siblings on demand.
                    string s = (fyItem.JSS != null) ? fyItem.JSS.Trim() : null;
                    double result = 0;
                    // A blank expression with children sums the children's period totals through
                    // SumHj. A blank expression without children takes the userFunc callback's
                    // value for the item's BL, or 0 without a callback.
                    if (string.IsNullOrEmpty(s) && ((FyList)fyItem.FyItems).Count > 0)
                    {
                        result = ((FyList)fyItem.FyItems).SumHj(CurPeriodNo, 期的类型);
                        if (IsZjHz() && notFromCx)
                        {
                            ((FyList)fyItem.FyItems).SumFbqHj();
                        }
                    }
                    else if (string.IsNullOrEmpty(s))
                    {
                        result = GetPropValue(fyItem.BL);
                    }
                    else
                    {
                        // The token checks are made on the expression text before any
                        // province-specific token replacement.
                        bool isyg = s.Contains("银工费用");
                        bool jz = s.Contains("驻场费用");
                        curFyItem = fyItem;
                        try
                        {
                            // Adjustment-rate tokens are replaced only for this province, and
                            // ReplaceXtFlToken changes them only in FyZhdj tables.
                            if (AppSetting.CurProvince == GcTemplateHelp.Pro_GuangZhou.ToString())
                            {
                                s = ReplaceXtFlTokens(s);
                            }
                            if (isyg && !jz)
                            {
                                // FL is stored as a percentage and is divided by 100 for the 银工费用
                                // token, so FL 3 puts 0.03 into the text. The 驻场费用 token gets JXFL
                                // unchanged.
                                double ygfl = fyItem.FL.IsEqZero() ? 0 : fyItem.FL / 100;
                                string exp = s.Replace("银工费用", "0");
                                CalcUtils.Calculate(exp, OnVariable, false);
                                exp = s.Replace("银工费用", ygfl.ToString());
                                result = CalcUtils.Calculate(exp, OnVariable, false);
                                if (notFromCx)
                                {
                                    CalcUtils.Calculate(exp, OnFbqVariable, false);
                                }
                            }
                            else if (!isyg && jz)
                            {
                                double zcfl = fyItem.JXFL.IsEqZero() ? 0 : fyItem.JXFL;
                                string exp = s.Replace("驻场费用", "0");
                                CalcUtils.Calculate(exp, OnVariable, false);
                                exp = s.Replace("驻场费用", zcfl.ToString());
                                result = CalcUtils.Calculate(exp, OnVariable, false);
                                if (notFromCx)
                                {
                                    CalcUtils.Calculate(exp, OnFbqVariable, false);
                                }
                            }
                            else if (isyg && jz)
                            {
                                double ygfl = fyItem.FL.IsEqZero() ? 0 : fyItem.FL / 100;
                                double zcfl = fyItem.JXFL.IsEqZero() ? 0 : fyItem.JXFL;
                                string exp = s.Replace("银工费用", "0");
                                exp = exp.Replace("驻场费用", "0");
                                CalcUtils.Calculate(exp, OnVariable, false);
                                exp = s.Replace("银工费用", ygfl.ToString());
                                exp = exp.Replace("驻场费用", zcfl.ToString());
                                result = CalcUtils.Calculate(exp, OnVariable, false);
                                if (notFromCx)
                                {
                                    CalcUtils.Calculate(exp, OnFbqVariable, false);
                                }
                            }
                            else
                            {
                                // Without either token, every % sign becomes the item's FL text:
                                // 'A*%/100' with FL 5 becomes 'A*5/100'.
                                string exp = ReplaceFlToken(s, fyItem);
                                result = CalcUtils.Calculate(exp, OnVariable, false);
                                if (notFromCx)
                                {
                                    CalcUtils.Calculate(exp, OnFbqVariable, false);
                                }
                            }
                        }
                        finally
                        {
                            curFyItem = null;
                        }
                    }
                    //最终计算结果
                    var cyzzws = wsDigit;
                    // The rounded result goes only to this period's SB_HJ or SD_HJ; the item's own
                    // HJ is left alone apart from the RGJC case below.
                    if (IsSb)
                    {
                        fyYgPeriod.SB_HJ = AppSetting.IgnoreRound ? result : GcMath2.Round(result, wsDigit);
                    }
                    else if (IsSd)
                    {
                        fyYgPeriod.SD_HJ = AppSetting.IgnoreRound ? result : GcMath2.Round(result, wsDigit);
                    }
                    // In FyZjhz tables, the item whose BL is RGJC gets HJ rounded to a whole
                    // number whatever IgnoreRound says, e.g. 1234.56 becomes 1235.
                    if (FyTableType == FyTableType.FyZjhz && fyItem.BL == "RGJC")
                    {
                        fyItem.HJ = GcMath2.Round(result, 0);
                    }
                    wsDigit = cyzzws;
                }
            }
            finally
            {
                // Calced is set even after an early return or an exception, so FindFyItemValue
                // does not start this item again. Pop pairs with the Push at the start.
                fyItem.Calced = true;
                calcParenStack.Pop();
                if (InfoStack != null)
                {
                    InfoStack.PopInfo(1);
                }
            }
        }

        /// <summary>
        /// 计算费用项的合计.
        /// </summary>
        /// <param name="fyItem">The a.</param>
        /// <param name="InfoStack">The aCalcInfoStack.</param>
        private void CalcFyItemHj(FyItem fyItem, CalcInfoStack InfoStack = null)
        {
            // In whole-item mode the children are computed first, then the item's own JS and HJ
            // are set from its expression or children.
            if (InfoStack != null)
            {
                InfoStack.PushInfo();
            }
            try
            {
                calcParenStack.Push(fyItem);

                //汇总所有下级
                ClacItemHj(fyItem.FyItems, InfoStack);
                // Custom totals keep the HJ already stored. FL and JS are cleared and no
                // expression is evaluated, although the children were still calculated above.
                if (fyItem.IsCustomHj)
                {
                    fyItem.FL = 0;
                    fyItem.JS = 0;
                    return;
                }

                string s1 = (fyItem.JSS != null) ? fyItem.JSS.Trim() : null;

                double result1 = 0;
                double result2 = 0;
                // result2 becomes JS and result1 becomes HJ. They differ only when a 银工费用 or 驻场费用
                // token is present, where JS is the value with the token set to 0.
                if (string.IsNullOrEmpty(s1) && ((FyList)fyItem.FyItems).Count > 0)
                {
                    // Children are summed as whole values, using period -1 and the reporting type.
                    result2 = ((FyList)fyItem.FyItems).SumHj(-1, YGModelConst.期的类型_上报);
                    result1 = result2;
                    if (IsZjHz() && notFromCx)
                    {
                        ((FyList)fyItem.FyItems).SumFbqHj();
                    }
                }
                else if (string.IsNullOrEmpty(s1))
                {
                    // Without expression or children, the value comes from the userFunc callback
                    // for the item's BL, or 0 without a callback.
                    result2 = GetPropValue(fyItem.BL);
                    result1 = result2;
                }
                else
                {
                    bool isyg = s1.Contains("银工费用");
                    bool jz = s1.Contains("驻场费用");

                    // curFyItem lets OnVariable skip the item's own BL and lets ReplaceXtFlToken
                    // read FL and XTFL; the finally clears it again.
                    curFyItem = fyItem;
                    try
                    {
                        if (AppSetting.CurProvince == GcTemplateHelp.Pro_GuangZhou.ToString())
                        {
                            s1 = ReplaceXtFlTokens(s1);
                        }
                        // Example: JSS 'A*(1+银工费用)' with A 100 and FL 3 evaluates 'A*(1+0)' to JS
                        // 100 and 'A*(1+0.03)' to HJ 103.
                        if (isyg && !jz)
                        {
                            double ygfl = fyItem.FL.IsEqZero() ? 0 : fyItem.FL / 100;
                            string exp = s1.Replace("银工费用", "0");
                            result2 = CalcUtils.Calculate(exp, OnVariable, false);
                            exp = s1.Replace("银工费用", ygfl.ToString());
                            result1 = CalcUtils.Calculate(exp, OnVariable, false);
                            // With down-adjust on, the final expression is evaluated once more
                            // through OnFbqVariable, which reads the siblings' FBQHJ instead of
                            // their HJ.
                            if (notFromCx)
                            {
                                CalcUtils.Calculate(exp, OnFbqVariable, false);
                            }
                        }
                        else if (!isyg && jz)
                        {
                            // Example: JSS 'A+驻场费用' with A 100 and JXFL 5 gives JS 100 and HJ 105,
                            // since JXFL is not divided by 100.
                            double zcfl = fyItem.JXFL.IsEqZero() ? 0 : fyItem.JXFL;
                            string exp = s1.Replace("驻场费用", "0");
                            result2 = CalcUtils.Calculate(exp, OnVariable, false);
                            exp = s1.Replace("驻场费用", zcfl.ToString());
                            result1 = CalcUtils.Calculate(exp, OnVariable, false);
                            if (notFromCx)
                            {
                                CalcUtils.Calculate(exp, OnFbqVariable, false);
                            }
                        }
                        else if (isyg && jz)
                        {
                            // With both tokens, both are zeroed for JS, and for HJ they are
                            // replaced by FL / 100 and JXFL respectively.
                            double ygfl = fyItem.FL.IsEqZero() ? 0 : fyItem.FL / 100;
                            double zcfl = fyItem.JXFL.IsEqZero() ? 0 : fyItem.JXFL;
                            string exp = s1.Replace("银工费用", "0");
                            exp = exp.Replace("驻场费用", "0");
                            result2 = CalcUtils.Calculate(exp, OnVariable, false);
                            exp = s1.Replace("银工费用", ygfl.ToString());
                            exp = exp.Replace("驻场费用", zcfl.ToString());
                            result1 = CalcUtils.Calculate(exp, OnVariable, false);
                            if (notFromCx)
                            {
                                CalcUtils.Calculate(exp, OnFbqVariable, false);
                            }
                        }
                        else
                        {
                            // Here a single evaluation gives both JS and HJ.
                            string exp = ReplaceFlToken(s1, fyItem);
                            result2 = CalcUtils.Calculate(exp, OnVariable, false);
                            result1 = result2;
                            if (notFromCx)
                            {
                                CalcUtils.Calculate(exp, OnFbqVariable, false);
                            }
                        }
                    }
                    finally
                    {
                        curFyItem = null;
                    }
                }

                int flwsDigit = wsDigit;
                // Both are rounded to wsDigit unless AppSetting.IgnoreRound is set.
                fyItem.JS = AppSetting.IgnoreRound ? result2 : GcMath2.Round(result2, wsDigit);
                fyItem.HJ = AppSetting.IgnoreRound ? result1 : GcMath2.Round(result1, wsDigit);
                if (FyTableType == FyTableType.FyZjhz && fyItem.BL == "RGJC")
                {
                    fyItem.HJ = GcMath2.Round(result1, 0);
                }
                wsDigit = flwsDigit;
            }
            finally
            {
                fyItem.Calced = true;
                calcParenStack.Pop();
                // When AppSetting.IsNeiMengGu() holds in a FyCs table, the item keeps a copy of
                // the info stack taken before this item's level is popped. Without an info stack,
                // CalcedInfo becomes null.
                if (AppSetting.IsNeiMengGu() && FyTableType == FyTableType.FyCs)
                {
                    fyItem.CalcedInfo = InfoStack?.CloneInfo(true);
                }
                if (InfoStack != null)
                {
                    InfoStack.PopInfo(1);
                }
            }
        }


        /// <summary>
        /// 新建计算信息
        /// </summary>
        /// <returns>CalcInfoStack.</returns>
        public CalcInfoStack NewCalcInfoStack()
        {
            // Built from hlZhiJin, which is null when the one-argument constructor was used.
            return new CalcInfoStack(hlZhiJin);
        }

        /// <summary>
        /// 仅仅计算
        /// </summary>
        /// <param name="fyItem">FyItem.</param>
        /// <param name="aZhDjCx">计算表结构.</param>
        /// <returns>System.Double.</returns>
        public double DoCalcDjZc(FyItem fyItem, FyTable aZhDjCx)
        {
            // Runs the unit-price table on a fresh info stack with one level pushed. The private
            // overload catches its own exceptions, so this catch only sees failures from creating,
            // pushing or popping the stack; after logging it returns 0.
            double result = 0;
            try
            {
                var aCalcInfoStack = NewCalcInfoStack();
                aCalcInfoStack.PushInfo();
                try
                {
                    return DoCalcDjZc(fyItem, aZhDjCx, aCalcInfoStack);
                }
                finally
                {
                    aCalcInfoStack.PopInfo(1);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 计算综合单价费用表并返回金额
        /// </summary>
        /// <param name="fyItem"></param>
        /// <param name="aZhDjCx"></param>
        /// <param name="aCalcInfoStack"></param>
        /// <returns></returns>
        private double DoCalcDjZc(FyItem fyItem, FyTable aZhDjCx, CalcInfoStack aCalcInfoStack)
        {
            double result = 0;
            try
            {
                // A null item or table returns 0 without calculating. The amount is the table's JE
                // rounded again to the unit-price digit, which can differ from the table-sum digit
                // DoCalcFyCx uses for FyZhdj tables.
                if (fyItem != null && aZhDjCx != null)
                {
                    CalcZhDjTable(fyItem, aZhDjCx, aCalcInfoStack);
                    if (AppSetting.使用新精度保留)
                    {
                        result = JeRound(aZhDjCx.JE,
                            ProjectCalcAccuracyHelper.GetElementAccuracy(GcElementName.Wsfy_Zhdj_HJ.ToString(), GcElementName.Wsfy.ToString(),
                                "", ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsZhdj));
                    }
                    else
                    {
                        result = JeRound(aZhDjCx.JE, rule.WS_ZHDJ);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 计算综合单价费用表
        /// </summary>
        /// <param name="fyItem"></param>
        /// <param name="aZhDjCx"></param>
        /// <param name="aCalcInfoStack"></param>
        /// <returns></returns>
        private FyTable CalcZhDjTable(FyItem fyItem, FyTable aZhDjCx, CalcInfoStack aCalcInfoStack)
        {
            FyTable result = aZhDjCx;
            if (fyItem != null && aZhDjCx != null)
            {
                // The table is calculated in whole-item mode as a reporting period. The info
                // stack's DoOnVariable is the only callback and no info stack is passed on; fyItem
                // is only checked for null.
                IgnoreRound = AppSetting.IgnoreRound;
                CalcFyCx(aZhDjCx, aCalcInfoStack.DoOnVariable, null, null, -1, YGModelConst.期的类型_上报, null);
            }
            return result;
        }

        /// <summary>
        /// Jes the round.
        /// </summary>
        /// <param name="value">The v.</param>
        /// <param name="ws">The ws.</param>
        /// <returns>System.Double.</returns>
        private double JeRound(double value, int ws)
        {
            // Uses GcMath.Round, while item and table rounding in DoCalcFyCx and the item methods
            // use GcMath2.Round.
            return AppSetting.IgnoreRound ? value : GcMath.Round(value, ws);
        }

        #endregion

        /// <summary>
        /// 替换表达式中的调整费率标记
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <returns>System.String.</returns>
        private string ReplaceXtFlTokens(string expression)
        {
            // Applies ReplaceXtFlToken three times in sequence, each pass taking the previous
            // pass's output.
            string result = expression;
            result = ReplaceXtFlToken("", result);
            result = ReplaceXtFlToken("", result);
            result = ReplaceXtFlToken("", result);
            return result;
        }

        /// <summary>
        /// 替换表达式中的费率标记
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="fyItem">The fy item.</param>
        /// <returns>System.String.</returns>
        private string ReplaceFlToken(string expression, FyItem fyItem)
        {
            // Null or empty text and text without % are returned as is. Otherwise every % is
            // replaced, not just the first.
            string result = expression;
            if (string.IsNullOrEmpty(result) || !result.Contains("%"))
            {
                return result;
            }
            result = result.Replace("%", fyItem.FL.ToStr());
            return result;
        }

        /// <summary>
        /// 综合单价费用表中以当前费用项的费率差替换标记
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="expression">The expression.</param>
        /// <returns>System.String.</returns>
        private string ReplaceXtFlToken(string token, string expression)
        {
            // Needs curFyItem to be set, as it is while CalcFyItemHj or CalcFyItemPeriodHj
            // evaluates an item. Outside FyZhdj tables the text is returned unchanged; inside them
            // the token becomes '0' when XTFL is 0, and otherwise text formatted from FL and XTFL.
            string result = expression;
            if (string.IsNullOrEmpty(expression) || !expression.Contains(token))
            {
                return result;
            }
            if (FyTable == null || FyTable.FyType != FyTableType.FyZhdj)
            {
                return result;
            }
            string value = "0";
            if (curFyItem.XTFL != 0)
            {
                value = string.Format("", curFyItem.FL, curFyItem.XTFL);
            }
            result = result.Replace(token, value);
            return result;
        }

        #region 变量取值

        /// <summary>
        /// 表达式变量取值.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>System.Object.</returns>
        private object OnVariable(string name)
        {
            // Tries the sources in a fixed order and returns the first value found, or 0 if none
            // finds the name. A name equal to the current item's own BL, ignoring case, skips the
            // sibling lookup, so an item never reads its own total.
            double value = 0;
            bool found;
            if (curFyItem != null && !string.IsNullOrEmpty(curFyItem.BL) && string.Equals(name, curFyItem.BL, StringComparison.CurrentCultureIgnoreCase))
            {
                found = false;
            }
            else
            {
                found = FindFyItemValue(curFyItems, name, out value, false);
            }
            // In FyZjhz tables with down-adjust on, one specific name returns the Dwgc ratio. The
            // check comes after the sibling lookup, so that lookup may already have calculated a
            // sibling on demand.
            if (IsZjHz() && notFromCx && name.ToUpper() == "")
            {
                return curSbHjLp;
            }
            // Only the two callback lookups use the BlQz prefix; the sources after them see the
            // bare name.
            if (!found && userFunc != null)
            {
                found = GetUserFuncValue(BlQz + name, out value);
            }
            if (!found && userFuncEx != null)
            {
                found = GetUserFuncExValue(BlQz + name, out value);
            }
            if (!found)
            {
                found = GetCatalogPropValue(name, out value);
            }
            if (!found)
            {
                found = GetRelatedFlValue(name, out value);
            }
            if (!found)
            {
                found = GetFlValue(name, out value);
            }
            // The last source's found flag is not needed, because value stays 0 whenever it fails.
            if (!found)
            {
                GetProjectPropValue(name, out value);
            }
            return value;
        }

        /// <summary>
        /// 表达式变量取分包前合计.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>System.Object.</returns>
        private object OnFbqVariable(string name)
        {
            // Like OnVariable, but FindFyItemValue returns the siblings' FBQHJ. Any other name
            // goes straight to the userFunc callback without the BlQz prefix, and without userFunc
            // it is 0.
            double value = 0;
            bool found;
            if (curFyItem != null && !string.IsNullOrEmpty(curFyItem.BL) && string.Equals(name, curFyItem.BL, StringComparison.CurrentCultureIgnoreCase))
            {
                found = false;
            }
            else
            {
                found = FindFyItemValue(curFyItems, name, out value, true);
            }
            if (!found && userFunc != null)
            {
                value = GetPropValue(name);
            }
            return value;
        }

        /// <summary>
        /// Gets the prop value.
        /// </summary>
        /// <param name="apInfoBianHao">The ap info bian hao.</param>
        /// <returns>System.Double.</returns>
        private double GetPropValue(string apInfoBianHao)
        {
            // The callback's found flag is discarded, so an unknown name yields whatever value the
            // callback writes to its out parameter.
            if (userFunc != null)
            {
                bool found;
                double result;
                userFunc(apInfoBianHao, out result, out found);
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Does the on variable.
        /// </summary>
        /// <param name="name">A.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        private bool GetUserFuncValue(string name, out double value)
        {
            bool found;
            double num;
            value = 0;
            // Unlike GetPropValue, the callback's found flag is passed on, which lets OnVariable
            // move on to the next source.
            if (userFunc == null)
            {
                return false;
            }
            userFunc(name, out num, out found);
            value = num;
            return found;
        }

        /// <summary>
        /// Gets the prop value.
        /// </summary>
        /// <param name="apInfoBianHao">The ap info bian hao.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        private bool GetUserFuncExValue(string apInfoBianHao, out double value)
        {
            bool found;
            double num;
            // Same contract for the extension callback, which OnVariable tries only after userFunc
            // has not found the name.
            value = 0;
            if (userFuncEx == null)
            {
                return false;
            }
            userFuncEx(apInfoBianHao, out num, out found);
            value = num;
            return found;
        }

        /// <summary>
        /// 措施费用表中查找所属目录的属性值
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool GetCatalogPropValue(string name, out double value)
        {
            // Only FyCs tables look up properties of their owning GcCatalog, by exact
            // case-sensitive name. A property whose value does not parse still counts as found,
            // with value 0, so later sources are not tried.
            value = 0;
            if (FyTableType != FyTableType.FyCs)
            {
                return false;
            }
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            var cata = FyTable.ReversalParent<GcCatalog>(false);
            if (cata == null)
            {
                return false;
            }
            List<GcProp> props = cata.ReversalProps(true);
            if (props == null)
            {
                return false;
            }
            var prop = props.Find(x => x.Name == name);
            if (prop == null)
            {
                return false;
            }
            double.TryParse(prop.Value.ToStr(), out value);
            return true;
        }

        /// <summary>
        /// 查找关联费用项或费率表中的费率
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        private bool GetRelatedFlValue(string name, out double value)
        {
            // Returns a rate by name from the owning Dwgc or Fxgc, chosen by
            // AppSetting.CurCalcHzFs; any other summary mode returns false. Unlike GetFlValue, the
            // rate is returned as stored, not divided by 100.
            value = 0;
            if (AppSetting.IsNeiMengGu() && !string.IsNullOrEmpty(name) && name.Equals(""))
            {
                value = RelatedFyItem.YHj;
                return true;
            }
            var reg = new Regex("");
            if (!reg.IsMatch(name))
            {
                return false;
            }
            Match match = reg.Match(name);
            if (match == null)
            {
                return false;
            }
            string prefix = match.Groups[""].Value;
            string flName = match.Groups[""].Value;
            // A non-empty prefix group means the name is not a rate reference here, so the search
            // falls through to the next source.
            if (prefix != "")
            {
                return false;
            }
            if (FyTable == null)
            {
                return false;
            }
            // In 单位工程 mode the rate table of the owning Dwgc is searched; in 分部工程 mode that of the
            // owning Fxgc.
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                var dwgc = FyTable.ReversalParent<Dwgc>(false);
                if (dwgc == null)
                {
                    return false;
                }
                FlItem flDwgc = dwgc.FlTable.GetFlItemByName(flName);
                if (flDwgc == null)
                {
                    return false;
                }
                value = flDwgc.Fl;
                return true;
            }
            if (AppSetting.CurCalcHzFs != 工程汇总方式.分部工程)
            {
                return false;
            }
            var fxgc = FyTable.ReversalParent<Fxgc>(false);
            if (fxgc == null)
            {
                return false;
            }
            FlItem flitem = fxgc.FlTable.GetFlItemByName(flName);
            if (flitem == null)
            {
                return false;
            }
            value = flitem.Fl;
            return true;
        }

        /// <summary>
        /// 查找取费文件数据
        /// </summary>
        /// <param name="name">The a.</param>
        /// <param name="value">The b.</param>
        /// <returns>System.Boolean.</returns>
        private bool GetFlValue(string name, out double value)
        {
            // Example: 'J05abc' gives an empty prefix and rate name 'abc', and a stored Fl of 8
            // returns 0.08. 'XJ05abc' has prefix 'X' and is rejected, and 'J05' alone fails
            // because a name must follow the J-number.
            value = 0;
            // Group 1 is the text before the J-number (it must be empty), group 3 the rate's name.
            var reg = new Regex("^(.*?)(J[0-9][0-9])(.+)$");
            if (!reg.IsMatch(name))
            {
                return false;
            }
            Match match = reg.Match(name);
            if (match == null)
            {
                return false;
            }
            string prefix = match.Groups[1].Value;
            string flName = match.Groups[3].Value;
            if (prefix != "")
            {
                return false;
            }
            if (FyTable == null)
            {
                return false;
            }
            // Owner selection is the same as in GetRelatedFlValue, but the stored percentage is
            // divided by 100.
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                var dwgc = FyTable.ReversalParent<Dwgc>(false);
                if (dwgc == null)
                {
                    return false;
                }
                FlItem flDwgc = dwgc.FlTable.GetFlItemByName(flName);
                if (flDwgc == null)
                {
                    return false;
                }
                value = flDwgc.Fl / 100;
                return true;
            }
            if (AppSetting.CurCalcHzFs != 工程汇总方式.分部工程)
            {
                return false;
            }
            var fa = FyTable.ReversalParent<Fxgc>(false);
            if (fa == null)
            {
                return false;
            }
            FlItem flitem = fa.FlTable.GetFlItemByName(flName);
            if (flitem == null)
            {
                return false;
            }
            value = flitem.Fl / 100;
            return true;
        }

        /// <summary>
        /// 查找工程属性值
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <returns>System.Boolean.</returns>
        private bool GetProjectPropValue(string name, out double value)
        {
            // Reads a property of the owning Dwgc or Fxgc, chosen by summary mode, using the exact
            // name from group 3. Names whose group 1 is not empty are rejected, and the property
            // value is cast to string before ToParseDouble.
            value = 0;
            var reg = new Regex("");
            if (!reg.IsMatch(name))
            {
                return false;
            }
            Match match = reg.Match(name);
            if (match == null)
            {
                return false;
            }
            string prefix = match.Groups[1].Value;
            string propName = match.Groups[3].Value;
            if (prefix != "")
            {
                return false;
            }
            if (FyTable == null)
            {
                return false;
            }
            if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
            {
                var dwgc = FyTable.ReversalParent<Dwgc>(false);
                if (dwgc == null)
                {
                    return false;
                }
                GcProp dwgcProp = dwgc.GetProps(false).Find(p => p.Name == propName);
                if (dwgcProp == null)
                {
                    return false;
                }
                value = ((string)dwgcProp.Value).ToParseDouble();
                return true;
            }
            if (AppSetting.CurCalcHzFs != 工程汇总方式.分部工程)
            {
                return false;
            }
            var fxgc = FyTable.ReversalParent<Fxgc>(false);
            if (fxgc == null)
            {
                return false;
            }
            GcProp fxgcProp = fxgc.GetProps(false).Find(p => p.Name == propName);
            if (fxgcProp == null)
            {
                return false;
            }
            value = ((string)fxgcProp.Value).ToParseDouble();
            return true;
        }

        /// <summary>
        /// 在费用项中查找变量对应的合计
        /// </summary>
        /// <param name="reFyItems"></param>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="aPartTime"></param>
        /// <returns></returns>
        private bool FindFyItemValue(IEnumerable<FyItem> reFyItems, string a, out double b, bool aPartTime = false)
        {
            // Returns true whenever FindFyItem locates the named item, even when the value is then
            // forced to 0, which stops OnVariable from trying other sources.
            b = 0;
            if (string.IsNullOrEmpty(a) || reFyItems == null)
            {
                return false;
            }
            FyItem fyItem = reFyItems.FindFyItem(a);
            if (fyItem != null)
            {
                // An item still on calcParenStack is being calculated, so the reference is
                // circular or points to an ancestor. It counts as 0 instead of recursing without
                // end.
                if (calcParenStack.Contains(fyItem))
                {
                    b = 0;
                    return true;
                }
                // Forward references are calculated on demand without an info stack, in the
                // current period mode.
                if (!fyItem.Calced)
                {
                    DoClacFyItemHj(fyItem, null);
                }
                // Items flagged Bjrhj contribute 0.
                if (fyItem.Bjrhj)
                {
                    b = 0;
                    return true;
                }
                b = fyItem.HJ;
                // In period mode, the period's SB_HJ or SD_HJ replaces HJ when that record exists;
                // with any other period type, HJ stays.
                if (CurPeriodNo != -1 && CurPeriodNo <= fyItem.YG.Periods.Count - 1)
                {
                    if (IsSb)
                    {
                        b = fyItem.YG.Periods[CurPeriodNo].SB_HJ;
                    }
                    else if (IsSd)
                    {
                        b = fyItem.YG.Periods[CurPeriodNo].SD_HJ;
                    }
                }

                // aPartTime, set only by OnFbqVariable, replaces all of the above with FBQHJ.
                if (aPartTime)
                {
                    b = fyItem.FBQHJ;
                }

                return true;
            }
            return false;
        }

        #endregion
    }
}
