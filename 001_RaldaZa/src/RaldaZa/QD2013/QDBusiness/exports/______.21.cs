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
        /// Writes one reported-material element per summary row of type main material or main
        /// machinery. All other resource rows are left out of the report.
        /// </summary>
        private void ExportMainMaterials(XElement parent, Dwgc project)
        {
            // The cast assumes the summary table returns a GList of FyItem. Any other return type
            // throws InvalidCastException before anything is written.
            foreach (FyItem i in ((GList<FyItem>)project.编制参数.个人参数.人材机汇总表.RobotGetMainData()))
            {
                // A row qualifies if either its resource type or its category says main material
                // or main machinery, so a row marked in only one of the two fields is still
                // exported.
                if (i.资源类型 == "主材" || i.类别 == "主材" || i.资源类型 == "主机" || i.类别 == "主机")
                {
                    var act = new Action<XElement, FyItem>((m, n) =>
                    {
                        XElement node = m.aNDrMCsmUdq("上报材料");
                        node.XshrMbsHbZK("材料编码", n.编码);
                        node.XshrMbsHbZK("材料名称", n.名称);
                        node.XshrMbsHbZK("规格型号", n.规格型号);
                        node.XshrMbsHbZK("单位", n.单位);
                        node.fearMJpHBCG("数量", n.数量);
                        node.fearMJpHBCG("报批价格", n.单价);
                        node.fearMJpHBCG("市场价格", n.调整价);
                        // The hash code of the flag is written, not the flag itself.
                        node.fearMJpHBCG("是否价差调整", n.是否价差调整值.GetHashCode());
                        node.XshrMbsHbZK("序号", "");
                        node.XshrMbsHbZK("申报材料编码", "");
                        node.XshrMbsHbZK("申报材料名称", "");
                        node.XshrMbsHbZK("申报单价", "");
                        node.XshrMbsHbZK("批复价格", "");
                        node.XshrMbsHbZK("批复编码", "");
                        // A coefficient of 0 or 1 adds no remark. Any other value, such as 1.05,
                        // adds a remark that states it.
                        if (n.系数 != 0 && n.系数 != 1)
                        {
                            node.XshrMbsHbZK("备注", string.Format("包含系数，系数为{0}", n.系数));
                        }
                    });
                    act(parent, i);
                }
            }
        }
        /// <summary>
        /// Every field is written with an empty string or 0.0, so the section is present with no
        /// project values.
        /// </summary>
        private void ExportProjectInfo(XElement parent, Dwgc project)
        {
            XElement node = parent.aNDrMCsmUdq("项目信息");
            node.XshrMbsHbZK("申报材料名称", "");
            node.XshrMbsHbZK("构件名称", "");
            node.XshrMbsHbZK("构件GUID号", "");
            node.XshrMbsHbZK("计价引用序号", "");
            node.fearMJpHBCG("含量", 0.0);
            node.fearMJpHBCG("施工期间价格调整风险比", 0.0);
            node.fearMJpHBCG("预算包干项目计算基数", 0.0);
            node.fearMJpHBCG("设计概算", 0.0);
            node.fearMJpHBCG("中签额", 0.0);
            node.XshrMbsHbZK("备注", "");
        }
        private void ExportUnitInfo(XElement parent, Dwgc project)
        {
            parent.fearMJpHBCG("监理单位信息", 0.0);
            XElement node = parent.aNDrMCsmUdq("建设单位信息");
            node.XshrMbsHbZK("申报材料名称", "");
            node.XshrMbsHbZK("构件名称", "");
            node.XshrMbsHbZK("构件GUID号", "");
            node.fearMJpHBCG("编制人证号", 0.0);
            node.fearMJpHBCG("审核人证号", 0.0);
            node.fearMJpHBCG("编制单位", 0.0);
            node.XshrMbsHbZK("备注", "");
        }
        /// <summary>
        /// Writes one sub-component per item with its replaced materials nested inside it. An empty
        /// list adds nothing.
        /// </summary>
        private void ExportComponents(XElement parent, List<HLItem> items)
        {
            foreach (HLItem i in items)
            {
                XElement node = parent.aNDrMCsmUdq("下级构件");
                node.XshrMbsHbZK("分部序号", i.BH);
                node.XshrMbsHbZK("构件名称", i.MC);
                node.XshrMbsHbZK("构件GUID号", i.GG);
                node.XshrMbsHbZK("计价引用序号", i.DW);
                node.XshrMbsHbZK("引用序号", i.GetYBh());
                node.fearMJpHBCG("数量", i.LB.O92rMtB1Caq());
                // Top-level items never get the parent jump flag.
                if (!i.IsTop)
                {
                    node.fearMJpHBCG("父级跳转标志", i.MC.ftcrMo9bT9U());
                }
                // The main-material fee flag and the positioning quantity are written only for
                // items whose Zycl is set.
                if (i.Zycl)
                {
                    node.fearMJpHBCG("主材费用标志", i.MC.kFGrMh3piYk());
                    node.fearMJpHBCG("定位引量", i.GetDwYl());
                }
                node.fearMJpHBCG("价格形式", i.MC.svGrMFpofwo());
                // Only the exact text 甲供 gives 2. Any other value, including null or empty, gives
                // 1.
                node.fearMJpHBCG("甲供材料标志", i.Gyfs == "甲供" ? 2 : 1);
                node.L0UrMyFr0w8("单位是否整合", i.IsZg);
                node.L0UrMyFr0w8("赶工构件", false);
                node.L0UrMyFr0w8("强制赶工", false);
                node.fearMJpHBCG("预算包干系数", 0.0);
                node.fearMJpHBCG("专业措施费金额", 0.0);
                node.fearMJpHBCG("人工费单价", i.DJ);
                node.fearMJpHBCG("含量", i.SL);
                // Both the consumption category and the three-material category take CC.
                node.XshrMbsHbZK("人材机消耗量类别", i.CC);
                node.XshrMbsHbZK("三材类别", i.CC);
                node.XshrMbsHbZK("费用扩展", "");
                node.XshrMbsHbZK("甲方名称", i.PP);
                // The remark is prefixed with an IsJj marker ending in $. For example, IsJj true
                // with BZ "abc" gives "5(IsJj)=>True$abc".
                string remark = String.Format("5(IsJj)=>{0}$", i.IsJj);
                node.XshrMbsHbZK("备注", remark + i.BZ);
                // Each entry in BcpItems becomes its own replaced-material child. An empty list
                // leaves the component without any.
                foreach (HLItem j in i.BcpItems)
                {
                    XElement replaced = node.aNDrMCsmUdq("被替换材料");
                    replaced.XshrMbsHbZK("被替换材料编码", j.BH);
                    replaced.fearMJpHBCG("含量", j.SL);
                }
            }
        }
        /// <summary>
        /// The field mapping differs from the component section: BH goes to the declared code,
        /// GetYBh to the declared name, and MC, GG and DW to code, name and specification.
        /// </summary>
        private void ExportReportedMaterials(XElement parent, List<HLItem> items)
        {
            foreach (HLItem i in items)
            {
                XElement node = parent.aNDrMCsmUdq("上报材料");
                node.XshrMbsHbZK("申报材料编码", i.BH);
                node.XshrMbsHbZK("申报材料名称", i.GetYBh());
                node.XshrMbsHbZK("材料编码", i.MC);
                node.XshrMbsHbZK("材料名称", i.GG);
                node.XshrMbsHbZK("规格型号", i.DW);
                node.fearMJpHBCG("含量", i.SL);
                node.fearMJpHBCG("申报单价", i.DJ);
                node.fearMJpHBCG("批复价格", i.HJ);
                node.XshrMbsHbZK("人材机消耗量类别", i.CC);
                node.XshrMbsHbZK("三材类别", i.CC);
                node.XshrMbsHbZK("甲方名称", i.PP);
                node.XshrMbsHbZK("费用扩展", "");
                node.XshrMbsHbZK("备注", i.BZ);
            }
        }
        private void ExportSubItems(XElement parent, FyTable table, FlTable flTable)
        {
            var act = new Action<FyList>((l) =>
            {
                // The element read here is not used afterwards.
                XElement m = flTable.GetXElement("编辑内容");
            });
            try
            {
                act((FyList)table.RobotGetMainData());
                // The placeholder sub-item is added only when none exists yet, so repeated calls
                // never add a second one.
                if (parent.Element("子目") == null)
                {
                    XElement node = parent.aNDrMCsmUdq("子目");
                    node.XshrMbsHbZK("申报材料编码", "");
                    node.XshrMbsHbZK("定额名称", "");
                    node.XshrMbsHbZK("定额单位", "");
                    node.XshrMbsHbZK("定额系数", "");
                    node.fearMJpHBCG("数量", 0.0);
                }
            }
            catch (Exception e)
            {
                // Only the message of the caught exception is carried over, prefixed with a
                // sub-item marker.
                throw new Exception("[Subkind=" + e.Message);
            }
        }
        private void ExportResourceInfo(XElement parent, Dwgc project)
        {
            XElement node = parent.aNDrMCsmUdq("工料机信息");
            node.XshrMbsHbZK("定额单位", "");
            node.XshrMbsHbZK("数量", "");
            node.fearMJpHBCG("单价", 0.0);
            XElement material = node.aNDrMCsmUdq("材料");
            material.XshrMbsHbZK("申报材料编码", "");
            material.XshrMbsHbZK("定额名称", "");
            material.XshrMbsHbZK("定额单位", "");
            material.XshrMbsHbZK("定额系数", "");
            material.XshrMbsHbZK("单位", "");
            material.fearMJpHBCG("合价", 0.0);
            material.fearMJpHBCG("单价", 0.0);
            material.fearMJpHBCG("数量", 0.0);
            material.XshrMbsHbZK("备注", "");
        }
    }
}
