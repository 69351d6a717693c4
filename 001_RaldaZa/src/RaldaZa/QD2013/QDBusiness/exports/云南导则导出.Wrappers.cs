using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{

    public partial class 云南导则导出
    {
        /// <summary>
        /// Always returns true, so a caller can take a condition from a method call rather than a
        /// literal.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }
        /// <summary>
        /// Always returns false; it is the counterpart of AlwaysTrue.
        /// </summary>
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// The object argument is cast to String, so any other type throws InvalidCastException.
        /// </summary>
        internal static object GetProvinceConfigFile(object fileName)
        {
                return QdPath.GetCurProvinceConfigFile((String)fileName);
        }
        /// <summary>
        /// A null or non-string reference that casts to null counts as empty here; a non-string
        /// object throws on the cast.
        /// </summary>
        internal static bool IsNullOrEmpty(object text)
        {
                return string.IsNullOrEmpty((String)text);
        }
        /// <summary>
        /// Unlike IsNullOrEmpty, a null text throws here, so check for null first when the value
        /// may be missing.
        /// </summary>
        internal static bool StringContains(object text, object value)
        {
                return ((String)text).Contains((String)value);
        }
        /// <summary>
        /// Uses string value equality, so two null references compare equal and null never equals
        /// an empty string.
        /// </summary>
        internal static bool StringEquals(object left, object right)
        {
                return (String)left == (String)right;
        }
        /// <summary>
        /// 32-bit FNV-1a hash: start from the offset basis 2166136261, then XOR each UTF-16 char
        /// and multiply by 16777619.
        /// </summary>
        internal static uint ComputeStringHash(object text)
        {
                String value = (String)text;
                // A null or empty string returns this starting value unchanged, so both hash to
                // 2166136261.
                uint hash = 2166136261u;
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        // The multiply overflows on purpose and wraps modulo 2^32; this relies on
                        // the default unchecked context, and a checked build would throw
                        // OverflowException here.
                        hash = (value[i] ^ hash) * 16777619u;
                    }
                }
                return hash;
        }
        internal static void ClearGcgkItems(object dictionary)
        {
                ((Dictionary<String, GcgkItem>)dictionary).Clear();
        }
        internal static object GetGcms(object catalog)
        {
                return ((GcCatalog)catalog).Gcms;
        }
        internal static object GetElementName(object element)
        {
                return ((Element)element).Name;
        }
        /// <summary>
        /// Culture-sensitive lowercasing using the current thread culture; a null text throws.
        /// </summary>
        internal static object ToLower(object text)
        {
                return ((String)text).ToLower();
        }
        internal static bool MoveNext(object enumerator)
        {
                return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        internal static object GetWorkspaceDocument(object workspace)
        {
                return ((IDocumentWorkspace)workspace).Document;
        }
        internal static object GetWorkspaceCalcer(object workspace)
        {
                return ((IDocumentWorkspace)workspace).Calcer;
        }
        internal static void CalcElement(object calcer, object element, bool option)
        {
                ((ICalcer)calcer).CalcElement((Element)element, option);
        }
        /// <summary>
        /// Throws XmlException when the text is not well-formed XML, and fails on null.
        /// </summary>
        internal static object ParseXDocument(object xml)
        {
                return XDocument.Parse((String)xml);
        }
        internal static void CallWriteDocumentContent(object exporter, object document)
        {
                ((云南导则导出)exporter).ExportToDocument((XDocument)document);
        }
        /// <summary>
        /// Set all writer settings before CreateXmlWriter, because the writer takes its settings
        /// when it is created.
        /// </summary>
        internal static void SetWriterEncoding(object settings, object encoding)
        {
                ((XmlWriterSettings)settings).Encoding = (Encoding)encoding;
        }
        internal static void SetWriterIndent(object settings, bool indent)
        {
                ((XmlWriterSettings)settings).Indent = indent;
        }
        /// <summary>
        /// The caller owns the returned writer and the stream. It must flush or dispose the writer,
        /// or buffered output may never reach the stream.
        /// </summary>
        internal static object CreateXmlWriter(object stream, object settings)
        {
                return XmlWriter.Create((Stream)stream, (XmlWriterSettings)settings);
        }
        /// <summary>
        /// Writes through the given writer without closing it, so the caller still decides when to
        /// flush and dispose.
        /// </summary>
        internal static void SaveXDocument(object document, object writer)
        {
                ((XDocument)document).Save((XmlWriter)writer);
        }
        /// <summary>
        /// Converts through the implicit string-to-XName operator; a name that is not a valid XML
        /// name throws when it is converted.
        /// </summary>
        internal static object ToXName(object name)
        {
                return (XName)(String)name;
        }
        internal static void AddContent(object container, object content)
        {
                ((XContainer)container).Add(content);
        }
        /// <summary>
        /// Throws OverflowException for NaN, infinity or magnitudes beyond the decimal range. Only
        /// about 15 significant digits survive, so 0.1 becomes 0.1m and not its exact binary value.
        /// </summary>
        internal static decimal DoubleToDecimal(double value)
        {
                return (decimal)value;
        }
        /// <summary>
        /// Every int fits in decimal exactly, so this conversion cannot fail.
        /// </summary>
        internal static decimal IntToDecimal(int value)
        {
                return (decimal)value;
        }
        internal static object GetKeyValueValue(object item)
        {
                return ((GcKeyValue)item).Value;
        }
        internal static object GetRoot(object document)
        {
                return ((XDocument)document).Root;
        }
        internal static object GetGcInfo(object document)
        {
                return ((Document)document).GcInfo;
        }
        internal static object GetJjlx(object info)
        {
                return ((GcInfo)info).JJLX;
        }
        internal static int GetDxgcCount(object list)
        {
                return ((GList<Dxgc>)list).Count;
        }
        internal static object ToStr(object value)
        {
                return ObjExtension.ToStr(value);
        }
        internal static object GetBzlb(object info)
        {
                return ((GcInfo)info).BZLB;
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
        internal static object ToGuideInfoTable(object document)
        {
                return DocumentUntils.转为导则信息表((Document)document);
        }
        internal static object GetKeyValueMc(object item)
        {
                return ((GcKeyValue)item).MC;
        }
        internal static double GetJe(object element)
        {
                return ((ValuationElement)element).JE;
        }
        internal static int GetDwgcCount(object list)
        {
                return ((GList<Dwgc>)list).Count;
        }
        /// <summary>
        /// A null string gives 0, but text that is not a number throws FormatException. The decimal
        /// separator follows the current culture, so "1.5" can fail under a culture that uses a
        /// comma.
        /// </summary>
        internal static double ToDouble(object text)
        {
                return Convert.ToDouble((String)text);
        }
        internal static object GetFlTable(object catalog)
        {
                return ((GcCatalog)catalog).FlTable;
        }
        internal static object GetFlItems(object table)
        {
                return ((FlTable)table).FlItems;
        }
        internal static object GetFyTables(object catalog)
        {
                return ((GcCatalog)catalog).FyTables;
        }
        internal static object GetZjHz(object tables)
        {
                return ((FyTableList)tables).ZjHz();
        }
        internal static object GetFyTableItems(object table)
        {
                return ((FyTable)table).FyItems;
        }
        internal static object GetFyCs(object tables)
        {
                return ((FyTableList)tables).FyCs();
        }
        internal static object GetQtfy(object tables)
        {
                return ((FyTableList)tables).Qtfy();
        }
        internal static object GetZlj(object tables)
        {
                return ((FyTableList)tables).Zlj();
        }
        internal static object GetClzgdj(object tables)
        {
                return ((FyTableList)tables).Clzgdj();
        }
        internal static object GetZygczgj(object tables)
        {
                return ((FyTableList)tables).Zygczgj();
        }
        internal static object GetLxItems(object catalog)
        {
                return ((GcCatalog)catalog).LxItems;
        }
        internal static object GetZcbfwf(object tables)
        {
                return ((FyTableList)tables).Zcbfwf();
        }
        internal static object GetFyItemBl(object item)
        {
                return ((FyItem)item).BL;
        }
        internal static object GetFyItemJss(object item)
        {
                return ((FyItem)item).JSS;
        }
        internal static void HzAutoDetect(object helper, object element, ClHzXmLy source, bool firstOption, bool secondOption)
        {
                ((ClHzHelper)helper).HzAutoDetect((Element)element, source, firstOption, secondOption);
        }
        internal static object GetClHzList(object helper)
        {
                return ((ClHzHelper)helper).ClHzList;
        }
        internal static bool IsZycl(object item)
        {
                return ((ClHzBaseItem)item).IsZycl;
        }
        internal static bool IsBcp(object item)
        {
                return ((ClHzItem)item).IsBcp;
        }
        /// <summary>
        /// Returns null when no child has that name, so check the result before using it.
        /// </summary>
        internal static object GetChildElement(object container, object name)
        {
                return ((XContainer)container).Element((XName)name);
        }
        internal static int GetIndexInList(object element)
        {
                return ((Element)element).IndexInList();
        }
        internal static object GetFlItemMc(object item)
        {
                return ((FlBaseItem)item).Mc;
        }
        internal static object GetFyItemLx(object item)
        {
                return ((FyItem)item).LX;
        }
        /// <summary>
        /// A null string gives 0. Non-numeric text throws FormatException, and values outside the
        /// Int32 range throw OverflowException; "12.5" is also rejected.
        /// </summary>
        internal static int ToInt32(object text)
        {
                return Convert.ToInt32((String)text);
        }
        internal static object GetFyItemBh(object item)
        {
                return ((FyItem)item).BH;
        }
        internal static object GetFyItemMc(object item)
        {
                return ((FyItem)item).MC;
        }
        internal static double GetFyItemJs(object item)
        {
                return ((FyItem)item).JS;
        }
        internal static double GetFyItemFl(object item)
        {
                return ((FyItem)item).FL;
        }
        internal static object GetFyItemBz(object item)
        {
                return ((FyItem)item).Bz;
        }
        internal static bool GetFyItemBkjz(object item)
        {
                return ((FyItem)item).Bkjz;
        }
        internal static object GetCustomValueBz(object element)
        {
                return ((CustomValueElement)element).Bz;
        }
        internal static object GetCatalogXmItems(object catalog)
        {
                return ((GcCatalog)catalog).XmItems;
        }
#if SECOND_COPY
        internal static object GetInfoName(object info)
        {
                return ((IInfoBase)info).Name;
        }
#endif
        /// <summary>
        /// Culture-sensitive uppercasing using the current thread culture; a null text throws.
        /// </summary>
        internal static object ToUpper(object text)
        {
                return ((String)text).ToUpper();
        }
        internal static double GetInfoItemValue(object item)
        {
                return ((IInfoItem)item).Value;
        }
        internal static object GetXmItemBh(object item)
        {
                return ((XmItem)item).BH;
        }
        internal static object GetXmItemMc(object item)
        {
                return ((XmItem)item).MC;
        }
        internal static object GetXmItemXmTz(object item)
        {
                return ((XmItem)item).XmTz;
        }
        internal static bool GetXmTzUseText(object feature)
        {
                return ((XmTz)feature).UseText;
        }
        internal static object GetXmTzText(object feature)
        {
                return ((XmTz)feature).Text;
        }
        /// <summary>
        /// The format uses {0} and {1}. A null format throws, and a placeholder index of 2 or more
        /// throws FormatException.
        /// </summary>
        internal static object FormatTwo(object format, object firstArg, object secondArg)
        {
                return string.Format((String)format, firstArg, secondArg);
        }
        /// <summary>
        /// String concatenation treats a null part as empty, so ("a", null, "b") gives "ab".
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
                return (String)first + (String)second + (String)third;
        }
        internal static object RemoveLastChar(object text)
        {
                return ((String)text).RemoveLastChar();
        }
        internal static object GetXmItemDw(object item)
        {
                return ((XmItem)item).DW;
        }
        internal static double GetXmItemSl(object item)
        {
                return ((XmItem)item).SL;
        }
        internal static double GetXmItemDj(object item)
        {
                return ((XmItem)item).DJ;
        }
        internal static double GetXmItemHj(object item)
        {
                return ((XmItem)item).HJ;
        }
        internal static XmZjfs GetXmItemZjfs(object item)
        {
                return ((XmItem)item).ZJFS;
        }
        /// <summary>
        /// Only {0} is valid in the format. A null argument is rendered as an empty string.
        /// </summary>
        internal static object FormatOne(object format, object arg)
        {
                return string.Format((String)format, arg);
        }
        /// <summary>
        /// A null part is treated as empty, so the result is never null.
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
                return (String)first + (String)second;
        }
        internal static object GetChildXmItems(object item)
        {
                return ((XmItem)item).XmItems;
        }
        internal static object GetXmItemZhdjFy(object item)
        {
                return ((XmItem)item).ZhdjFy;
        }
        internal static bool IsFyTableEmpty(object table)
        {
                return ((FyTable)table).IsEmpty();
        }
        internal static object CalcZhdjByXmItem(object helper, object item)
        {
                return ((IProjectCalctorHelper)helper).CalcZhdjByXmItem((XmItem)item);
        }
        internal static double GetXmItemRgSfXs(object item)
        {
                return ((XmItem)item).RgSfXs;
        }
        internal static object GetXmItemHlItems(object item)
        {
                return ((XmItem)item).HLItems;
        }
        internal static object GetClItemBh(object item)
        {
                return ((ClItem)item).BH;
        }
        internal static int GetHlCount(object item)
        {
                return ((ClHzItem)item).HlCount;
        }
        internal static bool HasJjcl(object item)
        {
                return ((ClHzItem)item).HasJjcl;
        }
        internal static double GetClItemSl(object item)
        {
                return ((ClItem)item).SL;
        }
        internal static bool IsHlItemZycl(object item)
        {
                return ((HLItem)item).Zycl;
        }
        internal static bool IsHlItemJjCl(object item)
        {
                return ((HLItem)item).IsJjCl;
        }
        internal static object GetFyItemChildren(object item)
        {
                return ((FyItem)item).FyItems;
        }
        internal static object GetFyItemDw(object item)
        {
                return ((FyItem)item).DW;
        }
        internal static double GetFyItemSl(object item)
        {
                return ((FyItem)item).SL;
        }
        internal static double GetFyItemDj(object item)
        {
                return ((FyItem)item).DJ;
        }
        internal static object GetFyItemXmbm(object item)
        {
                return ((FyItem)item).XMBM;
        }
        internal static object GetCsItems(object catalog)
        {
                return ((GcCatalog)catalog).CsItems;
        }
        internal static object GetFyItemSq(object item)
        {
                return ((FyItem)item).SQ;
        }
        internal static double GetXmValueStoreDj(object info)
        {
                return ((XmValueStoreInfo)info).DJ;
        }
        internal static double GetFyItemHj(object item)
        {
                return ((FyItem)item).HJ;
        }
        internal static object GetXmItemLb(object item)
        {
                return ((XmItem)item).LB;
        }
    }
}
