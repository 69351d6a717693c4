/*
 * Builds parts of an XML export with LINQ to XML. Most methods take a parent XElement, add one
 * child element with a fixed name (FeeItem, Costitem, MainResourceEntry, ProjectEntries,
 * PropertyOperation) for each item of a collection, and pass the new element to a per-item helper
 * that fills its attributes. Several of them return early on a null parent or a null collection,
 * and then add nothing. CreatePropertyOperations rebuilds the shared key-to-index map ndHT880hZft
 * on each call. GetZgClHzItems runs a material summary over a Dwgc and keeps only the items
 * flagged IsZg.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// 创建单位工程XmItem
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="xmItem"></param>
        /// <param name="zgtzList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateXmItemElement(XElement parentElement, XmItem xmItem, List<XmItem> zgtzList)
        {
            // Any failure is rethrown as a new Exception whose message is the fixed prefix plus
            // the original message; the original exception is not attached as the inner exception.
            try
            {
                // ProjectNumber is written through the amount helper from Ident, while the name,
                // remark and code go through the plain text helper.
                AddAmountAttribute(parentElement, "ProjectNumber", xmItem.Ident);
                AddAttribute(parentElement, "ProjectName", xmItem.Name);
                AddAttribute(parentElement, "remark", xmItem.Bz);
                // AMPOrder is the item's position as returned by IndexInList.
                AddIntAttribute(parentElement, "AMPOrder", xmItem.IndexInList());
                AddAttribute(parentElement, "Code", xmItem.BH);
                // The whole zgtzList is scanned. Each item whose CsGs matches this item's MC gets
                // its own ProductFeeDivisionEntry, so several matches give several entries and no
                // match gives none.
                foreach (XmItem dgTzItem in zgtzList)
                {
                    if (dgTzItem.CsGs != xmItem.MC)
                    {
                        continue;
                    }
                    XElement csTzElement = AddElement(parentElement, "ProductFeeDivisionEntry");
                    fR5rzh50OAU(csTzElement, dgTzItem);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("创建单位工程XML信息出错!" + ex.Message);
            }
        }

        /// <summary>
        /// 根据指标获取指标内容
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="dwgc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetGcgkValue(string Key, Dwgc dwgc)
        {
            // The key is stored on lambda0 before its kop member is handed to Find as the match
            // predicate.
            bey lambda0 = new bey();
            lambda0.key = Key;
            // A null dwgc and a key with no matching GcgkItem both give an empty string, so
            // callers cannot tell the two cases apart.
            if (dwgc == null)
                return "";
            // List.Find returns the first match in list order, or null when nothing matches.
            GcgkItem gcgkItem2 = dwgc.Gcms.Gcgk.Find(lambda0.kop);
            return gcgkItem2 == null ? "" : gcgkItem2.Value;
        }

        /// <summary>
        /// 根据费用表创建XML节点
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="fyTable"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateCostItemElements(XElement parentElement, FyTable fyTable)
        {
            // Each FyItem gets one Costitem in table order, and there are no null guards on either
            // argument.
            foreach(FyItem fyItem in fyTable)
            {
                XElement childEle = AddElement(parentElement, "Costitem");
                z98rzjrNVlZ(childEle, fyItem);
            }
        }

        /// <summary>
        /// 根据材料汇总列表创建XML节点
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="cZZHzs"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateClHzEntries(XElement parentNode, List<ClHzItem> cZZHzs)
        {
            // With no parent node or no list, nothing is written and no exception is raised.
            if (parentNode == null)
                return;

            if (cZZHzs == null)
                return;

            foreach (var item in cZZHzs)
            {
                // The same helper name AGDrzD0Rlj5 fills entries for both ClHzItem and ZGCL items.
                XElement itemNode = AddElement(parentNode, "MainResourceEntry");
                AGDrzD0Rlj5(itemNode, item);
            }
        }

        /// <summary>
        /// 根据ZGClTable创建XML
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="zGClTable"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateZgClEntries(XElement parentNode, ZGClTable zGClTable)
        {
            if (parentNode == null)
                return;

            if (zGClTable == null)
                return;

            // One MainResourceEntry is added per ZGCL, in table order.
            foreach (ZGCL item in zGClTable)
            {
                XElement itemNode = AddElement(parentNode, "MainResourceEntry");
                AGDrzD0Rlj5(itemNode, item);
            }

        }

        /// <summary>
        /// 根据费用表，创建XML节点
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="fyTable"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateFeeItemElements(XElement parentElement,FyTable fyTable)
        {
            if (parentElement == null)
                return;
            if (fyTable == null)
                return;

            // fyOrder is incremented before use, so numbering is 1-based: the third FyItem is
            // passed 3.
            int fyOrder = 0;
            foreach(FyItem fyItem in fyTable)
            {
                fyOrder++;
                XElement itemElement = AddElement(parentElement, "FeeItem");
                TQ4rzlOYq4u(itemElement, fyItem, fyOrder);
            }
        }
        /// <summary>
        /// 创建XML单位工程
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="cataloglist"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateFxgcEntries(XElement parentNode, CatalogList<Fxgc> cataloglist)
        {
            if (parentNode == null)
                return;

            if (cataloglist == null)
                return;

            // ProjectEntries nodes keep the catalog order of the Fxgc items that are not skipped.
            foreach (Fxgc fxgc in cataloglist)
            {
                // Fxgc entries named "子图" are left out of the export and get no
                // ProjectEntries node.
                if (fxgc.Name == "子图")
                    continue;

                XElement fxgcNode = AddElement(parentNode, "ProjectEntries");
                yn8rzOJ8LES(fxgcNode, fxgc);
            }
        }

        /// <summary>
        /// 创建XML 根据费用表
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="fyTable"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateNumberedCostItemElements(XElement parentElement, FyTable fyTable)
        {
            // fyOrder starts at 1 and is passed by ref, so CreateItemData can advance it.
            // Numbering then continues across items by however much each call changes it, rather
            // than rising by exactly one per item.
            int fyOrder = 1;
            foreach (var item in fyTable)
            {
                XElement childEle = AddElement(parentElement, "Costitem");
                CreateItemData(childEle, item, ref fyOrder);
            }
        }

        /// <summary>
        /// 缓存指标
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreatePropertyOperations(XElement xmlParentNode)
        {
            // The map is cleared first, so only indexes from this call remain.
            ndHT880hZft.Clear();
            // Indexes are 1-based. The first entry of YYlT8Sag45m gets PropertyOperation row 1 and
            // map value 1, the second gets 2, and so on.
            int i = 1;
            foreach (var item in YYlT8Sag45m)
            {
                XElement pathNode = AddElement(xmlParentNode, "PropertyOperation");
                var index = i;
                // The same index is written into the XML row and stored in the map under item.Key,
                // which keeps the two in step.
                AddAttributeRow(pathNode, item, index);
                ndHT880hZft.Add(item.Key, index);
                i++;
            }
        }

        /// <summary>
        /// 创建量工费XML节点
        /// </summary>
        /// <param name="parentElement"></param>
        /// <param name="index">调整顺序的索引号</param>
        /// <param name="clhzItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateClHzItemElement(XElement parentElement, int index = 0, ClHzItem clhzItem = null)
        {
            try
            {
                // With a null clhzItem (the default), the element is left without attributes.
                if (clhzItem != null)
                {
                    AddAttribute(parentElement, "Code", (string)Dm57ZXJidi8lK1KmKhHb(clhzItem));
                    AddAttribute(parentElement, "ProjectName", (string)Nvi7X6JiXylQlyhZ12yL(clhzItem));
                    AddAttribute(parentElement, "DataCode", (string)nHCwEUJitCGgGFcqnd08(clhzItem));
                    AddAttribute(parentElement, "ElementCode", (string)RLp4tjJiUe64duUBNswy(clhzItem));
                    AddAmountAttribute(parentElement, "UnitPriceMaterialType", mD5AWrJi9uwmH8DQrTtN(clhzItem));
                    AddAmountAttribute(parentElement, "AllElementsCode", YQGku8Jin8dJhMvH8HjK(clhzItem));
                    AddAmountAttribute(parentElement, "DataSourceId", U2R0cRJiiCGKPLZDV34J(clhzItem));
                    // The flag from cAi28RJ9fvGWtGY6MmT3 chooses which of two converters turns the
                    // same string value into the integer MeasurementCategory.
                    AddIntAttribute(parentElement, "MeasurementCategory", cAi28RJ9fvGWtGY6MmT3() ? GE8rUAWZrE2((string)Ej6i7QJiBtvcItSgS4Tl(clhzItem)) : UwDrUjiXOZ0((string)Ej6i7QJiBtvcItSgS4Tl(clhzItem)));
                    // remark is always written as an empty string.
                    AddAttribute(parentElement, "remark", "");
                    // The same flag decides whether four further attributes are added.
                    // ElementIndex and AMPOrder both receive index, which is 0 when the caller
                    // omits it.
                    if (cAi28RJ9fvGWtGY6MmT3())
                    {
                        AddIntAttribute(parentElement, "ElementIndex", index);
                        AddAttribute(parentElement, "MaterialName", (string)MVobVeJik68M3gNSrsx1(clhzItem));
                        AddAttribute(parentElement, "ElementDescription", (string)HbqmJJJienbSj3rACU7t(clhzItem));
                        AddIntAttribute(parentElement, "AMPOrder", index);
                    }
                }
            }
            catch (Exception ex)
            {

                // Errors are wrapped in the same way as in CreateXmItemElement: a fixed prefix
                // plus the original message, with no inner exception.
                throw new Exception("创建单位量工费XML信息出错!" + ex.Message);
            }


        }

        /// <summary>
        /// 根据单位工程，获取暂估材料汇总项
        /// </summary>
        /// <param name="dwgc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ClHzItem> GetZgClHzItems(Dwgc dwgc)
        {
            // The result is never null; callers get an empty list when nothing is found.
            List<ClHzItem> zgItems = new List<ClHzItem>();
            // The using block disposes the helper on every path, including the early return.
            using (ClHzHelper clHzHelper = new ClHzHelper())
            {
                // The summary covers the three sources combined by the bit flags Fbfx, Csxm and
                // Lxxm.
                clHzHelper.HzAutoDetect((Element)dwgc, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                // A null or empty summary returns the still-empty list right away.
                if (clHzHelper.ClHzList == null || clHzHelper.ClHzList.Count == 0)
                {
                    return zgItems;
                }
                foreach (ClHzItem clHzItem in clHzHelper.ClHzList)
                {
                    // Only items with IsZg set are kept, in the order the summary lists them.
                    if (clHzItem.IsZg)
                    {
                        zgItems.Add(clHzItem);
                    }
                }
            }
            return zgItems;
        }

    }

}
