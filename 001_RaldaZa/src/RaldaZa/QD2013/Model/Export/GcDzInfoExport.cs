using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.Export
{
    /// <summary>
    /// 导则信息表：工程概况各项，及各分部的费用表（按导入导则读分部时的序号路径 Project--i--j--k 记）
    /// </summary>
    public class GcDzInfoExport
    {
        private readonly Document document;

        public GcDzInfoExport(Document document)
        {
            this.document = document;
        }

        public override string ToString()
        {
            if (document == null)
                return string.Empty;
            XElement root = new XElement("DzInfo");
            foreach (GcgkItem item in document.Gcms.Gcgk)
                root.Add(new XElement("Gcgk", new XAttribute("Name", item.Name ?? ""), new XAttribute("Value", item.Value ?? "")));
            // 路径与导入（导入云南导则）的读法一致：每读一级即在已有的路径后接上该级的序号
            string path = "Project";
            int dxIndex = 1;
            foreach (Dxgc dx in document.Catalogs)
            {
                path = path + "--" + dxIndex++;
                int dwIndex = 1;
                foreach (Dwgc dw in dx.Catalogs)
                {
                    path = path + "--" + dwIndex++;
                    int fxIndex = 1;
                    foreach (Fxgc fx in dw.Catalogs)
                    {
                        path = path + "--" + fxIndex++;
                        XElement catalog = new XElement("Catalog", new XAttribute("Xh", path));
                        foreach (FyTable table in fx.FyTables)
                            catalog.Add(WriteTable(table));
                        root.Add(catalog);
                    }
                }
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }

        private static XElement WriteTable(FyTable table)
        {
            XElement element = new XElement("FyTable", new XAttribute("FyType", table.FyType));
            WriteItems(element, table.FyItems);
            return element;
        }

        private static void WriteItems(XElement parent, FyList items)
        {
            foreach (FyItem item in items)
            {
                XElement element = new XElement("FyItem",
                    new XAttribute("BH", item.BH ?? ""), new XAttribute("MC", item.MC ?? ""),
                    new XAttribute("JSS", item.JSS ?? ""), new XAttribute("FL", item.FL));
                WriteItems(element, item.FyItems);
                parent.Add(element);
            }
        }
    }
}
