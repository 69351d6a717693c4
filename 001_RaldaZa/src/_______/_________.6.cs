using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.UIControl;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using 暂列金额明细表.Share;

namespace 暂列金额明细表
{
#if SECOND_COPY
    // Another version of 暂列金额明细表窗体 (overrides of a base class no file holds, on that version's fields); built: _________.cs
    /// <summary>
    /// 开窗插件
    /// </summary>
    public partial class 暂列金额明细表窗体 : BaseQtFyExpansionView, ISysVarPopup, IBaseFeeFormExpansion
    {

        #region 初始化
        /// <summary>
        /// 同时生成 返回多个表的数据
        /// </summary>
        /// <returns></returns>
        public List<DataTable> CreateMultiTable()
        {
            // Builds only the single provisional sum detail table, but returns a list so callers
            // that expect several tables can take it unchanged.
            List<DataTable> tableList = new List<DataTable>();
            DataTable table = new DataTable { TableName = "暂列金额明细表" };
            DataColumn column = new DataColumn("暂列金额明细表ID", typeof(string));
            // The ID column is unique, so adding a second row with the same ID throws instead of
            // creating a duplicate item.
            column.Unique = true;
            table.Columns.Add(column);
            table.Columns.Add("费用条目ID", typeof(string));
            table.Columns.Add("编码", typeof(string));
            table.Columns.Add("名称", typeof(string));
            table.Columns.Add("父ID", typeof(string));
            table.Columns.Add("单位", typeof(string));
            table.Columns.Add("类型", typeof(string));
            // Quantity is stored as text while unit price and total are decimal, so a quantity
            // must be parsed before it can be used in arithmetic.
            table.Columns.Add("工程量", typeof(string));
            table.Columns.Add("单价", typeof(decimal));
            table.Columns.Add("合计金额", typeof(decimal));
            table.Columns.Add("取费方式", typeof(string));
            table.Columns.Add("备注", typeof(string));
            table.Columns.Add("排序码", typeof(string));
            tableList.Add(table);
            return tableList;
        }
        #endregion

        #region 菜单事件

        #endregion

