/*
 * Builds part of an imported project tree from XML. AppendFxgcChildren walks nested XML elements
 * under a given Fxgc node. It creates one child item per nested element and recurses while an
 * element has further nested elements of the same name. Otherwise it hangs leaf items on the node
 * through AppendXms, then refreshes amounts with UpdateJe. The ref bag carries a running sequence
 * string xh that grows during the walk, and the ref bah supplies the resource pool passed to
 * AppendXms. Most remaining static members are thin helpers that cast object arguments to a model,
 * XML or settings type and perform one read, write or call.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
	public partial class 导入云南导则20200729 : YnDzTranf, RaldaZa.Framework.Common.IFjDzTranf
	{
		/// <summary>
		/// Fills XmOrMuLu from xe. Elements of the first looked-up name are treated as nested
		/// groups, and elements of the second name as leaf items. A group becomes a ZFxgc child and
		/// is either filled recursively or given its leaf items, and every node's amount is
		/// refreshed once its contents are in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AppendFxgcChildren(XElement xe, Fxgc XmOrMuLu, ref 导入云南导则20200729.bag b, ref 导入云南导则20200729.bah n)
		{
			// Sibling counter that starts at 1 and advances only for non-null elements, so
			// processed children are numbered 1, 2, 3 in document order.
			int num = 1;
			IEnumerable<XElement> enumerable = xe.Elements(XName.Get(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272194)));
			// No nested groups means xe is a leaf: its items go straight into the parent's list,
			// the parent's amount is refreshed, and the method returns without creating any child
			// node.
			if (!enumerable.Any<XElement>())
			{
				AppendXms(XmOrMuLu, xe.Elements(XName.Get(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272212))), (XmList)XmOrMuLu.XmItems, n.allResource, null);
				// Runs after AppendXms so the parent's JE reflects the items just added.
				XmOrMuLu.UpdateJe();
				return;
			}
			foreach (XElement xe2 in enumerable)
			{
				// Skipping a null entry here also skips the counter increment, so it does not
				// consume a sequence number.
				if (xe2 == null)
				{
					continue;
				}
				// Appends the separator string and the current counter to the shared xh. Because b
				// is passed by ref, recursive calls and later siblings all see this change.
				b.xh = b.xh + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(108) + num;
				num++;
				// The child is obtained from the parent's NewItem rather than constructed here.
				ZFxgc zfxgc = XmOrMuLu.NewItem();
				zfxgc.Name = xe2.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466));
				// Level rule: under a ZFxgc parent, the level is the value from
				// Ki6XqbcDR3QHP6WSfwRh for that parent plus one. Under any other Fxgc, the level
				// is fixed at 2.
				if (XmOrMuLu is ZFxgc)
				{
					zfxgc.Level = Ki6XqbcDR3QHP6WSfwRh(XmOrMuLu) + 1;
				}
				else
				{
					zfxgc.Level = 2;
				}
				// Recurses with the same bag and bah by ref when this child has its own nested
				// groups, so xh keeps growing down the branch.
				if (xe2.Elements(XName.Get(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272194))).Any<XElement>())
				{
					AppendFxgcChildren(xe2, zfxgc, ref b, ref n);
				}
				else
				{
					// Only for leaf children, and only when IsCx is set and CxProjectData is
					// non-empty, fee data is fetched with xh as it stands at this point, before
					// the child's items are appended.
					if (IsCx && CxProjectData.IsNotNullOrEmpty())
					{
						DocumentUntils.GetFybForDxgcByDz(zfxgc, CxProjectData, b.xh);
					}
					// XmItems is cast to XmList. If the list is of another type, the cast throws
					// InvalidCastException.
					AppendXms(zfxgc, xe2.Elements(XName.Get(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272212))), (XmList)zfxgc.XmItems, n.allResource, null);
				}
				// Refreshes each child's amount after its subtree or items have been built.
				zfxgc.UpdateJe();
			}
		}

		/// <summary>
		/// Passes Xm unchanged to Xo7rANypP58 and adds no logic of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessDwgc(Dwgc Xm)
		{
			Xo7rANypP58(Xm);
		}

		/// <summary>
		/// Returns the constant true. NoInlining keeps it as a real call at runtime.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		/// <summary>
		/// Returns the constant false, also kept as a real call by NoInlining.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Casts element to XElement and name to string. A wrong argument type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAttribString(object element, object name)
		{
			return ((XElement)element).AttribAsString((string)name);
		}

		/// <summary>
		/// A null text throws NullReferenceException, and a null part throws ArgumentNullException
		/// from string.Contains.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringContains(object text, object part)
		{
			return ((string)text).Contains((string)part);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogInfo(object catalog)
		{
			return ((GcCatalog)catalog).Info;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurProvince()
		{
			return AppSetting.CurProvince;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteProvince(object templete, object value)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)templete).Province = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentGcInfo(object document)
		{
			return ((Document)document).GcInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGcInfoJslx(object info, object value)
		{
			((GcInfo)info).JSLX = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElementName(object element, object value)
		{
			((RaldaZa.QD2013.Model.Element)element).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGcInfoJjlx(object info, object value)
		{
			((GcInfo)info).JJLX = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDocumentInterfaceCode(object document, object value)
		{
			((Document)document).InterfaceCode = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDocumentFirstGuideIdent(object document, bool value)
		{
			((Document)document).FirstGuideIdent = value;
		}

		/// <summary>
		/// Uses the string-to-XName conversion. XName instances are atomized, so equal names yield
		/// the same object, which XNameEquals depends on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToXName(object name)
		{
			return (XName)(string)name;
		}

		/// <summary>
		/// Returns the first child with the given name, or null if there is none. The argument must
		/// already be an XName, for example one produced by ToXName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildElement(object container, object name)
		{
			return ((XContainer)container).Element((XName)name);
		}

		/// <summary>
		/// Reads the current pay-tax mode. PayTaxModeToStr turns such a value into its string form
		/// through QdProjectHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GcPayTaxMode GetCurrentPayTaxMode()
		{
			return JjCommon.CurrentPayTaxMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PayTaxModeToStr(GcPayTaxMode mode)
		{
			return QdProjectHelper.ConvertPayTaxModeToStr(mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogGcms(object catalog)
		{
			return ((GcCatalog)catalog).Gcms;
		}

		/// <summary>
		/// Reads JE as a double. SetElementJe writes it, and UpdateElementJe recalculates it
		/// through the element's own UpdateJe.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetElementJe(object element)
		{
			return ((ValuationElement)element).JE;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ObjToStr(object value)
		{
			return RaldaZa.Framework.Extension.ObjExtension.ToStr(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyValueValue(object keyValue, object value)
		{
			((GcKeyValue)keyValue).Value = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyValueMc(object keyValue, object value)
		{
			((GcKeyValue)keyValue).MC = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGcgkItemLb(object item, object value)
		{
			((GcgkItem)item).LB = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDocumentGcgk(object document)
		{
			((Document)document).ResetGcgk();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGcInfoListing(object info)
		{
			return ((GcInfo)info).Listing;
		}

		/// <summary>
		/// Uses string.Concat on objects, where null parts count as empty. For example, ("a", 1,
		/// null) gives "a1".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElementJe(object element, double value)
		{
			((ValuationElement)element).JE = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteRation(object templete, object value)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)templete).Ration = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTempleteRation(object templete)
		{
			return ((RaldaZa.QD2013.Model.TempleteInfo)templete).Ration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogFyTables(object catalog)
		{
			return ((GcCatalog)catalog).FyTables;
		}

		/// <summary>
		/// This helper and the other FyTableList helpers below each call one named accessor on the
		/// cast list and return its result untyped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableZjHz(object tables)
		{
			return ((FyTableList)tables).ZjHz();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableItems(object table)
		{
			return ((FyTable)table).FyItems;
		}

		/// <summary>
		/// Relies on the framework's IsNotNullOrEmpty extension, while IsNullOrEmptyString uses
		/// string.IsNullOrEmpty from the base library.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotNullOrEmptyString(object text)
		{
			return ((string)text).IsNotNullOrEmpty();
		}

		/// <summary>
		/// Same call AppendFxgcChildren makes for leaf children, with the Fxgc, project data and
		/// sequence string passed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void GetFybForDxgcByDz(object fxgc, object projectData, object xh)
		{
			DocumentUntils.GetFybForDxgcByDz((Fxgc)fxgc, (string)projectData, (string)xh);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogXmItems(object catalog)
		{
			return ((GcCatalog)catalog).XmItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateElementJe(object element)
		{
			((ValuationElement)element).UpdateJe();
		}

		/// <summary>
		/// Steps a non-generic IEnumerator held as object. Together with DisposeObject, this lets a
		/// caller run an enumeration loop and release it without typed locals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EnumeratorMoveNext(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetElementName(object element)
		{
			return ((RaldaZa.QD2013.Model.Element)element).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableFyCs(object tables)
		{
			return ((FyTableList)tables).FyCs();
		}

		/// <summary>
		/// Behaves the same as GetChildElement and returns the first matching child or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFirstChildElement(object container, object name)
		{
			return ((XContainer)container).Element((XName)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXElementName(object element)
		{
			return ((XElement)element).Name;
		}

		/// <summary>
		/// XName's == compares references. Since names are atomized, equal namespace and local name
		/// compare true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool XNameEquals(object left, object right)
		{
			return (XName)left == (XName)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogCsItems(object catalog)
		{
			return ((GcCatalog)catalog).CsItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableQtf(object tables)
		{
			return ((FyTableList)tables).Qtf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableZlj(object tables)
		{
			return ((FyTableList)tables).Zlj();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableClzgdj(object tables)
		{
			return ((FyTableList)tables).Clzgdj();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableZygczgj(object tables)
		{
			return ((FyTableList)tables).Zygczgj();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogLxItems(object catalog)
		{
			return ((GcCatalog)catalog).LxItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableZcbfwf(object tables)
		{
			return ((FyTableList)tables).Zcbfwf();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyTableZxjscszgj(object tables)
		{
			return ((FyTableList)tables).ZXJSCSZGJ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDwgcGcgk(object dwgc)
		{
			((Dwgc)dwgc).ResetGcgk();
		}

		/// <summary>
		/// Forwards the document and string data to DocumentUntils.读取导则信息表 after casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReadGuideInfoTable(object document, object data)
		{
			DocumentUntils.读取导则信息表((Document)document, (string)data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseAfterNewDocument(object document)
		{
			((Document)document).OnAfterNewDocument();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsYunNanSheng20Project()
		{
			return AppSetting.IsYunNanSheng20Project();
		}

		/// <summary>
		/// String == compares by value. Two nulls are equal, and null never equals a non-null
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsYunNanSheng()
		{
			return AppSetting.IsYunNanSheng();
		}

		/// <summary>
		/// Calls GenerateStoreInfo on the element with the given StoreElementType.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void GenerateStoreInfo(object element, StoreElementType type)
		{
			((ValuationElement)element).GenerateStoreInfo(type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmptyString(object text)
		{
			return string.IsNullOrEmpty((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTempleteMbid(object templete)
		{
			return ((RaldaZa.QD2013.Model.TempleteInfo)templete).MBID;
		}

		/// <summary>
		/// Looks up a fee table on the catalog by template id. GetFyDeFyItems then reads that
		/// table's item collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyDeTableByMbId(object catalog, object mbId)
		{
			return ((GcCatalog)catalog).GetFyDeTableByMbId((string)mbId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFyDeFyItems(object table)
		{
			return ((FyDeTable)table).FyDeFyItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogPropItems(object catalog)
		{
			return ((GcCatalog)catalog).PropItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFlItemMc(object item)
		{
			return ((FlBaseItem)item).Mc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGcInfoJjlx(object info)
		{
			return ((GcInfo)info).JJLX;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTemplateItemId(object item)
		{
			return ((TemplateInfoItem)item).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteMbid(object templete, object value)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)templete).MBID = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTemplateItemName(object item)
		{
			return ((TemplateInfoItem)item).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteMbmc(object templete, object value)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)templete).MBMC = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetElementDocument(object element)
		{
			return ((RaldaZa.QD2013.Model.Element)element).GetDocument();
		}

		/// <summary>
		/// Casts the arguments and returns DocTempleteHelper.ResetFyDe's result untyped, with both
		/// string and both bool arguments in the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResetFyDe(object document, object first, object second, bool firstFlag, bool secondFlag)
		{
			return DocTempleteHelper.ResetFyDe((Document)document, (string)first, (string)second, firstFlag, secondFlag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetFyTj(object catalog, object value)
		{
			DocTempleteHelper.ResetFyTj((GcCatalog)catalog, (string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDwgcFyTablesOnly(object dwgc, bool flag)
		{
			DocTempleteHelper.ResetDwgcFyTablesOnly((Dwgc)dwgc, flag);
		}

		/// <summary>
		/// This helper and the next two each set one calculation-related flag or action on the
		/// catalog with the given bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCalcedFalse(object catalog, bool flag)
		{
			((GcCatalog)catalog).SetCalcedFalse(flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CatalogQf(object catalog, bool flag)
		{
			((GcCatalog)catalog).Qf(flag);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDisableCalc(object catalog, bool value)
		{
			((GcCatalog)catalog).DisableCalc = value;
		}

		/// <summary>
		/// Takes no arguments and forwards to gE38L3mzZd8OL.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
		}

		/// <summary>
		/// Writes the catalog's Level directly, with no checks on the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCatalogLevel(object catalog, int level)
		{
			((GcCatalog)catalog).Level = level;
		}
	}
}
