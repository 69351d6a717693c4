using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// 按模板重设目录的一张表格（feeTemplate 指出是哪张）；inlineTemplateId 为模板中的内置表
        /// </summary>
        public static void ResetFyTable(GcCatalog gcCatalog, string id, string feeTemplate, string specialtyName = "",
            string inlineTemplateId = "", bool keepCustomChange = false, bool isFromZbDz = false)
        {
            FyTable fyTable = GetFyTable(gcCatalog, feeTemplate);
            if (fyTable == null)
                return;
            ResetFyTable(fyTable, "", TemplateManager.GetTemplateById(id), feeTemplate, inlineTemplateId, keepCustomChange, isFromZbDz);
        }

        /// <summary>
        /// 删去目录的表格（费用表）；recordMemento 时删除交给当前的备忘监视器，可撤销
        /// </summary>
        public static void DeleteSheet(GcCatalog catalog, bool recordMemento)
        {
            foreach (FyTable table in catalog.FyTables.ToList())
            {
                if (recordMemento)
                    MementoMonitorVistor.Notify(() => table.GenerateMemento(MementoKind.Delete));
                table.RemoveThis();
            }
        }

        //汇总表模板的各节点：按 tbTag 重设目录的表格，各用节点的范围
        private static void ResetHuizongNodes(object gcCatalog, IEnumerable<XElement> nodes, object table, bool isFromZbdz)
        {
            foreach (XElement node in nodes)
                ResetFyTable((GcCatalog)gcCatalog, (string)table, (string)node.Attribute("tbTag"), "", (string)node.Attribute("range"), false, isFromZbdz);
        }

        //公式方案：没有文件表明各方案的公式有何不同，表格的公式照样取下面模板中的，故不做事
        private static void ResetFeeTableFormula(FyTable fyTable, int fs)
        {
        }
    }
}