        #region 列表格式化
        /// <summary>
        /// 将列表绑定到相关数据表中，递归处理树列表
        /// </summary>
        /// <param name="pNode"></param>
        /// <param name="startint"></param>
        /// <param name="nlevel"></param>
        protected override void BindList(TreeListNode pNode, int startint, int nlevel)
        {
            // With no fee table loaded there is nothing to bind to, so no rows are produced.
            if (CurrentShareData.FyTable == null)
                return;
            // Tracks the running sibling number at this level and is passed down as the starting
            // point for child numbering.
            int count = 0;
            foreach (TreeListNode m_Node in pNode.Nodes)
            {
                DataRow dr = CurrentTable.NewRow();
                if (m_Node.HasChildren)
                {
                    int m_int = 0;
                    int m_nBiaoju = 0;
                    // Finds this node's position among its parent's children; if the loop finds no
                    // match the position stays 0, so the first sibling is used.
                    while (m_int < m_Node.ParentNode.Nodes.Count)
                    {
                        if (m_Node.ParentNode.Nodes[m_int] == m_Node)
                        {
                            m_nBiaoju = m_int;
                            break;
                        }
                        m_int = m_int + 1;

                    }
                    // An empty BH on the sibling means no number has been assigned yet: top-level
                    // items number on from startint, and nested ones start at parent number plus
                    // ".1".
                    if (m_Node.ParentNode.Nodes[m_nBiaoju].GetDisplayText("BH") == "")
                    {
                        if (nlevel == 0)
                        {
                            dr["排序码"] = (startint + 1).ToString();
                            count = startint + 1;
                        }
                        else
                        {
                            dr["排序码"] = m_Node.ParentNode.GetDisplayText("排序码") + "." + 1;
                            dr["BH"] = m_Node.ParentNode.GetDisplayText("BH") + "." + 1;
                            count = 1;
                        }
                    }
                    else
                    {
                        // Only children listed after their parent take the next sibling number;
                        // for example, parent "2" with count 1 gives sort code "2.2".
                        if (this.listMain.GetNodeIndex(m_Node.ParentNode) < this.listMain.GetNodeIndex(m_Node))
                        {
                            if (startint > 0 && nlevel == 0)
                                count = startint + 1;
                            dr["排序码"] = m_Node.ParentNode.GetDisplayText("排序码") + "." + (count + 1);
                            dr["BH"] = m_Node.ParentNode.GetDisplayText("BH") + "." + (count + 1);
                        }
                    }
                    // Recurses into the children one level deeper, passing count so that child
                    // numbering continues from it.
                    SetNodeValue_Ex(m_Node, dr, count, nlevel + 1);
                }
                else if (nlevel == 0)
                {
                    // Top-level leaves are numbered as startint + 1, so startint 3 gives sort code
                    // "4".
                    count = startint + 1;
                    dr["排序码"] = count.ToString();
                    if (this.listMain.GetNodeIndex(m_Node.ParentNode) < this.listMain.GetNodeIndex(m_Node))
                    {
                        dr["排序码"] = (startint + 1).ToString();
                    }
                    SetNodeValue_Ex(m_Node, dr, count, 1);
                }
                else
                {
                    count = count + 1;
                    string number = "";
                    if (m_Node.ParentNode != null)
                    {
                        number = m_Node.GetDisplayText("BH");
                        if (string.IsNullOrEmpty(number))
                        {
                            // A child without its own number becomes "1"; one that has a number is
                            // renumbered from GetMaxNumber, which reads only top-level nodes.
                            number = "1";
                        }
                        else
                        {
                            number = RaldaZa.Framework.Extension.StringExtension.TryToInt(Common.GetMaxNumber(listMain)).ToString();
                        }

                        dr["排序码"] = m_Node.ParentNode.GetDisplayText("排序码") + "." + number;
                        dr["BH"] = number;
                    }
                    else
                    {
                        //序号
                        count = startint + 1;
                        dr["排序码"] = count.ToString();
                        dr["BH"] = count.ToString();
                    }


                    // When the parent comes before this node, the sort code is forced to startint
                    // + 1 followed by ".1", replacing the code built above.
                    if (this.listMain.GetNodeIndex(m_Node.ParentNode) < this.listMain.GetNodeIndex(m_Node))
                    {

                        dr["排序码"] = (startint + 1) + "." + 1;
                    }
                    SetNodeValue_Ex(m_Node, dr, count, 1);
                }
                // Every row starts with an amount of zero in the configured amount format; only
                // leaves overwrite it below.
                dr["JeCacl"] = string.Format(ParentExpansion.Factory.JeFormat, 0.00M);
                if (!m_Node.HasChildren)
                {
                    // Empty unit price or quantity is set to 0 first, so the decimal casts below
                    // work on a value; for example, DJ 12.5 and GCL 4 give 50.00.
                    if (m_Node.GetDisplayText("DJ")=="")
                        m_Node.SetValue("DJ", 0.0M);
                    if (m_Node.GetDisplayText("GCL") == "")
                        m_Node.SetValue("GCL", 0.0M);
                    dr["JeCacl"] = ((decimal)m_Node.GetValue("DJ") * (decimal)m_Node.GetValue("GCL")).ToFormatString(ParentExpansion.Factory.JeFormat);
                }
                dr["JeSource"] = "JeCacl";
                // Both IDs get one shared new GUID, so each rebind gives the rows new identities.
                dr["Fyid"] = dr["大写金额ID"] = System.Guid.NewGuid().ToString();
                dr["FyListID2"] = this.treeColumn.FieldName;
                CurrentTable.Rows.Add(dr);
            }
        }


        #endregion

        #region treelist格式化

