/*
 * Builds XML export content with XElement. One method writes each fee item of a Dwgc as a JBFYItem
 * node, and for four named fee categories it adds a ClItems container with one ClItem child per
 * material row. Another method writes a fee table's items as FyItem nodes, two overloads write
 * material summary rows, and three methods add placeholder elements filled with empty strings and
 * zeros. Every element and attribute is created through AddNode and AddAttribute of the same
 * partial class, and the caller supplies the parent element each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出
    {
        //序列化工程信息
        private void AddProjectInfo(XElement nodeObj, Dwgc dwgc)
        {
            // node is reused as a cursor: it points first at the fee item, then at its ClItems
            // container, then at each ClItem in turn, and it is reset from nodeObj at the top of
            // every pass.
            XElement node;
            foreach (FyItem fyitem in dwgc.FyListManager.GetAll())
            {
                // Each fee item gets the same nine attributes whatever its category; only the four
                // categories tested below add child rows.
                node = AddNode(nodeObj, "JBFYItem");
                AddAttribute(node, "序号", fyitem.XHao);
                AddAttribute(node, "阿拉伯数字编号", fyitem.XHao);
                AddAttribute(node, "序号名称", fyitem.XHao);
                AddAttribute(node, "费用名称", fyitem.XHao);
                AddAttribute(node, "计算公式", fyitem.JSGS);
                AddAttribute(node, "费率", fyitem.FeiLv.ToString());
                AddAttribute(node, "是否可能修改", fyitem.SFKXG ? "1" : "0");
                AddAttribute(node, "备用", fyitem.BeiYong);
                AddAttribute(node, "锁定行标记", fyitem.LockRow ? "1" : "0");
                // The category is chosen by exact string match on XMMC, so a name with extra
                // spaces or different wording falls through the later tests and ends at the skip
                // further down.
                if (fyitem.XMMC == "分部分项工程费")
                {
                    // The container totals are written as fixed "0" placeholders and are not
                    // summed from the ClItem rows added beneath them.
                    node = AddNode(node, "ClItems");
                    AddAttribute(node, "合计", "0");
                    AddAttribute(node, "生产工人工资合计", "0");
                    AddAttribute(node, "市场价材料费合计", "0");
                    AddAttribute(node, "机械费合计", "0");
                    AddAttribute(node, "管理费及利润合计", "0");
                    AddAttribute(node, "导出项目文件", "");
                    AddAttribute(node, "工料机文件", "");
                    AddAttribute(node, "单价总价", "0");
                    AddAttribute(node, "生产工人工资总价", "0");
                    AddAttribute(node, "市场价材料费总价", "0");
                    AddAttribute(node, "机械费总价", "0");
                    AddAttribute(node, "管理费及利润总价", "0");
                    // A null or empty list leaves an empty ClItems container in place, and
                    // continue moves on to the next fee item.
                    if (fyitem.GXFYFYL_YSJ == null || fyitem.GXFYFYL_YSJ.Count <= 0)
                    {
                        continue;
                    }
                    foreach (ClHzItem clhzitem in fyitem.GXFYFYL_YSJ)
                    {
                        // node now points at the new ClItem. The Parent step at the end of the
                        // body moves it back to ClItems, so the next row becomes a sibling rather
                        // than being nested inside this one.
                        node = AddNode(node, "ClItem");
                        AddAttribute(node, "编号", clhzitem.BH);
                        AddAttribute(node, "原编号", clhzitem.GetYBh());
                        AddAttribute(node, "名称", clhzitem.MC);
                        AddAttribute(node, "规格", clhzitem.GG);
                        AddAttribute(node, "单位", clhzitem.DW);
                        AddAttribute(node, "数量", clhzitem.SL.ToString());
                        AddAttribute(node, "单价", clhzitem.DJ.ToString());
                        // In this branch the totals are taken from the item's stored values,
                        // whereas the measures branch below computes them from quantity at export
                        // time.
                        AddAttribute(node, "合计", clhzitem.HJ.ToString());
                        AddAttribute(node, "生产工人工资单价", clhzitem.CC.ToString());
                        AddAttribute(node, "生产工人工资合计", clhzitem.CC.ToString());
                        AddAttribute(node, "市场价材料费合计", clhzitem.PP.ToString());
                        AddAttribute(node, "机械费合计", clhzitem.Zldj.ToString());
                        AddAttribute(node, "管理费及利润合计", clhzitem.BZ.ToString());
                        node = node.Parent;
                    }
                    continue;
                }
                if (fyitem.XMMC == "措施项目费")
                {
                    node = AddNode(node, "ClItems");
                    AddAttribute(node, "合计", "0");
                    AddAttribute(node, "生产工人工资合计", "0");
                    AddAttribute(node, "市场价材料费合计", "0");
                    AddAttribute(node, "机械费合计", "0");
                    AddAttribute(node, "管理费及利润合计", "0");
                    AddAttribute(node, "导出项目文件", "");
                    AddAttribute(node, "工料机文件", "");
                    AddAttribute(node, "单价总价", "0");
                    AddAttribute(node, "生产工人工资总价", "0");
                    AddAttribute(node, "市场价材料费总价", "0");
                    AddAttribute(node, "机械费总价", "0");
                    AddAttribute(node, "管理费及利润总价", "0");
                    // CSFYFL wraps its rows in ItemList, so the wrapper is checked for null before
                    // its list count is read.
                    if ((fyitem.CSFYFL == null) || (fyitem.CSFYFL.ItemList.Count <= 0))
                    {
                        continue;
                    }
                    foreach (ClHzItem clhzitem in fyitem.CSFYFL.ItemList)
                    {
                        node = AddNode(node, "ClItem");
                        AddAttribute(node, "编号", clhzitem.BH);
                        AddAttribute(node, "原编号", clhzitem.GetYBh());
                        AddAttribute(node, "名称", clhzitem.MC);
                        AddAttribute(node, "规格", clhzitem.GG);
                        AddAttribute(node, "单位", clhzitem.DW);
                        AddAttribute(node, "数量", clhzitem.SL.ToString());
                        AddAttribute(node, "单价", clhzitem.DJ.ToString());
                        // Totals here are quantity times unit value, computed during export: SL
                        // 2.5 and DJ 40 give 合计 100. The same product pattern is used below for
                        // labour, material, machinery, and overhead.
                        AddAttribute(node, "合计", (clhzitem.SL * clhzitem.DJ).ToString());
                        AddAttribute(node, "生产工人工资单价", clhzitem.CC.ToString());
                        AddAttribute(node, "生产工人工资合计", (clhzitem.SL * clhzitem.CC).ToString());
                        AddAttribute(node, "市场价材料费合计", (clhzitem.SL * clhzitem.PP).ToString());
                        AddAttribute(node, "机械费单价", clhzitem.Zldj.ToString());
                        AddAttribute(node, "机械费合计", (clhzitem.SL * clhzitem.Zldj).ToString());
                        AddAttribute(node, "管理费及利润单价", clhzitem.BZ.ToString());
                        AddAttribute(node, "管理费及利润合计", (clhzitem.SL * clhzitem.BZ).ToString());
                        node = node.Parent;
                    }
                    continue;
                }
                // Rows under 规费 and 其他费用项目 carry only number, name, and stored total. Their
                // container has the 总价 placeholders but none of the file attributes.
                if (fyitem.XMMC == "规费")
                {
                    node = AddNode(node, "ClItems");
                    AddAttribute(node, "合计", "0");
                    AddAttribute(node, "生产工人工资总价", "0");
                    AddAttribute(node, "市场价材料费总价", "0");
                    AddAttribute(node, "机械费总价", "0");
                    AddAttribute(node, "管理费及利润总价", "0");
                    // GFF is checked for null before GFFList.Count is read, so a missing fee
                    // object gives an empty container instead of an exception.
                    if ((fyitem.GFF == null) || (fyitem.GFF.GFFList.Count <= 0))
                    {
                        continue;
                    }
                    foreach (ClHzItem clhzitem in fyitem.GFF.GFFList)
                    {
                        node = AddNode(node, "ClItem");
                        AddAttribute(node, "编号", clhzitem.BH);
                        AddAttribute(node, "名称", clhzitem.MC);
                        AddAttribute(node, "合计", clhzitem.HJ.ToString());
                        node = node.Parent;
                    }
                    continue;
                }
                // Any category other than the four handled here ends with only its nine base
                // attributes.
                if (fyitem.XMMC != "其他费用项目")
                {
                    continue;
                }
                node = AddNode(node, "ClItems");
                AddAttribute(node, "合计", "0");
                AddAttribute(node, "生产工人工资总价", "0");
                AddAttribute(node, "市场价材料费总价", "0");
                AddAttribute(node, "机械费总价", "0");
                AddAttribute(node, "管理费及利润总价", "0");
                // QTXMFHJ is itself the list, so the null test and the count test apply to the
                // same object.
                if ((fyitem.QTXMFHJ == null) || (fyitem.QTXMFHJ.Count <= 0))
                {
                    continue;
                }
                foreach (ClHzItem clhzitem in fyitem.QTXMFHJ)
                {
                    node = AddNode(node, "ClItem");
                    AddAttribute(node, "编号", clhzitem.BH);
                    AddAttribute(node, "名称", clhzitem.MC);
                    AddAttribute(node, "合计", clhzitem.HJ.ToString());
                    node = node.Parent;
                }
            }
        }

        //序列化费用文件
        private void AddFeiyongInfo(XElement nodeObj, FyTable fytable)
        {
            // When no parent is supplied, AddNode is asked for a FYTable element and its result
            // becomes the target for the attributes below.
            if (nodeObj == null)
            {
                nodeObj = AddNode(nodeObj, "FYTable");
            }
            // The three sum attributes are written as "0" in both branches; a null table yields
            // only those sums and no FyItem children.
            if (fytable == null)
            {
                AddAttribute(nodeObj, "AllSum", "0");
                AddAttribute(nodeObj, "ClSum", "0");
                AddAttribute(nodeObj, "FdSum", "0");
            }
            else
            {
                AddAttribute(nodeObj, "AllSum", "0");
                AddAttribute(nodeObj, "ClSum", "0");
                AddAttribute(nodeObj, "FdSum", "0");
                foreach (FyItem fyitem in fytable.FyListManager.GetAll())
                {
                    // Unlike AddProjectInfo, the fee rows here are named FyItem and get no
                    // material children, although their nine base attributes are the same.
                    XElement node = AddNode(nodeObj, "FyItem");
                    AddAttribute(node, "序号", fyitem.XHao);
                    AddAttribute(node, "阿拉伯数字编号", fyitem.XHao);
                    AddAttribute(node, "序号名称", fyitem.XHao);
                    AddAttribute(node, "费用名称", fyitem.XHao);
                    AddAttribute(node, "计算公式", fyitem.JSGS);
                    AddAttribute(node, "费率", fyitem.FeiLv.ToString());
                    AddAttribute(node, "是否可能修改", fyitem.SFKXG ? "1" : "0");
                    AddAttribute(node, "备用", fyitem.BeiYong);
                    AddAttribute(node, "锁定行标记", fyitem.LockRow ? "1" : "0");
                }
            }
        }

        /// <summary>
        /// Writes one ClItem per row directly under nodeObj, converting numbers with ToString
        /// before they reach AddAttribute. Rows are added in list order and are not nested.
        /// </summary>
        private void AddClhz(XElement nodeObj, ClHzItemList list)
        {
            foreach (ClHzItem clhzItem in list)
            {
                XElement node2 = AddNode(nodeObj, "ClItem");
                AddAttribute(node2, "编号", clhzItem.BH);
                AddAttribute(node2, "原编号", clhzItem.GetYBh());
                AddAttribute(node2, "名称", clhzItem.MC);
                AddAttribute(node2, "规格", clhzItem.GG);
                AddAttribute(node2, "单位", clhzItem.DW);
                AddAttribute(node2, "数量", clhzItem.SL.ToString());
                AddAttribute(node2, "单价", clhzItem.DJ.ToString());
                AddAttribute(node2, "合计", clhzItem.HJ.ToString());
                AddAttribute(node2, "生产工人工资单价", clhzItem.CC.ToString());
                AddAttribute(node2, "市场价材料费合计", clhzItem.PP.ToString());
                AddAttribute(node2, "机械费合计", clhzItem.Zldj.ToString());
                AddAttribute(node2, "管理费及利润合计", clhzItem.BZ.ToString());
            }
        }

        /// <summary>
        /// Writes the same rows as the ClHzItemList overload, but numeric fields are handed to
        /// AddAttribute without ToString, so their text form comes from the AddAttribute overload
        /// that accepts them. This version also writes 生产工人工资合计, taking it from CC.
        /// </summary>
        private void AddClhz(XElement nodeObj, List<ClHzItem> clhzlist)
        {
            foreach (ClHzItem clhzItem in clhzlist)
            {
                XElement element = AddNode(nodeObj, "ClItem");
                AddAttribute(element, "编号", clhzItem.BH);
                AddAttribute(element, "原编号", clhzItem.GetYBh());
                AddAttribute(element, "名称", clhzItem.MC);
                AddAttribute(element, "规格", clhzItem.GG);
                AddAttribute(element, "单位", clhzItem.DW);
                AddAttribute(element, "数量", clhzItem.SL);
                AddAttribute(element, "单价", clhzItem.DJ);
                AddAttribute(element, "合计", clhzItem.HJ);
                AddAttribute(element, "生产工人工资单价", clhzItem.CC);
                AddAttribute(element, "生产工人工资合计", clhzItem.CC);
                AddAttribute(element, "市场价材料费合计", clhzItem.PP);
                AddAttribute(element, "机械费合计", clhzItem.Zldj);
                AddAttribute(element, "管理费及利润合计", clhzItem.BZ);
            }
        }

        //空白材料项
        private void AddEmptyClItem(XElement nodeObj, Dwgc dwgc)
        {
            // Adds a single placeholder row whose string attributes are empty and whose numeric
            // ones are 0d, so the element has a fixed shape but carries no data.
            XElement node = AddNode(nodeObj, "Node294894");
            AddAttribute(node, "原编号", "");
            AddAttribute(node, "Attr148164", "");
            AddAttribute(node, "Attr246526", "");
            AddAttribute(node, "Attr181092", "");
            AddAttribute(node, "数量", 0d);
            AddAttribute(node, "Attr294932", 0d);
            AddAttribute(node, "Attr294944", 0d);
            AddAttribute(node, "Attr294956", 0d);
            AddAttribute(node, "Attr294968", 0d);
            AddAttribute(node, "管理费及利润合计", "");
        }

        //空白合计项
        private void AddEmptyTotalItem(XElement nodeObj, Dwgc dwgc)
        {
            // The zero attribute goes on nodeObj itself before the child placeholder is added, so
            // the caller's element is changed as well as gaining a child.
            AddAttribute(nodeObj, "Attr294980", 0d);
            XElement node = AddNode(nodeObj, "Node294994");
            AddAttribute(node, "原编号", "");
            AddAttribute(node, "Attr148164", "");
            AddAttribute(node, "Attr246526", "");
            AddAttribute(node, "Attr295018", 0d);
            AddAttribute(node, "Attr295032", 0d);
            AddAttribute(node, "Attr295048", 0d);
            AddAttribute(node, "管理费及利润合计", "");
        }

        //空白费用分组
        private void AddEmptyFyGroup(XElement nodeObj, Dwgc dwgc)
        {
            // Builds a two-level placeholder: a group element with a single child item, both
            // holding only empty strings and zeros.
            XElement node = AddNode(nodeObj, "Node295324");
            AddAttribute(node, "Attr275502", "");
            AddAttribute(node, "Attr278284", "");
            AddAttribute(node, "Attr245986", 0d);
            XElement item = AddNode(node, "Node295334");
            AddAttribute(item, "编号", "");
            AddAttribute(item, "Attr276618", "");
            AddAttribute(item, "Attr275502", "");
            AddAttribute(item, "Attr276628", "");
            AddAttribute(item, "Attr278268", "");
            AddAttribute(item, "Attr295350", 0d);
            AddAttribute(item, "Attr245986", 0d);
            // Attr278284 is an empty string on the group but 0d on the item, so the same attribute
            // name carries different value kinds at the two levels.
            AddAttribute(item, "Attr278284", 0d);
            AddAttribute(item, "管理费及利润合计", "");
        }
    }
}
