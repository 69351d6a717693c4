/*
 * Builds the body of an XML export document from the current project. WriteProjectNodes is the
 * entry point: it writes project-level values onto the root, then fills each section it finds by
 * name (top control, compiler code, compilation info, preface settings, project name, project
 * collection, summary, fee and material tables) through helper methods. WriteControlNode fills the
 * top control section and calls WriteColumnReview for its column review child. The shared Kind
 * field decides which optional parts are written. SetStartIndex and SetExportedNames are reset
 * before any project entry is created, so they must run before the Create_CSSS_1 calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 重庆导则导出
    /// </summary>
    public partial class 重庆导则导出_新点修改版
    {
        private void WriteProjectNodes(XDocument xd)
        {
            XElement DocNode, IndexNode, Code, XN, 前页导出设置, 编制信息;
            CatalogList<Dxgc> DxList;
            // An empty or null project name falls back to "晨曦工程", and the value is passed with a
            // 255 limit.
            WriteLimited(xd.Root, "校正名称", string.IsNullOrEmpty(ProjectDoc.Name) ? "晨曦工程" : ProjectDoc.Name, 255);
            WriteLimited(xd.Root, "工程类别", GetSetting("工程类别"), 255);
            WriteValue(xd.Root, "计价依据", GetSetting("计价依据"));
            WriteValue(xd.Root, "消除分页警示", "是");
            WriteValue(xd.Root, "导出格式", "新点");
            WriteValue(xd.Root, "汇总方式", FormatKind(Kind));
            WriteValue(xd.Root, "标准版本", ProjectDoc.Standard.Name);
            DocNode = FindNode(xd.Root, "顶层控制");
            WriteControlNode(DocNode);
            Code = FindNode(xd.Root, "编制人编码");
            WriteValue(Code, "text", ProjectDoc.Info.Code);
            编制信息 = FindNode(xd.Root, "编制信息");
            WriteText(编制信息, "建设单位", ProjectDoc.Owner.Name, "");
            WriteText(编制信息, "编制人", ProjectDoc.Info.Auther, "");
            WriteText(编制信息, "复核人", ProjectDoc.Info.Checker, "");
            // Writes "单位工程" only when the summary mode is unit project; every other mode is
            // written as "建设项目".
            WriteText(编制信息, "类型", GetSummaryMode() == RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程 ? "单位工程" : "建设项目", "");
            前页导出设置 = FindNode(xd.Root, "前页设置");
            FillPrefaceNode(前页导出设置);
            XN = FindNode(xd.Root, "工程名称");
            XUGr9d7xU01(XN, ProjectDoc);
            DxList = ProjectDoc.Catalogs;
            // Resets the numbering start and the list of exported names so that entries from an
            // earlier export cannot carry over into this one.
            SetStartIndex(1);
            SetExportedNames(new List<string>());
            // With no catalogs, one placeholder entry named "未命名工程" is still created, with a null
            // item.
            if (DxList.Count == 0)
            {
                IndexNode = FindNode(xd.Root, "工程集合");
                Create_CSSS_1(IndexNode, "未命名工程", null);
            }
            else
            {
                int 序号 = 1;
                foreach (Dxgc item in DxList)
                {
                    // A null catalog item still gets an entry and is passed to Create_CSSS_1 as
                    // null, under a generated name.
                    string 名称 = "";
                    if (item != null)
                    {
                        名称 = item.Name;
                    }
                    // The counter advances only for unnamed items, so catalogs [A, "", null] are
                    // exported as A, 1 and 2.
                    if (string.IsNullOrEmpty(名称))
                    {
                        名称 = 序号.ToString();
                        序号++;
                    }
                    IndexNode = FindNode(xd.Root, "工程集合");
                    Create_CSSS_1(IndexNode, 名称, item);
                }
            }
            DocNode = FindNode(xd.Root, "汇总表");
            FillSummaryNode(DocNode);
            DocNode = FindNode(xd.Root, "费用表");
            FillFeeNode(DocNode);
            DocNode = FindNode(xd.Root, "材料表");
            FillMaterialNode(DocNode);
        }

        private void WriteControlNode(XElement DeclarKontrol)
        {
            XElement DeclarKontrolDataInfo, 临时;
            WriteValue(DeclarKontrol, "层数", GetSetting("层数"));
            WriteValue(DeclarKontrol, "楼面构件章节名称", GetSetting("楼面构件章节名称"));
            WriteValue(DeclarKontrol, "是否已审", GetSetting("是否已审"));
            WriteValue(DeclarKontrol, "否已审", GetSetting("否已审"));
            WriteValue(DeclarKontrol, "变更伸缩", GetSetting("变更伸缩"));
            WriteValue(DeclarKontrol, "是否变更", GetSetting("是否变更"));
            WriteValue(DeclarKontrol, "工程概况", GetSetting("工程概况"));
            WriteValue(DeclarKontrol, "报审机构", GetSetting("报审机构"));
            WriteSwitch(DeclarKontrol, "项目总结", GetSetting("项目总结"));
            WriteSwitch(DeclarKontrol, "构件结构分析", GetSetting("构件结构分析"));
            WriteSwitch(DeclarKontrol, "是否含税", GetSetting("是否含税"));
            WriteSwitch(DeclarKontrol, "是否显示单价", GetSetting("是否显示单价"));
            WriteValue(DeclarKontrol, "报表版本", GetSetting("报表版本"));
            WriteValue(DeclarKontrol, "签章方式", GetSetting("签章方式"));

            临时 = FindNode(DeclarKontrol, "列回顾");
            WriteColumnReview(临时);

            // The review collection is filled only when Kind is "构件结构分析".
            if (Kind == "构件结构分析")
            {
                临时 = FindNode(DeclarKontrol, "构件报审集合");
                FillReviewNode(临时);
            }

            DeclarKontrolDataInfo = FindNode(DeclarKontrol, "工程概况表");
            // The cast to Gcms throws InvalidCastException if Description holds any other type.
            foreach (GcgkItem item in ((Gcms)ProjectDoc.Description).Gcgk)
            {
                // Lines with a blank name are skipped.
                if (string.IsNullOrEmpty(item.Name))
                {
                    continue;
                }
                // Lines whose trimmed code is in the reserved column set are also skipped, so they
                // never appear in the description table.
                if (!string.IsNullOrEmpty(item.Code) && GetReservedColumns().Contains(item.Code.Trim()))
                {
                    continue;
                }
                WriteItem(DeclarKontrolDataInfo, item.Column, item.Name, "");
            }
        }

        private void WriteColumnReview(XElement 列回顾)
        {
            int 列宽;
            string 列宽字符串;
            WriteValue(列回顾, "指定报表名称", GetSetting("指定报表名称"));
            WriteValue(列回顾, "列名称", GetSetting("列名称"));
            WriteValue(列回顾, "开启栏位回顾", GetSetting("开启栏位回顾"));
            列宽 = 0;
            // If parsing fails, TryParse sets the value to 0, so a missing or non-numeric setting
            // writes 0.
            int.TryParse(GetSetting("首列列宽"), out 列宽);
            WriteInt(列回顾, "初始展开数量", 列宽);
            // For Kind "报审" the grid adjustment is always written as 0 and the setting is ignored.
            if (Kind == "报审")
            {
                WriteNumber(列回顾, "微调格线", 0d, 2);
                return;
            }
            列宽字符串 = GetSetting("微调格线");
            // An empty setting writes 0. Otherwise the trimmed text is parsed, and the value is
            // written with 2 as the last argument.
            WriteNumber(列回顾, "微调格线", string.IsNullOrEmpty(列宽字符串) ? 0d : ParseDouble(列宽字符串.Trim()), 2);
        }
    }
}