        /// <summary>
        /// 根据不同的列设置FyItem的基本属性
        /// </summary>
        /// <param name="fyNewItem"></param>
        /// <param name="node"></param>
        /// <param name="column"></param>
        /// <param name="Value"></param>
        protected override void SetFyItemByColumn(FyItem fyNewItem, TreeListNode node,TreeListColumn column,object Value)
        {

            if (node == null)
                return ;
            string fieldname = column.FieldName;
            // A node that carries FyData is treated as a main item, and its text edits go to the
            // bound DataRow instead of the item properties.
            bool IsMain = fyNewItem.FyData != null;
            switch (fieldname)
            {

                case "DJ":
                    fyNewItem.DJ = Convert.ToDecimal(Value);
                    break;
                case "GCL":
                    fyNewItem.GCL = Convert.ToDecimal(Value);
                    break;
                case "CurrentNodePrintText":
                    if (!IsMain)
                    {
                        FyItemExpansion.PrintNameProperty.SetValue(fyNewItem, Value);
                    }
                    else
                    {
                        node.TreeList.SetFocusedNodeCellValue("Name", "Name", Value);
                        node.TreeList.SetFocusedNodeCellValue("PrintName", "PrintName", Value);
                        var dr = node.TreeList.GetDataRecordByNode(node) as DataRow;
                        // Name and PrintName are written to the DataRow as well as the cells, so
                        // the two stay the same.
                        dr["Name"] = dr["PrintName"] = Value;
                    }
                    break;
                case "Name":
                    //项目特征第一个字符是冒号 就不再获取编码了
                    if (!fyNewItem.Name.StartsWith(":")&&(!fyNewItem.BH.IsNumber())&&!CurrentShareData.ExpressionList.Exists(p=>p.Name.Contains(fyNewItem.Name)))
                    {//项目编码前八位是数字开头

                        //通过名称找编码
                        string code = string.Empty;
                        // Single quotes are doubled to escape them in the SQL literal. The prefix
                        // match with LIKE returns up to 20 candidates, and only an exact name
                        // match below supplies the code.
                        SelectSql = string.Format("SELECT BH,Name FROM FyItem where Name like '{0}%' and Flag<> 3 limit 20", fyNewItem.Name.Replace("'", "''"));
                        DataTable dtdatatable = DbHelperSQLite.ExecuteDataTable(SelectSql);
                        foreach (DataRow dr in dtdatatable.Rows)
                        {
                            if (fyNewItem.Name == dr["Name"].ToString())
                            {
                                code = dr["BH"].ToString();
                                break;
                            }
                        }
                        // When no exact match is found, the code is cleared to empty and the BH
                        // cell is reset.
                        fyNewItem.BH = code;
                        if (string.IsNullOrWhiteSpace(code))
                        {
                            //没有找到编码，就删除编码
                            node.TreeList.SetFocusedNodeCellValueEx("BH", "FyList1", "NULL", -1);
                        }
                    }
                    // Name and PrintName stay linked only for these fee types; for any other type
                    // only the code lookup above runs.
                    if (FeeType.YXGCQD == FeeType || FeeType.ZLMXB == FeeType || FeeType.YXGCQDSB == FeeType || FeeType.TZSBQD == FeeType)
                    {
                        if (!IsMain)
                        {
                            SetNameValue(fyNewItem, Value);
                        }
                        else
                        {
                            node.TreeList.SetFocusedNodeCellValue("Name", "Name", Value);
                            node.TreeList.SetFocusedNodeCellValue("PrintName", "PrintName", Value);
                            if (FeeType == FeeType.ZLMXB)
                            {
                                DataRow dr = node.TreeList.GetDataRecordByNode(node) as DataRow;
                                dr["Name"] = dr["PrintName"] = Value;
                            }
                        }
                    }
                    break;
                case "BZ":
                    fyNewItem.Bz = Convert.ToString(Value);
                    break;
                default:
                    // Other columns fall back to the base class handling.
                    base.SetFyItemByColumn(fyNewItem, node, column, Value);
                    break;
            }
        }
        #endregion

        #region 计算

        #endregion

        #region 生成费用汇总
        /// <summary>
        /// 初始化分项内容
        /// </summary>
        /// <returns></returns>
        protected override RaldaZa.QD2013.Model.FyQdhzItem[] InitHzItems()
        {
            // In the designer the base class still has to initialise its state, and an empty array
            // is returned; at run time null means there are no summary items.
            if (DesignMode)
            {
                base.InitHzItems();//保持基类参数初始化内存。
                return new RaldaZa.QD2013.Model.FyQdhzItem[0];
            }

            return null;
        }

        #endregion


        #region 右键菜单事件

        #endregion

    }

#endif
    /// <summary>
    /// (依赖注入)提交给Framework控件库的接口
    /// </summary>
    public class 项目内插件 : RaldaZa.Framework.Common.IExpansionFactory<RaldaZa.QD2013.IQtFyViewExpansion>
    {
        //(规范)依赖注入类型声明给主程序进行依赖注入。
        private static readonly RaldaZa.QD2013.IQtFyViewExpansion[] _srcFyViewExpansionTypes = new RaldaZa.QD2013.IQtFyViewExpansion[]
        {
            new 暂列金额明细表插件()
        };

        /// <summary>
        /// Always hands back the same static instance, so every caller shares one plug-in object.
        /// </summary>
        public RaldaZa.QD2013.IQtFyViewExpansion[] GetExpansionInstances()
        {
            return _srcFyViewExpansionTypes;
        }
    }
}
