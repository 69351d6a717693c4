using System;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Model.Import
{
    /// <summary>
    /// 读导则信息表（GcDzInfoExport 所写）：工程概况各项记入目录的工程概况，分部的费用表按序号路径取
    /// </summary>
    public class GcDzInfoImport : IDisposable
    {
        private readonly GcCatalog catalog;

        public GcDzInfoImport(GcCatalog catalog)
        {
            this.catalog = catalog;
        }

        public void Parse(string info)
        {
            XElement root = XElement.Parse(info);
            foreach (XElement item in root.Elements("Gcgk"))
                catalog.Gcms.Gcgk.SetValueAs<string>(item.AttribAsString("Name"), item.AttribAsString("Value"));
        }

        // 序号路径为 xh 的分部的费用表：同类的表以表中所记的为准
        public void SetZhdjbByDxgc(string info, string xh)
        {
            XElement root = XElement.Parse(info);
            XElement entry = root.Elements("Catalog").FirstOrDefault(e => e.AttribAsString("Xh") == xh);
            if (entry == null)
                return;
            foreach (XElement tableElement in entry.Elements("FyTable"))
            {
                FyTableType type = (FyTableType)Enum.Parse(typeof(FyTableType), tableElement.AttribAsString("FyType"));
                FyTable table = catalog.FyTables.Get(type) ?? catalog.FyTables.AddItem(new FyTable { FyType = type });
                table.FyItems.Clear();
                ReadItems(tableElement, table.FyItems);
            }
        }

        private static void ReadItems(XElement parent, FyList items)
        {
            foreach (XElement element in parent.Elements("FyItem"))
            {
                FyItem item = items.NewItem();
                item.BH = element.AttribAsString("BH");
                item.MC = element.AttribAsString("MC");
                item.JSS = element.AttribAsString("JSS");
                item.FL = element.AttribAs("FL", 0d);
                ReadItems(element, item.FyItems);
            }
        }

        public void Dispose()
        {
        }
    }
}
