/*
 * Writes the project document out as XML built from a cached template, and supplies helpers that
 * add elements and attributes in fixed text forms. ExportToFile sets Kind and calls YDqr9i0sW87
 * with a new empty list. It then hands a newly created file stream to ExportToStream.
 * ExportToStream converts the workspace document into ProjectDoc, passes the template to
 * DE1r9nMB3Gl and serializes it. GcgkItems is filled by CreateGcgkItems from the project
 * description and read by getGcgk.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.gbTemplates;
using RaldaZa.QD2013.QDBusiness.Templates;
using RaldaZa.QD2013.QDBusiness.Worksheets.dwgcWorksheets.gclqdWorksheets.gclqd_zlcprcsgdWorksheets;
using RaldaZa.QD2013.ViewModels.Valuations;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Model = RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {

        /// <summary>
        /// Compares each single project's name only with the name just before it, and each unit
        /// project's name only with the previous unit in the same single project. A repeat is
        /// caught only when the equal entries are adjacent. The first entry at each level is
        /// compared with an empty string. On the first hit it shows a warning box and returns true;
        /// otherwise it returns false.
        /// </summary>
        public bool IsDwgcNameRepeat()
        {
            var setName = "";
            var bz = "";
            foreach (Dxgc item in ProjectDoc.Catalogs)
            {
                if (item.Name == setName)
                {
                    MessageBox.Show(String.Format("单项工程【{0}】名称和“专业全称”相同，请重新命名", item.Name), "警告！", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return true;
                }
                setName = item.Name;
                // Resetting here limits the unit-name comparison to one single project, so equal
                // unit names in different single projects pass.
                bz = "";
                foreach (Dwgc es in item.Catalogs)
                {
                    if (es.Name == bz)
                    {
                        MessageBox.Show(String.Format("单项工程【{0}】下的单位工程【{1}】名称存在重复", item.Name, es.Name), "警告！", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return true;
                    }
                    bz = es.Name;
                }
            }
            return false;
            
        }







        /// <summary>
        /// 导出到文件
        /// </summary>
        public void ExportToFile(IDocumentWorkspace workspace, string filename, string kind)
        {
            Kind = kind;
            YDqr9i0sW87(new List<string>());
            // FileMode.Create truncates an existing file. The using block closes it after
            // ExportToStream, because XmlWriter.Create leaves a passed-in stream open by default.
            using (var file = new FileStream(filename, FileMode.Create))
            {
                ExportToStream(workspace, file);
            }
        }

        // 导出到流
        public void ExportToStream(IDocumentWorkspace workspace, Stream stream)
        {
            // ProjectDoc must be filled from the workspace before the template is processed, since
            // the later steps read it.
            GbFormatChange.GbDocumentchange(Program.GetDocumentInLib(workspace), ProjectDoc, true);
            XDocument template = (XDocument)Program.GetFromCacheString("ZBsharp_Resources\\jbfxTemplate.xml");
            DE1r9nMB3Gl(template);
            var setting = new XmlWriterSettings();
            // UTF8Encoding(false) writes no byte-order mark. With the declaration omitted, the
            // output begins directly with the root element.
            setting.Encoding = new UTF8Encoding(false);
            setting.OmitXmlDeclaration = true;
            using (var w = XmlWriter.Create(stream, setting))
            {
                template.WriteTo(w);
            }
        }
        /// <summary>
        /// 工程概况项
        /// </summary>
        public Dictionary<string, GcgkItem> GcgkItems
        {
            get { return fT0rRyGA316; }
        }
        private void CreateGcgkItems()
        {
            // Clearing first makes repeated calls rebuild the map rather than add to it. With no
            // ProjectDoc the map is left empty.
            GcgkItems.Clear();
            if (ProjectDoc == null) return;
            using (var items = ((Model.Gcms)ProjectDoc.Gcms).Gcgk.GetEnumerator())
            {
                while (items.MoveNext())
                {
                    GcgkItem item = items.Current;
                    if (String.IsNullOrEmpty(item.MC)) continue;
                    // Keys are trimmed names, and the first item wins. For example, "工期" and "工期 "
                    // both map to the first one seen.
                    if (!GcgkItems.ContainsKey(item.MC.Trim()))
                    {
                        GcgkItems.Add(item.MC.Trim(), item);
                    }
                }
            }
        }

        private string getGcgk(string mc)
        {
            if (String.IsNullOrEmpty(mc)) return "";
            string name = mc.Trim();
            if (!GcgkItems.ContainsKey(name)) return "";
            // Each successful lookup adds the trimmed name to the collection returned by
            // OEXr9RHMntf(). Misses and empty names add nothing and yield "".
            OEXr9RHMntf().Add(name);
            var item = GcgkItems[name];
            return item.nr ?? "";
        }

        /// <summary>
        /// 规费改造
        /// </summary>
        private string ReplaceGf(string mc)
        {
            if (String.IsNullOrEmpty(mc))
            {
                return "";
            }
            // Returns the Key of the first pair whose Value contains mc, as judged by
            // Program.isContainStr. The order of QtVr9qyE0Tl() decides which key wins when several
            // match.
            var item = QtVr9qyE0Tl().FirstOrDefault(c => Program.isContainStr(c.Value, mc));
            return item.Key;
        }

        /// <summary>
        /// 反向规费改造
        /// </summary>
        private string ReplaceGf_Revi(string mc)
        {
            if (String.IsNullOrEmpty(mc))
            {
                return "";
            }
            var item = NFaDhRPfR0sIgy21dy7.fPbGQEPOEv4fWH5Lq4N.CwMr30X9Itj().FirstOrDefault(c => Program.isContainStr(c.Value, mc));
            return item.Key;
        }
        // 添加子节点
        private XElement AddElement(XElement parent, string name)
        {
            var tag = new XElement(name);
            parent.Add(tag);
            return tag;
        }
        // 设置字符串属性
        private void SetStringAttribute(XElement tag, string name, string value = "")
        {
            var attr = new XAttribute(name, value ?? "");
            tag.Add(attr);
        }
        // 设置布尔属性
        private void SetBoolAttribute(XElement tag, string name, bool value = false)
        {
            var attr = new XAttribute(name, value);
            tag.Add(attr);
        }
        // 设置数值属性
        private void SetDoubleAttribute(XElement tag, string name, double value)
        {
            // Zero is written as "0". A small value such as 1e-5 formats as "1E-05" under "G", so
            // it is re-formatted through decimal to give "0.00001".
            string vstr = value == 0 ? "0" : value.ToString("G");
            if (vstr.Contains('e') || vstr.Contains('E')) // float类型可能给出科学计数法字符串
            {
                vstr = ((decimal)value).ToString("G");
            }
            var attr = new XAttribute(name, vstr);
            tag.Add(attr);
        }
        // 设置DateTime属性
        private void SetDateTimeAttribute(XElement tag, string name, DateTime value)
        {
            var attr = new XAttribute(name, value);
            tag.Add(attr);
        }
        // 设置日期属性
        private void SetDateAttribute(XElement tag, string name, string value = "")
        {
            // 转日期格式
            DateTime dt = new DateTime();
            if (!String.IsNullOrEmpty(value))
            {
                dt = Program.StringToDateTime(value);
            }
            // An empty value leaves dt at DateTime's default of year 1. "{0:d}" uses the current
            // culture's short date pattern, so the text depends on the machine's culture.
            var attr = new XAttribute(name, String.Format("{0:d}", dt.Date));
            tag.Add(attr);
        }
        // 设置字符串属性
        private void SetStringAttributeMax(XElement tag, string name, string value = "", int maxLength = 255)
        {
            value = String.IsNullOrEmpty(value) ? "" : value;
            // Null becomes "". Longer text keeps only its first maxLength characters; for example,
            // a 300-character value with the default limit keeps 255.
            var attr = new XAttribute(name, value.Length <= maxLength ? value : value.Substring(0, maxLength));
            tag.Add(attr);
        }
        // 设置字符串属性
        private void SetStringAttributeCut(XElement tag, string name, string value = "", int maxLength = 255)
        {
            if (String.IsNullOrEmpty(value))
            {
                tag.Add(new XAttribute(name, ""));
                return;
            }
            value = value.Length <= maxLength ? value : value.Substring(0, maxLength);
            var attr = new XAttribute(name, value.Length <= maxLength ? value : value.Substring(0, maxLength));
            tag.Add(attr);
        }
        // 设置Double属性，固定位数
        private void SetRoundedAttribute(XElement tag, string name, double value = 0, int n = 2)
        {
            double result = value;
            string vstr = value.ToString("G");
            if (vstr.Contains('e') || vstr.Contains('E')) // float类型可能给出科学计数法字符串
            {
                vstr = ((decimal)value).ToString("G");
                result = Program.StringToDouble(vstr);
            }
            // Math.Round without a MidpointRounding argument rounds exact midpoints to even, so
            // 0.125 with n = 2 becomes 0.12.
            result = Math.Round(result, n);
            var attr = new XAttribute(name, result);
            tag.Add(attr);
        }
        /// <summary>
        /// 按四舍五入保留两位小数
        /// </summary>
        private double Round2(double n)
        {
            return Math.Round(n, 2);
        }

        private string NormalizeOption(string value)
        {
            // The four listed values pass through unchanged. Any other input, including null,
            // falls to default and becomes "默认选项".
            switch (value)
            {
                case "选项一": return "选项一";
                case "选项二": return "选项二";
                case "选项三": return "选项三";
                case "选项四": return "选项四";
                default: return "默认选项";
            }
        }
    }
}
