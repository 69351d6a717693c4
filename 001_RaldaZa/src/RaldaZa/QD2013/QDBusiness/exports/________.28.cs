/*
 * Writes fee tables and fee rows into XML elements for export. A table's header values go on the
 * given element, and then each row becomes a child element whose attributes come from that row.
 * fyxm_export and fyxm_export2 follow the same path and differ only in the header Name and in the
 * element names they write (SubItemData/ItemData versus SubItemData2/ItemData2), so a change to
 * one set of methods usually belongs in the other. Group rows recurse through their sub-rows, so
 * the nesting in the XML follows the row tree. Elements come from root_setData, and attributes are
 * written through attr_setValue and attr_setNumber.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.Data.JqStuff;
using RaldaZa.QD2013.Data.QDObjs;
using RaldaZa.QD2013.Model;
using RaldaZa.QDDataBase.sys;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 云南省全国导则网导出
    /// </summary>
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Writes the header of the supplier fee table onto root, then one or two children per row.
        /// A null table still gets Code "", Name and Type, but no UnitValue and no children.
        /// </summary>
        private void fyxm_export(XElement root, FyTable table = null)
        {
            this.attr_setValue(root, "Code", table == null ? "" : table.FyId);
            if (table != null)
            {
                this.attr_setNumber(root, "UnitValue", table.Total);
            }
            this.attr_setValue(root, "Name", "甲方供应商工程费用表");
            this.attr_setValue(root, "Type", "");

            // The header is written before this check so that a null table still leaves its header
            // attributes on the element.
            if (table == null)
            {
                return;
            }
            foreach (var item in table.AllRows)
            {
                // A group row is written twice: once as a SubItemData element holding its
                // sub-rows, and once flat as an ItemData element. A plain row is written only as
                // ItemData.
                if (item.IsGroup)
                {
                    var cc = this.root_setData(root, "SubItemData");
                    this.SubItemData_setData(cc, item);
                }
                var node = this.root_setData(root, "ItemData");
                this.ItemData_setData(node, item);
            }
        }

        /// <summary>
        /// Fills a group element with the group's own values, then recurses into its sub-rows. A
        /// group two levels down therefore produces a SubItemData element nested inside another
        /// SubItemData element.
        /// </summary>
        private void SubItemData_setData(XElement root, FyItem value)
        {
            this.attr_setValue(root, "Code", value.ItemID);
            this.attr_setValue(root, "ItemName", value.ItemName);
            this.attr_setNumber(root, "UnitValue", value.Total);
            // JFUnit is the fixed number 2 on every group and item element and is not taken from
            // the row.
            this.attr_setNumber(root, "JFUnit", 2d);
            this.attr_setValue(root, "Type", value.RowType);

            // The check is on each child, so a group child gets both a SubItemData element and an
            // ItemData element, while a plain child gets only an ItemData element.
            foreach (var item in value.GetSubRow())
            {
                if (item.IsGroup)
                {
                    var node = this.root_setData(root, "SubItemData");
                    this.SubItemData_setData(node, item);
                }
                var cc = this.root_setData(root, "ItemData");
                this.ItemData_setData(cc, item);
            }
        }

        /// <summary>
        /// Writes one row's values as attributes. UnitValue takes the row's Amount here, while
        /// group elements take Total.
        /// </summary>
        private void ItemData_setData(XElement root, FyItem value)
        {
            this.attr_setValue(root, "Code", value.ItemID);
            this.attr_setValue(root, "ItemName", value.ItemName);
            this.attr_setNumber(root, "Quantity", value.Quantity);
            this.attr_setValue(root, "Unit", Convert.ToString(value.ItemUnit));
            this.attr_setNumber(root, "Price", value.Price);
            this.attr_setNumber(root, "Rate", value.Rate);
            this.attr_setNumber(root, "UnitValue", value.Amount);
            this.attr_setValue(root, "Remark", "");
            this.attr_setNumber(root, "JFUnit", 2d);
            this.attr_setValue(root, "Type", value.RowType);
        }

        /// <summary>
        /// Works exactly like fyxm_export, but with a different header Name and with the element
        /// names SubItemData2 and ItemData2.
        /// </summary>
        private void fyxm_export2(XElement root, FyTable table = null)
        {
            this.attr_setValue(root, "Code", table == null ? "" : table.FyId);
            if (table != null)
            {
                this.attr_setNumber(root, "UnitValue", table.Total);
            }
            this.attr_setValue(root, "Name", "工程费用表");
            this.attr_setValue(root, "Type", "");

            if (table == null)
            {
                return;
            }
            foreach (var item in table.AllRows)
            {
                if (item.IsGroup)
                {
                    var cc = this.root_setData(root, "SubItemData2");
                    this.SubItemData2_setData(cc, item);
                }
                var node = this.root_setData(root, "ItemData2");
                this.ItemData2_setData(node, item);
            }
        }

        /// <summary>
        /// Recurses like SubItemData_setData but calls only the "2" methods, so the whole subtree
        /// keeps the SubItemData2 and ItemData2 names.
        /// </summary>
        private void SubItemData2_setData(XElement root, FyItem value)
        {
            this.attr_setValue(root, "Code", value.ItemID);
            this.attr_setValue(root, "ItemName", value.ItemName);
            this.attr_setNumber(root, "UnitValue", value.Total);
            this.attr_setNumber(root, "JFUnit", 2d);
            this.attr_setValue(root, "Type", value.RowType);

            foreach (var item in value.GetSubRow())
            {
                // As in SubItemData_setData, the test is on each child, so a group child is written
                // in both nested and flat form.
                if (item.IsGroup)
                {
                    var node = this.root_setData(root, "SubItemData2");
                    this.SubItemData2_setData(node, item);
                }
                var cc = this.root_setData(root, "ItemData2");
                this.ItemData2_setData(cc, item);
            }
        }

        /// <summary>
        /// Writes the same attribute set as ItemData_setData, again with UnitValue taken from
        /// Amount and JFUnit fixed at 2.
        /// </summary>
        private void ItemData2_setData(XElement root, FyItem value)
        {
            this.attr_setValue(root, "Code", value.ItemID);
            this.attr_setValue(root, "ItemName", value.ItemName);
            this.attr_setNumber(root, "Quantity", value.Quantity);
            this.attr_setValue(root, "Unit", Convert.ToString(value.ItemUnit));
            this.attr_setNumber(root, "Price", value.Price);
            this.attr_setNumber(root, "Rate", value.Rate);
            this.attr_setNumber(root, "UnitValue", value.Amount);
            this.attr_setValue(root, "Remark", "");
            this.attr_setNumber(root, "JFUnit", 2d);
            this.attr_setValue(root, "Type", value.RowType);
        }

        /// <summary>
        /// Writes the summary-table header for one fee row. A null row gives Code "" and Type "",
        /// with no UnitValue and no children.
        /// </summary>
        private void fyItem_export(XElement root, FyItem value = null)
        {
            this.attr_setValue(root, "Code", value == null ? "" : value.ItemID);
            if (value != null)
            {
                this.attr_setNumber(root, "UnitValue", value.Total);
            }
            this.attr_setValue(root, "Name", "费用汇总表");
            this.attr_setValue(root, "Type", value == null ? "" : value.RowType);

            if (value == null)
            {
                return;
            }
            // Unlike the other loops, this one uses if/else, so each sub-row is written only once:
            // groups as GroupData and plain rows as DetailData. Any deeper nesting is left to
            // GroupData_setData.
            foreach (var item in value.GetSubRow())
            {
                if (item.IsGroup)
                {
                    var node = this.root_setData(root, "GroupData");
                    this.GroupData_setData(node, item);
                }
                else
                {
                    var cc = this.root_setData(root, "DetailData");
                    this.DetailData_setData(cc, item);
                }
            }
        }
    }
}
