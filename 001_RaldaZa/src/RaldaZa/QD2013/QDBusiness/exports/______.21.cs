/*
 * Builds parts of an XML export by adding child elements and attributes under a caller-supplied
 * parent XElement, using the AddElement, AddAttribute and AddNumberAttribute helpers.
 * Main-material rows come from the 人材机汇总表 main data, and component and reported-material rows come
 * from HLItem lists. The remaining methods write fixed placeholder elements filled with empty
 * strings or zeros. The methods share no state apart from the parent element they are given, so
 * the order in which a caller invokes them sets the order of children under that parent.
 */
using System;
using System.Collections.Generic;
using RaldaZa.Utility;
using System.Xml.Linq;
using RaldaZa.Database;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.DB;
using RaldaZa.QD2013.QDData;
using RaldaZa.QD2013.Manager;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Common.ExtJs;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出
    {
        /// <summary>
        /// Appends one 上报材料 element for each main-data row that counts as 主材 or 主机; other rows are
        /// skipped, and an empty list adds nothing.
        /// </summary>
        private void ExportMainMaterials(XElement parent, Dwgc project)
        {
            // The cast assumes RobotGetMainData returns a GList<FyItem>; if it does not, an
            // InvalidCastException is thrown before any element is written.
            foreach (FyItem i in ((GList<FyItem>)project.编制参数.个人参数.人材机汇总表.RobotGetMainData()))
            {
                // A match on either field is enough, so a row with 资源类型 "材料" but 类别 "主机" is still
                // exported.
                if (i.资源类型 == "主材" || i.类别 == "主材" || i.资源类型 == "主机" || i.类别 == "主机")
                {
                    var act = new Action<XElement, FyItem>((m, n) =>
                    {
                        XElement node = AddElement(m, "上报材料");
                        AddAttribute(node, "材料编码", n.编码);
                        AddAttribute(node, "材料名称", n.名称);
                        AddAttribute(node, "规格型号", n.规格型号);
                        AddAttribute(node, "单位", n.单位);
                        AddNumberAttribute(node, "数量", n.数量);
                        AddNumberAttribute(node, "报批价格", n.单价);
                        AddNumberAttribute(node, "市场价格", n.调整价);
                        AddNumberAttribute(node, "是否价差调整", n.是否价差调整值.GetHashCode());
                        // These six attributes are always given empty values, so every exported
                        // row carries the same attribute names whatever the source data.
                        AddAttribute(node, "序号", "");
                        AddAttribute(node, "申报材料编码", "");
                        AddAttribute(node, "申报材料名称", "");
                        AddAttribute(node, "申报单价", "");
                        AddAttribute(node, "批复价格", "");
                        AddAttribute(node, "批复编码", "");
                        // 备注 is written only when 系数 is neither 0 nor 1; for example, 系数 1.05
                        // yields 包含系数，系数为1.05, while 0 or 1 leaves the 备注 attribute off entirely.
                        if (n.系数 != 0 && n.系数 != 1)
                        {
                            AddAttribute(node, "备注", string.Format("包含系数，系数为{0}", n.系数));
                        }
                    });
                    // The action runs at once on the current row, so nodes are appended under
                    // parent in the same order as the summary list.
                    act(parent, i);
                }
            }
        }
        /// <summary>
        /// Writes a single 项目信息 element whose values are all fixed empty strings or zeros, none of
        /// them taken from project.
        /// </summary>
        private void ExportProjectInfo(XElement parent, Dwgc project)
        {
            XElement node = AddElement(parent, "项目信息");
            AddAttribute(node, "申报材料名称", "");
            AddAttribute(node, "构件名称", "");
            AddAttribute(node, "构件GUID号", "");
            AddAttribute(node, "计价引用序号", "");
            AddNumberAttribute(node, "含量", 0.0);
            AddNumberAttribute(node, "施工期间价格调整风险比", 0.0);
            AddNumberAttribute(node, "预算包干项目计算基数", 0.0);
            AddNumberAttribute(node, "设计概算", 0.0);
            AddNumberAttribute(node, "中签额", 0.0);
            AddAttribute(node, "备注", "");
        }
        private void ExportUnitInfo(XElement parent, Dwgc project)
        {
            // 监理单位信息 is set as a numeric attribute on parent itself, not as a child element like
            // 建设单位信息.
            AddNumberAttribute(parent, "监理单位信息", 0.0);
            XElement node = AddElement(parent, "建设单位信息");
            AddAttribute(node, "申报材料名称", "");
            AddAttribute(node, "构件名称", "");
            AddAttribute(node, "构件GUID号", "");
            AddNumberAttribute(node, "编制人证号", 0.0);
            AddNumberAttribute(node, "审核人证号", 0.0);
            AddNumberAttribute(node, "编制单位", 0.0);
            AddAttribute(node, "备注", "");
        }
        /// <summary>
        /// Appends one 下级构件 per item in list order, each with its own nested 被替换材料 children.
        /// </summary>
        private void ExportComponents(XElement parent, List<HLItem> items)
        {
            foreach (HLItem i in items)
            {
                XElement node = AddElement(parent, "下级构件");
                AddAttribute(node, "分部序号", i.BH);
                AddAttribute(node, "构件名称", i.MC);
                AddAttribute(node, "构件GUID号", i.GG);
                AddAttribute(node, "计价引用序号", i.DW);
                AddAttribute(node, "引用序号", i.GetYBh());
                AddNumberAttribute(node, "数量", i.LB.O92rMtB1Caq());
                // Items with IsTop true get no 父级跳转标志 attribute at all.
                if (!i.IsTop)
                {
                    AddNumberAttribute(node, "父级跳转标志", i.MC.ftcrMo9bT9U());
                }
                // Both attributes appear only when Zycl is set.
                if (i.Zycl)
                {
                    AddNumberAttribute(node, "主材费用标志", i.MC.kFGrMh3piYk());
                    AddNumberAttribute(node, "定位引量", i.GetDwYl());
                }
                AddNumberAttribute(node, "价格形式", i.MC.svGrMFpofwo());
                // The value is 2 only when Gyfs is exactly "甲供"; any other value, null included,
                // gives 1.
                AddNumberAttribute(node, "甲供材料标志", i.Gyfs == "甲供" ? 2 : 1);
                node.L0UrMyFr0w8("单位是否整合", i.IsZg);
                node.L0UrMyFr0w8("赶工构件", false);
                node.L0UrMyFr0w8("强制赶工", false);
                AddNumberAttribute(node, "预算包干系数", 0.0);
                AddNumberAttribute(node, "专业措施费金额", 0.0);
                AddNumberAttribute(node, "人工费单价", i.DJ);
                AddNumberAttribute(node, "含量", i.SL);
                // The same CC value is written to both category attributes.
                AddAttribute(node, "人材机消耗量类别", i.CC);
                AddAttribute(node, "三材类别", i.CC);
                AddAttribute(node, "费用扩展", "");
                AddAttribute(node, "甲方名称", i.PP);
                // The IsJj value is prefixed to BZ; for example, a true IsJj and a BZ of "x" give
                // "5(IsJj)=>True$x".
                string remark = String.Format("5(IsJj)=>{0}$", i.IsJj);
                AddAttribute(node, "备注", remark + i.BZ);
                // A null BcpItems makes this foreach throw a NullReferenceException, while an
                // empty list adds no children.
                foreach (HLItem j in i.BcpItems)
                {
                    XElement replaced = AddElement(node, "被替换材料");
                    AddAttribute(replaced, "被替换材料编码", j.BH);
                    AddNumberAttribute(replaced, "含量", j.SL);
                }
            }
        }
        /// <summary>
        /// Appends one 上报材料 per item in list order, mapping the item's fields onto the attributes
        /// by position.
        /// </summary>
        private void ExportReportedMaterials(XElement parent, List<HLItem> items)
        {
            foreach (HLItem i in items)
            {
                XElement node = AddElement(parent, "上报材料");
                AddAttribute(node, "申报材料编码", i.BH);
                AddAttribute(node, "申报材料名称", i.GetYBh());
                AddAttribute(node, "材料编码", i.MC);
                AddAttribute(node, "材料名称", i.GG);
                AddAttribute(node, "规格型号", i.DW);
                AddNumberAttribute(node, "含量", i.SL);
                AddNumberAttribute(node, "申报单价", i.DJ);
                AddNumberAttribute(node, "批复价格", i.HJ);
                AddAttribute(node, "人材机消耗量类别", i.CC);
                AddAttribute(node, "三材类别", i.CC);
                AddAttribute(node, "甲方名称", i.PP);
                AddAttribute(node, "费用扩展", "");
                AddAttribute(node, "备注", i.BZ);
            }
        }
        private void ExportSubItems(XElement parent, FyTable table, FlTable flTable)
        {
            var act = new Action<FyList>((l) =>
            {
                XElement m = flTable.GetXElement("编辑内容");
            });
            try
            {
                // Fetches the table's main data as an FyList; a failed cast or any error inside
                // the action lands in the catch below.
                act((FyList)table.RobotGetMainData());
                // The existence check keeps repeated calls with the same parent from adding a
                // second 子目 placeholder.
                if (parent.Element("子目") == null)
                {
                    XElement node = AddElement(parent, "子目");
                    AddAttribute(node, "申报材料编码", "");
                    AddAttribute(node, "定额名称", "");
                    AddAttribute(node, "定额单位", "");
                    AddAttribute(node, "定额系数", "");
                    AddNumberAttribute(node, "数量", 0.0);
                }
            }
            catch (Exception e)
            {
                // The rethrown exception carries only the prefixed message, not the caught
                // exception object.
                throw new Exception("[Subkind=" + e.Message);
            }
        }
        /// <summary>
        /// Writes a 工料机信息 element with one nested 材料 child, all filled with fixed empty or zero
        /// values.
        /// </summary>
        private void ExportResourceInfo(XElement parent, Dwgc project)
        {
            XElement node = AddElement(parent, "工料机信息");
            AddAttribute(node, "定额单位", "");
            AddAttribute(node, "数量", "");
            AddNumberAttribute(node, "单价", 0.0);
            XElement material = AddElement(node, "材料");
            AddAttribute(material, "申报材料编码", "");
            AddAttribute(material, "定额名称", "");
            AddAttribute(material, "定额单位", "");
            AddAttribute(material, "定额系数", "");
            AddAttribute(material, "单位", "");
            AddNumberAttribute(material, "合价", 0.0);
            AddNumberAttribute(material, "单价", 0.0);
            AddNumberAttribute(material, "数量", 0.0);
            AddAttribute(material, "备注", "");
        }
    }
}
