using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.文件调整;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 文件调整：加载当前地区的调整项目，并对工程、费用表、定额、材料执行已选的调整
    /// </summary>
    public static class WjtzHelper
    {
        private static readonly Dictionary<string, string> ModelTypes = new Dictionary<string, string>
        {
            { "dj", "DjWjtzXm" }, { "djjc", "DjJcWjtzXm" }, { "cs", "CancelDeWjtzXm" }, { "jx", "JxythWjtzXm" },
            { "fyts", "FytjXmWjtzXm" }, { "fy", "FyDeWjtzXm" }, { "fyde", "FyDeWjtzXm" }, { "fytz", "FyDeWjtzXm" },
            { "cszs", "CsXmWjtzXm" }, { "zh", "ZhWjtzXm" }, { "jd", "ZhdjWjtzXm" }, { "zb", "ClZzslWjtzXm" },
            { "hl", "ClHlWjtzXm" }, { "rgf", "RgfXsWjtzXm" }, { "th", "HlThWjtzXm" }, { "dtj", "DjmbWjtzXm" }
        };

        public static Document Document { get; set; }

        public static List<WjtzXm> WjtzXms { get; private set; } = new List<WjtzXm>();

        private static IEnumerable<WjtzXm> ExecXms => WjtzXms.Where(x => x.IsExec);

        /// <summary>读取 FileAdjust 目录下各 xml 中的 Wjtz 项目；已执行的名称取自工程的计价依据</summary>
        public static void LoadWjtzXms()
        {
            WjtzXms = new List<WjtzXm>();
            string dir = QdPath.GetGcWjTzFile();
            if (!Directory.Exists(dir))
                return;
            foreach (string file in Directory.GetFiles(dir, "*.xml"))
            {
                foreach (XElement e in XElement.Load(file).Descendants("Wjtz"))
                {
                    string model = (string)e.Attribute("Model");
                    string type;
                    Type t = model != null && ModelTypes.TryGetValue(model, out type) ? typeof(WjtzXm).Assembly.GetType(typeof(WjtzXm).Namespace + ".Derived_WjtzXm." + type) : null;
                    WjtzXm xm = t == null ? new WjtzXm() : (WjtzXm)Activator.CreateInstance(t);
                    foreach (XAttribute a in e.Attributes())
                    {
                        var p = typeof(WjtzXm).GetProperty(a.Name.LocalName);
                        if (p != null && p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType == typeof(bool)))
                            p.SetValue(xm, p.PropertyType == typeof(bool) ? bool.Parse(a.Value) : a.Value);
                    }
                    if (!string.IsNullOrEmpty(xm.DataFile))
                        xm.DataFile = Path.Combine(dir, xm.DataFile);
                    xm.Element = e;
                    xm.IsExec = Document != null && Document.Jjyj.WjtzXms.Contains(xm.Name);
                    WjtzXms.Add(xm);
                }
            }
            ResetWjtzXmDocument();
        }

        public static void ResetWjtzXmDocument()
        {
            WjtzXms.ForEach(x => x.Document = Document);
        }

        public static IEnumerable<WjtzXm> GetSameGroupWjtz(string group)
        {
            return WjtzXms.Where(x => x.Group == group);
        }

        /// <summary>每组执行（或撤销）执行日期不晚于 date（缺省为今天）的最近一项</summary>
        public static void PerformRecentWjtz(bool isExec, DateTime? date = null)
        {
            DateTime d = date ?? DateTime.Now;
            ResetWjtzXmDocument();
            foreach (var g in WjtzXms.Where(x => x.Visible).GroupBy(x => x.Group ?? x.ID))
            {
                WjtzXm xm = g.Where(x => PerformDate(x) <= d).OrderBy(PerformDate).LastOrDefault();
                if (xm == null || xm.IsExec == isExec)
                    continue;
                xm.IsExec = isExec;
                xm.DoExecWjtz();
            }
        }

        private static DateTime PerformDate(WjtzXm xm)
        {
            DateTime d;
            return DateTime.TryParse(xm.PerformDate, out d) ? d : DateTime.MinValue;
        }

        public static void PerformWjtz(GcCatalog catalog)
        {
            PerformWjtzFor(catalog, ExecXms);
        }

        public static void RefreshWjtz(GcCatalog catalog)
        {
            if (WjtzXms.Count == 0)
                LoadWjtzXms();
            PerformWjtz(catalog);
        }

        /// <summary>措施费用表或综合调整集合（ZhWjTzDxSet）</summary>
        public static void PerformWjtzForCsFy(Element element)
        {
            PerformWjtzFor(element, ExecXms);
        }

        public static void PerformWjtzForCsXm(Element fyTable, string[] models)
        {
            PerformWjtzFor(fyTable, ExecXms.Where(x => models.Contains(x.Model)));
        }

        /// <summary>fields：调用方改动的字段；已执行的调整对整条定额重新执行</summary>
        public static void PerformWjtzForDe(XmItem xmItem, string[] fields)
        {
            PerformWjtzFor(xmItem, ExecXms);
        }

        public static void PerformWjtzForCl(HLItem hlItem, string[] fields = null)
        {
            PerformWjtzFor(hlItem, ExecXms);
        }

        private static void PerformWjtzFor(Element element, IEnumerable<WjtzXm> xms)
        {
            if (element == null)
                return;
            ResetWjtzXmDocument();
            foreach (WjtzXm xm in xms.ToList())
                xm.DoExecWjtz(element);
        }

        /// <summary>已执行的单价基础调整（djjc）中编号为 bh 的调整后单价；没有时为 0</summary>
        public static double GetXgdDjInJctz(string bh)
        {
            foreach (WjtzXm xm in ExecXms.Where(x => x.Model == "djjc"))
            {
                XElement data = string.IsNullOrEmpty(xm.DataFile) ? xm.Element : XElement.Load(xm.DataFile);
                XElement i = data?.Descendants("I").FirstOrDefault(x => (string)x.Attribute("Bh") == bh);
                double dj;
                if (i != null && double.TryParse((string)i.Attribute("Dj"), out dj))
                    return dj;
            }
            return 0;
        }
    }
}
