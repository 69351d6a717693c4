/*
 * Builds the XML for one unit project of the export. XmlExport adds a "单位工程" element with the
 * catalog name and the total of the table from FyCs, then one "费用" child per item of that table.
 * ItemExport writes a "清单汇总" element for a fee item and recurses over its sub-items. XmlExport1
 * writes a shorter unit-project element and passes the catalog's CsItems to mofrMMFEpj9. The Kind
 * string decides whether totals carry the item's JE or zero.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 重庆建设工程工程量清单计价规范
    /// </summary>
    public partial class 重庆导则导出
    {
        #region 导出XML
        /// <summary>
        /// 重庆xml导出
        /// </summary>
        private void XmlExport(XElement xe, GcCatalog cata)
        {
            XElement xele = AddElement(xe, "单位工程");
            FyTable fy = cata.FyTables.FyCs();
            AddAttribute(xele, "类型", "建设单位");
            AddAttribute(xele, "名称", cata.Name);
            AddNumberAttribute(xele, "合计", fy.JE);
            AddAttribute(xele, "描述", "");
            foreach (FyItem item in fy.FyItems)
            {
                XElement element = this.AddElement(xele, "费用");
                this.AddAttribute(element, "编号", item.BH);
                this.AddAttribute(element, "名称", item.MC);
                this.AddAttribute(element, "取费基数", item.JSS);
                this.AddAttribute(element, "计算费率", item.CExp);
                this.AddNumberAttribute(element, "费率", item.FL);
                // The real JE is kept when Kind contains "措施", or when Kind contains "清单" and the
                // item name contains "措施费". For example, Kind "清单" with a name ending in "措施费"
                // keeps JE, while a name like "规费" gets 0.
                if (this.Kind.Contains("措施") || (this.Kind.Contains("清单") && (item.MC != null) && item.MC.Contains("措施费")))
                {
                    this.AddNumberAttribute(element, "合计", item.JE);
                }
                else
                {
                    this.AddNumberAttribute(element, "合计", 0d);
                }
                // The name is null-checked before Contains, so a null MC gives false instead of
                // throwing.
                this.L0UrMyFr0w8(element, "是否费率", ((item.MC != null) && item.MC.Contains("费率")));
                this.AddAttribute(element, "描述", item.Bz);
                if ((item.MC != null) && item.MC.Contains("工程造价"))
                {
                    // This overwrites the element total written from fy.JE, bypassing
                    // AddNumberAttribute. If several items match, the last one wins.
                    xele.SetAttributeValue("合计", item.JE);
                }
            }
        }

        /// <summary>
        /// 清单汇总
        /// </summary>
        /// <param name="xe">XML根节点</param>
        /// <param name="xele"></param>
        /// <param name="fyItem"></param>
        private void ItemExport(XElement xe, XElement xele, FyItem fyItem)
        {
            string bh = fyItem.BH;
            XElement element = this.AddElement(xele, "清单汇总");
            this.AddAttribute(element, "编号", bh);
            this.AddAttribute(element, "序号", this.kTerMfB6unM(bh));
            this.AddAttribute(element, "名称", fyItem.MC);
            this.AddAttribute(element, "取费基数", fyItem.JSS);
            this.AddAttribute(element, "计算费率", fyItem.CExp);
            this.AddNumberAttribute(element, "费率", fyItem.FL);
            // Unlike XmlExport, "清单" here always zeroes the total, as does "招标".
            if (this.Kind.Contains("招标") || this.Kind.Contains("清单"))
            {
                this.AddNumberAttribute(element, "合计", 0d);
            }
            else
            {
                this.AddNumberAttribute(element, "合计", fyItem.JE);
            }
            this.AddNumberAttribute(element, "数量", this.Y87rMv6kDQ0(fyItem.MC));
            this.AddAttribute(element, "描述", fyItem.Bz);
            foreach (FyItem item in fyItem.FyItems)
            {
                // Sub-items are appended to xe itself, not under element, so nested items come out
                // as flat siblings.
                this.ItemExport(xe, xe, item);
            }
        }

        /// <summary>
        /// 单位工程
        /// </summary>
        /// <param name="xe">XML根节点</param>
        /// <param name="cata"></param>
        private void XmlExport1(XElement xe, GcCatalog cata)
        {
            XElement xele = AddElement(xe, "单位工程");
            AddAttribute(xele, "编码", cata.Bm);
            AddAttribute(xele, "名称", cata.Name);
            AddNumberAttribute(xele, "合计", cata.JE);
            // The amount is looked up by the fee name "分部分项工程量清单".
            AddNumberAttribute(xele, "分部分项", cata.GetFyJe("分部分项工程量清单"));
            mofrMMFEpj9(xele, cata.CsItems);
        }
        #endregion
    }
}
