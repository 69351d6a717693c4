/*
 * Gives a name-to-code classifier and a long run of static helpers, each taking plain object
 * arguments, casting them to a concrete type and then reading a property, writing one, or making a
 * single library call. The types covered are the project model (XmItem, ClItem, HLItem, FyTable,
 * FyItem, GcCatalog, Document, GcInfo, ValuationElement), XML types, strings, encodings and the
 * calculation-accuracy helper. Because the arguments are untyped, a caller that passes the wrong
 * kind of object gets an InvalidCastException at run time, not a compile error. The class holds no
 * fields of its own. The only shared state touched is the static AppSetting.CurProvince and the
 * static ProjectCalcAccuracyHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RaldaZa.Framework.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;


namespace l7llKUPrU8CrTWByRs8
{
    internal partial class xpactdPZlcuEa5TwJlk : RaldaZa.QD2013.Model.FileType.FjDzTranf, RaldaZa.Framework.Common.IFjDzTranf
    {
        /// <summary>
        /// Maps an item name to a short type code by testing substrings in a fixed order, and the
        /// first match wins. For example, "补充定额" returns "fb", and a name with no match returns an
        /// empty string. A null name throws a NullReferenceException on the first Contains call.
        /// </summary>
        private string GetItemTypeCode(string name)
        {
            // This must stay ahead of the plain "混合" test further down. A name such as "混合管道" also
            // contains "混合", so reversing the order would turn its "hb" into "hp".
            if (name.Contains("混合管道"))
                return "hb";
            // This is an exact equality test, unlike the substring tests around it, so the same
            // text with anything added fails here and falls through to the later checks.
            if (name == "清单工程量")
                return "qd";
            // "主项" and "补充定额" both map to "fb", so callers cannot tell those two kinds apart from
            // the result.
            if (name.Contains("主项"))
                return "fb";
            if (name.Contains("补充定额"))
                return "fb";
            if (name.Contains("混合"))
                return "hp";
            return string.Empty;
        }
        /// <summary>
        /// A null argument passes the string cast and yields true. A non-string argument throws an
        /// InvalidCastException.
        /// </summary>
        internal static bool IsNullOrEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }
        /// <summary>
        /// The operands are cast to string, so == compares the text by value, not by reference. Two
        /// nulls compare equal.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }
        /// <summary>
        /// The inner cast unboxes a string, and the outer cast then applies XName's implicit
        /// conversion from string. The result is boxed as object so that GetElement can cast it
        /// straight back to XName.
        /// </summary>
        internal static object ToXName(object name)
        {
            return (XName)(string)name;
        }
        internal static object GetAttributeString(object element, object attributeName)
        {
            return XElementExtensions.AttribAsString((XElement)element, (string)attributeName);
        }
        /// <summary>
        /// Together with DisposeObject, this lets a caller walk any non-generic IEnumerator step by
        /// step. MoveNext returns false once the sequence is exhausted.
        /// </summary>
        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }
        /// <summary>
        /// This setter and the XmItem setters that follow each write one property through a cast.
        /// Each one throws if the item is not an XmItem, or if a string-typed value is not a
        /// string.
        /// </summary>
        internal static void SetXmItemCode(object item, object value)
        {
            ((XmItem)item).BH = (string)value;
        }
        internal static void SetXmItemName(object item, object value)
        {
            ((XmItem)item).MC = (string)value;
        }
        internal static void SetXmItemUnit(object item, object value)
        {
            ((XmItem)item).DW = (string)value;
        }
        internal static void SetXmItemPrice(object item, double value)
        {
            ((XmItem)item).DJ = value;
        }
        internal static void SetXmItemQuantity(object item, double value)
        {
            ((XmItem)item).SlValue = value;
        }
        internal static void SetXmItemTotal(object item, double value)
        {
            ((XmItem)item).HJ = value;
        }
        /// <summary>
        /// The default value is handed unchanged to XmZjfsUitls.ParseString, which decides the
        /// result. The text must be a string or null.
        /// </summary>
        internal static XmZjfs ParseZjfs(object text, XmZjfs defaultValue)
        {
            return XmZjfsUitls.ParseString((string)text, defaultValue);
        }
        internal static void SetXmItemZjfs(object item, XmZjfs value)
        {
            ((XmItem)item).ZJFS = value;
        }
        internal static void SetXmItemZyxm(object item, bool value)
        {
            ((XmItem)item).Zyxm = value;
        }
        internal static object GetXmItemXmTz(object item)
        {
            return ((XmItem)item).XmTz;
        }
        internal static void SetXmTzUseText(object xmTz, bool value)
        {
            ((XmTz)xmTz).UseText = value;
        }
        /// <summary>
        /// String.Replace throws an ArgumentNullException if oldValue is null and an
        /// ArgumentException if it is empty. A null newValue removes each match.
        /// </summary>
        internal static object ReplaceString(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        internal static void SetXmTzText(object xmTz, object value)
        {
            ((XmTz)xmTz).Text = (string)value;
        }
        internal static object GetXmTzText(object xmTz)
        {
            return ((XmTz)xmTz).Text;
        }
        /// <summary>
        /// This uses the static Regex.Replace. An invalid pattern throws an ArgumentException, and
        /// a null input or pattern throws an ArgumentNullException.
        /// </summary>
        internal static object RegexReplace(object input, object pattern, object replacement)
        {
            return System.Text.RegularExpressions.Regex.Replace((string)input, (string)pattern, (string)replacement);
        }
        /// <summary>
        /// The name must already be an XName object, for example the result of ToXName. A boxed
        /// string cannot be cast to XName here and throws. XContainer.Element returns the first
        /// matching child, or null if there is none.
        /// </summary>
        internal static object GetElement(object container, object name)
        {
            return ((XContainer)container).Element((XName)name);
        }
        internal static void SetXmItemGznr(object item, object value)
        {
            ((XmItem)item).GZNR = (string)value;
        }
        internal static object GetXmItemKzj(object item)
        {
            return ((XmItem)item).KZJ;
        }
        /// <summary>
        /// These three setters write the quantity, price and total onto an XmValueStoreInfo, such
        /// as one reached through GetXmItemKzj if that returns that type.
        /// </summary>
        internal static void SetStoreQuantity(object storeInfo, double value)
        {
            ((XmValueStoreInfo)storeInfo).SL = value;
        }
        internal static void SetStorePrice(object storeInfo, double value)
        {
            ((XmValueStoreInfo)storeInfo).DJ = value;
        }
        internal static void SetStoreTotal(object storeInfo, double value)
        {
            ((XmValueStoreInfo)storeInfo).HJ = value;
        }
        internal static object GetXmItemChildren(object item)
        {
            return ((XmItem)item).XmItems;
        }
        internal static object GetXmItemHlItems(object item)
        {
            return ((XmItem)item).HLItems;
        }
        internal static void SetClItemCode(object item, object value)
        {
            ((ClItem)item).BH = (string)value;
        }
        internal static void SetClItemName(object item, object value)
        {
            ((ClItem)item).MC = (string)value;
        }
        internal static void SetClItemSpec(object item, object value)
        {
            ((ClItem)item).GG = (string)value;
        }
        internal static void SetClItemUnit(object item, object value)
        {
            ((ClItem)item).DW = (string)value;
        }
        internal static void SetClItemQuantity(object item, double value)
        {
            ((ClItem)item).SL = value;
        }
        internal static void SetClItemTotalQuantity(object item, double value)
        {
            ((ClItem)item).ZZSL = value;
        }
        internal static void SetClItemCategory(object item, object value)
        {
            ((ClItem)item).LB = (string)value;
        }
        internal static void SetClItemPrice(object item, double value)
        {
            ((ClItem)item).DJ = value;
        }
        internal static void SetClItemBasePrice(object item, double value)
        {
            ((ClItem)item).JJ = value;
        }
        /// <summary>
        /// The price and quantity getters let a caller compute a line amount, for example DJ 12.5
        /// times SL 4 gives 50. That amount can then go through RoundValue before it is stored with
        /// a total setter.
        /// </summary>
        internal static double GetClItemPrice(object item)
        {
            return ((ClItem)item).DJ;
        }
        internal static double GetClItemQuantity(object item)
        {
            return ((ClItem)item).SL;
        }
        /// <summary>
        /// Rounding is left entirely to GcMath2.Round with the given number of digits, so any
        /// midpoint rule comes from there.
        /// </summary>
        internal static double RoundValue(double value, int digits)
        {
            return GcMath2.Round(value, digits);
        }
        internal static void SetHlItemTotal(object item, double value)
        {
            ((HLItem)item).HJ = value;
        }
        internal static object GetHlItemBcpItems(object item)
        {
            return ((HLItem)item).BcpItems;
        }
        internal static object GetXmItemZhdjFy(object item)
        {
            return ((XmItem)item).ZhdjFy;
        }
        internal static object GetFyTableItems(object table)
        {
            return ((FyTable)table).FyItems;
        }
        /// <summary>
        /// Here the FyItems collection is cast to GList&lt;FyItem&gt;, while AddFyItem casts to
        /// ElementList&lt;FyItem&gt;. An object passed to both must satisfy both casts.
        /// </summary>
        internal static void ClearFyItems(object items)
        {
            ((GList<FyItem>)items).Clear();
        }
        internal static void SetFyTableType(object table, FyTableType value)
        {
            ((FyTable)table).FyType = value;
        }
        /// <summary>
        /// AddItem returns the new FyItem as object, ready for the SetFyItem* setters below to fill
        /// in its code, name, rate, formula, total and BL.
        /// </summary>
        internal static object AddFyItem(object items)
        {
            return ((ElementList<FyItem>)items).AddItem();
        }
        internal static void SetFyItemCode(object item, object value)
        {
            ((FyItem)item).BH = (string)value;
        }
        internal static void SetFyItemName(object item, object value)
        {
            ((FyItem)item).MC = (string)value;
        }
        internal static void SetFyItemRate(object item, double value)
        {
            ((FyItem)item).FL = value;
        }
        internal static void SetFyItemFormula(object item, object value)
        {
            ((FyItem)item).JSS = (string)value;
        }
        internal static void SetFyItemTotal(object item, double value)
        {
            ((FyItem)item).HJ = value;
        }
        internal static void SetFyItemBl(object item, object value)
        {
            ((FyItem)item).BL = (string)value;
        }
        internal static object GetFyItemChildren(object item)
        {
            return ((FyItem)item).FyItems;
        }
        /// <summary>
        /// String.Concat treats a null part as empty, so "a", null, "b" gives "ab".
        /// </summary>
        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        /// <summary>
        /// A null argument throws a NullReferenceException instead of returning 0.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// startIndex plus length must not exceed the text length. For example, "abcdef" with 2 and
        /// 3 gives "cde", and 2 with 5 throws an ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringOf(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }
        internal static object GetCatalogInfo(object catalog)
        {
            return ((GcCatalog)catalog).Info;
        }
        internal static void SetTemplateRation(object info, object value)
        {
            ((TempleteInfo)info).Ration = (string)value;
        }
        /// <summary>
        /// Combined with GetUtf8Encoding and DecodeBytes, this turns base64 text into a string. For
        /// example, "QUJD" becomes the bytes 65, 66, 67 and then "ABC". Malformed base64 throws a
        /// FormatException.
        /// </summary>
        internal static object DecodeBase64(object text)
        {
            return Convert.FromBase64String((string)text);
        }
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }
        internal static object DecodeBytes(object encoding, object bytes)
        {
            return ((Encoding)encoding).GetString((byte[])bytes);
        }
        internal static void SetFirstGuideIdent(object document, bool value)
        {
            ((Document)document).FirstGuideIdent = value;
        }
        /// <summary>
        /// This reads the application-wide static province, so its result depends on whatever last
        /// set AppSetting.CurProvince.
        /// </summary>
        internal static object GetCurrentProvince()
        {
            return AppSetting.CurProvince;
        }
        internal static void SetTemplateProvince(object info, object value)
        {
            ((TempleteInfo)info).Province = (string)value;
        }
        internal static void SetElementName(object element, object value)
        {
            ((Element)element).Name = (string)value;
        }
        internal static object GetDocumentGcInfo(object document)
        {
            return ((Document)document).GcInfo;
        }
        internal static void SetGcInfoJjlx(object gcInfo, object value)
        {
            ((GcInfo)gcInfo).JJLX = (string)value;
        }
        internal static void SetPayTaxMode(object document, GcPayTaxMode value)
        {
            ((Document)document).PayTaxMode = value;
        }
        internal static void SetValuationAmount(object element, double value)
        {
            ((ValuationElement)element).JE = value;
        }
        internal static void SetDisableCalc(object catalog, bool value)
        {
            ((GcCatalog)catalog).DisableCalc = value;
        }
        /// <summary>
        /// LoadAccuracy, GetAccuracySetting, GetAccuracyRule, SetAccuracyRuleValue and SaveAccuracy
        /// all go through the static ProjectCalcAccuracyHelper. Rule values changed through the
        /// shared AccuracySetting can be persisted to a document with SaveAccuracy.
        /// </summary>
        internal static void LoadAccuracy(object document)
        {
            ProjectCalcAccuracyHelper.LoadDocument((Document)document);
        }
        internal static object GetAccuracySetting()
        {
            return ProjectCalcAccuracyHelper.AccuracySetting;
        }
        /// <summary>
        /// The rule is looked up by three string keys passed in order. The returned rule is typed
        /// as object and must be an AccuracyRule for SetAccuracyRuleValue to accept it.
        /// </summary>
        internal static object GetAccuracyRule(object setting, object first, object second, object third)
        {
            return ((AccuracySetting)setting).GetAccuracyRule((string)first, (string)second, (string)third);
        }
        internal static void SetAccuracyRuleValue(object rule, int value)
        {
            ((AccuracyRule)rule).Value = value;
        }
        internal static void SaveAccuracy(object document)
        {
            ProjectCalcAccuracyHelper.SaveDocAccuracy((Document)document);
        }
        internal static object GetCatalogGcms(object catalog)
        {
            return ((GcCatalog)catalog).Gcms;
        }
        internal static void SetGcInfoGclx(object gcInfo, object value)
        {
            ((GcInfo)gcInfo).GCLX = (string)value;
        }
        internal static void SetGcInfoBzlb(object gcInfo, object value)
        {
            ((GcInfo)gcInfo).BZLB = (string)value;
        }
        internal static object GetGcInfoBzlb(object gcInfo)
        {
            return ((GcInfo)gcInfo).BZLB;
        }
        /// <summary>
        /// String.Contains uses an ordinal comparison, so a match is case-sensitive. An empty value
        /// matches any text, and a null value throws an ArgumentNullException.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }
        internal static double GetValuationAmount(object element)
        {
            return ((ValuationElement)element).JE;
        }
        internal static void SetCatalogBm(object catalog, object value)
        {
            ((GcCatalog)catalog).Bm = (string)value;
        }
        internal static object GetCatalogBm(object catalog)
        {
            return ((GcCatalog)catalog).Bm;
        }
        /// <summary>
        /// The list type selects which XmItem list GetXmItems returns from the catalog.
        /// </summary>
        internal static object GetCatalogXmItems(object catalog, XmListType listType)
        {
            return ((GcCatalog)catalog).GetXmItems(listType);
        }
        /// <summary>
        /// The argument must be exactly a List&lt;XElement&gt;. Any other collection of elements,
        /// such as the lazy result of Elements(), fails the cast.
        /// </summary>
        internal static int GetElementCount(object elements)
        {
            return ((List<XElement>)elements).Count;
        }
        internal static object GetCatalogFyTables(object catalog)
        {
            return ((GcCatalog)catalog).FyTables;
        }
        /// <summary>
        /// The catalog's FyTables, from GetCatalogFyTables, must be a FyTableList for FyCs to be
        /// called on it.
        /// </summary>
        internal static object GetFyCs(object tables)
        {
            return ((FyTableList)tables).FyCs();
        }
        internal static int GetFyItemCount(object items)
        {
            return ((GList<FyItem>)items).Count;
        }
        /// <summary>
        /// This is the two-part overload of the three-part ConcatStrings above, with the same
        /// null-as-empty handling from String.Concat.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
    }
}
