/*
 * Writes fee items as flat "item" elements into XML for export. setFyList2Element walks a fee list
 * and its nested sublists depth-first, appending one element per item directly under the given
 * parent. 输出HtmlXML报表 does the same for every enabled, non-zero fee table in the project. It also
 * looks up a rate for zero-rate items from a matching item elsewhere, and passes that item's
 * children down as the lookup list for the next level. The finished "data" element is then added
 * to xed.
 */
#pragma warning disable 1591

namespace RaldaZa.QD2013.QDBusiness.exports
{
    using RaldaZa.QD2013.Model;
    using System;
    using System.Linq;

    using System.Data;
    using System.Xml.Linq;

    /// <summary>
    /// 重庆导则导出_新点修改版
    /// </summary>
    public partial class 重庆导则导出_新点修改版
    {
        /// <summary>
        /// setFyList2Element
        /// </summary>
        /// <param name="xe"></param>
        /// <param name="fyItems"></param>
        private void setFyList2Element(XElement xe, FyList fyItems)
        {
            // act is declared as null first so the lambda can call itself; every item at any depth
            // is attached to xe itself, so the output is flat rather than nested.
            System.Action<FyList> act = null;
            act = fylist =>
            {
                if (fylist == null)
                    return;

                foreach (FyItem fyItem in fylist)
                {
                    XElement xeelement = this.二级项目费用行(xe, "item");
                    this.属性新增(xeelement, "name", fyItem.BH, 20);
                    this.属性新增(xeelement, "value", this.ValueNotNull(fyItem), 20);
                    //工程或费用名称
                    this.属性新增(xeelement, "caption", fyItem.MC, 255);
                    this.文本属性新增(xeelement, "formula", fyItem.JSS, 255);
                    this.文本属性新增(xeelement, "count", fyItem.CExp, 255);
                    // Rate falls back to 100 only when the item has neither a rate nor a formula;
                    // an item with a formula but a zero rate keeps 0.
                    this.属性新增(xeelement, "rate", fyItem.FL == 0 && string.IsNullOrEmpty(fyItem.JSS) ? 100 : fyItem.FL);
                    this.属性新增(xeelement, "type", this.子项类型(fyItem.MC));
                    this.文本属性新增(xeelement, "summary", fyItem.Bz, 255);

                    // 递归
                    act((FyList)fyItem.FyItems);
                }
            };
            act(fyItems);
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="dwgc"></param>
        /// <param name="xed"></param>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public bool 输出HtmlXML报表(Model.Dwgc dwgc, System.Xml.Linq.XElement xed, ref string FileName)
        {
            System.Xml.Linq.XElement xe = new System.Xml.Linq.XElement("data");

            foreach (GcCatalog gc in dwgc)
            {
                // Tables whose 计价发布编码 is "禁用" or whose 总造价 is zero produce no elements at all.
                foreach (FyTable fytable in gc.FyTables.Where(p => p.计价发布编码 != "禁用" && p.总造价 != 0))
                {
                    System.Action<System.Xml.Linq.XElement, FyItem, FyList> act = null;
                    act = (xele, fyItem, fylist) =>
                    {
                        string bh = fyItem.BH;
                        System.Xml.Linq.XElement xeelement = this.二级项目费用行(xele, "item");
                        this.属性新增(xeelement, "name", bh, 20);
                        this.属性新增(xeelement, "value", this.ValueNotNull(fyItem), 20);
                        //工程或费用名称
                        this.属性新增(xeelement, "title", fyItem.MC, 255);
                        this.属性新增(xeelement, "formula", fyItem.JSS, 255);
                        this.属性新增(xeelement, "count", fyItem.CExp, 255);
                        this.属性新增(xeelement, "rate", fyItem.FL == 0 ? 100 : fyItem.FL);
                        FyList fychildlist = new FyList();
                        // A zero rate is first written as 100 and may then be replaced. Below the
                        // top level it takes the rate of the item in fylist with the same BL, but
                        // only if that rate is non-zero. At the top level it takes the rate of the
                        // first same-BL item found in a ZjHz table, even if that rate is zero.
                        // Example: FL 0 matched to an item with FL 5 gives rate 5.
                        if (fyItem.FL == 0)
                        {
                            if (fylist != null)
                            {
                                FyItem parent = fylist.Find(p => p.BL == fyItem.BL);
                                if (parent != null && parent.FL != 0)
                                {
                                    xeelement.SetAttributeValue("rate", parent.FL);
                                    // The matched item's children become the lookup list for this
                                    // item's children, so matching follows the same path down both
                                    // trees; with no match the list stays empty and zero-rate
                                    // children keep 100.
                                    fychildlist = (FyList)parent.FyItems;
                                }
                            }
                            else
                            {
                                foreach (Fxgc fxgc in dwgc)
                                {
                                    FyTable table = (FyTable)fxgc.FyTables.ZjHz();
                                    if (table == null)
                                        continue;

                                    FyItem item = table.FyItems.Find(p => p.BL == fyItem.BL);
                                    if (item == null)
                                        continue;

                                    xeelement.SetAttributeValue("rate", item.FL);
                                    fychildlist = (FyList)item.FyItems;
                                    // Only the first project part whose ZjHz table has a matching
                                    // BL is used.
                                    break;
                                }
                            }
                        }

                        // For 水运 kinds, and for 公路 kinds other than 养护, sum is written as 0
                        // instead of the amount.
                        if (this.Kind.Contains("水运") || (this.Kind.Contains("公路") && !this.Kind.Contains("养护")))
                        {
                            this.属性新增(xeelement, "sum", 0d, 2);
                        }
                        else
                        {
                            this.属性新增(xeelement, "sum", this.金额取值(fyItem.JE), 2);
                        }
                        this.属性新增(xeelement, "type", this.项目类型(fyItem.MC));
                        this.属性新增(xeelement, "summary", fyItem.Bz, 255);

                        // 递归
                        foreach (FyItem child in fyItem.FyItems)
                        {
                            // Children are given xe rather than xeelement, so they also land
                            // directly under the data element.
                            act(xe, child, fychildlist);
                        }
                    };

                    foreach (FyItem fyItem1 in fytable.FyItems)
                    {
                        act(xe, fyItem1, null);
                    }
                }
            }

            // Nothing reaches xed until every table has been processed, and the method returns
            // true whenever it completes.
            xed.Add(xe);
            return true;
        }
    }

}
