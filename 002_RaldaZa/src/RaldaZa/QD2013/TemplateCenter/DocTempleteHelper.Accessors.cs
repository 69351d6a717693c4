/*
 * Exposes property reads, property writes and method calls on documents, catalogs, fee tables,
 * templates, settings and LINQ to XML nodes through internal static methods whose parameters and
 * results are typed as object. Each method casts its arguments to a concrete type on entry and
 * then does one operation. A wrong argument type therefore raises InvalidCastException inside the
 * wrapper, and a null target raises NullReferenceException. The methods keep no state of their
 * own; the only shared values they read are AppSetting statics and the clock. Some wrappers work
 * as chains, such as ParseXml, GetRoot, GetElement, GetXmlAttribute and GetXmlAttributeValue, or
 * GetEnumeratorOf followed by GetCurrent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.价格指数;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.DataCenter.TemplateCenter;
using RaldaZa.QD2013.DataCenter.TemplateCenter.价格系数;

namespace RaldaZa.QD2013.TemplateCenter
{
    /// <summary>
    /// 与文档类相关的帮助函数
    /// </summary>
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// Casts item to GcKeyValue and value to string; a null value is stored as null, while a
        /// non-string value throws InvalidCastException before anything is assigned.
        /// </summary>
        internal static void SetKeyValueValue(object item, object value)
        {
            ((GcKeyValue)item).Value = (string)value;
        }

        /// <summary>
        /// ToLower uses the current culture, so the result can vary with the thread's locale; a
        /// null text throws NullReferenceException.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Uses the same cast pattern as the other setters: item must be a GcgkItem and value a
        /// string or null.
        /// </summary>
        internal static void SetGcgkItemBz(object item, object value)
        {
            ((GcgkItem)item).BZ = (string)value;
        }

        internal static void SetGcgkItemLb(object item, object value)
        {
            ((GcgkItem)item).LB = (string)value;
        }

        internal static void SetGcgkItemBjqlx(object item, object value)
        {
            ((GcgkItem)item).BJQLX = (string)value;
        }

        /// <summary>
        /// Returns BJQLX typed as object, so the caller has to cast it back to string.
        /// </summary>
        internal static object GetGcgkItemBjqlx(object item)
        {
            return ((GcgkItem)item).BJQLX;
        }

        /// <summary>
        /// string.Contains compares ordinally and case-sensitively, so "Abc" does not contain "a"
        /// unless both sides are first lowered, for example with ToLowerText; a null part throws
        /// ArgumentNullException.
        /// </summary>
        internal static bool ContainsText(object text, object part)
        {
            return ((string)text).Contains((string)part);
        }

        /// <summary>
        /// Returns local time, not UTC, so values depend on the machine's time zone and
        /// daylight-saving changes.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Returns the FyDeFyItems object typed as object; ClearFyDeFyItems expects such an object
        /// to be a GList&lt;FyDeFyItem&gt;.
        /// </summary>
        internal static object GetFyDeFyItems(object table)
        {
            return ((FyDeTable)table).FyDeFyItems;
        }

        /// <summary>
        /// Empties the list instance passed in, so every holder of a reference to that same
        /// instance sees it empty.
        /// </summary>
        internal static void ClearFyDeFyItems(object items)
        {
            ((GList<FyDeFyItem>)items).Clear();
        }

        /// <summary>
        /// File.Exists returns false rather than throwing for a null or empty path, an invalid
        /// path, or one the process may not read.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// The name must already be an XName object, because a cast from object applies no
        /// user-defined conversion; a plain string passed here throws InvalidCastException.
        /// Attribute returns null when the element has no such attribute.
        /// </summary>
        internal static object GetAttribute(object element, object name)
        {
            return ((XElement)element).Attribute((XName)name);
        }

        /// <summary>
        /// A null attribute, which GetAttribute returns for a missing name, throws
        /// NullReferenceException here, so a caller has to check that result for null first.
        /// </summary>
        internal static object GetAttributeValue(object attribute)
        {
            return ((XAttribute)attribute).Value;
        }

        internal static object GetTempleteInfoRation(object info)
        {
            return ((TempleteInfo)info).Ration;
        }

        /// <summary>
        /// Reads the FyDeFiles property of the Document; ClearFyDeTables expects this kind of
        /// object to be a GList&lt;FyDeTable&gt;.
        /// </summary>
        internal static object GetFyDeTables(object doc)
        {
            return ((Document)doc).FyDeFiles;
        }

        internal static void ClearFyDeTables(object tables)
        {
            ((GList<FyDeTable>)tables).Clear();
        }

        internal static void SetFyDeTableRation(object table, object value)
        {
            ((FyDeTable)table).Ration = (string)value;
        }

        internal static object GetTemplateInfoItemId(object item)
        {
            return ((TemplateInfoItem)item).ID;
        }

        internal static void SetFyDeTableMbid(object table, object value)
        {
            ((FyDeTable)table).MBID = (string)value;
        }

        internal static void SetFyDeTableZmbid(object table, object value)
        {
            ((FyDeTable)table).ZMBID = (string)value;
        }

        internal static object GetTempleteInfoLocateId(object info)
        {
            return ((TempleteInfo)info).LocateId;
        }

        internal static object GetTempleteInfoMbid(object info)
        {
            return ((TempleteInfo)info).MBID;
        }

        internal static object GetTempleteInfoMbmc(object info)
        {
            return ((TempleteInfo)info).MBMC;
        }

        internal static void SetTempleteInfoRation(object info, object value)
        {
            ((TempleteInfo)info).Ration = (string)value;
        }

        /// <summary>
        /// Forwards to ResetFyTj in this class after casting catalog to GcCatalog and fileName to
        /// string.
        /// </summary>
        internal static void CallResetFyTj(object catalog, object fileName)
        {
            ResetFyTj((GcCatalog)catalog, (string)fileName);
        }

        internal static void CatalogQf(object catalog, bool value)
        {
            ((GcCatalog)catalog).Qf(value);
        }

        internal static object GetCatalogList(object catalog)
        {
            return ((GcCatalog)catalog).GetCatalogs();
        }

        /// <summary>
        /// Goes through the non-generic IEnumerable, so a struct enumerator comes back boxed. The
        /// caller has to keep this one object and advance it with MoveNext on it, because Current
        /// is not defined before the first MoveNext. MoveNext on that reference updates the box, so
        /// the position persists between calls.
        /// </summary>
        internal static object GetEnumeratorOf(object items)
        {
            return ((IEnumerable)items).GetEnumerator();
        }

        /// <summary>
        /// Reads Current from the enumerator object returned by GetEnumeratorOf; once MoveNext has
        /// returned false, Current is not defined either.
        /// </summary>
        internal static object GetCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetReversalMbid(object catalog)
        {
            return ((GcCatalog)catalog).ReversalMbid();
        }

        internal static object GetReversalMbMc(object catalog)
        {
            return ((GcCatalog)catalog).ReversalMbMc();
        }

        /// <summary>
        /// Reads AppSetting.CurCalcHzFs on every call, so a change to that setting shows up on the
        /// next call.
        /// </summary>
        internal static 工程汇总方式 GetCurCalcHzFs()
        {
            return AppSetting.CurCalcHzFs;
        }

        /// <summary>
        /// XDocument.Parse throws XmlException for malformed text or text without a root element,
        /// and ArgumentNullException for null.
        /// </summary>
        internal static object ParseXml(object xml)
        {
            return XDocument.Parse((string)xml);
        }

        internal static object GetRoot(object document)
        {
            return ((XDocument)document).Root;
        }

        /// <summary>
        /// Accepts an XDocument or an XElement, since both derive from XContainer. It returns only
        /// the first matching child, or null when there is none. The name must be an XName object
        /// for the same reason as in GetAttribute.
        /// </summary>
        internal static object GetElement(object container, object name)
        {
            return ((XContainer)container).Element((XName)name);
        }

        /// <summary>
        /// Performs the same operation as GetAttribute, with the same XName requirement and the
        /// same null result for a missing attribute.
        /// </summary>
        internal static object GetXmlAttribute(object element, object name)
        {
            return ((XElement)element).Attribute((XName)name);
        }

        /// <summary>
        /// Performs the same operation as GetAttributeValue; a null attribute throws
        /// NullReferenceException.
        /// </summary>
        internal static object GetXmlAttributeValue(object attribute)
        {
            return ((XAttribute)attribute).Value;
        }

        internal static void SetTempleteInfoTags(object info, object value)
        {
            ((TempleteInfo)info).Tags = (string)value;
        }

        /// <summary>
        /// Because arg is typed object, the single-argument Format overload is chosen, and even an
        /// array is inserted as one value. For example, format "Item {0}" with arg 3 gives "Item
        /// 3". A format that refers to {1} throws FormatException, and a null format throws
        /// ArgumentNullException.
        /// </summary>
        internal static object FormatText(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static object GetTempleteInfoProvince(object info)
        {
            return ((TempleteInfo)info).Province;
        }

        internal static void SetTempleteInfoProvince(object info, object value)
        {
            ((TempleteInfo)info).Province = (string)value;
        }

        internal static void SetCollapse(object element, bool value)
        {
            ((GcCatalog)element).Collapse = value;
        }

        /// <summary>
        /// Forwards to InterEmptyGcCatalog in this class with both objects cast to GcCatalog; a
        /// null parent stays null after the cast.
        /// </summary>
        internal static void CallInterEmptyGcCatalog(object catalog, object parent)
        {
            InterEmptyGcCatalog((GcCatalog)catalog, (GcCatalog)parent);
        }

        /// <summary>
        /// Reads the same PropItems property as GetCatalogPropItems.
        /// </summary>
        internal static object GetDefPropItems(object catalog)
        {
            return ((GcCatalog)catalog).PropItems;
        }

        internal static void SetPropInVisible(object prop, bool value)
        {
            ((GcProp)prop).InVisible = value;
        }

        internal static void SetTempleteInfoDirMc(object info, object value)
        {
            ((TempleteInfo)info).DirMC = (string)value;
        }

        internal static void SetTempleteInfoLocateId(object info, object value)
        {
            ((TempleteInfo)info).LocateId = (string)value;
        }

        internal static void SetCatalogBm(object catalog, object value)
        {
            ((GcCatalog)catalog).Bm = (string)value;
        }

        /// <summary>
        /// Casts doc to Document and passes isCreate unchanged to NewGcCatalogBm on the catalog.
        /// </summary>
        internal static void CallNewGcCatalogBm(object catalog, object doc, bool isCreate)
        {
            ((GcCatalog)catalog).NewGcCatalogBm((Document)doc, isCreate);
        }

        internal static void SetCatalogYmc(object catalog, object value)
        {
            ((GcCatalog)catalog).YMC = (string)value;
        }

        /// <summary>
        /// Reads AppSetting.CurProvince on every call and returns it typed as object.
        /// </summary>
        internal static object GetCurProvince()
        {
            return AppSetting.CurProvince;
        }

        internal static object GetPriceRatioTbl(object dwgc)
        {
            return ((Dwgc)dwgc).PriceRatioTbl;
        }

        /// <summary>
        /// Hands the table to PriceIndexHelper.Init; the argument must be a PriceRatioTbl or the
        /// cast throws.
        /// </summary>
        internal static void InitPriceIndex(object table)
        {
            PriceIndexHelper.Init((PriceRatioTbl)table);
        }

        /// <summary>
        /// Passes the bool result of LxclTyjxXmlHelper.GenerateHelper straight back to the caller.
        /// </summary>
        internal static bool CallGenerateHelper(object dwgc)
        {
            return LxclTyjxXmlHelper.GenerateHelper((Dwgc)dwgc);
        }

        internal static void CallSaveToDwgc(object dwgc)
        {
            LxclTyjxXmlHelper.SaveToDwgc((Dwgc)dwgc);
        }

        internal static void ResetDwgcGcgk(object dwgc)
        {
            ((Dwgc)dwgc).ResetGcgk();
        }

        /// <summary>
        /// Returns the catalog's FyTables typed as object. The getters below cast such an object to
        /// FyTableList, while GetFyTableCount casts it to List&lt;FyTable&gt;.
        /// </summary>
        internal static object GetCatalogFyTables(object catalog)
        {
            return ((GcCatalog)catalog).FyTables;
        }

        /// <summary>
        /// This getter and the five after it each call one selector method on a FyTableList and
        /// return its result typed as object.
        /// </summary>
        internal static object GetZhdj(object tables)
        {
            return ((FyTableList)tables).Zhdj();
        }

        internal static object GetQtf(object tables)
        {
            return ((FyTableList)tables).Qtf();
        }

        internal static object GetFyCs(object tables)
        {
            return ((FyTableList)tables).FyCs();
        }

        internal static object GetZjHz(object tables)
        {
            return ((FyTableList)tables).ZjHz();
        }

        internal static object GetYzgj(object tables)
        {
            return ((FyTableList)tables).Yzgj();
        }

        internal static object GetZjfy(object tables)
        {
            return ((FyTableList)tables).Zjfy();
        }

        /// <summary>
        /// Forwards to GetFyTable in this class with the catalog and the file name cast to their
        /// types.
        /// </summary>
        internal static object CallGetFyTable(object catalog, object fileName)
        {
            return GetFyTable((GcCatalog)catalog, (string)fileName);
        }

        internal static bool IsYunNanSheng()
        {
            return AppSetting.IsYunNanSheng();
        }

        internal static bool IsNeiMengGu()
        {
            return AppSetting.IsNeiMengGu();
        }

        /// <summary>
        /// tables must be a List&lt;FyTable&gt; or a subclass of it; any other collection type
        /// throws InvalidCastException.
        /// </summary>
        internal static int GetFyTableCount(object tables)
        {
            return ((List<FyTable>)tables).Count;
        }

        /// <summary>
        /// Returns the int result of RemoveThis unchanged.
        /// </summary>
        internal static int RemoveObject(object obj)
        {
            return ((QObject)obj).RemoveThis();
        }

        internal static void SetFyTableInline(object table, bool value)
        {
            ((FyTable)table).Inline = value;
        }

        internal static void SetFyTableFyType(object table, FyTableType value)
        {
            ((FyTable)table).FyType = value;
        }

        /// <summary>
        /// Passes both ids as strings to TemplateManager and returns its result typed as object.
        /// </summary>
        internal static object GetDetailTemplateId(object masterId, object zmbid)
        {
            return TemplateManager.GetDetailTemplateIdInMasterTemplate((string)masterId, (string)zmbid);
        }

        internal static object GetFyTableMbid(object table)
        {
            return ((FyTable)table).MBID;
        }

        internal static object GetTemplateById(object id)
        {
            return TemplateManager.GetTemplateById((string)id);
        }

        internal static object GetFyTableFeeType(object table)
        {
            return ((FyTable)table).FeeType;
        }

        internal static object GetFyTableItems(object table)
        {
            return ((FyTable)table).FyItems;
        }

        /// <summary>
        /// List.Reverse reorders the list in place and returns nothing, so the caller keeps using
        /// the same list object.
        /// </summary>
        internal static void ReverseMementos(object mementos)
        {
            ((List<IMemento>)mementos).Reverse();
        }

        /// <summary>
        /// Returns the result of QObject.Clone typed as object, so the caller has to cast it back.
        /// </summary>
        internal static object CloneObject(object obj)
        {
            return ((QObject)obj).Clone();
        }

        internal static void ClearFyTable(object table)
        {
            ((FyTable)table).Clear();
        }

        internal static void SetFyTableMbid(object table, object value)
        {
            ((FyTable)table).MBID = (string)value;
        }

        internal static void SetFyTableMbmc(object table, object value)
        {
            ((FyTable)table).MBMC = (string)value;
        }

        internal static void SetFyTableFeeType(object table, object value)
        {
            ((FyTable)table).FeeType = (string)value;
        }

        internal static object GetTemplateInfoItemVer(object item)
        {
            return ((TemplateInfoItem)item).Ver;
        }

        /// <summary>
        /// This wrapper only casts; StringExtension.ToInt decides how null or non-numeric text is
        /// handled.
        /// </summary>
        internal static int ToIntValue(object text)
        {
            return StringExtension.ToInt((string)text);
        }

        internal static void SetFyTableVer(object table, double value)
        {
            ((FyTable)table).Ver = value;
        }

        internal static object GetCatalogPropItems(object catalog)
        {
            return ((GcCatalog)catalog).PropItems;
        }

        /// <summary>
        /// items must be a GcKeyValueList&lt;GcProp&gt; and key a string; GetValueAsString performs
        /// the lookup.
        /// </summary>
        internal static object GetPropValueAsString(object items, object key)
        {
            return ((GcKeyValueList<GcProp>)items).GetValueAsString((string)key);
        }

        internal static void SetFyTableCondition(object table, object value)
        {
            ((FyTable)table).Condition = (string)value;
        }

        internal static bool GetFyTableInline(object table)
        {
            return ((FyTable)table).Inline;
        }

        internal static void SetFyTableZMbId(object table, object value)
        {
            ((FyTable)table).ZMbId = (string)value;
        }

        internal static FyTableType GetFyTableFyType(object table)
        {
            return ((FyTable)table).FyType;
        }

        /// <summary>
        /// Forwards the bool flag unchanged to WriteToString and returns the text typed as object.
        /// </summary>
        internal static object WriteObjectToString(object obj, bool value)
        {
            return ((QObject)obj).WriteToString(value);
        }

        /// <summary>
        /// Passes text cast to string, together with the flag, to ReadFromString and returns its
        /// bool.
        /// </summary>
        internal static bool ReadObjectFromString(object obj, object text, bool value)
        {
            return ((QObject)obj).ReadFromString((string)text, value);
        }

        internal static bool IsFromDzZb(object doc)
        {
            return ((Document)doc).IsFromDzZb;
        }

        /// <summary>
        /// Empties the passed GList&lt;GcProp&gt; in place.
        /// </summary>
        internal static void ClearProps(object props)
        {
            ((GList<GcProp>)props).Clear();
        }

        internal static void SetKeyValueList(object item, object value)
        {
            ((GcKeyValue)item).ValueList = (string)value;
        }

        internal static void SetPropEditorType(object prop, object value)
        {
            ((GcProp)prop).EditorType = (string)value;
        }

        internal static void SetPropTyqffw(object prop, object value)
        {
            ((GcProp)prop).TYQFFW = (string)value;
        }

        internal static void SetPropTyqffwlb(object prop, object value)
        {
            ((GcProp)prop).TYQFFWLB = (string)value;
        }

        /// <summary>
        /// props must be a List&lt;GcProp&gt; or a subclass; the count reflects the list at the
        /// moment of the call.
        /// </summary>
        internal static int GetPropCount(object props)
        {
            return ((List<GcProp>)props).Count;
        }

        internal static object GetKeyValueList(object item)
        {
            return ((GcKeyValue)item).ValueList;
        }

        /// <summary>
        /// Both sides are cast to string before comparing, so a non-string argument throws
        /// InvalidCastException instead of being compared; ObjExtension.IsEqual defines the
        /// comparison rules.
        /// </summary>
        internal static bool IsEqualText(object left, object right)
        {
            return ObjExtension.IsEqual((string)left, (string)right);
        }
    }
}
