using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Excel
{
    /// <summary>
    /// Excel 导入的配置文件：行的标记（显示名 → 标记，如 数据行 → DataTag）与导入方案（各方案的字段）。
    /// 文件形如 &lt;ExcelConfig&gt;&lt;Idents&gt;&lt;Ident Name="" Value=""/&gt;&lt;/Idents&gt;&lt;Fa Name=""&gt;&lt;Field Name="" Caption=""/&gt;&lt;/Fa&gt;&lt;/ExcelConfig&gt;
    /// </summary>
    public class ExcelFaConfigHelper
    {
        public ExcelFaConfigHelper(string configFile)
        {
            if (!File.Exists(configFile))
                return;
            XElement root = XElement.Load(configFile);
            foreach (XElement ident in root.Elements("Idents").Elements("Ident"))
                Idents[(string)ident.Attribute("Name")] = (string)ident.Attribute("Value");
            foreach (XElement fa in root.Elements("Fa"))
            {
                var item = new FaItem { Name = (string)fa.Attribute("Name") };
                foreach (XElement field in fa.Elements("Field"))
                    item.Fields.Add(new FieldItem { Name = (string)field.Attribute("Name"), Caption = (string)field.Attribute("Caption") });
                Items.Add(item);
            }
        }

        /// <summary>行标记：显示名 → 标记</summary>
        public Dictionary<string, string> Idents { get; } = new Dictionary<string, string>();

        public List<FaItem> Items { get; } = new List<FaItem>();
    }
}
