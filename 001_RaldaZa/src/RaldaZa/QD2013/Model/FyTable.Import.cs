using System;
using System.Collections.Generic;
using System.IO;
using RaldaZa.QD2013.Data.Common.Utils;

namespace RaldaZa.QD2013.Model
{
    // Loading a fee table from a template file in the program's template form (Template / CostTemplate, as
    // the measures-fee template window writes it), for that window (ImportTemPlateFrm).
    public partial class FyTable
    {
        /// <summary>从费用模板文件读入费用项；文件不存在或不是费用模板时返回 false</summary>
        public bool Load(string file)
        {
            if (!File.Exists(file))
                return false;
            Template template;
            try
            {
                template = XmlSerialize.DeserializeXML<Template>(File.ReadAllText(file));
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            if (template == null || template.CostTemplates == null)
                return false;
            FyItems.Clear();
            AddItems(FyItems, template.CostTemplates.CostTemplate);
            return FyItems.Count > 0;
        }

        static void AddItems(FyList list, List<CostTemplate> templates)
        {
            if (templates == null)
                return;
            foreach (CostTemplate template in templates)
            {
                FyItem item = list.Add();
                item.BH = template.BM;
                item.BL = template.Var;
                item.MC = template.Name;
                item.Expression = template.CalFormula;
                item.Remark = template.Remark;
                AddItems(item.FyItems, template.ChildTemplates);
            }
        }
    }
}
