/*
 * Static one-line forwarders over model, helper and library members. Most take the object to act
 * on as their first argument, call one instance method, property getter, indexer or operator on it
 * with the remaining arguments in their given order, and return the result unchanged; a few call
 * static members instead (AppSetting, XElement.Parse, string.Format, double.Parse, CnMath.Round).
 * None keeps state or checks its inputs, so exceptions from the wrapped member reach the caller
 * directly. Overloads that share a name differ only in the static type of the first argument, and
 * that type selects whose member is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model.DefaultValue;
using RaldaZa.QD2013.QDCommon.CommDataBase;
using RaldaZa.QD2013.Model.Xeit;
using RaldaZa.QD2013.Model.Analyze;
using RaldaZa.Framework.Core.Math;
using RaldaZa.QD2013.QDCommon.Report;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出
    {
        /// <summary>
        /// Throws NullReferenceException when a is null; otherwise strips leading and trailing
        /// white space, e.g. " 12 " becomes "12".
        /// </summary>
        internal static string Trim(string a)

        {

            return a.Trim();

        }
        /// <summary>
        /// String concatenation treats a null operand as empty, so Plus(null, "x") returns "x" and
        /// never throws.
        /// </summary>
        internal static string Plus(string a, string b)

        {

            return a + b;

        }
        /// <summary>
        /// Adds no default for an unknown key b; whatever FindCalcedValue does with it is returned
        /// as is.
        /// </summary>
        internal static double FindCalcedValue(ICalcedInfo a, string b)

        {

            return a.FindCalcedValue(b);

        }
        internal static object GetRealRation(GcCatalog a)

        {

            return a.GetRealRation();

        }
        internal static string GetXmLb(GcCatalog a)

        {

            return a.GetXmLb();

        }
        internal static bool SetDwgc(GcZbHelper a, string b, string c)

        {

            return a.SetDwgc(b, c);

        }
        /// <summary>
        /// Element returns the first direct child named b, or null when there is none, so callers
        /// must check the result before using it.
        /// </summary>
        internal static XElement Element(XContainer a, XName b)

        {

            return a.Element(b);

        }
        internal static GcInfo GetGcxx(GcZbHelper a)

        {

            return a.GetGcxx();

        }
        /// <summary>
        /// Regex.Matches evaluates lazily: matching runs as the collection is enumerated or
        /// counted, so a regex timeout can surface then rather than here.
        /// </summary>
        internal static MatchCollection Matches(Regex a, string b)

        {

            return a.Matches(b);

        }
        internal static IEnumerator GetEnumerator(MatchCollection a)

        {

            return a.GetEnumerator();

        }
        /// <summary>
        /// Current is only meaningful after MoveNext has returned true, and it is typed object, so
        /// callers must cast it to Match before passing it to Groups.
        /// </summary>
        internal static object Current(IEnumerator a)

        {

            return a.Current;

        }
        internal static GroupCollection Groups(Match a)

        {

            return a.Groups;

        }
        /// <summary>
        /// The name indexer never returns null; an unknown or unmatched group name yields a Group
        /// whose Success is false and whose Value is empty.
        /// </summary>
        internal static System.Text.RegularExpressions.Group get_Item(GroupCollection a, string b)

        {

            return a[b];

        }
        /// <summary>
        /// Takes no arguments and reads the static AppSetting.CurProvince on every call; nothing is
        /// cached here.
        /// </summary>
        internal static string CurProvince()

        {

            return AppSetting.CurProvince;

        }
        /// <summary>
        /// Null parts count as empty, e.g. Plus("a", null, "c") gives "ac".
        /// </summary>
        internal static string Plus(string a, string b, string c)

        {

            return a + b + c;

        }
        /// <summary>
        /// The text must hold exactly one root element; malformed text throws XmlException, and
        /// null throws ArgumentNullException.
        /// </summary>
        internal static XElement Parse(string a)

        {

            return XElement.Parse(a);

        }
        internal static object GetGcTz(GcZbHelper a, string b)

        {

            return a.GetGcTz(b);

        }
        internal static object GetGcZJZB(GcZbHelper a)

        {

            return a.GetGcZJZB();

        }
        internal static object GetGcJJZB(GcZbHelper a, string b)

        {

            return a.GetGcJJZB(b);

        }
        internal static object GetZyGljgZB(GcZbHelper a, string b)

        {

            return a.GetZyGljgZB(b);

        }
        internal static object GetZyGclZB(GcZbHelper a, string b)

        {

            return a.GetZyGclZB(b);

        }
        /// <summary>
        /// Returns nothing and passes flag b through unchanged, so any outcome is only visible
        /// through a itself.
        /// </summary>
        internal static void Analze(QdAnalyze.ZbProjectHelper a, bool b)

        {

            a.Analze(b);

        }
        internal static QdAnalzeHelper get_AnalzeHelper(QdAnalyze.ZbProjectHelper a)

        {

            return a.AnalzeHelper;

        }
        /// <summary>
        /// Returns object, so callers must cast or convert the expression value themselves.
        /// </summary>
        internal static object CalcExpValue(QdAnalzeHelper a, string b, string c)

        {

            return a.CalcExpValue(b, c);

        }
        /// <summary>
        /// double.Parse uses the current culture, so "1.5" may parse differently by locale; null
        /// throws ArgumentNullException and empty or non-numeric text throws FormatException
        /// instead of giving 0.
        /// </summary>
        internal static double ParseDouble(string a)

        {

            return double.Parse(a);

        }
        /// <summary>
        /// Rounds through CnMath.Round to b digits rather than Math.Round, so the rounding rule is
        /// whatever that method applies.
        /// </summary>
        internal static double Round(double a, int b)

        {

            return CnMath.Round(a, b);

        }
        /// <summary>
        /// The two bool flags are passed by position; swapping them at a call site would still
        /// compile because they share a type.
        /// </summary>
        internal static void HzAutoDetect(ClHzHelper a, Element b, ClHzXmLy c, bool d, bool e)

        {

            a.HzAutoDetect(b, c, d, e);

        }
        internal static List<ClHzItem> get_ClHzList(ClHzHelper a)

        {

            return a.ClHzList;

        }
        /// <summary>
        /// One of several get_Count overloads, for List&lt;ClHzItem&gt;, GList&lt;XmItem&gt;,
        /// GList&lt;HLItem&gt;, GList&lt;FyItem&gt; and List&lt;XmItem&gt;; the static argument
        /// type picks which one runs.
        /// </summary>
        internal static int get_Count(List<ClHzItem> a)

        {

            return a.Count;

        }
        internal static FyTableList get_FyTables(GcCatalog a)

        {

            return a.FyTables;

        }
        internal static FyTable ZjHz(FyTableList a)

        {

            return a.ZjHz();

        }
        internal static FyItemList get_FyItems(FyTable a)

        {

            return a.FyItems;

        }
        internal static string get_BH(FyItem a)

        {

            return a.BH;

        }
        internal static string get_MC(FyItem a)

        {

            return a.MC;

        }
        internal static string get_JSS(FyItem a)

        {

            return a.JSS;

        }
        internal static string get_CExp(FyItem a)

        {

            return a.CExp;

        }
        internal static double get_FL(FyItem a)

        {

            return a.FL;

        }
        /// <summary>
        /// Takes ValuationElement rather than FyItem, so JE is read through that type for any
        /// instance passed in.
        /// </summary>
        internal static double get_JE(ValuationElement a)

        {

            return a.JE;

        }
        internal static string get_Bz(FyItem a)

        {

            return a.Bz;

        }
        /// <summary>
        /// True only when a has child elements; an element holding only text or attributes gives
        /// false.
        /// </summary>
        internal static bool get_HasElements(XElement a)

        {

            return a.HasElements;

        }
        internal static double GetFyJe(CustomValueElement a, string b)

        {

            return a.GetFyJe(b);

        }
        internal static string get_Bz(CustomValueElement a)

        {

            return a.Bz;

        }
        internal static GcInfo get_GcInfo(Document a)

        {

            return a.GcInfo;

        }
        internal static string get_JJLX(GcInfo a)

        {

            return a.JJLX;

        }
        internal static XmItemList get_XmItems(GcCatalog a)

        {

            return a.XmItems;

        }
        internal static string get_BH(XmItem a)

        {

            return a.BH;

        }
        internal static string get_MC(XmItem a)

        {

            return a.MC;

        }
        internal static string get_DW(XmItem a)

        {

            return a.DW;

        }
        internal static double get_SL(XmItem a)

        {

            return a.SL;

        }
        internal static double get_DJ(XmItem a)

        {

            return a.DJ;

        }
        internal static double get_HJ(XmItem a)

        {

            return a.HJ;

        }
        internal static bool get_Zyxm(XmItem a)

        {

            return a.Zyxm;

        }
        internal static double get_MaxPrice(XmItem a)

        {

            return a.MaxPrice;

        }
        internal static XmTz get_XmTz(XmItem a)

        {

            return a.XmTz;

        }
        internal static bool get_UseText(XmTz a)

        {

            return a.UseText;

        }
        /// <summary>
        /// A placeholder above {0} throws FormatException because only one argument is supplied,
        /// and a null format throws ArgumentNullException.
        /// </summary>
        internal static string Format(string a, object b)

        {

            return string.Format(a, b);

        }
        internal static XmZjfs get_ZJFS(XmItem a)

        {

            return a.ZJFS;

        }
        /// <summary>
        /// Placeholders {0} and {1} take b and c, e.g. Format("{0}-{1}", "A", 3) yields "A-3".
        /// </summary>
        internal static string Format(string a, object b, object c)

        {

            return string.Format(a, b, c);

        }
        internal static string get_GZNR(XmItem a)

        {

            return a.GZNR;

        }
        /// <summary>
        /// Reads the child list of an XmItem and returns a GList&lt;XmItem&gt;, unlike the
        /// GcCatalog overload above, which returns an XmItemList.
        /// </summary>
        internal static GList<XmItem> get_XmItems(XmItem a)

        {

            return a.XmItems;

        }
        internal static int get_Count(GList<XmItem> a)

        {

            return a.Count;

        }
        internal static string get_Text(XmTz a)

        {

            return a.Text;

        }
        internal static string get_MC(GcKeyValue a)

        {

            return a.MC;

        }
        internal static string get_YBH(XmItem a)

        {

            return a.YBH;

        }
        internal static string get_SlExp(XmItem a)

        {

            return a.SlExp;

        }
        internal static bool IsFbxj(XmItem a)

        {

            return a.IsFbxj();

        }
        internal static GList<HLItem> get_HLItems(XmItem a)

        {

            return a.HLItems;

        }
        internal static string get_BH(ClItem a)

        {

            return a.BH;

        }
        internal static double get_JcSl(HLItem a)

        {

            return a.JcSl;

        }
        internal static double get_SL(ClItem a)

        {

            return a.SL;

        }
        internal static GList<BcpItem> get_BcpItems(HLItem a)

        {

            return a.BcpItems;

        }
        internal static int get_Count(GList<HLItem> a)

        {

            return a.Count;

        }
        /// <summary>
        /// This forwarder and Zlj, Zygczgj, Zcbfwf and Spxcqz below each call the FyTableList
        /// method of the same name and return its List&lt;FyItem&gt;.
        /// </summary>
        internal static List<FyItem> FyCs(FyTableList a)

        {

            return a.FyCs();

        }
        internal static GList<ClItem> get_CsItems(GcCatalog a)

        {

            return a.CsItems;

        }
        internal static List<FyItem> Zlj(FyTableList a)

        {

            return a.Zlj();

        }
        internal static int get_Count(GList<FyItem> a)

        {

            return a.Count;

        }
        internal static string get_DW(FyItem a)

        {

            return a.DW;

        }
        internal static GList<LxItem> get_LxItems(GcCatalog a)

        {

            return a.LxItems;

        }
        internal static int get_Count(List<XmItem> a)

        {

            return a.Count;

        }
        internal static List<FyItem> Zygczgj(FyTableList a)

        {

            return a.Zygczgj();

        }
        internal static List<FyItem> Zcbfwf(FyTableList a)

        {

            return a.Zcbfwf();

        }
        internal static FyItemList get_FyItems(FyItem a)

        {

            return a.FyItems;

        }
        internal static double get_JS(FyItem a)

        {

            return a.JS;

        }
        internal static List<FyItem> Spxcqz(FyTableList a)

        {

            return a.Spxcqz();

        }
        /// <summary>
        /// BL and the LX getter below both return object, so callers convert them to a concrete
        /// type themselves.
        /// </summary>
        internal static object get_BL(FyItem a)

        {

            return a.BL;

        }
        internal static object get_LX(FyItem a)

        {

            return a.LX;

        }
        internal static double get_DJ(ClItem a)

        {

            return a.DJ;

        }
        internal static string get_GG(ClItem a)

        {

            return a.GG;

        }
        internal static string get_MC(ClItem a)

        {

            return a.MC;

        }
        internal static string get_DW(ClItem a)

        {

            return a.DW;

        }
        internal static string get_BZ(ClItem a)

        {

            return a.BZ;

        }
        internal static string get_CC(ClItem a)

        {

            return a.CC;

        }
        internal static string get_LB(ClItem a)

        {

            return a.LB;

        }
        internal static bool get_IsZycl(ClHzBaseItem a)

        {

            return a.IsZycl;

        }
        /// <summary>
        /// These FyItem getters share their names with the XmItem and ClItem overloads above; the
        /// static argument type decides which property is read.
        /// </summary>
        internal static double get_SL(FyItem a)

        {

            return a.SL;

        }
        internal static double get_DJ(FyItem a)

        {

            return a.DJ;

        }
        internal static double get_HJ(FyItem a)

        {

            return a.HJ;

        }
    }
}
