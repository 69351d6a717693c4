/*
 * Writes a fee item's attributes onto an export XML element, and supplies static forwarding
 * helpers for the exporter class. Each helper takes object arguments, casts them to a concrete
 * model, XML, regex, WMI or string type, and makes one call, property read or conversion. An
 * object argument of the wrong type therefore throws InvalidCastException at the cast. The helpers
 * keep no state of their own, so shared state lives only in the objects passed in. Some groups
 * must be used in order: writer settings are filled before the XML writer is created, and
 * enumerators are advanced before Current is read.
 */
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Interface;
using RaldaZa.QD2013.QDCommon.QDExcel;
using System;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Collections.Generic;
using RaldaZa.Framework.Core;
using System.IO;
using System.Text.RegularExpressions;
namespace RaldaZa.QD2013.QDBusiness.exports
{

	public partial class 重庆全国导则导出
	{
		// 导出数据
		private void WriteFyItemAttributes(XElement element, FyItem item)
		{
			// Writes seven attributes in a fixed order, with names looked up by number from a
			// string table. Two attributes always get constant values, an empty string and 0. The
			// name comes through GetElementName and the amount through GetJe, so item must cast to
			// both Element and ValuationElement or those helpers throw.
			AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (string)GetElementName(item));
			AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), (string)oD1TM3JXFcYOGxKfdN4d((object)IgqM5OJXLvU0N9yF7fOH(item)));
			AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), QZwbepJXaLNhIrlTndXQ(item));
			AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), GetJe(item));
			AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), (string)"");
			AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 0d);
			AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (string)hlfrbPJXOALuQkXHBrId(item));
		}

		/// <summary>
		/// Constant predicates that take no input and return the same value on every call.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static object GetCurProvinceConfigFile(object fileName)
		{
			// Casts to string before forwarding, so a non-string argument throws
			// InvalidCastException instead of reaching QdPath.
			return QdPath.GetCurProvinceConfigFile((string)fileName);
		}

		/// <summary>
		/// Casting to IDisposable throws for objects that do not implement it. A null target passes
		/// the cast and then throws NullReferenceException on Dispose.
		/// </summary>
		internal static void DisposeObject(object target)
		{
			((System.IDisposable)target).Dispose();
		}

		internal static bool IsNullOrEmpty(object text)
		{
			// A null argument casts to a null string, so this returns true for null as well as for
			// the empty string. Only a non-string object throws.
			return string.IsNullOrEmpty((string)text);
		}

		internal static bool StringContains(object text, object part)
		{
			// Ordinal, case-sensitive search. A null text throws NullReferenceException, a null
			// part makes Contains throw ArgumentNullException, and an empty part always gives
			// true.
			return ((string)text).Contains((string)part);
		}

		internal static uint ComputeStringHash(object text)
		{
			return bfi.ComputeStringHash((string)text);
		}

		internal static bool StringEquals(object left, object right)
		{
			// Uses the string equality operator, which compares by value and ordinally. Two nulls
			// are equal, and null never equals an empty string.
			return (string)left == (string)right;
		}

		internal static void ClearGcgkDictionary(object dictionary)
		{
			((System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.Model.GcgkItem>)dictionary).Clear();
		}

		internal static object GetGcms(object catalog)
		{
			return ((GcCatalog)catalog).Gcms;
		}

		internal static object GetElementName(object element)
		{
			return ((Element)element).Name;
		}

		internal static object ToLower(object text)
		{
			// ToLower here and ToUpper below use the current culture, so some letters can map
			// differently between machines.
			return ((string)text).ToLower();
		}

		internal static bool EnumeratorMoveNext(object enumerator)
		{
			// MoveNext must return true before Current is valid. Once it returns false, the
			// enumeration is finished.
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		internal static object GetKeyValueValue(object keyValue)
		{
			return ((GcKeyValue)keyValue).Value;
		}

		internal static double RoundValue(double value, int digits)
		{
			return GcMathEx.Round(value, digits);
		}

		internal static object GetWorkspaceDocument(object workspace)
		{
			return ((IDocumentWorkspace)workspace).Document;
		}

		internal static object GetWorkspaceCalcer(object workspace)
		{
			return ((IDocumentWorkspace)workspace).Calcer;
		}

		internal static void CalcElement(object calcer, object element, bool flag)
		{
			((ICalcer)calcer).CalcElement((Element)element, flag);
		}

		internal static object ParseXDocument(object text)
		{
			// XDocument.Parse throws XmlException when the text is not well-formed XML.
			return XDocument.Parse((string)text);
		}

		/// <summary>
		/// Lets static callers run the exporter's WriteProjectInfo on a parsed document. The
		/// exporter must be an instance of this class.
		/// </summary>
		internal static void ProcessDocument(object exporter, object document)
		{
			((重庆全国导则导出)exporter).WriteProjectInfo((XDocument)document);
		}

		/// <summary>
		/// Encoding and Indent must be set before CreateXmlWriter is called with these settings, or
		/// they do not affect the output.
		/// </summary>
		internal static void SetWriterEncoding(object settings, object encoding)
		{
			((System.Xml.XmlWriterSettings)settings).Encoding = (System.Text.Encoding)encoding;
		}

		internal static void SetWriterIndent(object settings, bool indent)
		{
			((System.Xml.XmlWriterSettings)settings).Indent = indent;
		}

		internal static object CreateXmlWriter(object stream, object settings)
		{
			// Output may stay buffered until the writer is flushed or disposed, for example
			// through DisposeObject.
			return System.Xml.XmlWriter.Create((System.IO.Stream)stream, (System.Xml.XmlWriterSettings)settings);
		}

		internal static void SaveXDocument(object document, object writer)
		{
			((System.Xml.Linq.XDocument)document).Save((System.Xml.XmlWriter)writer);
		}

		internal static object ToXName(object name)
		{
			// Uses the implicit string conversion, which accepts a plain local name or the
			// expanded {namespace}local form.
			return (System.Xml.Linq.XName)(string)name;
		}

		internal static void AddToContainer(object container, object content)
		{
			((System.Xml.Linq.XContainer)container).Add(content);
		}

		internal static decimal ToDecimal(double value)
		{
			// Throws OverflowException for NaN, infinities or magnitudes beyond the decimal range.
			return (decimal)value;
		}

		internal static object GetRoot(object document)
		{
			// Root is null when the document has no root element.
			return ((System.Xml.Linq.XDocument)document).Root;
		}

		internal static object GetGcInfo(object document)
		{
			return ((Document)document).GcInfo;
		}

		internal static object GetBzlb(object info)
		{
			return ((GcInfo)info).BZLB;
		}

		internal static object GetJjlx(object info)
		{
			return ((GcInfo)info).JJLX;
		}

		internal static GcPayTaxMode GetPayTaxMode(object document)
		{
			return ((Document)document).PayTaxMode;
		}

		internal static int ConvertPayTaxModeToInt(GcPayTaxMode mode)
		{
			return QdProjectHelper.ConvertPayTaxModeToInt(mode);
		}

		internal static long GetIdent(object element)
		{
			return ((Element)element).Ident;
		}

		internal static object GetGcClTable(object document)
		{
			return ((Document)document).GcClTable;
		}

		internal static bool RegexIsMatch(object regex, object text)
		{
			// IsMatch only tests. Match returns a Match whose named groups are then read through
			// GetGroups, GetGroup and GetCaptureValue.
			return ((System.Text.RegularExpressions.Regex)regex).IsMatch((string)text);
		}

		internal static object RegexMatch(object regex, object text)
		{
			return ((System.Text.RegularExpressions.Regex)regex).Match((string)text);
		}

		internal static object GetGroups(object match)
		{
			return ((System.Text.RegularExpressions.Match)match).Groups;
		}

		internal static object GetGroup(object groups, object name)
		{
			// An unknown group name does not throw. It yields a group whose Success is false and
			// whose Value is empty, so GetCaptureValue returns an empty string.
			return ((System.Text.RegularExpressions.GroupCollection)groups)[(string)name];
		}

		internal static object GetCaptureValue(object capture)
		{
			return ((System.Text.RegularExpressions.Capture)capture).Value;
		}

		internal static int ParseInt(object text)
		{
			// Parses with the current culture and throws FormatException for non-numeric text.
			// Values outside the int range, such as "2147483648", throw OverflowException.
			return int.Parse((string)text);
		}

		internal static object GetSimpleVer()
		{
			return AppUtils.GetSimpleVer();
		}

		/// <summary>
		/// args must be an object array, and each {n} placeholder picks args[n]. For example,
		/// "{0}-{1}" with "a" and "b" gives "a-b", and a placeholder index past the end throws
		/// FormatException.
		/// </summary>
		internal static object FormatArray(object format, object args)
		{
			return string.Format((string)format, (object[])args);
		}

		internal static object Format3(object format, object arg0, object arg1, object arg2)
		{
			return string.Format((string)format, arg0, arg1, arg2);
		}

		internal static object GetProjectFilePath(object fileName)
		{
			return QdPath.GetProjectFilePath((string)fileName);
		}

		internal static DateTime GetCreationTime(object path)
		{
			// File.GetCreationTime does not throw for a path that does not exist. It returns a
			// fixed default time instead.
			return System.IO.File.GetCreationTime((string)path);
		}

		internal static object GetUtf8()
		{
			return System.Text.Encoding.UTF8;
		}

		/// <summary>
		/// GetBytes writes no byte order mark. Chained with ToBase64, "ab" becomes bytes 0x61 0x62
		/// and then "YWI=".
		/// </summary>
		internal static object GetBytes(object encoding, object text)
		{
			return ((System.Text.Encoding)encoding).GetBytes((string)text);
		}

		internal static object ToBase64(object bytes)
		{
			return System.Convert.ToBase64String((byte[])bytes);
		}

		/// <summary>
		/// WMI reads go in steps. GetInstances or SearcherGet returns a collection and
		/// GetManagementEnumerator walks it. ManagementMoveNext must succeed before
		/// GetManagementCurrent. A value is then read through GetProperties, GetProperty and
		/// GetPropertyValue, or directly through GetManagementValue.
		/// </summary>
		internal static object GetInstances(object managementClass)
		{
			return ((System.Management.ManagementClass)managementClass).GetInstances();
		}

		internal static object GetManagementEnumerator(object collection)
		{
			return ((System.Management.ManagementObjectCollection)collection).GetEnumerator();
		}

		internal static object GetManagementCurrent(object enumerator)
		{
			return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
		}

		internal static object GetProperties(object managementObject)
		{
			return ((System.Management.ManagementBaseObject)managementObject).Properties;
		}

		internal static object GetProperty(object properties, object name)
		{
			return ((System.Management.PropertyDataCollection)properties)[(string)name];
		}

		internal static object GetPropertyValue(object property)
		{
			return ((System.Management.PropertyData)property).Value;
		}

		internal static bool ManagementMoveNext(object enumerator)
		{
			return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
		}

		internal static object SearcherGet(object searcher)
		{
			return ((System.Management.ManagementObjectSearcher)searcher).Get();
		}

		internal static object GetManagementValue(object managementObject, object name)
		{
			// The indexer throws ManagementException when the object has no property of that name.
			// A property that exists may still hold null.
			return ((System.Management.ManagementBaseObject)managementObject)[(string)name];
		}

		internal static object Trim(object text)
		{
			// Removes only leading and trailing white space, not white space inside the text.
			return ((string)text).Trim();
		}

		internal static object Concat2(object first, object second)
		{
			// string.Concat treats a null argument as empty, so Concat2(null, "x") gives "x". The
			// same holds for Concat3.
			return string.Concat((string)first, (string)second);
		}

		internal static bool UseNewAccuracy()
		{
			// Reads the application setting on every call, so a changed setting affects the next
			// call.
			return AppSetting.使用新精度保留;
		}

		internal static object GetDefWsRule()
		{
			return GcDefaultSetting.DefWsRule;
		}

		internal static int GetElementAccuracy(object first, object second, object third, int defaultValue)
		{
			return ProjectCalcAccuracyHelper.GetElementAccuracy((string)first, (string)second, (string)third, defaultValue);
		}

		internal static double ToParseDouble(object text)
		{
			return StringExtension.ToParseDouble((string)text);
		}

		internal static object GetKeyValueMc(object keyValue)
		{
			return ((GcKeyValue)keyValue).MC;
		}

		internal static object GetCatalogInfo(object catalog)
		{
			return ((GcCatalog)catalog).Info;
		}

		internal static object GetRation(object info)
		{
			return ((TempleteInfo)info).Ration;
		}

		internal static object GetGclx(object info)
		{
			return ((GcInfo)info).GCLX;
		}

		internal static object GetInfoName(object info)
		{
			return ((IInfoBase)info).Name;
		}

		internal static object ToUpper(object text)
		{
			return ((string)text).ToUpper();
		}

		internal static double GetInfoItemValue(object item)
		{
			return ((IInfoItem)item).Value;
		}

		/// <summary>
		/// Casts to the exact generic list type, so a list with a different element type fails the
		/// cast.
		/// </summary>
		internal static int GetDxgcCount(object list)
		{
			return ((GList<Dxgc>)list).Count;
		}

		internal static void HzAutoDetect(object helper, object element, ClHzXmLy source, bool first, bool second)
		{
			((ClHzHelper)helper).HzAutoDetect((Element)element, source, first, second);
		}

		internal static object GetClHzList(object helper)
		{
			return ((ClHzHelper)helper).ClHzList;
		}

		internal static double GetJe(object element)
		{
			return ((ValuationElement)element).JE;
		}

		internal static object GetBz(object element)
		{
			return ((CustomValueElement)element).Bz;
		}

		internal static int GetDwgcCount(object list)
		{
			return ((GList<Dwgc>)list).Count;
		}

		internal static bool IsQdjj(object catalog)
		{
			return ((GcCatalog)catalog).IsQdjj();
		}

		internal static object GetFyTables(object catalog)
		{
			return ((GcCatalog)catalog).FyTables;
		}

		internal static object GetZjHz(object tables)
		{
			return ((FyTableList)tables).ZjHz();
		}

		internal static object GetFyItems(object table)
		{
			return ((FyTable)table).FyItems;
		}

		internal static object GetFyItemBl(object item)
		{
			return ((FyItem)item).BL;
		}

		internal static object GetFyItemJss(object item)
		{
			return ((FyItem)item).JSS;
		}

		internal static int GetClHzItemCount(object list)
		{
			return ((System.Collections.Generic.List<ClHzItem>)list).Count;
		}

		internal static bool HasAttributes(object element)
		{
			return ((XElement)element).HasAttributes;
		}

		internal static object GetFyItemMc(object item)
		{
			return ((FyItem)item).MC;
		}

		internal static object GetCsItems(object catalog)
		{
			return ((GcCatalog)catalog).CsItems;
		}

		internal static object GetXmItems(object catalog)
		{
			return ((GcCatalog)catalog).XmItems;
		}

		internal static object GetXmItemBh(object item)
		{
			return ((XmItem)item).BH;
		}

		internal static object GetXmItemMc(object item)
		{
			return ((XmItem)item).MC;
		}

		internal static object GetXmTz(object item)
		{
			return ((XmItem)item).XmTz;
		}

		internal static bool XmTzUseText(object xmTz)
		{
			return ((XmTz)xmTz).UseText;
		}

		internal static object GetXmTzText(object xmTz)
		{
			return ((XmTz)xmTz).Text;
		}

		/// <summary>
		/// Same placeholder rules as FormatArray, with exactly two arguments: "{1}{0}" with "a" and
		/// "b" gives "ba".
		/// </summary>
		internal static object Format2(object format, object arg0, object arg1)
		{
			return string.Format((string)format, arg0, arg1);
		}

		internal static object Concat3(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static object RemoveLastChar(object text)
		{
			return StringExtension.RemoveLastChar((string)text);
		}

		internal static object GetXmItemGznr(object item)
		{
			return ((XmItem)item).GZNR;
		}

		internal static object GetXmItemDw(object item)
		{
			return ((XmItem)item).DW;
		}

		/// <summary>
		/// These numeric reads return the stored doubles with no rounding here. Callers that need a
		/// fixed precision pass the value through RoundValue.
		/// </summary>
		internal static double GetXmItemSl(object item)
		{
			return ((XmItem)item).SL;
		}

		internal static double GetXmItemDj(object item)
		{
			return ((XmItem)item).DJ;
		}

		internal static double GetXmItemMaxPrice(object item)
		{
			return ((XmItem)item).MaxPrice;
		}
	}
}
