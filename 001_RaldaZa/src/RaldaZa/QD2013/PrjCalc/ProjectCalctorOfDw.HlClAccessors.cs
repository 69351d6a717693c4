/*
 * Static adapters that take loosely typed object arguments, cast them to the calculator's model
 * types (HLItem, ClItem, XmItem, CalcInfoStack, FyTable and others), then read a property, set a
 * property or call one method on them. Callers can pass items around as object and still reach
 * quantity, price and total fields through one-line helpers. Some members wrap global settings,
 * numeric conversions and zero tests instead of an item. No state is kept here and every call goes
 * straight to the member it wraps, so no call order applies. A wrong runtime type makes the cast
 * throw InvalidCastException, and a null item makes the member access throw
 * NullReferenceException.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 单位工程计算器  计算数量、计算金额
    /// </summary>
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// Nothing is returned, so the formatting done by FormatWs stays on the stack object that
        /// was passed in.
        /// </summary>
        internal static void StackFormatWs(object a, int ws)
        {
            ((CalcInfoStack)a).FormatWs(ws);
        }

        /// <summary>
        /// The result comes back as object, so callers cast it themselves, just as they pass the
        /// item in as object.
        /// </summary>
        internal static object ClGetYBh(object a)
        {
            return ((ClItem)a).GetYBh();
        }

        internal static object XmCgTag(object a)
        {
            return ((XmItem)a).CgTag;
        }

        internal static object HlBcpItems(object a)
        {
            return ((HLItem)a).BcpItems;
        }

        /// <summary>
        /// This getter and HlSetItemDepth below read and write the same ItemDepth property, with
        /// int passed directly and not boxed.
        /// </summary>
        internal static int HlGetItemDepth(object a)
        {
            return ((HLItem)a).ItemDepth;
        }

        internal static void HlSetItemDepth(object a, int b)
        {
            ((HLItem)a).ItemDepth = b;
        }

        internal static bool HlIsJj(object a)
        {
            return ((HLItem)a).IsJj;
        }

        internal static double HlHJ(object a)
        {
            return ((HLItem)a).HJ;
        }

        internal static bool HlIsDiMo(object a)
        {
            return ((HLItem)a).IsDiMo();
        }

        internal static double ClDJ(object a)
        {
            return ((ClItem)a).DJ;
        }

        internal static double ClSL(object a)
        {
            return ((ClItem)a).SL;
        }

        internal static bool HlChildExists(object a)
        {
            return ((HLItem)a).ChildExists();
        }

        internal static object ClLB(object a)
        {
            return ((ClItem)a).LB;
        }

        internal static ClZcType HlClZcType(object a)
        {
            return ((HLItem)a).ClZcType;
        }

        /// <summary>
        /// The HLItem total getters here pair by name with the ClItem setters that follow them,
        /// such as GetSqJjHj with ClSetSQJJ. The pairing is only by name, and nothing in these
        /// helpers links the two items.
        /// </summary>
        internal static double HlGetJjHj(object a)
        {
            return ((HLItem)a).GetJjHj();
        }

        internal static double HlGetSqJjHj(object a)
        {
            return ((HLItem)a).GetSqJjHj();
        }

        /// <summary>
        /// The value is written straight through with no rounding or range check.
        /// </summary>
        internal static void ClSetSQJJ(object a, double b)
        {
            ((ClItem)a).SQJJ = b;
        }

        internal static double HlGetShJjHj(object a)
        {
            return ((HLItem)a).GetShJjHj();
        }

        internal static void ClSetSHJJ(object a, double b)
        {
            ((ClItem)a).SHJJ = b;
        }

        internal static double HlGetSqDjHj(object a)
        {
            return ((HLItem)a).GetSqDjHj();
        }

        internal static void ClSetSQDJ(object a, double b)
        {
            ((ClItem)a).SQDJ = b;
        }

        internal static double HlGetShDjHj(object a)
        {
            return ((HLItem)a).GetShDjHj();
        }

        internal static void ClSetSHDJ(object a, double b)
        {
            ((ClItem)a).SHDJ = b;
        }

        internal static bool HlIsYzgj(object a)
        {
            return ((HLItem)a).IsYzgj;
        }

        internal static object HlGjDeBh(object a)
        {
            return ((HLItem)a).GjDeBh;
        }

        internal static double ClLkLcXs(object a)
        {
            return ((ClItem)a).LkLcXs;
        }

        internal static double ClJJ(object a)
        {
            return ((ClItem)a).JJ;
        }

        internal static double ClSHL(object a)
        {
            return ((ClItem)a).SHL;
        }

        internal static bool HlIsDeRgf(object a)
        {
            return ((HLItem)a).IsDeRgf();
        }

        /// <summary>
        /// AppSetting is read on every call, so the result follows the current setting and is not
        /// cached; GetCurDocCalcModeAsFloat below reads the double form.
        /// </summary>
        internal static object GetCurDocCalcMode()
        {
            return AppSetting.CurDocCalcMode;
        }

        internal static double HlYSSL(object a)
        {
            return ((HLItem)a).YSSL;
        }

        /// <summary>
        /// The (string) cast lets a null b through as null, while any non-string b throws
        /// InvalidCastException before the property is set.
        /// </summary>
        internal static void HlSetJcSlExp(object a, object b)
        {
            ((HLItem)a).JcSlExp = (string)b;
        }

        internal static double GetCurDocCalcModeAsFloat()
        {
            return AppSetting.CurDocCalcModeAsFloat;
        }

        /// <summary>
        /// The result is returned as object to fit the object-typed convention of the other
        /// getters.
        /// </summary>
        internal static object ObjToStr(object a)
        {
            return ObjExtension.ToStr(a);
        }

        /// <summary>
        /// The explicit conversion throws OverflowException for NaN, infinities or magnitudes
        /// beyond decimal's range, for example 1e30, since decimal tops out near 7.9e28.
        /// </summary>
        internal static decimal DoubleToDecimal(double a)
        {
            return (decimal)a;
        }

        /// <summary>
        /// The result may round, because decimal keeps 28 to 29 significant digits and double about
        /// 15 to 17. For example, 0.1m becomes the nearest double to 0.1.
        /// </summary>
        internal static double DecimalToDouble(decimal a)
        {
            return (double)a;
        }

        internal static void ClSetSHSL(object a, double b)
        {
            ((ClItem)a).SHSL = b;
        }

        internal static void HlSetDEHJ(object a, double b)
        {
            ((HLItem)a).DEHJ = b;
        }

        internal static bool HlTempDel(object a)
        {
            return ((HLItem)a).TempDel;
        }

        internal static bool HlShDel(object a)
        {
            return ((HLItem)a).ShDel;
        }

        /// <summary>
        /// The key is cast to string, so a null b reaches Find as null, and any other non-string
        /// type throws.
        /// </summary>
        internal static object StackFind(object a, object b)
        {
            return ((CalcInfoStack)a).Find((string)b);
        }

        internal static object ClGyfs(object a)
        {
            return ((ClItem)a).Gyfs;
        }

        internal static bool IsJjclLb(object a)
        {
            return ClUtils.IsJjclLb((string)a);
        }

        internal static double ClSHHJ(object a)
        {
            return ((ClItem)a).SHHJ;
        }

        /// <summary>
        /// The cast succeeds only for GList&lt;HLItem&gt;; a GList of any other element type throws
        /// InvalidCastException.
        /// </summary>
        internal static int HlListCount(object a)
        {
            return ((GList<HLItem>)a).Count;
        }

        internal static double HlDEHJ(object a)
        {
            return ((HLItem)a).DEHJ;
        }

        /// <summary>
        /// The key goes to FindOrCreate as a string, and the vector's own result is returned
        /// unchanged as object.
        /// </summary>
        internal static object CalcedFindOrCreate(object a, object b)
        {
            return ((CalcInfoVector)a).FindOrCreate((string)b);
        }

        /// <summary>
        /// Lx is set from the int argument with no validation in this wrapper.
        /// </summary>
        internal static void InfoSetLx(object a, int value)
        {
            ((InfoItem)a).Lx = value;
        }

        internal static bool ClIsZg(object a)
        {
            return ((ClItem)a).IsZg;
        }

        internal static HTotalMatch InfoHMatch2(object a)
        {
            return ((InfoItem)a).HMatch2;
        }

        internal static object InfoNr2(object a)
        {
            return ((InfoItem)a).Nr2;
        }

        internal static object FxgcYzgj(object a)
        {
            return ((Fxgc)a).Yzgj;
        }

        internal static object YzgjXmItems(object a)
        {
            // The type is written with its full namespace because the 预制构件 namespace is not among
            // the using directives above.
            return ((RaldaZa.QD2013.Model.预制构件.Yzgj)a).XmItems;
        }

        internal static object ClBH(object a)
        {
            return ((ClItem)a).BH;
        }

        /// <summary>
        /// The string cast lets a null a through unchanged, and ClBmUtils.GetYbh decides what a
        /// null code yields.
        /// </summary>
        internal static object BmGetYbh(object a)
        {
            return ClBmUtils.GetYbh((string)a);
        }

        internal static object ClMC(object a)
        {
            return ((ClItem)a).MC;
        }

        internal static object ClDW(object a)
        {
            return ((ClItem)a).DW;
        }

        internal static object ClZLB(object a)
        {
            return ((ClItem)a).ZLB;
        }

        internal static bool HlZycl(object a)
        {
            return ((HLItem)a).Zycl;
        }

        /// <summary>
        /// This wrapper and IsEqZero below take a double directly, so no cast can fail. They
        /// forward to DoubleExtensions for the comparison itself.
        /// </summary>
        internal static bool IsNotEqZero(double a)
        {
            return DoubleExtensions.IsNotEqZero(a);
        }

        internal static int RuleSumDepth(object a)
        {
            return ((HlCalcRuleItem)a).SumDepth;
        }

        /// <summary>
        /// The key is passed to ConfigRw.GetValue as a string, and the value comes back as object.
        /// </summary>
        internal static object ConfigGetValue(object a, object b)
        {
            return ((ConfigRw)a).GetValue((string)b);
        }

        internal static double ClSQJJ(object a)
        {
            return ((ClItem)a).SQJJ;
        }

        /// <summary>
        /// The string cast lets a null a through to WjtzHelper.GetXgdDjInJctz unchanged.
        /// </summary>
        internal static double GetXgdDjInJctz(object a)
        {
            return WjtzHelper.GetXgdDjInJctz((string)a);
        }

        internal static double ElementGetJe(object a)
        {
            return ((Element)a).GetJe();
        }

        internal static XmZjfs XmZJFS(object a)
        {
            return ((XmItem)a).ZJFS;
        }

        internal static bool XmLockDj(object a)
        {
            return ((XmItem)a).LockDj;
        }

        internal static bool IsEqZero(double a)
        {
            return DoubleExtensions.IsEqZero(a);
        }

        internal static double XmLxclf(object a)
        {
            return ((XmItem)a).Lxclf;
        }

        /// <summary>
        /// This setter and XmSetTyjxf below overwrite the XmItem field with no rounding or check.
        /// </summary>
        internal static void XmSetLxclf(object a, double b)
        {
            ((XmItem)a).Lxclf = b;
        }

        internal static double XmTyjxf(object a)
        {
            return ((XmItem)a).Tyjxf;
        }

        internal static void XmSetTyjxf(object a, double b)
        {
            ((XmItem)a).Tyjxf = b;
        }

        internal static bool FyRgMbGd(object a)
        {
            return ((FyTable)a).RgMbGd();
        }

        /// <summary>
        /// Only Dictionary&lt;string, string&gt; passes the cast; a dictionary with other type
        /// arguments throws InvalidCastException.
        /// </summary>
        internal static int DictCount(object a)
        {
            return ((Dictionary<string, string>)a).Count;
        }

        internal static void XmSetHJ(object a, double b)
        {
            ((XmItem)a).HJ = b;
        }

        /// <summary>
        /// The cast is to the ICalcedInfo interface, so any implementing type is accepted, and the
        /// scaling depends on that type's ScaleInfo.
        /// </summary>
        internal static void CalcedScaleInfo(object a, double b)
        {
            ((ICalcedInfo)a).ScaleInfo(b);
        }

        internal static double FySQJE(object a)
        {
            return ((FyTable)a).SQJE;
        }

        /// <summary>
        /// RegUtils.IsMatchVar receives the text as a string, and a non-string argument throws
        /// before the match runs.
        /// </summary>
        internal static bool IsMatchVar(object a)
        {
            return RegUtils.IsMatchVar((string)a);
        }

        /// <summary>
        /// All three arguments are forwarded unchanged to adUrBufhBJp and its double result is
        /// returned. Nothing is cast here, so any type checks happen in that method.
        /// </summary>
        internal static double FindFHls(object a, object b, object c)
        {
            return adUrBufhBJp(a, b, c);
        }
    }
}
