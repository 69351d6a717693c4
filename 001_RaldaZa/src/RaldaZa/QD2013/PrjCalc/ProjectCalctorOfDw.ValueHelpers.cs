/*
 * Adds expression evaluation and a large set of static forwarding helpers to the calculator class.
 * GetValue evaluates a formula string. If an element is given and the text matches a variable
 * pattern, it looks the variable up. Otherwise it passes the text to the shared calctor with a
 * name-resolving callback. It returns 0 for skipped or failing input. GetValueByName either routes
 * through GetValue or reads a value already recorded in a CalcInfoStack. The remaining members are
 * NoInlining static wrappers that take object arguments, cast them to model types, and read, write
 * or invoke a single member, including process-wide AppSetting and GcDefaultSetting values.
 */
#define TRACE

using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// Returns 0 in three cases: when the check on strExpres returns true, when evaluation
        /// throws, or when no branch assigns a value. Any exception from variable lookup or from
        /// the calculator is swallowed, so callers cannot tell a failed expression from one that
        /// really evaluates to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetValue(string strExpres, Element item, CalcInfoStack aCalcInfoStack)
        {
            // The closure holds the element and the stack so its iwo method can be handed to
            // Calculate as a Func<string, object>. The calculator calls it back for names it meets
            // inside the expression.
            var closure = new aqv();
            closure.aIntf = item;
            closure.aCalcInfoStack = aCalcInfoStack;
            var value = 0d;
            // The whole evaluation is skipped when this check on the expression text returns true,
            // leaving value at 0.
            if (!g1kfVXc703OYMgkXTNIv(strExpres))
            {
                try
                {
                    // Variable lookup needs an element, so a null item always goes to the
                    // calculator branch, even when the text matches the variable pattern.
                    if (closure.aIntf != null && IsMatchVar(strExpres))
                    {
                        value = FindVariableValue(closure.aIntf, closure.aCalcInfoStack, strExpres);
                    }
                    else
                    {
                        // The calculator receives the raw expression, and each name in it is
                        // resolved through the closure's callback using the captured element and
                        // stack.
                        value = this.calctor.Calculate(strExpres, new Func<string, object>(closure.iwo));
                    }
                }
                catch
                {
                    // Catches every exception type, so a bad formula yields 0 rather than stopping
                    // the surrounding calculation.
                    value = 0d;
                }
            }
            return value;
        }

        /// <summary>
        /// bProcessQty selects full evaluation of strName as an expression. Otherwise only a lookup
        /// of a previously calculated value is done. With bProcessQty false and a null stack, or a
        /// name the stack does not report as found, the result is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetValueByName(string strName, bool bProcessQty, CalcInfoStack aCalcInfoStack)
        {
            var value = 0d;
            if (bProcessQty)
            {
                // Passing a null element forces GetValue onto its calculator branch, so strName is
                // never treated as an element variable here.
                value = this.GetValue(strName, null, aCalcInfoStack);
            }
            else if (aCalcInfoStack != null)
            {
                var calcedValue = 0d;
                // ToFindCalcedValue reports success through its return value and writes the value
                // through the ref argument. calcedValue is copied only on success, so a miss keeps
                // value at 0.
                if (aCalcInfoStack.ToFindCalcedValue(strName, ref calcedValue))
                {
                    value = calcedValue;
                }
            }
            return value;
        }

        /// <summary>
        /// Forwards the catalog to Y8erKuPEWL1 together with the instance's calcInfoStack field.
        /// Any state that call records is shared with other code using the same field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddNxrGclMx(GcCatalog ct)
        {
            this.Y8erKuPEWL1(ct, this.calcInfoStack);
        }

        /// <summary>
        /// Same forwarding as AddNxrGclMx: the catalog and the instance's calcInfoStack go to
        /// Y8erKuPEWL1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddProjGclFyMx(GcCatalog ct)
        {
            this.Y8erKuPEWL1(ct, this.calcInfoStack);
        }

        /// <summary>
        /// Returns the constant true. Because of NoInlining, each use is a real method call rather
        /// than a literal folded in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            var result = true;
            return result;
        }

        /// <summary>
        /// Returns the constant false, again as a non-inlined call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            var result = false;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }

        /// <summary>
        /// Calls GC.SuppressFinalize, so the runtime will not run target's finalizer. A null target
        /// throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuppressFinalize(object target)
        {
            System.GC.SuppressFinalize(target);
        }

        /// <summary>
        /// Writes a static AppSetting value, so the change is visible process-wide, including to
        /// GetIgnoreRound below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIgnoreRound(bool ignoreRound)
        {
            RaldaZa.QD2013.QDCommon.AppSetting.IgnoreRound = ignoreRound;
        }

        /// <summary>
        /// Every object-typed wrapper from here on casts its arguments before use. An argument of
        /// the wrong type throws InvalidCastException, and a null receiver throws
        /// NullReferenceException on the member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmItemListDocument(object xmItemList)
        {
            return ((RaldaZa.QD2013.Model.ElementList<RaldaZa.QD2013.Model.XmItem>)xmItemList).GetDocument();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCalcDisabled(object catalog)
        {
            return ((RaldaZa.QD2013.Model.GcCatalog)catalog).DisableCalc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RaldaZa.QD2013.Model.XmListType GetListType(object xmList)
        {
            return ((RaldaZa.QD2013.Model.XmList)xmList).XmListType;
        }

        /// <summary>
        /// Returns the exception's Message as object. Callers such as LogError and TraceError cast
        /// it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object message)
        {
            RaldaZa.Framework.Core.LogHelper.LogError((string)message);
        }

        /// <summary>
        /// Trace.TraceError is compiled only when TRACE is defined. The define at the top of the
        /// file keeps these calls in regardless of build settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TraceError(object message)
        {
            System.Diagnostics.Trace.TraceError((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementDocument(object element)
        {
            return ((RaldaZa.QD2013.Model.Element)element).GetDocument();
        }

        /// <summary>
        /// The string cast accepts null, which Console.WriteLine prints as an empty line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteConsoleLine(object message)
        {
            System.Console.WriteLine((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPercentClSl(object xmItem, object strProName)
        {
            return ((RaldaZa.QD2013.Model.XmItem)xmItem).GetPercentClSl((string)strProName);
        }

        /// <summary>
        /// Mutates the given stack in place. Any matching pop or reset must happen on the same
        /// CalcInfoStack instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushInfo(object calcInfoStack)
        {
            ((CalcInfoStack)calcInfoStack).PushInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHlItems(object xmItem)
        {
            return ((RaldaZa.QD2013.Model.XmItem)xmItem).HLItems;
        }

        /// <summary>
        /// Uses string value equality after the casts: two nulls compare equal, and null against
        /// any string compares unequal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Unlike ToFindCalcedValue, this lookup returns the value directly without a found flag,
        /// so a miss cannot be told apart here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double FindCalcedValue(object calcInfoStack, object strName)
        {
            return ((CalcInfoStack)calcInfoStack).FindCalcedValue((string)strName);
        }

        /// <summary>
        /// The bool result comes straight from ResetCalcInfoByCllb and reports what that method
        /// decides for strName and newValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResetCalcInfoByCllb(object calcInfoStack, object strName, double newValue)
        {
            return ((CalcInfoStack)calcInfoStack).ResetCalcInfoByCllb((string)strName, newValue);
        }

        /// <summary>
        /// The bMustWs flag is passed through unchanged to the item's own method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToCalcedZhDjCx(object xmItem, bool bMustWs)
        {
            return ((RaldaZa.QD2013.Model.XmItem)xmItem).ToCalcedZhDjCx(bMustWs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDj(object xmItem)
        {
            return ((RaldaZa.QD2013.Model.XmItem)xmItem).DJ;
        }

        /// <summary>
        /// Math.Abs on a double never throws. NaN stays NaN, and negative infinity becomes positive
        /// infinity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Abs(double value)
        {
            return System.Math.Abs(value);
        }

        /// <summary>
        /// Two casts happen before the call, so a wrong adjust helper or catalog type fails before
        /// Execute runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteAdjust(object adjustHelper, object catalog)
        {
            ((AqwmsgfAdjustHelper)adjustHelper).Execute((RaldaZa.QD2013.Model.GcCatalog)catalog);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RaldaZa.QD2013.Model.XmListType GetItemXmListType(object xmItem)
        {
            return ((RaldaZa.QD2013.Model.XmItem)xmItem).GetXmListType();
        }

        /// <summary>
        /// This group of getters reads the integer WS_ fields of a PrjectRule one at a time. Each
        /// returns the stored int without change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsZhdj(object rule)
        {
            return ((PrjectRule)rule).WS_ZHDJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsGcl(object rule)
        {
            return ((PrjectRule)rule).WS_GCL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsGczj(object rule)
        {
            return ((PrjectRule)rule).WS_GCZJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsXmhj(object rule)
        {
            return ((PrjectRule)rule).WS_XMHJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsFycxhj(object rule)
        {
            return ((PrjectRule)rule).WS_FYCXHJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsHltotal(object rule)
        {
            return ((PrjectRule)rule).WS_HLTOTAL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsHlhj(object rule)
        {
            return ((PrjectRule)rule).WS_HLHJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsHldj(object rule)
        {
            return ((PrjectRule)rule).WS_HLDJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetWsZhdjFycxhj(object rule)
        {
            return ((PrjectRule)rule).WS_ZHDJFYCXHJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigRw()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.ConfigRw;
        }

        /// <summary>
        /// This group of setters writes the WS_ fields of the same rule object in place. A caller
        /// that shares the rule instance sees the new values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsZhdj(object rule, int value)
        {
            ((PrjectRule)rule).WS_ZHDJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsGcl(object rule, int value)
        {
            ((PrjectRule)rule).WS_GCL = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsGczj(object rule, int value)
        {
            ((PrjectRule)rule).WS_GCZJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsXmhj(object rule, int value)
        {
            ((PrjectRule)rule).WS_XMHJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsFycxhj(object rule, int value)
        {
            ((PrjectRule)rule).WS_FYCXHJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsHltotal(object rule, int value)
        {
            ((PrjectRule)rule).WS_HLTOTAL = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsHlhj(object rule, int value)
        {
            ((PrjectRule)rule).WS_HLHJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsHldj(object rule, int value)
        {
            ((PrjectRule)rule).WS_HLDJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWsQtxmhj(object rule, int value)
        {
            ((PrjectRule)rule).WS_QTXMHJ = value;
        }

        /// <summary>
        /// Delegates to the rule's ReSetDefault, which overwrites the rule object in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetRuleDefault(object rule)
        {
            ((PrjectRule)rule).ReSetDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentSettings(object document)
        {
            return ((RaldaZa.QD2013.Model.Document)document).Settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAdjustNewRule20170905(object settings)
        {
            return ((GcSettings)settings).AdjustNewRule20170905;
        }

        /// <summary>
        /// Writes a static GcDefaultSetting flag, so the value applies process-wide until it is set
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixDoubleError20170905(bool value)
        {
            RaldaZa.QD2013.QDCommon.GcDefaultSetting.FixDoubleError20170905 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetAdjustNewRule20171201()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.AdjustNewRule20171201();
        }

        /// <summary>
        /// Also a static, process-wide write, with the same reach as the setter above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixDoubleError20171201(bool value)
        {
            RaldaZa.QD2013.QDCommon.GcDefaultSetting.FixDoubleError20171201 = value;
        }

        /// <summary>
        /// The calcedInfo argument must implement ICalcedInfo, or the cast throws before AssignInfo
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignInfo(object calcInfoStack, object calcedInfo)
        {
            ((CalcInfoStack)calcInfoStack).AssignInfo((ICalcedInfo)calcedInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasChild(object element)
        {
            return ((Element)element).HasChild();
        }

        /// <summary>
        /// The enum and the flag pass through unchanged. What is totalled depends only on the
        /// catalog's FyHz.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FyHz(object catalog, FyTableType fyTableType, bool flag)
        {
            ((GcCatalog)catalog).FyHz(fyTableType, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHuBeiSheng()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.IsHuBeiSheng();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyTables(object catalog)
        {
            return ((GcCatalog)catalog).FyTables;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZjHz(object fyTableList)
        {
            return ((FyTableList)fyTableList).ZjHz();
        }

        /// <summary>
        /// Returns the amount for the given fee code, as reported by the element's GetFyJe.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFyJe(object customValueElement, object strFybh)
        {
            return ((CustomValueElement)customValueElement).GetFyJe((string)strFybh);
        }

        /// <summary>
        /// Rounding is delegated to GcMath2.Round, so its rounding mode applies, not that of
        /// Math.Round.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Round(double value, int scale)
        {
            return RaldaZa.QD2013.QDCommon.GcMath2.Round(value, scale);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFyItemJs(object fyItem, double value)
        {
            ((FyItem)fyItem).JS = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFyItemHj(object fyItem, double value)
        {
            ((FyItem)fyItem).HJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCatalogs(object catalog)
        {
            return ((GcCatalog)catalog).GetCatalogs();
        }

        /// <summary>
        /// Non-generic enumeration helpers. Get an enumerator with EnumeratorOf, call MoveNext and
        /// read Current only after it returns true, then optionally call DisposeObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EnumeratorOf(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Returns false once the sequence is exhausted, and each call advances the enumerator's
        /// position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The cast throws InvalidCastException for an object that does not implement IDisposable,
        /// including a non-generic enumerator that lacks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBlQz(object fyCxCalctor)
        {
            return ((FyCxCalctor)fyCxCalctor).BlQz;
        }

        /// <summary>
        /// Exact negation of StringEquals, using string value comparison that accepts nulls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        /// <summary>
        /// The value is cast to string before assignment. A null value is stored as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBlQz(object fyCxCalctor, object value)
        {
            ((FyCxCalctor)fyCxCalctor).BlQz = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurProvince()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.CurProvince;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CheckCacheInfos(object calcInfoStack)
        {
            ((CalcInfoStack)calcInfoStack).CheckCacheInfos();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RaldaZa.QD2013.Model.FyTableType GetFyType(object fyTable)
        {
            return ((RaldaZa.QD2013.Model.FyTable)fyTable).FyType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTotalEnFyTypeName(FyTableType fyTableType)
        {
            return FyTableTypeUitls.GetTotalEnFyTypeName(fyTableType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementName(object element)
        {
            return ((Element)element).Name;
        }

        /// <summary>
        /// The arguments are cast and passed in order: two strings, the value and the integer type
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCalcedItem(object calcInfoStack, object strClBh, object strFybh, double aValue, int aLx)
        {
            ((CalcInfoStack)calcInfoStack).AddCalcedItem((string)strClBh, (string)strFybh, aValue, aLx);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyCs(object fyTableList)
        {
            return ((FyTableList)fyTableList).FyCs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQtf(object fyTableList)
        {
            return ((FyTableList)fyTableList).Qtf();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZjfy(object fyTableList)
        {
            return ((FyTableList)fyTableList).Zjfy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNeiMengGu()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.IsNeiMengGu();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetMultPagesOfQtf()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.MultPagesOfQtf;
        }

        /// <summary>
        /// Recomputes the amount on the element in place. Any totals read earlier from it may need
        /// reading again after this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateJe(object valuationElement)
        {
            ((ValuationElement)valuationElement).UpdateJe();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalcInfo(object catalog)
        {
            return ((GcCatalog)catalog).CalcInfo;
        }

        /// <summary>
        /// These three setters write subtotal fields on the catalog's CatalogCalcInfo. The object
        /// comes from GetCalcInfo, so changes land on the catalog's own instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFbxmhj(object catalogCalcInfo, double value)
        {
            ((CatalogCalcInfo)catalogCalcInfo).FBXMHJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCsxmhj(object catalogCalcInfo, double value)
        {
            ((CatalogCalcInfo)catalogCalcInfo).CSXMHJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLxxmhj(object catalogCalcInfo, double value)
        {
            ((CatalogCalcInfo)catalogCalcInfo).LXXMHJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsShenHeDoc()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.IsShenHeDoc();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddShInfo(object shCalcInfoHelper, object catalog, object calcInfoStack)
        {
            ((RaldaZa.QD2013.QDBusiness.ShCalcInfoHelper)shCalcInfoHelper).AddShInfo((GcCatalog)catalog, (CalcInfoStack)calcInfoStack);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyItems(object fyTable)
        {
            return ((FyTable)fyTable).FyItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmItems(object catalog, XmListType xmListType)
        {
            return ((GcCatalog)catalog).GetXmItems(xmListType);
        }

        /// <summary>
        /// Overwrites the item's SlValue directly with the given double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSlValue(object xmItem, double value)
        {
            ((XmItem)xmItem).SlValue = value;
        }

        /// <summary>
        /// Reads the same static value that SetIgnoreRound writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIgnoreRound()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.IgnoreRound;
        }

        /// <summary>
        /// Reads the AppSetting property 使用新精度保留 as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetUseNewAccuracy()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.使用新精度保留;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefWsRule()
        {
            return RaldaZa.QD2013.QDCommon.GcDefaultSetting.DefWsRule;
        }

        /// <summary>
        /// The three arguments are cast to string and passed in order, and defaultAccuracy is
        /// handed on to ProjectCalcAccuracyHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetElementAccuracy(object first, object second, object third, int defaultAccuracy)
        {
            return ProjectCalcAccuracyHelper.GetElementAccuracy((string)first, (string)second, (string)third, defaultAccuracy);
        }

        /// <summary>
        /// Returns the sum computed by XmList.SumSqJe for the cast list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SumSqJe(object xmList)
        {
            return ((XmList)xmList).SumSqJe();
        }
    }
}
