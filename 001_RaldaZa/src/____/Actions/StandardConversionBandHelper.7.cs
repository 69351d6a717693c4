/*
 * Provides thin internal static pass-throughs that the band helper calls in place of direct member
 * access. Each one reads or writes a single property, calls one model, framework or static helper
 * method, or wraps a base class library routine for formatting, rounding, paths, file checks or
 * XML loading. The wrappers keep no state and add no validation, so nulls and exceptions from the
 * wrapped member reach the caller as is. Getters declared as object force a cast at the call site,
 * and any value type they carry is boxed.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Configs;
using RaldaZa.QD2013.QdViewShare.定额换算.HS;
using RaldaZa.QD2013.QdViewShare.标准换算;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using DevExpress.XtraBars;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using DevExp = DevExpress.XtraBars;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
        internal static bool IsYjRangeMatch(string range, string value)
        {
            return YjRangeMatchCofigHelper.IsMatch(range, value);
        }

        /// <summary>
        /// The text goes unchanged to StringExtension.ToParseDouble, so any parse rules and failure
        /// behaviour are that method's own.
        /// </summary>
        internal static double ParseDouble(string text)
        {
            return StringExtension.ToParseDouble(text);
        }

        /// <summary>
        /// Placeholder indexes must stay below three. "{3}" here makes string.Format throw
        /// FormatException, while a null argument simply prints as empty.
        /// </summary>
        internal static string FormatText(string format, object arg0, object arg1, object arg2)
        {
            return string.Format(format, arg0, arg1, arg2);
        }

        internal static object GetConfigRw()
        {
            return AppSetting.ConfigRw;
        }

        internal static bool CancelLastHs(XmItem xmItem, HsType hsType)
        {
            return xmItem.CalcelLastHs(hsType);
        }

        internal static void SetDedjTag(XmItem xmItem, string tag)
        {
            xmItem.DedjTag = tag;
        }

        internal static void SetDedjTag2(XmItem xmItem, string tag)
        {
            xmItem.DedjTag2 = tag;
        }

        /// <summary>
        /// The explicit cast can lose digits: decimal keeps up to 28 or 29 significant digits,
        /// double roughly 15 to 17, so the nearest double is returned.
        /// </summary>
        internal static double ToDouble(decimal value)
        {
            return (double)value;
        }

        /// <summary>
        /// The params-style array is the whole argument list. Passing a null array throws
        /// ArgumentNullException from string.Format.
        /// </summary>
        internal static string FormatText(string format, object[] args)
        {
            return string.Format(format, args);
        }

        internal static ICalcer GetCalcer(IDocumentWorkspace document)
        {
            return document.Calcer;
        }

        /// <summary>
        /// Evaluates the expression with the document's ICalcer taken from GetCalcer. The result
        /// and any error come from that calcer.
        /// </summary>
        internal static double CalcExp(ICalcer calcer, string expression)
        {
            return calcer.CalcExp(expression);
        }

        /// <summary>
        /// Ties follow the given mode: with 0 digits, 3.5 rounds to 4 under both modes, but 2.5
        /// gives 2 under ToEven and 3 under AwayFromZero. Digits above 15 throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static double Round(double value, int digits, MidpointRounding mode)
        {
            return Math.Round(value, digits, mode);
        }

        internal static string FormatText(string format, object arg0, object arg1)
        {
            return string.Format(format, arg0, arg1);
        }

        internal static object GetHlItems(XmItem xmItem)
        {
            return xmItem.HLItems;
        }

        internal static string GetHsId(CrHsItem crHsItem)
        {
            return crHsItem.HsId;
        }

        /// <summary>
        /// Null arguments count as empty text, so Concat("X", null, "Y") yields "XY". Non-string
        /// arguments go through ToString.
        /// </summary>
        internal static string Concat(object arg0, object arg1, object arg2)
        {
            return string.Concat(arg0, arg1, arg2);
        }

        internal static void SetHsId(CrHsItem crHsItem, string hsId)
        {
            crHsItem.HsId = hsId;
        }

        internal static double GetXs2(CrHsItem crHsItem)
        {
            return crHsItem.Xs2;
        }

        internal static object GetSpecialtyName(XmItem xmItem)
        {
            return xmItem.SpecialtyName;
        }

        internal static string GetBh(ClItem clItem)
        {
            return clItem.BH;
        }

        internal static object GetYSjhsHlItemBh(HLItem hlItem)
        {
            return hlItem.YSjhsHlItemBH;
        }

        /// <summary>
        /// Returns false after the last element. The framework's collection enumerators throw
        /// InvalidOperationException if the collection changed after enumeration began.
        /// </summary>
        internal static bool MoveNext(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }

        internal static void SetSjHsHlItems(SjHs sjHs, HLList hlItems)
        {
            sjHs.HlItems = hlItems;
        }

        internal static void SetSjHsCurHlItem(SjHs sjHs, HLItem hlItem)
        {
            sjHs.CurHlItem = hlItem;
        }

        /// <summary>
        /// Returns the helper's DoSjhs result, with sjHs, the item, the text and the monitor passed
        /// in that order.
        /// </summary>
        internal static bool DoSjhs(SjHsCalcHelper helper, SjHs sjHs, SjHsItem sjHsItem, string text, GenAndSetMementoMonitor monitor)
        {
            return helper.DoSjhs(sjHs, sjHsItem, text, monitor);
        }

        internal static XmItem GetParentXm(XmItem xmItem)
        {
            return xmItem.ParentXm;
        }

        internal static object GetChildXmItems(XmItem xmItem)
        {
            return xmItem.XmItems;
        }

        /// <summary>
        /// Returns the result of the model's CalcelAlltHs as is. CancelLastHs above does the same
        /// for one HsType through CalcelLastHs.
        /// </summary>
        internal static bool CancelAllHs(XmItem xmItem)
        {
            return xmItem.CalcelAlltHs();
        }

        internal static object GetDocument(IDocumentWorkspace document)
        {
            return document.Document;
        }

        internal static bool IsQdjj(GcCatalog catalog)
        {
            return catalog.IsQdjj();
        }

        internal static object GetHelpers(RaldaZa.QD2013.Model.Document document)
        {
            return document.GetHelpers();
        }

        /// <summary>
        /// Expects the DocumentHelpers object that GetHelpers returns as object, so the caller
        /// casts between the two calls.
        /// </summary>
        internal static QfLbHelper GetQfLbHelper(DocumentHelpers helpers)
        {
            return helpers.QfLbHelper;
        }

        internal static object GetXmQfLb(QfLbHelper helper, XmItem xmItem, string text)
        {
            return helper.GetXmQfLb(xmItem, text);
        }

        internal static void SetGclb(XmItem xmItem, string gclb)
        {
            xmItem.GCLB = gclb;
        }

        internal static object GetApp(IDocumentWorkspace document)
        {
            return document.App;
        }

        internal static object GetQdGcLb(IDocumentWorkspace document, IAppWorkspace app)
        {
            return document.GetQdGcLb(app);
        }

        internal static void CalcActiveCatalog(ICalcer calcer, bool value)
        {
            calcer.CalcActiveCatalog(value);
        }

        /// <summary>
        /// KdhsUtils.HsHelper is static and comes back typed as object, so a cast is needed before
        /// any of its methods can be called.
        /// </summary>
        internal static object GetHsHelper()
        {
            return KdhsUtils.HsHelper;
        }

        internal static object GetBzHsXs(XmItem xmItem)
        {
            return xmItem.BzHsXs;
        }

        internal static decimal GetXs(HsXsItem hsXsItem)
        {
            return hsXsItem.Xs;
        }

        internal static void SetXs(HsXsItem hsXsItem, decimal xs)
        {
            hsXsItem.Xs = xs;
        }

        internal static string GetBl(HsXsItem hsXsItem)
        {
            return hsXsItem.Bl;
        }

        internal static void SetBl(HsXsItem hsXsItem, string bl)
        {
            hsXsItem.Bl = bl;
        }

        /// <summary>
        /// A null part counts as empty, so Concat("A", null) returns "A" rather than throwing.
        /// </summary>
        internal static string Concat(string text0, string text1)
        {
            return string.Concat(text0, text1);
        }

        internal static double GetSl(XmItem xmItem)
        {
            return xmItem.SL;
        }

        internal static void SetSl(XmItem xmItem, double sl)
        {
            xmItem.SL = sl;
        }

        internal static string GetSlBds(XmItem xmItem)
        {
            return xmItem.SLBDS;
        }

        internal static void SetSlBds(XmItem xmItem, string slBds)
        {
            xmItem.SLBDS = slBds;
        }

        internal static int IndexInList(Element element)
        {
            return element.IndexInList();
        }

        internal static void AfterPaste(QObject item)
        {
            item.AfterPaste();
        }

        internal static void PerformWjtzForDe(XmItem xmItem, string[] values)
        {
            WjtzHelper.PerformWjtzForDe(xmItem, values);
        }

        internal static void AddHsOpr(HsOprHelper helper, HlHsLb hlHsLb, string opr, string zxType)
        {
            helper.AddHsOpr(hlHsLb, opr, zxType);
        }

        internal static string Concat(object arg0, object arg1)
        {
            return string.Concat(arg0, arg1);
        }

        internal static void AddAddDeMc(HsOprHelper helper, string mc)
        {
            helper.AddAddDeMc(mc);
        }

        /// <summary>
        /// Any HsType and three strings go straight to XmItem.AddHs. Its result is handed back as
        /// object.
        /// </summary>
        internal static object AddHs(XmItem xmItem, HsType hsType, string text0, string text1, string text2)
        {
            return xmItem.AddHs(hsType, text0, text1, text2);
        }

        internal static string GetHsc(DePubHsLog log)
        {
            return log.Hsc;
        }

        internal static void SetHsc(DePubHsLog log, string hsc)
        {
            log.Hsc = hsc;
        }

        internal static void SetDjParentId(XmItem xmItem, long id)
        {
            xmItem.DjParentId = id;
        }

        internal static void SetDjIdent2(XmItem xmItem, long id)
        {
            xmItem.DjIdent2 = id;
        }

        internal static void SetDjIdent(XmItem xmItem, long id)
        {
            xmItem.DjIdent = id;
        }

        internal static AppDomain GetCurrentDomain()
        {
            return AppDomain.CurrentDomain;
        }

        internal static string GetBaseDirectory(AppDomain domain)
        {
            return domain.BaseDirectory;
        }

        /// <summary>
        /// Segments are joined left to right with the directory separator. A rooted later segment
        /// discards everything before it, and a null one throws ArgumentNullException.
        /// </summary>
        internal static string CombinePath(string path1, string path2, string path3, string path4)
        {
            return Path.Combine(path1, path2, path3, path4);
        }

        /// <summary>
        /// A false result also covers null, empty or invalid paths and denied access, not only a
        /// missing file.
        /// </summary>
        internal static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Loading fails with an exception for a missing file or malformed XML. FileExists
        /// beforehand rules out only the missing file.
        /// </summary>
        internal static XElement LoadXml(string path)
        {
            return XElement.Load(path);
        }

        /// <summary>
        /// The string converts implicitly to XName, so "{ns}Node" carries namespace "ns" while
        /// "Node" has none.
        /// </summary>
        internal static XName ToXName(string name)
        {
            return name;
        }

        /// <summary>
        /// The element goes to the typed XmlConfigHelper for SjHsItem without any check of its
        /// content here.
        /// </summary>
        internal static void LoadSjHsConfig(XmlConfigHelper<SjHsItem> helper, XElement element)
        {
            helper.Load(element);
        }

        internal static object GetDataProvider(IDocumentWorkspace document)
        {
            return document.DataProvider;
        }

        /// <summary>
        /// Reads Count on the list as is. A null list throws NullReferenceException, and an empty
        /// one gives 0.
        /// </summary>
        internal static int GetMaterialCount(List<SjHsMaterial> materials)
        {
            return materials.Count;
        }

        internal static int GetTextCount(List<string> texts)
        {
            return texts.Count;
        }

        internal static void SetMcGg(SjHsMaterial material, string mcGg)
        {
            material.MCGG = mcGg;
        }

        internal static bool GetMultDefNumVal(CrHsItem crHsItem)
        {
            return crHsItem.MultDefNumVal;
        }

        internal static bool GetMultChangeNumVal(CrHsItem crHsItem)
        {
            return crHsItem.MultChangeNumVal;
        }

        internal static double GetDefNumVal2(CrHsItem crHsItem)
        {
            return crHsItem.DefNumVal_2;
        }

        internal static double GetDefNumVal1(CrHsItem crHsItem)
        {
            return crHsItem.DefNumVal_1;
        }

        internal static double GetChangeNumVal1(CrHsItem crHsItem)
        {
            return crHsItem.ChangeNumVal_1;
        }

        internal static double GetChangeNumVal2(CrHsItem crHsItem)
        {
            return crHsItem.ChangeNumVal_2;
        }

        internal static void DataToDeItem(RationData data, XmItem xmItem)
        {
            DataConvertUtils.Data2DeItem(data, xmItem);
        }

        internal static void RefreshNodes(IDocumentWorkspace document)
        {
            document.RefreshNodes();
        }

        internal static object GetDw(ClItem clItem)
        {
            return clItem.DW;
        }

        /// <summary>
        /// Message first, caption second, as RaldaZa.Framework.Common.SysUtils.ShowCxMsg expects.
        /// </summary>
        internal static void ShowMessage(string message, string caption)
        {
            RaldaZa.Framework.Common.SysUtils.ShowCxMsg(message, caption);
        }

        internal static bool IsYb2Xb(StandardConversionFrm frm)
        {
            return frm.IsYb2Xb;
        }

        /// <summary>
        /// Arguments go to TonHsUtils.ExecHsClzx in the order document, XmItem, HLItem,
        /// TonClZxItem, with nothing added.
        /// </summary>
        internal static void ExecHsClzx(IDocumentWorkspace document, XmItem xmItem, HLItem hlItem, TonClZxItem tonClZxItem)
        {
            TonHsUtils.ExecHsClzx(document, xmItem, hlItem, tonClZxItem);
        }

        internal static void SetIsYb2Xb(ClItem clItem, bool value)
        {
            clItem.IsYb2Xb = value;
        }

        internal static bool IsTon(IMaterialData material)
        {
            return JjInterfaceExtension.IsTon(material);
        }

        internal static bool IsMcHasSj(ClItem clItem)
        {
            return clItem.IsMcHasSj();
        }

        internal static object GetMc(ClItem clItem)
        {
            return clItem.MC;
        }

        internal static object GetGg(ClItem clItem)
        {
            return clItem.GG;
        }

        internal static string Concat(string text0, string text1, string text2)
        {
            return string.Concat(text0, text1, text2);
        }

        internal static void SetSjhsClName(HLItem hlItem, string name)
        {
            hlItem.SjhsClName = name;
        }

        internal static void SetSjhsNameTag(HLItem hlItem, string tag)
        {
            hlItem.SjhsNameTag = tag;
        }

        internal static void SetYbh(HLItem hlItem, string ybh)
        {
            hlItem.YBH = ybh;
        }

        internal static void SetBh(ClItem clItem, string bh)
        {
            clItem.BH = bh;
        }

        internal static string GetSjhsNameTag(HLItem hlItem)
        {
            return hlItem.SjhsNameTag;
        }

        internal static string GetSjHsIdents(HLItem hlItem)
        {
            return hlItem.SjHsIdents;
        }

        internal static void SetSjHsIdents(HLItem hlItem, string idents)
        {
            hlItem.SjHsIdents = idents;
        }

        internal static bool HasChild(Element element)
        {
            return element.HasChild();
        }

        internal static object GetBcpItems(HLItem hlItem)
        {
            return hlItem.BcpItems;
        }

        /// <summary>
        /// Returns the view model's CurrentTonHsItem as object. It must be cast to TonHsItem before
        /// GetHsClZxItem can use it.
        /// </summary>
        internal static object GetCurrentTonHsItem(StandardConversionViewModel viewModel)
        {
            return viewModel.CurrentTonHsItem;
        }

        internal static object GetHsClZxItem(TonHsItem tonHsItem)
        {
            return tonHsItem.HsClZxItem;
        }

        /// <summary>
        /// HsMaterial comes back as object. It has to be cast to TongHsMaterial before
        /// GetMaterialMc or GetMaterialGg can read it.
        /// </summary>
        internal static object GetHsMaterial(StandardConversionViewModel viewModel)
        {
            return viewModel.HsMaterial;
        }

        internal static object GetMaterialMc(TongHsMaterial material)
        {
            return material.MC;
        }

        internal static object GetMaterialGg(TongHsMaterial material)
        {
            return material.GG;
        }
    }
}
