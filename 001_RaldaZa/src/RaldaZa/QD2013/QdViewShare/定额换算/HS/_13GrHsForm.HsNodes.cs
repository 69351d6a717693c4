/*
 * Helpers for a partial form whose tree-list nodes carry conversion groups. HsNode sets a group's
 * current item from a value chosen on another node. AsCgHsNode adds qualifying checked nodes to a
 * list the caller supplies. Small predicates match groups to columns, field names and chosen
 * values, and CreateMemento builds undo records from elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraBars;
using RaldaZa.Framework;
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm
    {

        #region 新方式清单部分
        /// <summary>
        /// 按所选值设置节点对应换算组的当前换算项
        /// </summary>
        /// <param name="node"></param>
        /// <param name="e"></param>
        void HsNode(TreeListNode node, SetNodeValueEventArgs e)
        {
            RaldaZa.QD2013.QDBusiness.CgHsGroup gh = node.DataAs<RaldaZa.QD2013.QDBusiness.CgHsGroup>();
            // Nodes whose data is not a CgHsGroup are skipped, as is the node that raised the
            // event, so only the other nodes take the chosen value.
            if (gh != null && node != e.Node)
            {
                gh.CurrentHsItem = gh.HsItems.Find(  cgbl =>
                {
                    string[] ss = { "固定", "封装", "基数" };
                    // The chosen value is split on three fixed words. For example, "A固定B" gives
                    // the pieces "A" and "B", and an item matches if its name contains either
                    // piece.
                    var sss = e.Val.ToStr().Split(ss).ToList();
                    foreach (var item in sss)
                    {
                        // Any one piece found in the item's name is enough to match, so the
                        // remaining pieces are not checked.
                        if (cgbl.Name.Contains(item))
                        {

                            return true;
                        }


                    }
                    return false;

                    
                   
                });

            }
        }
        #endregion
        /// <summary>
        /// 收集已勾选且含有选中换算组的节点
        /// </summary>
        /// <param name="node"></param>
        void AsCgHsNode(TreeListNode node, List<XmItemCgHsGroup> xmItemCheckedCgHsGroups)
        {
            if (node.Checked)
            {
                var check = node.DataAs<XmItemCgHsGroup>();
                // A node is collected only when its data is an XmItemCgHsGroup with at least one
                // selected group.
                if (check != null && check.SelectedCgHsGroup != null && check.SelectedCgHsGroup.Count > 0)
                {
                    xmItemCheckedCgHsGroups.Add(check);
                }
            }
        }

        /// <summary>
        /// 换算组名称是否与字段名相同
        /// </summary>
        bool IsGroupByFieldName(RaldaZa.QD2013.QDBusiness.CgHsGroup p, string columnFieldName)
        {
            // A null group yields a null name, so it matches only a null field name.
            return (p != null ? p.Name : null) == columnFieldName;
        }

        /// <summary>
        /// 换算组名称是否与列标题相同
        /// </summary>
        bool IsGroupByColumn(RaldaZa.QD2013.QDBusiness.CgHsGroup p, TreeListColumn column)
        {
            return (p != null ? p.Name : null) == column.Caption;
        }

        /// <summary>
        /// 换算组名称与列标题相同且分组与所选值相同
        /// </summary>
        bool IsGroupByColumnAndValue(RaldaZa.QD2013.QDBusiness.CgHsGroup p, TreeListColumn column, SetNodeValueEventArgs e)
        {
            if (!IsGroupByColumn(p, column))
            {
                return false;
            }
            // The group must match the column caption first, and its Group value must then equal
            // the chosen value as text.
            return (p != null ? p.Group : null) == e.Val.ToStr();
        }

        /// <summary>
        /// 费用项的费率代码是否为换算项的定额编号
        /// </summary>
        bool IsFyItemOfHsItem(FyItem fy, RaldaZa.QD2013.QDBusiness.CgHsItem hsitem)
        {
            // A fee item belongs to a conversion item when its rate code equals the item's quota
            // number.
            return fy.BL == hsitem.Debh;
        }

        /// <summary>
        /// 生成撤销记录
        /// </summary>
        static IMemento CreateMemento(Element element, MementoKind kind)
        {
            // An empty string array is passed as the extra arguments for generating the memento.
            return (IMemento)element.GenerateMemento(kind, new string[0]);
        }
    }
}
