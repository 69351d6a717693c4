/*
 * Evaluates fee tables through the shared evaluator held in malrByt1e9f and rolls item amounts up
 * into totals and group rows. Before calling CalcFyCx, each evaluation entry point copies
 * AppSetting.IgnoreRound onto the evaluator, and the tagged ones also set its tag, so this
 * evaluator state is set per call. The entry points differ in three ways: where formula variables
 * are read from (an ICalcedInfo, a live CalcInfoStack or clones of it), whether a failure is
 * logged and swallowed or left to propagate, and which per-item callback runs afterwards. Rounding
 * is skipped under AppSetting.IgnoreRound; otherwise its precision comes from
 * ProjectCalcAccuracyHelper when 使用新精度保留 is set. The two static helpers at the end resolve a
 * variable name first from an object's property and then from a stack.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, System.IDisposable
    {
        /// <summary>
        /// Swaps the JSS of up to two items found anywhere in the table by the apy.isp predicates.
        /// The first item gets the key string as its new JSS and the second gets an empty JSS, and
        /// each old value is recorded in savedJss under a key so it can be put back later.
        /// Dictionary.Add throws if savedJss already holds either key, so each dictionary serves
        /// one call. A null savedJss makes the change without a record, and a null table does
        /// nothing.
        /// </summary>
        private void ResetSpecialItemJss(FyTable table, Dictionary<string, string> savedJss)
        {
            if (table == null)
            {
                return;
            }
            FyItem l = table.FindElement<FyItem>(new Func<FyItem, bool>(apy.isp.iuq), true);
            if (l != null)
            {
                if (savedJss != null)
                {
                    // The old value is recorded before it is overwritten; swapping these two steps
                    // would save the new key instead of the original JSS.
                    savedJss.Add("_N0000180558", l.JSS);
                }
                l.JSS = "_N0000180558";
            }
            FyItem l1 = table.FindElement<FyItem>(new Func<FyItem, bool>(apy.isp.iur), true);
            if (l1 != null)
            {
                if (savedJss != null)
                {
                    savedJss.Add("_N0000192962", l1.JSS);
                }
                l1.JSS = "";
            }
        }

        /// <summary>
        /// Evaluates the table against calcedInfo and returns the table's total. An evaluation
        /// failure is logged, as CalcXmItems does, and the caller still gets the total from
        /// whatever state the table reached: callers put the table's saved formulas back after
        /// this call, so it must not throw. postProcess is not used here.
        /// </summary>
        private double CalcFyTableTotal(FyTable table, ICalcedInfo calcedInfo, bool postProcess = true, string tag = "")
        {
            double total = 0d;
            try
            {
                // The tag is set only while the evaluation runs and is reset to empty afterwards,
                // in the catch too if CalcFyCx throws, so later tables are not read with it.
                SetBlQz(malrByt1e9f, tag);
                malrByt1e9f.IgnoreRound = AppSetting.IgnoreRound;
                malrByt1e9f.CalcFyCx(table, new VariableProc(calcedInfo.DoOnVariable), null, null, null);
                SetBlQz(malrByt1e9f, "");
            }
            catch (Exception ex)
            {
                SetBlQz(malrByt1e9f, "");
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
            // The null check runs only after evaluation. CalcFyCx returns at once on a null
            // table, so this call returns 0.
            if (table == null)
            {
                return total;
            }
            // The total is read back from the evaluated table by zNsIWwc2xWhJcmsAtLtd, not
            // returned by CalcFyCx.
            total = zNsIWwc2xWhJcmsAtLtd(table);
            return total;
        }

        /// <summary>
        /// Works like CalcFyTableTotal but resolves variables through a CalcInfoStack and can run a
        /// per-item pass. The aqr object bundles the stack, the quantity and this calculator so the
        /// callback iwj can reach them; the evaluation itself never reads the quantity. Failures
        /// are logged and swallowed, and the total is still read from whatever state the table
        /// reached.
        /// </summary>
        private double CalcFyTableInStack(FyTable table, CalcInfoStack stack, bool postProcess = true, string tag = "", double quantity = 0d)
        {
            aqr f = new aqr();
            f.aCalcInfoStack = stack;
            f.sl = quantity;
            f.iwi = this;
            double total = 0d;
            try
            {
                SetBlQz(malrByt1e9f, tag);
                malrByt1e9f.IgnoreRound = AppSetting.IgnoreRound;
                malrByt1e9f.CalcFyCx(table, new VariableProc(f.aCalcInfoStack.DoOnVariable), null, null, null);
                SetBlQz(malrByt1e9f, "");
                // The per-item pass is skipped when evaluation throws, because the jump goes
                // straight to the catch, which resets the tag and logs the failure.
                if (postProcess)
                {
                    table.FyItems.ForEachElements<FyItem>(new Action<FyItem>(f.iwj), true);
                }
            }
            catch (Exception ex)
            {
                SetBlQz(malrByt1e9f, "");
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
            if (table == null)
            {
                return total;
            }
            total = zNsIWwc2xWhJcmsAtLtd(table);
            return total;
        }

        /// <summary>
        /// Sums two amounts over the item's children, selected by apy.isp.ius and iut, and stores
        /// each sum on the item through XmSetLxclf and XmSetTyjxf, rounded unless IgnoreRound is
        /// set. It returns their combined total, rounding the raw sum rather than adding the stored
        /// values, so the two can differ. For example, at two decimals, sums of 0.004 and 0.004 are
        /// stored as 0.00 and 0.00, but the method returns 0.01. Returns 0 and leaves the item
        /// untouched when it has no child list.
        /// </summary>
        private double SumChildTotals(XmItem item)
        {
            if (PEONLPcGWJMJDfQHgII7(item) == null)
            {
                return 0d;
            }
            double firstTotal = Enumerable.Sum<XmItem>((IEnumerable<XmItem>)PEONLPcGWJMJDfQHgII7(item), new Func<XmItem, double>(apy.isp.ius));
            double secondTotal = Enumerable.Sum<XmItem>((IEnumerable<XmItem>)PEONLPcGWJMJDfQHgII7(item), new Func<XmItem, double>(apy.isp.iut));
            // Precision comes from the item's accuracy setting when 使用新精度保留 is on and otherwise
            // from GetWsXmhj on gDFrBGLOWmF; the return value uses the same choice.
            XmSetLxclf(item, AppSetting.IgnoreRound ? firstTotal : Round(firstTotal, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, "_N0000142858", GcDefaultSetting.DefWsRule.WsXmhj) : GetWsXmhj(gDFrBGLOWmF)));
            XmSetTyjxf(item, AppSetting.IgnoreRound ? secondTotal : Round(secondTotal, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, "_N0000142858", GcDefaultSetting.DefWsRule.WsXmhj) : GetWsXmhj(gDFrBGLOWmF)));
            double total = firstTotal + secondTotal;
            if (AppSetting.IgnoreRound)
            {
                return total;
            }
            return Round(total, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(item, "_N0000142858", GcDefaultSetting.DefWsRule.WsXmhj) : GetWsXmhj(gDFrBGLOWmF));
        }

        /// <summary>
        /// Calculates each item inside a pushed stack level, pops it with factor, records the
        /// items' summed JE on the stack, and returns that sum. A null or empty list returns 0
        /// without touching the stack. If an item fails, the finally still pops and records the
        /// sum, but the outer catch logs the error and the method returns 0. The items are
        /// enumerated up to four times, so a lazy sequence is re-evaluated each time.
        /// </summary>
        private double CalcXmItems(IEnumerable<XmItem> items, XmListType listType, CalcInfoStack stack, double factor = 1d)
        {
            double d = 0d;
            try
            {
                if (items != null && items.Any())
                {
                    stack.PushInfo();
                    try
                    {
                        foreach (XmItem item in items)
                        {
                            CalcXmItem(item, listType, stack);
                        }
                    }
                    finally
                    {
                        // PopInfo runs before AddCalcedItem, so the sum is recorded after the
                        // pushed level is closed rather than inside it.
                        stack.PopInfo(factor, false);
                        stack.AddCalcedItem("_N0000253206", "_N0000253218", ElementExtension.SumJe(items), 9);
                    }
                    d = ElementExtension.SumJe(items);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
            return d;
        }

        /// <summary>
        /// Rebuilds group subtotal rows, but only for the Cs list and only when
        /// AppSetting.IsYunNanSheng() is true; otherwise it returns without changes. Rows where
        /// IsFbxj() is true are ignored. Rows where IsGsxj() is true act as group rows keyed by MC,
        /// and every other row is a member added to the group whose MC equals its CsGs. Two passes
        /// let a member count whether it comes before or after its group row. Example: a group row
        /// with MC "A" and two members with CsGs "A" and JE 10.2 and 5.3 ends with HJ 15.5.
        /// </summary>
        private void SumGroupedCsItems(IEnumerable<XmItem> items, XmListType listType)
        {
            if (items == null)
            {
                return;
            }
            if (RaldaZa.QD2013.QDCommon.AppSetting.IsYunNanSheng() && listType == XmListType.Cs)
            {
                Dictionary<string, XmItem> groups = new Dictionary<string, XmItem>();
                List<XmItem> members = new List<XmItem>();
                foreach(XmItem k in items)
                {
                    if (!k.IsFbxj())
                    {
                        if (k.IsGsxj())
                        {
                            // Every group row is zeroed first, even one with an empty or repeated
                            // MC that never gets registered; such a row keeps zero totals because
                            // no member is added to it.
                            k.HJ = 0;
                            k.Dergf = 0;
                            k.Gf = 0;
                            k.Dejxf = 0;
                            k.Zgjf = 0;
                            if (!string.IsNullOrEmpty(k.MC) && !groups.ContainsKey(k.MC))
                            {
                                // When two group rows share an MC, only the first one collects the
                                // members' amounts.
                                groups.Add(k.MC, k);
                            }
                        }
                        else
                        {
                            members.Add(k);
                        }
                    }
                }
                foreach(XmItem k2 in members)
                {
                    // Members with an empty CsGs, or one that matches no group row, are skipped.
                    if (!string.IsNullOrEmpty(k2.CsGs) && groups.ContainsKey(k2.CsGs))
                    {
                        groups[k2.CsGs].HJ += k2.JE;
                        // Under the "3D" tag four calced values feed the group row, Gf included.
                        // Otherwise Dergf and Dejxf read different keys and Gf stays at the zero
                        // set in the first pass.
                        if (RaldaZa.QD2013.QDCommon.AppSetting.MajorVersionTag == "3D")
                        {
                            groups[k2.CsGs].Dergf += k2.CalcedInfo.FindCalcedValue("_N0000234078");
                            groups[k2.CsGs].Gf += k2.CalcedInfo.FindCalcedValue("_N0000180558");
                            groups[k2.CsGs].Dejxf += k2.CalcedInfo.FindCalcedValue("_N0000239252");
                            groups[k2.CsGs].Zgjf += k2.CalcedInfo.FindCalcedValue("_N0000254212");
                        }
                        else
                        {
                            groups[k2.CsGs].Dergf += k2.CalcedInfo.FindCalcedValue("_N0000254242");
                            groups[k2.CsGs].Dejxf += k2.CalcedInfo.FindCalcedValue("_N0000192982");
                            groups[k2.CsGs].Zgjf += k2.CalcedInfo.FindCalcedValue("_N0000254212");
                        }
                    }
                }
                foreach(XmItem k3 in groups.Values)
                {
                    // When 使用新精度保留 is off, rounding falls back to
                    // GcDefaultSetting.DefWsRule.WsXmhj, not the GetWsXmhj value that
                    // SumChildTotals uses.
                    k3.HJ = (RaldaZa.QD2013.QDCommon.AppSetting.IgnoreRound ? k3.HJ : RaldaZa.QD2013.QDCommon.GcMath.Round(k3.HJ, RaldaZa.QD2013.QDCommon.AppSetting.使用新精度保留 ? RaldaZa.QD2013.Model.ProjectCalcAccuracyHelper.GetElementAccuracy(k3, "_N0000142858", RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj) : RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj));
                    k3.Dergf = (RaldaZa.QD2013.QDCommon.AppSetting.IgnoreRound ? k3.Dergf : RaldaZa.QD2013.QDCommon.GcMath.Round(k3.Dergf, RaldaZa.QD2013.QDCommon.AppSetting.使用新精度保留 ? RaldaZa.QD2013.Model.ProjectCalcAccuracyHelper.GetElementAccuracy(k3, "_N0000142858", RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj) : RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj));
                    k3.Gf = (RaldaZa.QD2013.QDCommon.AppSetting.IgnoreRound ? k3.Gf : RaldaZa.QD2013.QDCommon.GcMath.Round(k3.Gf, RaldaZa.QD2013.QDCommon.AppSetting.使用新精度保留 ? RaldaZa.QD2013.Model.ProjectCalcAccuracyHelper.GetElementAccuracy(k3, "_N0000142858", RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj) : RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj));
                    k3.Dejxf = (RaldaZa.QD2013.QDCommon.AppSetting.IgnoreRound ? k3.Dejxf : RaldaZa.QD2013.QDCommon.GcMath.Round(k3.Dejxf, RaldaZa.QD2013.QDCommon.AppSetting.使用新精度保留 ? RaldaZa.QD2013.Model.ProjectCalcAccuracyHelper.GetElementAccuracy(k3, "_N0000142858", RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj) : RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj));
                    k3.Zgjf = (RaldaZa.QD2013.QDCommon.AppSetting.IgnoreRound ? k3.Zgjf : RaldaZa.QD2013.QDCommon.GcMath.Round(k3.Zgjf, RaldaZa.QD2013.QDCommon.AppSetting.使用新精度保留 ? RaldaZa.QD2013.Model.ProjectCalcAccuracyHelper.GetElementAccuracy(k3, "_N0000142858", RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj) : RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule.WsXmhj));
                }
            }
        }

        /// <summary>
        /// Gets a table for the item from ToCalcedZhDjCx with KeepConstInfo and runs iwl on every
        /// fee item through the aqs object, which carries the item and this calculator. The result
        /// is cast to FyTable, so any other returned type throws InvalidCastException.
        /// </summary>
        private FyTable PrepareFyTableWithConstInfo(XmItem item)
        {
            aqs b = new aqs();
            b.xmItem = item;
            b.iwk = this;
            FyTable table = (FyTable)ToCalcedZhDjCx(b.xmItem, KeepConstInfo);
            table.FyItems.ForEachElements<FyItem>(new Action<FyItem>(b.iwl), true);
            return table;
        }

        /// <summary>
        /// Evaluates the table against clones of stack, and of outerStack when one is given, while
        /// passing stack itself as the fourth CalcFyCx argument. Calced is set only when evaluation
        /// finishes. The finally block runs post-processing even after a failure, and the exception
        /// then reaches the caller because nothing here catches it. Post-processing calls
        /// CheckCacheInfos on both stacks and runs iwm on every item through the aqt object. For an
        /// FyZjhz table outside IsYunNanSheng, it also writes the table's SQJE into a stack info
        /// item. Returns the same table it was given.
        /// </summary>
        private FyTable CalcFyTableInfo(FyTable table, CalcInfoStack stack, bool postProcess = true, InfoItemOriginType origin = InfoItemOriginType.无, CalcInfoStack outerStack = null)
        {
            // Callers pass a table found by FirstOrDefault and take a null result as "no table".
            if (table == null)
                return null;
            aqt f = new aqt();
            f.aCalcInfoStack = stack;
            f.origin = origin;
            FyTable g = table;
            try
            {
                malrByt1e9f.IgnoreRound = AppSetting.IgnoreRound;
                if (outerStack == null)
                {
                    ICalcedInfo h = f.aCalcInfoStack.CloneInfo(false);
                    malrByt1e9f.CalcFyCx(table, new VariableProc(h.DoOnVariable), null, f.aCalcInfoStack, null);
                }
                else
                {
                    ICalcedInfo j = f.aCalcInfoStack.CloneInfo(false);
                    ICalcedInfo k = outerStack.CloneInfo(false);
                    malrByt1e9f.CalcFyCx(table, new VariableProc(j.DoOnVariable), new VariableProc(k.DoOnVariable), f.aCalcInfoStack, null);
                }
                table.Calced = true;
            }
            finally
            {
                if (postProcess)
                {
                    f.aCalcInfoStack.CheckCacheInfos();
                    if (outerStack != null)
                    {
                        outerStack.CheckCacheInfos();
                    }
                    table.FyItems.ForEachElements<FyItem>(new Action<FyItem>(f.iwm), true);
                    if (!AppSetting.IsYunNanSheng() && table.FyType == FyTableType.FyZjhz)
                    {
                        InfoItem l = f.aCalcInfoStack.FindOrCreate("_N0000248436");
                        if (l != null)
                        {
                            l.Caption = "_N0000253474";
                            l.Value = table.SQJE;
                            l.Origin = InfoItemOriginType.造价汇总;
                        }
                    }
                }
            }
            return g;
        }

        /// <summary>
        /// Follows the same steps as CalcFyTableInfo, except that CalcFyCx reads variables straight
        /// from the live stacks instead of clones. It also gets null as its fourth argument and
        /// calcOption as its fifth, and post-processing runs iwn on the items.
        /// </summary>
        private FyTable DoProjectCalcInner(FyTable table, CalcInfoStack stack, bool postProcess = true, InfoItemOriginType origin = InfoItemOriginType.无, CalcInfoStack outerStack = null, bool? calcOption = null)
        {
            if (table == null)
                return null;
            aqu f = new aqu();
            f.aCalcInfoStack = stack;
            f.origin = origin;
            FyTable g = table;
            try
            {
                malrByt1e9f.IgnoreRound = AppSetting.IgnoreRound;
                if (outerStack == null)
                {
                    malrByt1e9f.CalcFyCx(table, new VariableProc(f.aCalcInfoStack.DoOnVariable), null, null, calcOption);
                }
                else
                {
                    malrByt1e9f.CalcFyCx(table, new VariableProc(f.aCalcInfoStack.DoOnVariable), new VariableProc(outerStack.DoOnVariable), null, calcOption);
                }
                table.Calced = true;
            }
            finally
            {
                if (postProcess)
                {
                    f.aCalcInfoStack.CheckCacheInfos();
                    if (outerStack != null)
                    {
                        outerStack.CheckCacheInfos();
                    }
                    table.FyItems.ForEachElements<FyItem>(new Action<FyItem>(f.iwn), true);
                    if (!AppSetting.IsYunNanSheng() && table.FyType == FyTableType.FyZjhz)
                    {
                        InfoItem h = f.aCalcInfoStack.FindOrCreate("_N0000248436");
                        if (h != null)
                        {
                            h.Caption = "_N0000253474";
                            h.Value = table.SQJE;
                            h.Origin = InfoItemOriginType.造价汇总;
                        }
                    }
                }
            }
            return g;
        }

        /// <summary>
        /// Returns 0 when the name is found nowhere, so a missing variable and a variable whose
        /// value is 0 look the same; TryFindVariableValue tells them apart.
        /// </summary>
        private static double FindVariableValue(object source, object stack, object name)
        {
            double value = 0d;
            TryFindVariableValue(source, stack, name, ref value);
            return value;
        }

        /// <summary>
        /// Looks up name first as a double property of source read as a QObject, and only if that
        /// fails as a calced value in stack read as a CalcInfoStack, so the property wins when both
        /// exist. When neither has it, value is left as passed in and the result is false. The
        /// casts throw InvalidCastException on other types. A null stack is touched, and throws,
        /// only when the property lookup fails.
        /// </summary>
        private static bool TryFindVariableValue(object source, object stack, object name, ref double value)
        {
            bool found = false;
            double propertyValue;
            if (source != null && ((QObject)source).GetPropertyValueAs<double>((string)name, out propertyValue))
            {
                value = propertyValue;
                found = true;
            }
            if (found)
            {
                return found;
            }
            double calcedValue = 0d;
            if (!((CalcInfoStack)stack).ToFindCalcedValue((string)name, ref calcedValue))
            {
                return found;
            }
            value = calcedValue;
            found = true;
            return found;
        }
    }
}
