using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        /// <summary>
        /// 按本单位工程的模板重列工程概况项：同名项保留原来录入的值；模板或其 GCGK 节点不在时概况清空
        /// </summary>
        public void ResetGcgk()
        {
            var values = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
            foreach (GcgkItem item in Gcgk)
                if (!string.IsNullOrEmpty(item.Name) && !values.ContainsKey(item.Name))
                    values.Add(item.Name, item.Value);
            Gcgk.Clear();

            TemplateInfoItem template = TemplateManager.GetTemplateById(ReversalMbid());
            if (template == null || !File.Exists(template.Path))
                return;
            XElement gcgk = XElement.Load(template.Path).Elements("GCGK").FirstOrDefault();
            if (gcgk == null)
                return;
            foreach (XElement child in gcgk.Elements("ITEM"))
            {
                GcgkItem item = Gcgk.NewItem();
                item.Name = child.AttribAsString("Name");
                item.Desc = child.AttribAsString("Desc");
                item.Type = child.AttribAsString("Type");
                item.Value = child.AttribAsString("Value");
                item.Values = child.AttribAsString("Values");
                item.BbValue = child.AttribAsString("BbValue");
                item.DefaultValue = child.AttribAsString("DefaultValue");
                string value;
                if (values.TryGetValue(item.Name, out value))
                    item.Value = value;
            }
        }
    }
}
