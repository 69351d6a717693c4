/*
 * Builds parts of an export XML tree from the open project and supplies small helpers that take
 * object-typed arguments, for use elsewhere in the class. The instance writers get a target from
 * rh4rRk1QlcB, or receive one, and fill it in two ways: string values go through wCWrRtvjFkR and
 * uncast values through crwrRvrKtFp, each under a name from YOOnZ6LLN90. WriteXmItems reads its
 * items from ProjectDoc through a bdt collector. WriteClHzItems reads its items from a ClHzHelper
 * that it disposes. The static wrappers cast their arguments to concrete types and do one member
 * access or conversion, mostly on LINQ to XML, XmlWriter, strings, Convert, Encoding and
 * System.Management.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using RaldaZa.Calc;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.encrypt;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QDBusiness.utils;
using DevExpress.XtraRichEdit.Model;
using HistoryNode = RaldaZa.QD2013.Model.HistoryNode;
using HistoryNodeType = RaldaZa.QD2013.Model.HistoryNodeType;
using System.Xml;
using System.IO;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.KeyEncrypt;
using RaldaZa.Framework.SysManagement.Service;
using RaldaZa.Framework.View;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.utils;
using RaldaZa.QDBusiness;
using RaldaZa.QDBusiness.Enums;
using RaldaZa.QDBusiness.XmlSerialize;
using RaldaZa.QDExchangeHander.BlHz.XML;
using System.Web.Configuration;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.CompanyExtension.购买;
using System.Management;


namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出
    {
        /// <summary>
        /// Creates the FYJriJamKmt dictionary, keyed by string with GcgkItem values, so the field
        /// is non-null once construction ends. ClearGcgkItems empties a dictionary of this type in
        /// place rather than replacing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 重庆指标导则导出()
        {
            FYJriJamKmt = new Dictionary<string, GcgkItem>();
        }

        /// <summary>
        /// Emits one child under parent for each XmItem gathered in collector.zyXms, with four
        /// string fields and four uncast fields per item. If the traversal gathers nothing, parent
        /// gets no children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteXmItems(XElement parent)
        {
            var collector = new bdt();
            // zyXms is assigned before kkt is handed to ForEachXmItems with two true flags. The
            // loop below reads the list only after that call returns.
            collector.zyXms = new List<XmItem>();
            ProjectDoc.ForEachXmItems(collector.kkt, true, true);
            // Items are written in list order, so the output follows the order in which entries
            // were added to zyXms.
            foreach (XmItem item in collector.zyXms)
            {
                // parent goes to rh4rRk1QlcB, and its return value is the target of the eight
                // writes below.
                var element = rh4rRk1QlcB(parent, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295358));
                wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293912), (string)ySeZRBJc1OUwgYQZ1TDE(item));
                wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502), (string)BUIZUjJcHJIt2RoOVwNS(item));
                wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092), (string)QSxdf4JcYYr6PNt3f9N2(item));
                crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246864), BPF4xsJcmXXHvjfVxuqJ(item));
                crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239830), trrIwVJcN2bEjgi5C3L2(item));
                crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277140), UWrM2uJcz23752LvtELa(item));
                // Unlike its neighbours, this value comes from sfx1dNJcPQgG9OSOUejl, called with
                // the item and a second name from YOOnZ6LLN90.
                crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293886), sfx1dNJcPQgG9OSOUejl(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610)));
                wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), (string)LeAFm9Jc3VbLGW9wG56X(item));
            }
        }

        /// <summary>
        /// Calls HzAutoDetect with the helper, ProjectDoc, the combined flags Fbfx | Csxm | Lxxm
        /// and two true flags. It then writes one child under parent for each ClHzItem that passes
        /// RjumtHJJpk47xGZWCpOR.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteClHzItems(XElement parent)
        {
            // The using block disposes the helper when the loop ends, so the list from
            // get_ClHzList is read only while the helper is still alive.
            using (var helper = new ClHzHelper())
            {
                HzAutoDetect(helper, ProjectDoc, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                // The result is cast to List<ClHzItem>; any other runtime type throws
                // InvalidCastException here.
                var items = (List<ClHzItem>)get_ClHzList(helper);
                foreach (var item in items)
                {
                    // An item for which RjumtHJJpk47xGZWCpOR returns false is skipped before
                    // rh4rRk1QlcB runs, so it leaves no element behind.
                    if (!RjumtHJJpk47xGZWCpOR(item))
                    {
                        continue;
                    }
                    var element = rh4rRk1QlcB(parent, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295374));
                    wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295074), (string)zAO7svJJCLygFR5kbGIa(item));
                    wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), (string)aWksjEJJaNHaLeHq7eO6(item));
                    wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246526), (string)MOiUQCJJLRD2erM9wj6X(item));
                    wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092), (string)npIqu3JJOHfUAhrccjxZ(item));
                    // This is the only uncast field per item; the four above it are cast to
                    // string.
                    crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278886), FSPSJoJJQU7LwZxF5AGe(item));
                }
            }
        }

        /// <summary>
        /// Writes a child holding two empty strings and the double 0. Every value is a literal, so
        /// nothing is read from the project.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteBlankSection(XElement parent)
        {
            var element = rh4rRk1QlcB(parent, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295324));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502), "");
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), "");
            crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), 0d);
        }

        /// <summary>
        /// Writes first and second onto an element the caller already has. It creates no child
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPairValues(XElement element, string first, string second)
        {
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278186), first);
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278174), second);
        }

        /// <summary>
        /// Writes the same XmItem accessors as WriteXmItems straight onto an existing element. It
        /// leaves out the sfx1dNJcPQgG9OSOUejl field and uses different names for the first two
        /// strings and the first number.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteXmItemValues(XElement element, XmItem item)
        {
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248106), (string)ySeZRBJc1OUwgYQZ1TDE(item));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), (string)BUIZUjJcHJIt2RoOVwNS(item));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092), (string)QSxdf4JcYYr6PNt3f9N2(item));
            crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), BPF4xsJcmXXHvjfVxuqJ(item));
            crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239830), trrIwVJcN2bEjgi5C3L2(item));
            crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277140), UWrM2uJcz23752LvtELa(item));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), (string)LeAFm9Jc3VbLGW9wG56X(item));
        }

        /// <summary>
        /// Adds one child for an FyItem with three string fields, three uncast fields and a last
        /// field that is always the empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteFyItem(XElement parent, FyItem item)
        {
            var element = rh4rRk1QlcB(parent, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295876));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248106), (string)vaKbFiJc0YtMTldRhYkD(item));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502), (string)EX5gNBJcfq5Bj2Z1IdKH(item));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276998), (string)I9k7vRJJkr7GdiN05dZW(item));
            crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), dfArqCJJgKrjRh6OTTRt(item));
            crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), AroDs7JJD2QltS2OLXra(item));
            crwrRvrKtFp(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165042), uqE8ZtJJwX1xgXTTvWq5(item));
            wCWrRtvjFkR(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295902), "");
        }

        /// <summary>
        /// Throws InvalidCastException if target does not implement IDisposable, and
        /// NullReferenceException if target is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// This helper and GetWorkspaceCalcer both cast to IDocumentWorkspace, so any other object
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkspaceDocument(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkspaceCalcer(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Calcer;
        }

        /// <summary>
        /// The fully qualified cast selects RaldaZa.QD2013.Model.Element; flag is passed on
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcElement(object calcer, object element, bool flag)
        {
            ((ICalcer)calcer).CalcElement((RaldaZa.QD2013.Model.Element)element, flag);
        }

        /// <summary>
        /// XDocument.Parse throws XmlException on malformed text and ArgumentNullException on null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ParseXml(object text)
        {
            return XDocument.Parse((string)text);
        }

        /// <summary>
        /// Encoding here and Indent in SetWriterIndent are set on an XmlWriterSettings that
        /// CreateXmlWriter then pairs with a Stream. SaveDocument writes an XDocument to the
        /// resulting writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWriterEncoding(object settings, object encoding)
        {
            ((XmlWriterSettings)settings).Encoding = (Encoding)encoding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWriterIndent(object settings, bool indent)
        {
            ((XmlWriterSettings)settings).Indent = indent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateXmlWriter(object stream, object settings)
        {
            return XmlWriter.Create((Stream)stream, (XmlWriterSettings)settings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveDocument(object document, object writer)
        {
            ((XDocument)document).Save((XmlWriter)writer);
        }

        /// <summary>
        /// Clears in place, so every holder of the same dictionary reference sees it empty
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearGcgkItems(object items)
        {
            ((Dictionary<string, GcgkItem>)items).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGcms(object catalog)
        {
            return ((GcCatalog)catalog).Gcms;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementName(object element)
        {
            return ((RaldaZa.QD2013.Model.Element)element).Name;
        }

        /// <summary>
        /// Both null and "" give true, so callers need no separate null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// ToLower uses the current culture, so results can vary with the machine's locale; null
        /// text throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Works on the non-generic IEnumerator; MoveNextManagement covers the WMI enumerator type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetKeyValueValue(object keyValue)
        {
            return ((GcKeyValue)keyValue).Value;
        }

        /// <summary>
        /// String == compares by value, ordinally, and treats two nulls as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        /// <summary>
        /// Uses the implicit string-to-XName conversion, so a name in {namespace}local form carries
        /// its namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToXName(object name)
        {
            return (XName)(string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddContent(object container, object content)
        {
            ((XContainer)container).Add(content);
        }

        /// <summary>
        /// Converting double to decimal throws OverflowException for NaN, infinities or magnitudes
        /// outside decimal's range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal ToDecimal(double value)
        {
            return (decimal)value;
        }

        /// <summary>
        /// Convert.ToDateTime parses with the current culture. A null string gives
        /// DateTime.MinValue, and unparseable text throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ToDateTime(object text)
        {
            return Convert.ToDateTime((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatDateTime(DateTime value)
        {
            return DateTimeExtension.Format(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object part)
        {
            // Contains is case-sensitive and ordinal; a null part throws ArgumentNullException.
            return ((string)text).Contains((string)part);
        }

        /// <summary>
        /// Root is null when the document has no root element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRoot(object document)
        {
            return ((XDocument)document).Root;
        }

        /// <summary>
        /// Together with PayTaxModeToString, this turns a model Document's PayTaxMode into the
        /// string form from QdProjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GcPayTaxMode GetPayTaxMode(object document)
        {
            return ((RaldaZa.QD2013.Model.Document)document).PayTaxMode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PayTaxModeToString(GcPayTaxMode mode)
        {
            return QdProjectHelper.ConvertPayTaxModeToStr(mode);
        }

        /// <summary>
        /// Replaces every occurrence. A null oldValue throws ArgumentNullException and an empty one
        /// throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDxgcCount(object list)
        {
            return ((GList<Dxgc>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSimpleVersion()
        {
            return AppUtils.GetSimpleVer();
        }

        /// <summary>
        /// args must be an object[] and fills placeholders by index; an index at or beyond its
        /// length throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatWithArgs(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        /// <summary>
        /// These three return exactly what Get_CPUID, GetHardDiskID and GetNetCardMAC return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadCpuId()
        {
            return Get_CPUID();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadHardDiskId()
        {
            return GetHardDiskID();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadNetCardMac()
        {
            return GetNetCardMAC();
        }

        /// <summary>
        /// Fills {0}, {1} and {2}; for example, "{0}-{1}-{2}" with 1, 2 and 3 gives "1-2-3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatThree(object format, object first, object second, object third)
        {
            return string.Format((string)format, first, second, third);
        }

        /// <summary>
        /// Returns local time, not UTC, so the value depends on the machine's time zone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Combined as GetUtf8, then GetBytes, then ToBase64, text becomes Base64. For example,
        /// "ab" gives bytes 0x61 0x62 and then "YWI=".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUtf8()
        {
            return Encoding.UTF8;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBytes(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64(object bytes)
        {
            return Convert.ToBase64String((byte[])bytes);
        }

        /// <summary>
        /// GetInstances returns every instance of the WMI class that the ManagementClass names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInstances(object managementClass)
        {
            return ((ManagementClass)managementClass).GetInstances();
        }

        /// <summary>
        /// GetManagementEnumerator, MoveNextManagement and GetManagementCurrent walk that
        /// collection. As with any enumerator, MoveNext comes before the first read of Current.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagementEnumerator(object collection)
        {
            return ((ManagementObjectCollection)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagementCurrent(object enumerator)
        {
            return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Reading a property by name goes Properties, then the named PropertyData, then its Value,
        /// which can be null when WMI holds no value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProperties(object managementObject)
        {
            return ((ManagementBaseObject)managementObject).Properties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProperty(object properties, object name)
        {
            return ((PropertyDataCollection)properties)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPropertyValue(object property)
        {
            return ((PropertyData)property).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextManagement(object enumerator)
        {
            return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Get runs the searcher's query and returns the matching objects as a
        /// ManagementObjectCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSearchResults(object searcher)
        {
            return ((ManagementObjectSearcher)searcher).Get();
        }

        /// <summary>
        /// The indexer reads a property by name in one step, a shorter path than GetProperties,
        /// GetProperty and GetPropertyValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetManagementValue(object managementObject, object name)
        {
            return ((ManagementBaseObject)managementObject)[(string)name];
        }
    }
}
