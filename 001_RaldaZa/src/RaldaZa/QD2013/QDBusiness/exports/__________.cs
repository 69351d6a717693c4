/*
 * Builds an XML export of a project workspace and writes it to a stream. ExportToStream
 * initialises from the workspace and recalculates the project document. It then indexes the
 * general-information (Gcgk) entries by trimmed name, parses a template XML from a string
 * resource, and lets AddTable add root attributes and four child sections before saving. The Gcgk
 * lookup helpers all read the dictionary that LoadGcgkItems fills, so they return empty text or
 * zero for any name it did not store. Numbers go through AddNumberAttribute, which writes them in
 * plain fixed-point form.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.Model;

using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using RaldaZa.QD2013.Entities;
using RaldaZa.QD2013.Configs;
using RaldaZa.QD2013.QDRules;
using RaldaZa.QD2013.Data;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出 : DzExportBase
    {
        public void ExportToStream(IDocumentWorkspace workspace, System.IO.Stream stream)
        {
            XDocument xdoc;
            XmlWriterSettings settings;
            XmlWriter writer;

            // Init runs before ProjectDoc is assigned and before the calculator, so every value
            // read later comes from the recalculated document.
            Init(workspace);
            ProjectDoc = workspace.Document;
            workspace.Calculator.Calculate(ProjectDoc, true);
            // This must run before AddTable, because each GetGcgkValue call made there looks up
            // the dictionary filled here.
            LoadGcgkItems();
            ExPort_Init();
            xdoc = XDocument.Parse(StringResources.Get(295910));
            AddTable(xdoc);
            settings = new XmlWriterSettings();
            // Passing false to UTF8Encoding stops a byte order mark from being written at the
            // start of the stream.
            settings.Encoding = new UTF8Encoding(false);
            settings.Indent = true;

            writer = XmlWriter.Create(stream, settings);

            // Disposing the writer flushes the buffered XML into the stream; since CloseOutput
            // keeps its default of false, the caller's stream stays open afterwards.
            using (writer)
            {
                xdoc.Save(writer);
            }
        }

        #region 房屋建筑与装饰工程导则》展开表

        /// <summary>
        /// 工程类型编码
        /// </summary>
        /// <param name="projectType">工程类型</param>
        /// <returns></returns>
        private string GetProjectTypeCode(string projectType)
        {
            // Codes come from exact, case-sensitive comparison with resource strings; a null or
            // unmatched project type leaves the code at 0 and returns "0".
            int code = 0;
            if (projectType == StringResources.Get(254284))
            {
                code = 1;
            }
            else if (projectType == StringResources.Get(254300))
            {
                code = 2;
            }
            else if (projectType == StringResources.Get(254308))
            {
                code = 3;
            }
            else if (projectType == StringResources.Get(299894))
            {
                code = 4;
            }
            else if (projectType == StringResources.Get(131610))
            {
                code = 5;
            }
            else if (projectType == StringResources.Get(131710))
            {
                code = 6;
            }
            else if (projectType == StringResources.Get(257650))
            {
                code = 8;
            }
            return code.ToString();
        }

        /// <summary>
        /// 加载工程概况项
        /// </summary>
        private void LoadGcgkItems()
        {
            // Clearing first keeps entries from an earlier export out of this one; a null document
            // leaves the dictionary empty.
            GetGcgkItems().Clear();
            if (ProjectDoc == null)
            {
                return;
            }

            foreach (var step in ProjectDoc.Gcms.Gcgk)
            {
                if (string.IsNullOrEmpty(step.Name))
                {
                    continue;
                }
                // Names are trimmed before use as keys and the first entry with a given name wins,
                // so "Area " followed by "Area" keeps only the earlier item under key "Area".
                if (!GetGcgkItems().ContainsKey(step.Name.Trim()))
                {
                    GetGcgkItems().Add(step.Name.Trim(), step);
                }
            }
        }

        private string GetGcgkValue(string key)
        {
            object obj;
            if (string.IsNullOrEmpty(key))
            {
                return "";
            }
            // The key is trimmed the same way LoadGcgkItems trimmed names, so padded keys still
            // match.
            if (GetGcgkItems().ContainsKey(key.Trim()) == false)
            {
                return "";
            }
            // A null Value becomes an empty string; any other value is cast to string.
            obj = GetGcgkItems()[key.Trim()].Value;
            if (obj == null)
            {
                obj = "";
            }
            return ((string)obj);
        }

        private double GetGcgkDouble(string key, int digits = -1)
        {
            double value;
            // Missing or non-numeric values give 0; digits of -1 returns the parsed value
            // unrounded, while "3.14159" with digits 2 returns 3.14.
            if (double.TryParse(GetGcgkValue(key), out value))
            {
                if (digits == -1)
                {
                    return value;
                }
                return Math.Round(value, digits);
            }
            return 0;
        }

        /// <summary>
        /// 日期值
        /// </summary>
        /// <param name="key">工程概况项名称</param>
        /// <returns></returns>
        private string GetGcgkDate(string key)
        {
            DateTime p;
            // Parsing uses the current culture, and a value that does not parse gives an empty
            // string rather than an exception.
            if (DateTime.TryParse(GetGcgkValue(key), out p))
            {
                return p.ToString("yyyy-MM-dd");
            }
            return "";
        }

        #endregion 房屋建筑与装饰工程导则》展开表

        #region  将所有内容输出到流

        /// <summary>
        /// 显示头部文件内容（项目信息）
        /// </summary>
        /// <param name="doc"></param>
        internal virtual void AddTable(XDocument doc)
        {
            XElement element;
            XElement element1;
            XElement element2;
            XElement element3;

            // Any failure while building the header is replaced by a new exception carrying a
            // resource message in place of the original one.
            try
            {
                AddAttribute(doc.Root, StringResources.Get(268054), GetGcgkValue(StringResources.Get(234740)));
                AddAttribute(doc.Root, StringResources.Get(4466), GetGcgkValue(StringResources.Get(249204)));
                AddAttribute(doc.Root, "t4", GetProjectTypeCode((string)ProjectDoc.ProjectInfo.ProjectType));
                // Only an InvestmentMethod exactly equal to "规模推算" gives 1; every other value,
                // including null, gives 2.
                AddNumberAttribute(doc.Root, "项目总投资按工程总规模推算", ProjectDoc.ProjectInfo.InvestmentMethod == "规模推算" ? 1 : 2);
                AddNumberAttribute(doc.Root, "规费", ProjectDoc.Summary.Amount);
                AddAttribute(doc.Root, StringResources.Get(249390), StringResources.Get(249418));
                AddAttribute(doc.Root, StringResources.Get(296076), StringResources.Get(296108));
                AddNumberAttribute(doc.Root, "t2", ProjectScale);
                AddAttribute(doc.Root, "haoshi", "");
                AddAttribute(doc.Root, "单名称", GetXxjPeriod());
                AddNumberAttribute(doc.Root, "设计规模", ProjectDoc.ProjectInfo.DesignScale);

                // Sections are appended in this order (cache paths, project items, unit items,
                // summary items), and FillUnitItems is called with null as its second argument.
                element = AddElement(doc.Root, StringResources.Get(274254));
                AddCachePaths(element);
                element1 = AddElement(doc.Root, StringResources.Get(271320));
                FillProjectItems(element1);
                element2 = AddElement(doc.Root, StringResources.Get(298212));
                FillUnitItems(element2, null);
                element3 = AddElement(doc.Root, StringResources.Get(270930));
                FillSummaryItems(element3);
            }
            catch
            {
                throw new Exception(StringResources.Get(300416));
            }
        }

        private string GetXxjPeriod()
        {
            XxjIndexFinder finder;
            XxjFileItem item;
            string name;
            Regex regex;
            Match match;
            DateTime period;

            if (ProjectDoc == null)
            {
                return "";
            }

            finder = new XxjIndexFinder();
            finder.xxjIndex = 0L;
            // The finder's CollectIndex visits every Dwgc catalog and records an index in
            // xxjIndex; if it stays at or below zero, no period can be found and the result is
            // empty.
            ProjectDoc.ForEachCatalogs<RaldaZa.QD2013.Model.Dwgc>(new Action<RaldaZa.QD2013.Model.Dwgc>(finder.CollectIndex), true, true);
            if (finder.xxjIndex <= 0L)
            {
                return "";
            }

            try
            {
                item = ProjectDoc.GcClTable.XxjFileItems.Find(new Predicate<XxjFileItem>(finder.IsMatch));
                if (item == null)
                {
                    return "";
                }
                name = item.Name;
                if (string.IsNullOrEmpty(name))
                {
                    return "";
                }
                // The resource pattern must define the named groups read below, one for the year
                // and one for the month; the day is fixed at 1, and any parse failure or invalid
                // date falls into the empty catch and returns "".
                regex = new Regex(StringResources.Get(254926));
                if (!regex.IsMatch(name))
                {
                    return "";
                }
                match = regex.Match(name);
                period = new DateTime(int.Parse(match.Groups[StringResources.Get(254996)].Value), int.Parse(match.Groups[StringResources.Get(255008)].Value), 1);
                return period.ToString(StringResources.Get(255022));
            }
            catch
            {
            }
            return "";
        }

        private void AddCachePaths(XElement a)
        {
            string text;
            try
            {
                // text2 stays empty and is passed as the fourth format argument.
                string text2 = string.Empty;
                string cachedbookpath = string.Format(StringResources.Get(57064), new object[]
                {
                 StringResources.Get(284864),
                 StringResources.Get(292936),
                 CacheLocator.GetCacheFolder(),
                 text2
                });

                // Paths are stored as Base64 of their UTF-8 bytes, so any character in them
                // survives as attribute text.
                AddAttribute(a, "缓存表路径", EncodePath(cachedbookpath));
                text = string.Format(StringResources.Get(292972), CacheLocator.GetRootFolder(), CacheLocator.GetProjectId(), CacheLocator.GetCacheName());
                AddAttribute(a, "计算后缓存表路径", EncodePath(text));
                AddAttribute(a, "模式", CacheLocator.GetMode(CacheLocator.Find("")).ToString(StringResources.Get(293020)));
            }
            catch (Exception)
            {
                // Any failure in resolving the cache locations surfaces as this fixed message
                // instead of the original exception.
                throw new Exception("广联达缓存路径解析错误");
            }
        }

        private string EncodePath(string a)
        {
            // For example, "ab" becomes the UTF-8 bytes 0x61 0x62, which encode to "YWI=".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(a));
        }

        #endregion  将所有内容输出到流

        #region 操作XML实现

        /// <summary>  创建xml 方法
        /// 创建一个XElement对象，
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private XElement AddElement(XElement parent, string name)
        {
            XElement xelement = new XElement((XName)name);
            parent.Add(xelement);
            return xelement;
        }


        /// <summary>
        /// 值为字符串
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <param name="name">节名</param>
        /// <param name="value">节值</param>
        private void AddAttribute(XElement parent, string name, string value = "")
        {
            // A null value is written as an empty attribute; adding a second attribute with the
            // same name to one element makes XElement.Add throw InvalidOperationException.
            XAttribute xattribute = new XAttribute((XName)name, value ?? "");
            parent.Add(xattribute);
        }

        /// <summary>
        ///  值为布尔类型
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <param name="name">节名</param>
        /// <param name="value">节值</param>
        private void AddBoolAttribute(XElement parent, string name, bool value = false)
        {
            XAttribute xattribute = new XAttribute((XName)name, value);
            parent.Add(xattribute);
        }

        /// <summary>
        ///  若为0则显示0
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <param name="name">节名</param>
        /// <param name="value">节值</param>
        private void AddNumberAttribute(XElement parent, string name, double value)
        {
            string s;
            XAttribute xattribute = default(XAttribute);
            // Zero is written as "0"; other values use a custom format with up to 25 decimals, no
            // grouping and the current culture's decimal separator, so 1234.5 becomes "1234.5".
            if (value == 0)
            {
                s = "0";
            }
            else
            {
                s = value.ToString("#######0.#########################");
            }
            // If an exponent marker still appears, the value is reformatted through decimal;
            // values outside decimal's range make Convert.ToDecimal throw OverflowException.
            if (s.Contains('e'))
            {
                s = Convert.ToDecimal(value).ToString("#######0.#########################");
            }

            if (s.Contains('E'))
            {
                s = Convert.ToDecimal(value).ToString("#######0.#########################");
            }

            xattribute = new XAttribute((XName)name, s);
            parent.Add(xattribute);
        }

        #endregion 操作XML实现
    }
}
