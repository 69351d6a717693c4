/*
 * Turns a loaded project document into an XML export whose root is ConstructionProject, and writes
 * that XML to a caller-supplied stream. ExportToStream fixes the call order. It recalculates the
 * project, indexes the overview items by trimmed name into the map returned by ExCrMXvuWYW(), runs
 * ExPort_Init, and then fills the root through WriteProjectInfo. The Gcgk helpers read overview
 * values back from that map, so they only return data after LoadGcgkItems has run. The Add helpers
 * attach elements and attributes, converting null text and numbers into stable strings.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Service;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        /// <summary>
        /// 根据指标类型名称返回对应的编码
        /// </summary>
        private string GetStandardTypeCode(string a)
        {
            // Maps the index-type name to a numeric code by exact string match. For example,
            // "贵州省造价指标" gives "4". A null or unmatched name keeps the default and returns "0", and
            // code 7 is never produced.
            int result = 0;
            if (a == "全国导则")
            {
                result = 1;
            }
            else
            {
                if (a == "广东省造价指标")
                {
                    result = 2;
                }
                else
                {
                    if (a == "天津造价指标指标")
                    {
                        result = 3;
                    }
                    else
                    {
                        if (a == "贵州省造价指标")
                        {
                            result = 4;
                        }
                        else
                        {
                            if (a == "建设项目技术经济指标")
                            {
                                result = 5;
                            }
                            else
                            {
                                if (a == "指标类型六")
                                {
                                    result = 6;
                                }
                                else
                                {
                                    if (a == "指标类型八")
                                    {
                                        result = 8;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result.ToString();
        }

        private void LoadGcgkItems()
        {
            // The map is cleared first so that a repeated export does not keep items from an
            // earlier document.
            ExCrMXvuWYW().Clear();
            if (ProjectDoc != null)
            {
                foreach (GcgkItem item2 in ProjectDoc.Gcms.Gcgk)
                {
                    if (string.IsNullOrEmpty(item2.Name))
                    {
                        continue;
                    }
                    // When trimmed names repeat, the first item wins and later ones are ignored. A
                    // whitespace-only name passes the empty check and is stored under the key "".
                    if (!(ExCrMXvuWYW().ContainsKey(item2.Name.Trim())))
                    {
                        ExCrMXvuWYW().Add(item2.Name.Trim(), item2);
                    }
                }
            }
        }

        // 根据传入的名称取工程概况的值
        private string GetGcgkValue(string a)
        {
            string result = "";
            if (string.IsNullOrEmpty(a))
            {
                return result;
            }
            // The lookup key is trimmed, matching how LoadGcgkItems stored it. A missing key or a
            // null Value yields "".
            if (ExCrMXvuWYW().ContainsKey(a.Trim()))
            {
                result = ExCrMXvuWYW()[a.Trim()].Value ?? "";
            }
            return result;
        }

        private double GetGcgkDouble(string a, int b = -1)
        {
            double num;
            // A b of -1 means no rounding. For example, "12.3456" with b = 2 gives 12.35. A
            // missing or unparsable value gives 0, so it cannot be told apart from a real zero.
            if (double.TryParse(GetGcgkValue(a), out num))
            {
                if (b == -1)
                    return num;
                return Math.Round(num, b);
            }
            return 0;
        }

        private string GetGcgkDate(string a)
        {
            DateTime result;
            // Formats with the current culture's long date pattern ("D"). An unparsable value
            // gives "".
            if (DateTime.TryParse(GetGcgkValue(a), out result))
                return result.ToString("D");
            return "";
        }

        /// <summary>
        /// 导出xml：加载工作区中的工程文档，填充xml模板后将xml文档写入流中
        /// </summary>
        /// <param name="workspace"></param>
        /// <param name="stream"></param>
        public void ExportToStream(IDocumentWorkspace workspace, System.IO.Stream stream)
        {
            dW9rMED14FX(workspace);
            ProjectDoc = (Document)workspace.Document;
            // Recalculates before anything is read, so that values such as Jzmj reflect the
            // current state. LoadGcgkItems must follow, because every Gcgk lookup depends on its
            // map.
            workspace.Calcer.CalcProject(true);
            LoadGcgkItems();
            ExPort_Init();
            XDocument xDocument = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?><ConstructionProject />");
            WriteProjectInfo(xDocument);
            XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
            // UTF-8 without a byte order mark, indented.
            xmlWriterSettings.Encoding = new UTF8Encoding(false);
            xmlWriterSettings.Indent = true;
            XmlWriter textWriter = XmlWriter.Create(stream, xmlWriterSettings);
            try
            {
                xDocument.Save(textWriter);
            }
            finally
            {
                // Disposing the writer flushes the XML. With default settings, XmlWriter.Create
                // leaves the caller's stream open.
                if (textWriter != null)
                {
                    textWriter.Dispose();
                }
            }
        }

        private XElement AddElement(XElement a, string b)
        {
            XElement xElement = new XElement(b);
            a.Add(xElement);
            return xElement;
        }

        private void AddAttribute(XElement a, string b, string c = "")
        {
            // XAttribute rejects a null value, so null is written as an empty string.
            XAttribute xAttribute = new XAttribute(b, c ?? "");
            a.Add(xAttribute);
        }

        private void AddBoolAttribute(XElement a, string b, bool c = false)
        {
            // XAttribute writes a bool as "true" or "false".
            XAttribute xAttribute = new XAttribute(b, c);
            a.Add(xAttribute);
        }

        /// <summary>
        /// 作用：将一个数值属性写入到 XML 属性中
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private void AddNumberAttribute(XElement a, string b, double c)
        {
            // Writes up to eight decimals and drops trailing zeros. For example, 2.50 becomes
            // "2.5" and 3.14159265358 becomes "3.14159265". If the text still contains an
            // exponent, it is reformatted through decimal. That conversion throws for values
            // outside decimal's range.
            string text = c == 0 ? "0" : c.ToString("0.########");
            if (text.Contains('e') || text.Contains('E'))
            {
                text = Convert.ToDecimal(c).ToString("0.########");
            }
            XAttribute xAttribute = new XAttribute(b, text);
            a.Add(xAttribute);
        }

        internal virtual void WriteProjectInfo(XDocument doc)
        {
            try
            {
                AddAttribute(doc.Root, "ProjectOwner", GetGcgkValue("建设单位"));
                AddAttribute(doc.Root, "DesignUnitName", GetGcgkValue("勘察设计单位"));
                AddAttribute(doc.Root, "IndexType", GetStandardTypeCode(ProjectDoc.GcInfo.BZLB));
                // Any GCLX other than "类型一" is written as 2.
                AddNumberAttribute(doc.Root, "ProjectType", ProjectDoc.GcInfo.GCLX == "类型一" ? 1 : 2);
                AddNumberAttribute(doc.Root, "DesignProjectSize", ProjectDoc.Jzmj);
                AddAttribute(doc.Root, "ReView", "广联达概预算GLD9.1");
                AddAttribute(doc.Root, "ExportStandard", "全国导则");
                AddNumberAttribute(doc.Root, "ProjectScale", ProjectScale);
                AddAttribute(doc.Root, "DesignFloor", "");
                AddAttribute(doc.Root, "PriceInfoDate", GetPriceInfoDate());
                AddNumberAttribute(doc.Root, "DesignInvestment", GetGcgkDouble("设计投资"));
                XElement versionElement = AddElement(doc.Root, "ExportVersion");
                WriteVersionInfo(versionElement);
                AddAttribute(doc.Root, StringTable.Get(4466), ProjectDoc.Name);
                // Creates a child of the root and a grandchild under it. Only the grandchild is
                // passed on to be filled.
                XElement projectItemElement = AddElement(AddElement(doc.Root, StringTable.Get(270930)), StringTable.Get(270972));
                WW6rxiS6nrH(projectItemElement);
                XElement pageSetupElement = AddElement(doc.Root, "PageSetup");
                oKVrq7DuTIs(pageSetupElement, null);
                XElement indexElement = AddElement(doc.Root, "ProjectIndex");
                xKxrqToce1T(indexElement);
            }
            catch
            {
                // Any failure while building the root is rethrown as one generic exception.
                throw new Exception("导出工程信息失败");
            }
        }

        // 取所用信息价文件对应的年月
        private string GetPriceInfoDate()
        {
            if (ProjectDoc == null)
            {
                return "";
            }
            bea finder = new bea();
            // xxjIndex is reset, and the Dwgc walk then runs with finder.kld. If xxjIndex is still
            // not positive after the walk, no price-info file is looked up.
            finder.xxjIndex = 0L;
            ProjectDoc.ForEachCatalogs<Dwgc>(finder.kld, true, true);
            if (finder.xxjIndex <= 0L)
            {
                return "";
            }
            try
            {
                XxjFileItem fileItem = ProjectDoc.GcClTable.XxjFileItems.Find(finder.kle);
                if (fileItem == null)
                {
                    return "";
                }
                string name = fileItem.Name;
                if (string.IsNullOrEmpty(name))
                {
                    return "";
                }
                // Takes the first four-digit group as the year and the next one or two digits
                // after any non-digits as the month. For example, "2013年5月" gives "2013-05".
                Regex regex = new Regex(@"(?<year>\d{4})\D*(?<month>\d{1,2})");
                if (!regex.IsMatch(name))
                {
                    return "";
                }
                Match match = regex.Match(name);
                // A month outside 1–12 makes the DateTime constructor throw. The empty catch then
                // leads to "".
                DateTime date = new DateTime(int.Parse(match.Groups["year"].Value), int.Parse(match.Groups["month"].Value), 1);
                return date.ToString("yyyy-MM");
            }
            catch
            {
            }
            return "";
        }

        private void WriteVersionInfo(XElement a)
        {
            try
            {
                string b = string.Empty;
                // The joined text is "SoftwareName|SoftwareVersion|<current time>|". The time is
                // formatted by the current culture, and the last field is empty.
                string c = string.Format("{0}|{1}|{2}|{3}", new object[] { "SoftwareName", "SoftwareVersion", DateTime.Now, b });
                AddAttribute(a, "SoftwareInfo", EncodeBase64(c));
                // Three values joined by pipes and then Base64-encoded, the same way as
                // SoftwareInfo.
                string d = string.Format("{0}|{1}|{2}", zdnrxVT65qL(), jknrx9lLxFR(), NybrxRZ3iTD());
                AddAttribute(a, "MachineInfo", EncodeBase64(d));
                // Uses a 24-hour clock with local time.
                AddAttribute(a, "ExportTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            catch (Exception)
            {
                throw new Exception("导出版本信息失败");
            }
        }

        private string EncodeBase64(string text)
        {
            // Encodes the UTF-8 bytes. For example, "ab" becomes "YWI=".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
    }
}
