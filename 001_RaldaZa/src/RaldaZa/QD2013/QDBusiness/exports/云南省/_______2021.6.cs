/*
 * Builds XML for a Yunnan electronic bid export from fee items. GetProfessionCode maps an input
 * string to a profession code. CreateItemData writes one item's fields under a given element, then
 * recurses into GList, adding a "datasetitem" child node for each child. It shares a ref counter
 * for the 序号 values and calls GetItemTypeCode for each item's 类型编码. AddAttributeRow writes one
 * numbered name/value row.
 */
using RaldaZa.Core;
using RaldaZa.MVVM;
using RaldaZa.QD2013.Model;
using Newtonsoft.Json;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// 获取专业代码
        /// </summary>
        /// <param name="professionName"></param>
        string GetProfessionCode(string professionName)
        {
            // Stays empty when no case matches, so an unknown input yields "" rather than an
            // error. Two different inputs both map to "3".
            string code = "";
            switch (professionName)
            {
                case "433734339"://"房屋建筑工程"
                    code = "0";
                    break;
                case "2305520111": //仿古建筑工程
                    code = "26";
                    break;
                case "1491748908": //"市政公用工程"
                    code = "1";
                    break;
                case "119062377"://"室内装饰装修工程"
                    code = "2";
                    break;
                case "2009214982": //"绿化和园林景观工程":
                    code = "5";
                    break;
                case "1221859283":  //"城市轨道交通工程":
                    code = "3";
                    break;
                case "1472242149": //"公路工程":
                    code = "3";
                    break;
                case "939226195"://"水利水电工程":
                    code = "4";
                    break;

            }
            return code;
        }
        /// <summary>
        /// 添加单行属性
        /// </summary>
        private void AddAttributeRow(System.Xml.Linq.XElement element, KeyValuePair<string, string> attribute, int index)
        {
            try
            {
                // The three nodes are written in fixed order: the caller's number, then the key as
                // the name and the value as the value.
                AddIntNode(element, "序号", index);
                AddStringNode(element, "数据项名称", attribute.Key);
                AddStringNode(element, "数据项值", attribute.Value);
            }
            catch (Exception ex)
            {
                // The message is the prefix joined directly to the inner message. The original
                // exception is not attached, so its type and stack trace are lost.
                throw new Exception("添加单行属性"+ex.Message);
            }
        }
        /// <summary>
        /// 创建项目数据
        /// </summary>
        private void CreateItemData(System.Xml.Linq.XElement element, FyItem item, ref int index)
        {
            // A null element or item writes nothing and leaves index unchanged.
            if(element== null)
            {
                return;
            }
            if (item == null)
            {
                return;
            }
            try
            {
                AddIntNode(element, "序号", index);
                // The counter advances right after this item's own number and before its children
                // are visited, so numbering is depth-first pre-order. For example, a parent
                // numbered 1 with two childless children gives them 2 and 3, and the caller's
                // counter ends at 4.
                index = index + 1;
                AddIntNode(element, "类型编码", this.GetItemTypeCode(item));
                AddStringNode(element, "项目名称", item.ItemCaption);
                AddStringNode(element, "建设内容", item.ItemSummary);
                // A unit of "H" is written as an empty unit.
                AddStringNode(element, "计量单位", (item.ItemUnit== "H") ? "" : item.ItemUnit);
                // A caption containing the green-measure constant always writes 100, whatever
                // ItemMoney holds.
                AddDoubleNode(element, "绿色工程费用比率(%)", (item.ItemCaption.Contains(ConstData.绿色工程措施)) ? 100 : item.ItemMoney);
                // When IsZb is true, the amount is written as 0 instead of SumMoney.
                AddDoubleNode(element, "安全文明施工费(元)", this.IsZb?0:item.SumMoney);
                AddQuantityNode(element, "工程数量", item.ItemQty);
                AddStringNode(element, "是否安全文明施工费项目", item.IsAqzcf ? "是" : "否");
                // The count is written before any child node is added, and is 0 when GList is
                // null.
                AddIntNode(element, "子节点数量",(item.GList==null)?0:item.GList.Count);
                if (item.GList != null)
                {
                    foreach (FyItem child in item.GList)
                    {
                        System.Xml.Linq.XElement childElement = null;
                        childElement = AddChildNode(element, "datasetitem");
                    
                        CreateItemData(childElement, child, ref index);
                    }
                }
            }
            catch(Exception ex)
            {
                // Each recursion level wraps again, so an error several levels deep carries this
                // prefix once per level.
                throw new Exception($"创建项目数据失败{ex.Message}");
            }
        }
        /// <summary>
        /// 获取类型编码
        /// </summary>
        /// <param name="item"></param>
        private int GetItemTypeCode(FyItem item)
        {
            int typeCode = 0;
            string caption = item.ItemCaption;
            // Matches the whole caption exactly; a caption that only contains a constant falls to
            // the default 0.
            switch (caption)
            {
                case ConstData.房屋建工程:
                    typeCode =2; //建筑
                    break;
                case ConstData.仿古建筑工程:
                    typeCode = 2; //建筑
                    break;
                case ConstData.市政公用工程:
                    typeCode = 3; //市政
                    break;
                case ConstData.室内装饰工程:
                    typeCode = 4; //装饰
                    break;
                case ConstData.公路工程:
                    typeCode = 5;//路桥
                    break;
                case ConstData.土石方工程后缀:
                    typeCode = 5; //路桥
                    break;
                case ConstData.安装工程:
                    typeCode = 6; //安装
                    break;
                case ConstData.城市轨道交通工程:
                    typeCode = 7; //城市轨道
                    break;
                case ConstData.绿化与园林景观工程:
                    typeCode = 8; //园林绿化
                    break;
                case ConstData.水利水电工程:
                    typeCode = 10; //水利水电  
                    break;
                case ConstData.矿山工程:
                    typeCode = 11; //矿山工程
                    break;
                default:
                    typeCode =0;
                    break;
            }
            // Checked after the switch, so an exact match here sets 1 and overrides whatever the
            // switch chose.
            if (ConstData.钢筋工程 == item.ItemCaption)
            {
                typeCode = 1; //钢筋
            }
            return typeCode;
        }
    }
}
