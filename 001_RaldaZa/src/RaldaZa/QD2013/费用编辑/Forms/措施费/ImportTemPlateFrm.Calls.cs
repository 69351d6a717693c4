using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费
{
    // Members the window's pieces call and no piece holds, written from their names and callers.
    partial class ImportTemPlateFrm
    {
        private sealed partial class dal
        {
            public FyTable fyTable;
            public ImportTemPlateFrm qdd;
        }

        /// <summary>模板的费用项并入工程的费用表：逐项加入，再重新编号（dal 闭包）</summary>
        private void MergeFyTable(FyTable template, FyTable fyTable)
        {
            var add = new dal { fyTable = fyTable, qdd = this };
            template.FyItems.ToList().ForEach(add.qde);
            RefreshFyTable(fyTable);
        }

        /// <summary>费用表改过后重算，并刷新工作区的视图</summary>
        private void RefreshFyTable(FyTable fyTable)
        {
            fyTable.SetCalcState(false);
            if (iDwgc != null)
                iDwgc.RefreshView();
        }

        /// <summary>按已勾选的名称（subTemplateXmlDoc）勾上树中的节点</summary>
        private void UpdateCheckedNodes()
        {
            foreach (TreeListNode node in treeListEquipment.GetNodeList())
            {
                var element = node.Tag as XElement;
                var name = element == null ? null : element.Attribute("NAME");
                node.Checked = name != null && subTemplateXmlDoc.Contains(name.Value);
            }
        }

        /// <summary>全选框：把它的状态写到每个节点（dan 闭包），选中的名称随之记下</summary>
        private void ApplyRules()
        {
            var select = new dan { qdk = this };
            select.action = select.qdl;
            select.action(treeListEquipment.Nodes.ToList(), toolStripCheckBox1.AsControl.Checked ? HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(57904) : "0");
            treeListEquipment.Refresh();
        }

        /// <summary>费用项逐条写成模板项，子费用项成为子模板</summary>
        private void LoadRule(List<FyItem> items, List<CostTemplate> templates)
        {
            foreach (FyItem item in items)
            {
                var template = new CostTemplate { BM = item.BH, Var = item.BL, Name = item.MC, CalFormula = item.Expression, Remark = item.Remark };
                templates.Add(template);
                if (item.HasChildren)
                {
                    template.ChildTemplates = new List<CostTemplate>();
                    LoadRule(item.FyItems.ToList(), template.ChildTemplates);
                }
            }
        }
    }

    public partial class CsXmTemPlate
    {
        /// <summary>模板文件（列表中登记的模板）；为空时用 ImportPath 处导入的费用表</summary>
        public string TemplateFile { get; set; }
    }
}
