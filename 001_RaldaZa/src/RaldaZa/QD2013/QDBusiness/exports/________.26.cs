/*
 * Builds the XML for the Yunnan fee-table export by writing child elements onto caller-supplied
 * XElements. 写报价单 writes a quote header, then one "line" child per item through 写报价单明细. 写总价表
 * writes a total-price header and walks the items; any item with children also gets a group line
 * from 写总价分组行, which recurses down the item tree. Both top-level writers accept a null table and
 * then write only the header.
 */
using RaldaZa.QD2013.Controls.old;
using RaldaZa.QD2013.DAL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.exports.共公;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {

        /// <summary>
        /// Writes one fee row from an FyItem, with the unit converted to a string; sumAdjustTz goes
        /// through AddDoubleZero instead of coming from the item.
        /// </summary>
        private void 写费用行(XElement 报价单文本行, FyItem item)
        {
            Add(报价单文本行, "wzmlx", item.Name);
            Add(报价单文本行, "item_buildArea", item.itemBuildArea);
            Add(报价单文本行, "year1", item.year1);
            Add(报价单文本行, "unit", Convert.ToString(item.Unit));
            Add(报价单文本行, "year2", item.year2);
            Add(报价单文本行, "year3", item.year3);
            Add(报价单文本行, "sumCosts", item.sumCosts);
            AddDoubleZero(报价单文本行, "sumAdjustTz");
            Add(报价单文本行, "wzmlxjs", item.explain);
        }

        /// <summary>
        /// With a null table the name is empty, sumCosts is left out and no lines follow. Otherwise
        /// one "line" child is appended for each entry of itemList, in list order.
        /// </summary>
        private void 写报价单(XElement 报价单最顶层, FyTable 费用表 = null)
        {
            Add(报价单最顶层, "wzmlx", 费用表 == null ? "" : 费用表.Name);
            AddDoubleZero(报价单最顶层, "totalCost");
            if (费用表 != null)
            {
                Add(报价单最顶层, "sumCosts", 费用表.sumCosts);
            }
            AddDoubleZero(报价单最顶层, "insuranceFee");
            Add(报价单最顶层, "_347", "其他费");
            Add(报价单最顶层, "wzmlxjs", "");

            if (费用表 == null)
            {
                return;
            }
            foreach (var item in 费用表.itemList)
            {
                XElement 明细行 = AddChild(报价单最顶层, "line");
                写报价单明细(明细行, item);
            }
        }



        /// <summary>
        /// Detail lines take sumCosts from sumCostsCalc, unlike 写费用行, which uses sumCosts. The
        /// reserve, totalCost and insuranceFee slots go through AddDoubleZero and sit between the
        /// year fields.
        /// </summary>
        private void 写报价单明细(XElement 报价单文本行, FyItem item)
        {
            Add(报价单文本行, "code", item.Code);
            Add(报价单文本行, "wzmlx", item.Name);
            Add(报价单文本行, "remark", "");
            Add(报价单文本行, "item_buildArea", item.itemBuildArea);
            AddDoubleZero(报价单文本行, "reserve1");
            Add(报价单文本行, "year1", item.year1);
            AddDoubleZero(报价单文本行, "reserve2");
            Add(报价单文本行, "year2", item.year2);
            AddDoubleZero(报价单文本行, "reserve3");
            AddDoubleZero(报价单文本行, "totalCost");
            Add(报价单文本行, "sumCosts", item.sumCostsCalc);
            AddDoubleZero(报价单文本行, "insuranceFee");
            Add(报价单文本行, "wzmlxjs", item.explain);
        }





        private void 写总价表(XElement 报价单总价文本行, FyTable 费用表 = null)
        {
            Add(报价单总价文本行, "wzmlx", 费用表 == null ? "" : 费用表.Name);
            AddDoubleZero(报价单总价文本行, "totalCost");
            AddDoubleZero(报价单总价文本行, "werj");
            AddDoubleZero(报价单总价文本行, "insuranceFee");
            Add(报价单总价文本行, "_347", "建安费不含总包服务费");
            Add(报价单总价文本行, "wzmlxjs", "");

            if (费用表 == null)
            {
                return;
            }

            // An item with children is written twice. For example, item A with a leaf child B
            // yields a group line for A that holds a nested line for B, then a sibling detail line
            // for A.
            foreach (var 计算后table in 费用表.itemList)
            {
                if (计算后table.hasChildren)
                {
                    var 分组行 = AddChild(报价单总价文本行, "line");
                    写总价分组行(分组行, 计算后table);
                }
                var 报价单文本行 = AddChild(报价单总价文本行, "line");
                写总价明细行(报价单文本行, 计算后table);
            }
        }


        private void 写总价明细行(XElement 报价单总价文本行, FyItem item)
        {
            Add(报价单总价文本行, "wzmlx", item.Name);
            Add(报价单总价文本行, "werf", "");
            Add(报价单总价文本行, "item_buildArea", item.itemBuildArea);
            Add(报价单总价文本行, "year1", item.year1);
            Add(报价单总价文本行, "unit", Convert.ToString(item.Unit));
            Add(报价单总价文本行, "year2", item.year2);
            Add(报价单总价文本行, "year3", item.year3);
            AddDoubleZero(报价单总价文本行, "totalCost");
            AddDoubleZero(报价单总价文本行, "werj");
            AddDoubleZero(报价单总价文本行, "insuranceFee");

            // sumAdjustTz is written as zero on detail lines, as it is on group lines.
            AddDoubleZero(报价单总价文本行, "sumAdjustTz");
            Add(报价单总价文本行, "wzmlxjs", item.explain);

        }


        /// <summary>
        /// Group lines put the item's sumCosts under totalCost, whereas detail lines fill totalCost
        /// through AddDoubleZero.
        /// </summary>
        private void 写总价分组行(XElement 报价单总价文本行, FyItem item)
        {
            Add(报价单总价文本行, "wzmlx", item.Name);
            Add(报价单总价文本行, "werf", "");
            Add(报价单总价文本行, "item_buildArea", item.itemBuildArea);
            Add(报价单总价文本行, "totalCost", item.sumCosts);
            AddDoubleZero(报价单总价文本行, "werj");
            AddDoubleZero(报价单总价文本行, "insuranceFee");
            AddDoubleZero(报价单总价文本行, "sumAdjustTz");
            Add(报价单总价文本行, "wzmlxjs", item.explain);

            // Child lines nest inside this group element, and the call recurses for each child
            // that has its own children, so the XML depth follows the item tree.
            foreach (var 子项 in item.Children)
            {
                if (子项.HasChildren)
                {
                    var 分组行 = AddChild(报价单总价文本行, "line");
                    写总价分组行(分组行, 子项);
                }
                var 明细行 = AddChild(报价单总价文本行, "line");
                写总价明细行(明细行, 子项);
            }
        }

    }
}
