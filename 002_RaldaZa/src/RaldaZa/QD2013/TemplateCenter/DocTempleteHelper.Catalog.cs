using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// 按模板重设目录的一张表格（feeTemplate 指出是哪张）：表格取自主模板 id 中该类的子模板，
        /// 主模板不列此类时不动；目录还没有此表时按其类新建。inlineTemplateId 为模板中的内置表
        /// </summary>
        public static void ResetFyTable(GcCatalog gcCatalog, string id, string feeTemplate, string specialtyName = "",
            string inlineTemplateId = "", bool keepCustomChange = false, bool isFromZbDz = false)
        {
            FyTableType fyType = GetFyTableType(feeTemplate);
            if (fyType == FyTableType.FyNone || TemplateManager.GetTemplateById(id) == null)
                return;
            string zmbId = GetDetailTemplateIdInMasterTemplate(id, feeTemplate);
            TemplateInfoItem infoItem = TemplateManager.GetTemplateById(zmbId);
            if (infoItem == null)
                return;
            FyTable fyTable = GetFyTable(gcCatalog, feeTemplate) ?? gcCatalog.FyTables.Get(fyType);
            if (fyTable == null)
            {
                fyTable = gcCatalog.FyTables.Add();
                fyTable.FyType = fyType;
                MementoMonitorVistor.Notify(() => fyTable.GenerateMemento(MementoKind.Add));
            }
            fyTable.MBID = zmbId;
            ResetFyTable(fyTable, zmbId, infoItem, feeTemplate, inlineTemplateId, keepCustomChange, isFromZbDz);
            //其他费用表各行的明细表（其他费用页各页的表）随其他费用表重设，各取主模板中以表类型名列出的子模板
            if (fyType == FyTableType.FyQt)
                foreach (FyTableType detail in OtherFeeDetailTables)
                    ResetFyTable(gcCatalog, id, detail.ToString(), specialtyName, "", keepCustomChange, isFromZbDz);
        }

        private static readonly FyTableType[] OtherFeeDetailTables =
        {
            FyTableType.FyZlj, FyTableType.FyZyzgj, FyTableType.FyZcbfwf, FyTableType.FySpxcqz,
            FyTableType.FyDlqf, FyTableType.ZXJSCSZGJ, FyTableType.FyCljysyf, FyTableType.FyClGcSbZgj
        };

        //表格模板所指的费用表类型：GetFyTable 按同一名称所取的那类表
        private static FyTableType GetFyTableType(string feeTemplate)
        {
            if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154138)))
                return FyTableType.FyZhdj;
            if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154150)))
                return FyTableType.FyQt;
            if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154160)))
                return FyTableType.FyCs;
            if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154170))
                || IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(154182)))
                return FyTableType.FyZjhz;
            if (IsEqualText(feeTemplate, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(153634)))
                return FyTableType.FyYzGj;
            //其他的表格模板以表类型名为其类
            FyTableType type;
            return Enum.TryParse(feeTemplate, out type) ? type : FyTableType.FyNone;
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
