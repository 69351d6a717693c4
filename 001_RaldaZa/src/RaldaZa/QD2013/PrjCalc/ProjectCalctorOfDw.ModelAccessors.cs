/*
 * Gives code that holds model objects only as plain object references typed access to their
 * properties and methods. Each static helper casts its argument to one concrete model, rule,
 * calculator or info type, then reads a property, writes a property or calls one method and hands
 * back the result. None of them checks types or keeps state, so an argument of the wrong type
 * throws InvalidCastException and a null model argument throws NullReferenceException on member
 * access. Values that are not plain numbers or flags come back as object, for the caller to pass
 * into another helper or cast.
 */
using System;
using System.Linq;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// Stores b on the CatalogCalcInfo exactly as given, with no rounding here; SetSqCsxmHj
        /// below does the same for the other field.
        /// </summary>
        static void SetSqFbfxHj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.CatalogCalcInfo)a).SQFBFXHJ = b;
        }
        static double ListSumKzjJe(object a)
        {
            return ((RaldaZa.QD2013.Model.XmList)a).SumKzjJe();
        }
        static void SetSqCsxmHj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.CatalogCalcInfo)a).SQCSXMHJ = b;
        }
        /// <summary>
        /// Casting a null reference to string succeeds, so a null argument yields true; a
        /// non-string object throws InvalidCastException instead of counting as empty.
        /// </summary>
        static bool IsNullOrEmptyString(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }
        /// <summary>
        /// Reads the application setting again on each call, so nothing is cached in this class.
        /// </summary>
        static bool CheckYunNanSheng()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.IsYunNanSheng();
        }
        static bool ItemIsGsxj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsGsxj();
        }
        static object GetXmMc(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).MC;
        }
        static bool TextContainsGs(object a)
        {
            return RaldaZa.QD2013.Model.CsGsHelper.ContainGs((string)a);
        }
        static object GetCsGsBl(object a)
        {
            return ((RaldaZa.QD2013.Model.CsGs)a).BL;
        }
        static double GetXmHj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).HJ;
        }
        /// <summary>
        /// Passes the list type b unchanged to GcCatalog.GetZpsClList and returns whatever that
        /// call gives, as object.
        /// </summary>
        static object CatalogGetDlzcItems(object a, RaldaZa.QD2013.Model.ZcListType b)
        {
            return ((RaldaZa.QD2013.Model.GcCatalog)a).GetZpsClList(b);
        }
        /// <summary>
        /// The following ClList helpers each cast to ZpsClList and call one total method; none of
        /// them adds or rounds the figures itself.
        /// </summary>
        static double ClListGetJgHj(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClList)a).GetJgHj();
        }
        static double ClListGetSbHj(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClList)a).GetSbHj();
        }
        static double ClListGetXcHj(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClList)a).GetXcHj();
        }
        static double ClListGetJgHjSb(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClList)a).GetJgHj_SB();
        }
        static double ClListGetJdHjSb(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClList)a).GetJdHj_SB();
        }
        /// <summary>
        /// Casts to GList&lt;ZpsClItem&gt;, so a GList with a different element type fails the
        /// cast; GetXmItemCount is the XmItem counterpart and is not interchangeable with this one.
        /// </summary>
        static int GetClItemCount(object a)
        {
            return ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.ZpsClItem>)a).Count;
        }
        static object GetZpsClItems(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClItem)a).ZpsClItems;
        }
        static double ClItemGetZcDz(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClItem)a).GetZcDz();
        }
        static double GetClShl(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClItem)a).SHL;
        }
        static double GetClSl(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClItem)a).SL;
        }
        static double GetClBzxs(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClItem)a).BZXS;
        }
        /// <summary>
        /// Writes HZ directly onto the ZpsClItem; nothing in this helper derives it from SHL, SL or
        /// BZXS.
        /// </summary>
        static void SetClHz(object a, double b)
        {
            ((RaldaZa.QD2013.Model.ZpsClItem)a).HZ = b;
        }
        static double ClItemGetZcDj(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClItem)a).GetZcDj();
        }
        /// <summary>
        /// SetClHj and GetClHj write and read the same HJ property on ZpsClItem.
        /// </summary>
        static void SetClHj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.ZpsClItem)a).HJ = b;
        }
        static double GetClHj(object a)
        {
            return ((RaldaZa.QD2013.Model.ZpsClItem)a).HJ;
        }
        /// <summary>
        /// A null a throws NullReferenceException and a null b makes string.Contains throw
        /// ArgumentNullException; the match is ordinal and case-sensitive, so "ABC" does not
        /// contain "b".
        /// </summary>
        static bool StringContains(object a, object b)
        {
            return ((string)a).Contains((string)b);
        }
        static object GetFlTable(object a)
        {
            return ((RaldaZa.QD2013.Model.GcCatalog)a).FlTable;
        }
        static object GetFlItems(object a)
        {
            return ((RaldaZa.QD2013.Model.FlTable)a).FlItems;
        }
        /// <summary>
        /// b is cast to string and passed to FlList.FindItem unchanged, including null; the found
        /// item, or whatever FindItem returns on no match, comes back as object.
        /// </summary>
        static object FindFlItem(object a, object b)
        {
            return ((RaldaZa.QD2013.Model.FlList)a).FindItem((string)b);
        }
        /// <summary>
        /// string.Replace throws when b is null or empty, while a null c removes every match, so
        /// "1+2+3" with "+" and null gives "123".
        /// </summary>
        static object StringReplace(object a, object b, object c)
        {
            return ((string)a).Replace((string)b, (string)c);
        }
        static double GetFlValue(object a)
        {
            return ((RaldaZa.QD2013.Model.FlBaseItem)a).Fl;
        }
        /// <summary>
        /// Returns the int from PrjectRule as stored, with no range check, so a negative or very
        /// large digit count reaches whatever rounding it is handed to.
        /// </summary>
        static int GetHlslDigits(object a)
        {
            return ((PrjectRule)a).WS_HLSL;
        }
        /// <summary>
        /// Rounds through CnMath.Round; GcRound further down uses GcMath.Round instead, so the
        /// result depends on which of the two helpers is called.
        /// </summary>
        static double CnRound(double a, int b)
        {
            return RaldaZa.Framework.CnMath.Round(a, b);
        }
        static int GetXmItemCount(object a)
        {
            return ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.XmItem>)a).Count;
        }
        static RaldaZa.QD2013.Model.XmElementType GetXmType(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).XmType;
        }
        static object GetXmItems(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).XmItems;
        }
        static object GetBsXx(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).BsXx;
        }
        /// <summary>
        /// Uses the framework extension rather than negating IsNullOrEmptyString; a null argument
        /// still casts to string and reaches the extension as null.
        /// </summary>
        static bool IsNotNullOrEmptyString(object a)
        {
            return RaldaZa.Framework.Extension.StringExtension.IsNotNullOrEmpty((string)a);
        }
        static object GetCsItems(object a)
        {
            return ((RaldaZa.QD2013.Model.GcCatalog)a).CsItems;
        }
        static object GetYbh(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).YBH;
        }
        static double GetXmSl(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).SL;
        }
        static void SetXmSl(object a, double b)
        {
            ((RaldaZa.QD2013.Model.XmItem)a).SL = b;
        }
        /// <summary>
        /// Forwards b to Element.SetCalcState, so any Element subtype is accepted, not only XmItem.
        /// </summary>
        static void ElementSetCalcState(object a, bool b)
        {
            ((RaldaZa.QD2013.Model.Element)a).SetCalcState(b);
        }
        static object GetYsXx(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).YsXx;
        }
        static bool ItemIsQdDeZx(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsQdDeZx();
        }
        static bool ItemIsDex(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsDex();
        }
        static bool ItemIsFbxj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsFbxj();
        }
        static bool ItemIsQdx(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsQdx();
        }
        /// <summary>
        /// Reads the static tag again on each call and returns it as object.
        /// </summary>
        static object GetMajorVersionTag()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.MajorVersionTag;
        }
        /// <summary>
        /// Forwards a as Element, b as string and c as int to
        /// ProjectCalcAccuracyHelper.GetElementAccuracy unchanged; this helper applies no default
        /// or clamp to c.
        /// </summary>
        static int GetElementAccuracyOf(object a, object b, int c)
        {
            return RaldaZa.QD2013.Model.ProjectCalcAccuracyHelper.GetElementAccuracy((RaldaZa.QD2013.Model.Element)a, (string)b, c);
        }
        /// <summary>
        /// Rounds through GcMath.Round, separate from the CnMath path used by CnRound.
        /// </summary>
        static double GcRound(double a, int b)
        {
            return RaldaZa.QD2013.QDCommon.GcMath.Round(a, b);
        }
        static bool ItemIsDlQf(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsDlQf();
        }
        /// <summary>
        /// Reads JjCommon.IsShModel afresh on each call, so a change to it is seen on the next
        /// call.
        /// </summary>
        static bool CheckShModel()
        {
            return RaldaZa.QD2013.QDCommon.JjCommon.IsShModel;
        }
        static bool GetTempDel(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).TempDel;
        }
        static bool GetShDel(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).ShDel;
        }
        static object FyItemGetZhDjZc(object a)
        {
            return ((RaldaZa.QD2013.Model.FyItem)a).GetZhDjZc();
        }
        /// <summary>
        /// Casts to ValuationElement rather than XmItem, so it works on any object of that base
        /// type or its subtypes.
        /// </summary>
        static double GetJe(object a)
        {
            return ((RaldaZa.QD2013.Model.ValuationElement)a).JE;
        }
        /// <summary>
        /// Sets the flag on the FyCxCalctor instance passed in; the flag stays as set until it is
        /// written again.
        /// </summary>
        static void SetIgnoreRound(object a, bool value)
        {
            ((FyCxCalctor)a).IgnoreRound = value;
        }
        /// <summary>
        /// Casting null to FyItem succeeds, so a null b is stored as the related item without an
        /// exception.
        /// </summary>
        static void SetRelatedFyItem(object a, object b)
        {
            ((FyCxCalctor)a).RelatedFyItem = (RaldaZa.QD2013.Model.FyItem)b;
        }
        static bool ItemIsYj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsYj();
        }
        /// <summary>
        /// b is forwarded to XmItem.FindAndCreateQtCl and its result comes back as object.
        /// </summary>
        static object ItemFindAndCreateQtCl(object a, bool b)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).FindAndCreateQtCl(b);
        }
        /// <summary>
        /// This helper and the HLItem setters after it store their values directly; the string
        /// setters accept null because the cast to string allows it.
        /// </summary>
        static void SetHlJcSl(object a, double b)
        {
            ((RaldaZa.QD2013.Model.HLItem)a).JcSl = b;
        }
        static void SetHlXttzJss(object a, object b)
        {
            ((RaldaZa.QD2013.Model.HLItem)a).XttzJss = (string)b;
        }
        static void SetHlHsLogExp(object a, object b)
        {
            ((RaldaZa.QD2013.Model.HLItem)a).HsLogExp = (string)b;
        }
        static void SetHlHsXsExp(object a, object b)
        {
            ((RaldaZa.QD2013.Model.HLItem)a).HsXsExp = (string)b;
        }
        static void SetHlFbszjXsExp(object a, object b)
        {
            ((RaldaZa.QD2013.Model.HLItem)a).FbszjXsExp = (string)b;
        }
        /// <summary>
        /// The ClItem setters write SL, DJ and JJ independently; none of them recomputes the
        /// others.
        /// </summary>
        static void SetClItemSl(object a, double b)
        {
            ((RaldaZa.QD2013.Model.ClItem)a).SL = b;
        }
        static void SetClItemDj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.ClItem)a).DJ = b;
        }
        static void SetClItemJj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.ClItem)a).JJ = b;
        }
        static void SetHlHj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.HLItem)a).HJ = b;
        }
        static object GetClItemLb2(object a)
        {
            return ((RaldaZa.QD2013.Model.ClItem)a).Lb2;
        }
        static double GetHlJcSl(object a)
        {
            return ((RaldaZa.QD2013.Model.HLItem)a).JcSl;
        }
        static void SetHlIsJj(object a, bool b)
        {
            ((RaldaZa.QD2013.Model.HLItem)a).IsJj = b;
        }
        static bool CheckYunNanSheng20Project()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.IsYunNanSheng20Project();
        }
        static object GetRelationalItem(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).RelationalItem;
        }
        /// <summary>
        /// b is forwarded to XmItem.ToCalcedZhDjCx, and the result comes back as object.
        /// </summary>
        static object ItemToCalcedZhDjCx(object a, bool b)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).ToCalcedZhDjCx(b);
        }
        static void SetXmDj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.XmItem)a).DJ = b;
        }
        static object GetShortGclb(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).ShortGCLB;
        }
        static bool ItemIsBgj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).IsBgj();
        }
        static object GetBgjLb(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).BgjLb;
        }
        /// <summary>
        /// string.Concat treats null arguments as empty strings, so null and "x" give "x"; a
        /// non-string argument throws InvalidCastException.
        /// </summary>
        static object ConcatStrings(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }
        static double ItemCalcJsjdcRgHj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).CalcJsjdcRgHj();
        }
        static double ItemCalcGcJzZjRgHj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).CalcGcJzZjRgHj();
        }
        static bool CheckShanXiSheng()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.IsShanXiSheng();
        }
        /// <summary>
        /// b must be a char[]; a null array makes Split break on white space, and adjacent
        /// separators keep empty entries, so "a,,b" with ',' gives three elements with an empty
        /// middle one.
        /// </summary>
        static object SplitString(object a, object b)
        {
            return ((string)a).Split((char[])b);
        }
        /// <summary>
        /// Same null handling as the two-argument overload, so "a", "-" and "b" give "a-b".
        /// </summary>
        static object ConcatStrings(object a, object b, object c)
        {
            return string.Concat((string)a, (string)b, (string)c);
        }
        static object GetParentXm(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).ParentXm;
        }
        /// <summary>
        /// Reads the flag straight from PrjectRule; GetIsCalcKzj below does the same for its own
        /// flag.
        /// </summary>
        static bool GetIsCalcSq(object a)
        {
            return ((PrjectRule)a).IsCalcSq;
        }
        static object GetSq(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).SQ;
        }
        /// <summary>
        /// GetStoreDj, GetStoreSl and SetStoreHj do no arithmetic; HJ is written exactly as passed,
        /// not computed from DJ and SL here.
        /// </summary>
        static double GetStoreDj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmValueStoreInfo)a).DJ;
        }
        static double GetStoreSl(object a)
        {
            return ((RaldaZa.QD2013.Model.XmValueStoreInfo)a).SL;
        }
        static void SetStoreHj(object a, double b)
        {
            ((RaldaZa.QD2013.Model.XmValueStoreInfo)a).HJ = b;
        }
        static bool GetIsCalcKzj(object a)
        {
            return ((PrjectRule)a).IsCalcKzj;
        }
        static object GetKzj(object a)
        {
            return ((RaldaZa.QD2013.Model.XmItem)a).KZJ;
        }
        /// <summary>
        /// Called only for its effect on the XmItem; nothing is returned.
        /// </summary>
        static void ItemGenerateLxclTyjxFl(object a)
        {
            ((RaldaZa.QD2013.Model.XmItem)a).GenerateLxclTyjxFl();
        }
        static object GetInfoName(object a)
        {
            return ((InfoItem)a).Name;
        }
        /// <summary>
        /// Passes the name b to CalcInfoStack.FindOrCreate; the item that call returns comes back
        /// as object.
        /// </summary>
        static object FindOrCreateInfo(object a, object b)
        {
            return ((CalcInfoStack)a).FindOrCreate((string)b);
        }
        static object GetInfoCaption(object a)
        {
            return ((InfoItem)a).Caption;
        }
        static void SetInfoCaption(object a, object b)
        {
            ((InfoItem)a).Caption = (string)b;
        }
        static double GetInfoValue(object a)
        {
            return ((InfoItem)a).Value;
        }
        /// <summary>
        /// Stores the double on the InfoItem as given, without rounding.
        /// </summary>
        static void SetInfoValue(object a, double value)
        {
            ((InfoItem)a).Value = value;
        }
        static RaldaZa.QD2013.Model.InfoItemOriginType GetInfoOrigin(object a)
        {
            return ((InfoItem)a).Origin;
        }
        static void SetInfoOrigin(object a, RaldaZa.QD2013.Model.InfoItemOriginType value)
        {
            ((InfoItem)a).Origin = value;
        }
        /// <summary>
        /// Sets the IgnoreMultiply flag on the InfoItem passed in; this helper does not multiply or
        /// read Value.
        /// </summary>
        static void SetInfoIgnoreMultiply(object a, bool value)
        {
            ((InfoItem)a).IgnoreMultiply = value;
        }
        static object GetCacheInfos(object a)
        {
            return ((CalcInfoStack)a).CacheInfos;
        }
        /// <summary>
        /// Returns the result of CalcInfoVector.GetInfoItems as object.
        /// </summary>
        static object GetCalcedInfoItems(object a)
        {
            return ((CalcInfoVector)a).GetInfoItems();
        }
        /// <summary>
        /// A null b casts to string, so the name can be set to null here.
        /// </summary>
        static void SetInfoName(object a, object b)
        {
            ((InfoItem)a).Name = (string)b;
        }

    }
}
