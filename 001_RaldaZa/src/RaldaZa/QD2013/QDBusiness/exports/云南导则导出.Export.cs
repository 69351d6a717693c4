/*
 * Builds an XML export of the current project document and writes it to a stream. ExportToStream
 * prepares the workspace, takes its document, runs the project calculation, fills the overview-row
 * lookup and sets the total and year. It then fills a template parsed from embedded resources.
 * ExportToDocument adds root attributes, then placeholder attributes for GCMS, text ITEMs for
 * DXGCS, and a DXGC per catalog with DWGC children. GetSG reads the lookup, so InitRDFs must run
 * before ExportToDocument. Every step reads the shared ProjectDoc set at the start.
 */
using System;
using System.Linq;
using System.Text;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using System.Xml;
using System.IO;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出
    {
        /// <summary>
        /// Rebuilds the lookup from the overview rows on every call, so a rerun never keeps stale
        /// keys. Rows with an empty Code are skipped, and for a duplicate Code the first row
        /// wins.
        /// </summary>
        void InitRDFs()
        {
            // Clearing comes before the null check, so a null document leaves an empty lookup
            // rather than one left over from an earlier export.
            GetRdfDictionary().Clear();
            if (ProjectDoc == null) return;
            foreach (GcgkItem p in ProjectDoc.Gcms.Gcgk)
            {
                if (string.IsNullOrEmpty(p.Code))
                {
                    continue;
                }
                if (GetRdfDictionary().ContainsKey(p.Code))
                {
                    continue;
                }
                GetRdfDictionary().Add(p.Code, p);
            }
        }

        public void ExPort_Init()
        {
            // ProjectDoc must already be assigned, or this dereferences null; ExportToStream
            // assigns it just before.
            ProjectTotal = ProjectDoc.SumJe();
            // This value is written out later as the MSC item text by AddGCMSText.
            JjGfDate = 2013;
        }

        public void ExportToStream(IDocumentWorkspace workspace, Stream stream)
        {
            PrepareWorkspace(workspace);
            ProjectDoc = workspace.Document;
            // The calculation runs before any SumJe call, so the totals written below come after
            // it.
            workspace.Calcer.CalcProject(true);
            // This must run before ExportToDocument, because GetSG looks up this dictionary.
            InitRDFs();
            ExPort_Init();
            // Each call parses a fresh copy of the template, so attributes added by an earlier
            // export are not carried over.
            var doc = XDocument.Parse(Properties.Resources.云南造价文件格式解析_2017_v1);
            ExportToDocument(doc);
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            // Passing false makes the encoding omit the byte order mark.
            settings.Encoding = new UTF8Encoding(false);
            // Disposing the writer flushes it; with default settings XmlWriter leaves the caller's
            // stream open.
            using (var writer = XmlWriter.Create(stream, settings))
            {
                doc.Save(writer);
            }
        }

        private XElement AddElement(XElement e, string name)
        {
            XElement newOne = new XElement(name);
            e.Add(newOne);
            return newOne;
        }

        private void AddAttribute(XElement e, string name,string value="")
        {
            // A null value is written as an empty attribute rather than failing.
            XAttribute newOne = new XAttribute(name, value ?? "");
            e.Add(newOne);
        }
        private void AddAttribute(XElement e, string name, bool value=false)
        {
            // XAttribute writes a bool as "true" or "false".
            XAttribute newOne = new XAttribute(name, value);
            e.Add(newOne);
        }
        private void AddAttribute(XElement e, string name, double value)
        {
            string s;
            decimal d;
            // Zero is written as "0" and other values with six decimals, e.g. 12.5 becomes
            // "12.500000".
            if (value == 0d)
            {
                s = "0";
            }
            else
            {
                s = value.ToString("0.000000");
            }
            // If the text holds an exponent marker, the value is formatted again through decimal
            // with the same pattern.
            if (s.Contains('e') || s.Contains('E'))
            {
                d = Convert.ToDecimal(value);
                s = d.ToString("0.000000");
            }
            XAttribute child = new XAttribute(name,s);
            e.Add(child);
        }

        private void AddAttribute(XElement e, string name, int value)
        {
            decimal d;
            string s;
            // Same rule as the double overload: 0 gives "0", while 3 gives "3.000000", so integer
            // counts and indexes carry six decimals.
            if (Convert.ToInt32(value) == Convert.ToInt32(0))
            {
                s = "0";
            }
            else
            {
                s = value.ToString("0.000000");
            }
            if (s.Contains('e') || s.Contains('E'))
            {
                d = Convert.ToDecimal(value);
                s = d.ToString("0.000000");
            }
            XAttribute child = new XAttribute(name, s);
            e.Add(child);
        }
        private string GetSG(string rdfguid)
        {
            // A missing key, an unknown key or a row with a null Value all give an empty string,
            // so the attribute is still written.
            if (string.IsNullOrEmpty(rdfguid))
            {
                return "";
            }
            if (!GetRdfDictionary().ContainsKey(rdfguid))
            {
                return "";
            }
            return GetRdfDictionary()[rdfguid].Value ?? "";
        }

        /// <summary>
        /// 工程信息
        /// </summary>
        internal virtual void ExportToDocument(XDocument doc)
        {
            try
            {
                // These values come from the overview row whose Code equals the fixed key; without
                // such a row the attribute is empty.
                AddAttribute(doc.Root, "GCGUID", GetSG("S41D987F-1195-44EB-B6D7-313BF10BCC28"));
                AddAttribute(doc.Root, "GCID", GetSG("82D24B4F-5BAA-4F1B-8780-630E2DBBCB7B"));
                AddAttribute(doc.Root, "MQFLGC_SPECIALTY", "");
                AddAttribute(doc.Root, "MQFLGC_COUNTY", "");
                if (IsExportYnDz)
                {
                    AddAttribute(doc.Root, "XMBS", "指标");
                }
                else
                {
                    AddAttribute(doc.Root, "XMBS", "预算文件");
                }
                AddAttribute(doc.Root, "DJBH", GetFileKind("R010312"));

                AddAttribute(doc.Root, "SGXX_MSC", "Craftsmanmsc");
                AddAttribute(doc.Root, "DATA_VERSION", "");
                // True only when the bid file type string matches exactly; any other value,
                // including null, gives false.
                AddAttribute(doc.Root, "BID_FILE_TYPE", ProjectDoc.GetBidFileType() == "规费");
                if (IsExportYnDz)
                {
                    // IS_YNDZ is written only in this branch, and then with the value false.
                    AddAttribute(doc.Root, "IS_YNDZ", false);
                }
                XElement gcms = AddElement(doc.Root, "GCMS");
                AddGCMSAttribute(gcms);
                XElement dxgcs = AddElement(doc.Root, "DXGCS");
                AddGCMSText(dxgcs);
                // With no catalogs, one placeholder DXGC with a null item and index 0 is written,
                // so the root still gets a DXGC element.
                if (this.ProjectDoc.Catalogs.Count == 0)
                {
                    XElement dxgc = AddElement(doc.Root, "DXGC");
                    DXGCAttr(dxgc, null, 0);
                }
                else
                {
                    int i = 1;
                    // Each DXGC element gets its 1-based position as index value i.
                    foreach (Dxgc _dxgc in this.ProjectDoc.Catalogs)
                    {
                        XElement dxgc = AddElement(doc.Root, "DXGC");
                        DXGCAttr(dxgc, _dxgc, i);
                        i++;
                    }
                }
            }
            catch
            {
                // Any failure is replaced by a new Exception with a fixed section label, and the
                // original is not attached as the inner exception.
                throw new Exception("典型工程");
            }
        }

        private void AddGCMSAttribute(XElement gcms)
        {
            try
            {
                AddAttribute(gcms, "GUID", "");
                // The literal 0 selects the int overload, so these attributes are written as "0".
                AddAttribute(gcms, "DJMC", 0);
                AddAttribute(gcms, "GCLB", 0);
                AddAttribute(gcms, "XFFSZT", 0);
                AddAttribute(gcms, "COUNT", 0);
                AddAttribute(gcms, "ROWS", 0);
                AddAttribute(gcms, "CUR_RDF_GUID", "");
            }
            catch (Exception)
            {
                throw new Exception("工程信息");
            }
        }

        private void AddGCMSText(XElement gcms)
        {
            try
            {
                // The year text is whatever ExPort_Init set, 2013, so ExPort_Init must run before
                // this.
                AddTextAttribute(gcms, "MSC", JjGfDate.ToString());
                AddTextAttribute(gcms, "ADDR", ProjectDoc.GetConstructAddress());
                AddTextAttribute(gcms, "OWNER", ProjectDoc.GetConstructUnitName());
                AddTextAttribute(gcms, "QDR", ProjectDoc.GetDrawLineName());
                AddTextAttribute(gcms, "RDNO", ProjectDoc.GetDrawLineNum());
                // This writes one ITEM per overview row, including rows with empty or repeated
                // Code, which InitRDFs skips.
                foreach (var item in ProjectDoc.Gcms.Gcgk)
                {
                    AddTextAttribute(gcms, item.Code, item.Value ?? "");
                }
            }
            catch (Exception)
            {
                throw new Exception("工程信息 附属文本");
            }
        }

        private void AddTextAttribute(XElement e, string name, string value)
        {
            // Each call appends an ITEM with GCID set to the name and VALUE set to the value; a
            // null value such as an unset address becomes "".
            XElement item = AddElement(e, "ITEM");
            AddAttribute(item, "GCID", name);
            AddAttribute(item, "VALUE", value);
        }

        /// <summary>
        /// DXGC 单项工程
        /// </summary>
        private void DXGCAttr(XElement node, Dxgc dxgc = null, int i = 0)
        {
            try
            {
                AddAttribute(node, "CraftsmanCount", 0);
                // The null case comes from the empty-catalog path and writes empty or zero values.
                AddAttribute(node, "GCID", dxgc == null ? "" : dxgc.Guid);
                AddAttribute(node, "DJMC", dxgc == null ? 0d : dxgc.SumJe());
                // The index goes through the int overload: the first catalog gets "1.000000", and
                // the placeholder gets "0".
                AddAttribute(node, "GFJJ", i);
                // A missing or childless item still gets one placeholder DWGC.
                if ((dxgc == null) || (dxgc.Catalogs.Count == 0))
                {
                    XElement dwgc = AddElement(node, "DWGC");
                    DWGCAttr(dwgc, null, 0);
                }
                else
                {

                    foreach (Dwgc _dwgc in dxgc.Catalogs)
                    {
                        XElement dwgc = AddElement(node, "DWGC");
                        // Every DWGC here is given index 0, not its position among the catalogs.
                        DWGCAttr(dwgc, _dwgc, 0);
                    }
                }

            }
            catch
            {
                throw new Exception("选择批量打印模板");
            }
        }
    }
}
