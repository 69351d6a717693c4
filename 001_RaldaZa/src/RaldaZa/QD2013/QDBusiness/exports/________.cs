/*
 * Exports the workspace's active document as an indented UTF-8 XML file built from an embedded XML
 * template. ExportToStream parses the template, clones the active model, runs expression
 * calculation on the clone, indexes its project overview items by trimmed name, then calls
 * ProjectDocSave to fill the template before writing it to the stream. The cloned document and the
 * name lookup are instance state shared by the helpers, so WriteGcgkList must run before any
 * GetGcgkValue(name) lookup. The attribute helpers turn null, zero and date values into fixed text
 * forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml;
using RaldaZa.QD2013.Model;
using DevExpress.Spreadsheet;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SQLite;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出 : DzExportBase
    {
        /// <summary>
        /// Holds the clone made in ExportToStream and is replaced on every export.
        /// </summary>
        Document projectDoc;
        IDocumentWorkspace _workspace;
        string kind;
        private GcZbHelper zbHelper;
        public Document ProjectDoc { get => projectDoc; set => projectDoc = value; }
        private IDocumentWorkspace Workspace { get => _workspace; set => _workspace = value; }
        private string Kind { get => kind; set => kind = value; }

        public void ExportToFile(IDocumentWorkspace workspace, string filename,string kind)
        {
            // Kind is stored on the instance before the export runs, because ExportToStream has no
            // parameter for it.
            this.Kind = kind;
            // FileMode.Create overwrites any existing file at this path.
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {               
                ExportToStream(workspace, stream);
            }
        }
     
        public void ExportToStream(IDocumentWorkspace workspace, System.IO.Stream stream)
        {      XDocument xml = (XDocument)XDocument.Parse(Resources.GetString(Resources.jzgcfyhzbXml));
               
            this.Workspace = workspace;

            XmlWriterSettings setting = new XmlWriterSettings();
            // Passing false leaves out the byte order mark.
            setting.Encoding = new UTF8Encoding(false);
            setting.Indent = true;
            // Cloning makes the calls that follow act on the copy held in ProjectDoc instead of
            // the workspace's active model object.
            ProjectDoc = (Document)Workspace.ActiveDocument.Model.Clone();
            zbHelper = new GcZbHelper();
            ProjectDoc.AfterExprCalc(true);
            // The lookup must be filled before ProjectDocSave runs so that name lookups during the
            // fill find their values.
            this.WriteGcgkList();
            this.ProjectDocSave(xml);

            //写入部分保存
            using (XmlWriter writer = XmlWriter.Create(stream, setting))
            {
                // The template is written only after ProjectDocSave has changed it in memory.
                xml.Save(writer);
            }
        }


        /// <summary>
        /// Keys are trimmed item names. When names repeat, the first item wins.
        /// </summary>
        private readonly Dictionary<string, GcgkItem> gcgkItem = new Dictionary<string, GcgkItem>(); 
        private Dictionary<string, GcgkItem> GcgkItem { get => gcgkItem; }
      
      /// <summary>
      /// 初始化工程概况
      /// </summary>
      private void WriteGcgkList()
      {
            // Clearing keeps entries from an earlier export on the same instance out of this one.
            GcgkItem.Clear();

            if (ProjectDoc != null)
            {
            
                foreach (GcgkItem gcgkitem in ProjectDoc.Gcgk)
                {
                    if (gcgkitem.Name.IsEmpty())
                    {
                        continue;
                    }
                    // For example, items named "Area" and " Area " both trim to "Area", so only
                    // the first is kept.
                    if (GcgkItem.ContainsKey(gcgkitem.Name.Trim()))
                    {
                        continue;
                    }
                    GcgkItem.Add(gcgkitem.Name.Trim(), gcgkitem);
                }
            }
      }
         /// <summary>
         /// 查找工程概况内容
         /// </summary>
         /// <param name="name"></param>
         /// <returns></returns>
         private string GetGcgkValue(string name)
        {
            if (name.IsEmpty())
            {
                return "";
            }
            // The name is trimmed to match the trimmed keys. An unknown name or a null value gives
            // "".
            if (GcgkItem.ContainsKey(name.Trim()))
            {
                string value = GcgkItem[name.Trim()].Value;
                if (value != null)
                {
                    return value;
                }

            }
            return "";
        }
        /// <summary>
        /// 查找工程概况
        /// </summary>
        /// <param name="name"></param>
        /// <param name="catlog"></param>
        /// <returns></returns>
        private string GetGcgkValue(string name, GcCatalog catlog)
        {
            // Searches the catalog's own items rather than the shared lookup. Both sides are
            // trimmed, and the first match decides the result even when its value is null. A null
            // catalog or an empty name gives "".
            if (catlog != null)
            {
                if (name.IsEmpty())
                {
                    return "";
                }
                foreach (GcgkItem item in catlog.Gcgk)
                {
                    if (item.Name.IsEmpty())
                    {
                        continue;
                    }
                    if (name.Trim()==item.Name.Trim())
                    {
                        string value = item.Value;
                        if (value != null)
                        {
                            return value;
                        }
                        return "";
                    }
                }
                return "";
            }
            else
            {
                return "";
            }
        }
        private XElement NewConn(XElement parent,string name)
        {
            XElement xElement = new XElement(name);
            parent.Add(xElement);
            return xElement;
        }
        private void WriteAttrString(XElement element, string name, string value="")
        {
            // A null value is written as an empty attribute instead of being passed to XAttribute.
            XAttribute xAttribute = new XAttribute(name, (value==null)?"":value);
            element.Add(xAttribute);
        }
        private void WriteAttrBool(XElement element, string name,bool value=false)
        {
            XAttribute xAttribute = new XAttribute(name, value);
            element.Add(xAttribute);
        }
        private void WriteAttrDoubleValue(XElement element, string name, double value)
        {
            string str;
            // Zero is written as "0" with no decimals. Other values get two decimals, for example
            // 3.456 becomes "3.46" and 1234 becomes "1234.00".
            if (value==0)
            {
                str = "0";
            }
            else
            {
                str = value.ToString("###0.00");
                // If the double formatting holds an exponent, the value is formatted again through
                // decimal. A value outside decimal's range throws OverflowException here.
                if (str.Contains("e"))
                {
                    decimal value2 = (decimal)value;
                    str = value2.ToString("###0.00");

                }
                if (str.Contains("E"))
                {
                    decimal value2 = (decimal)value;
                    str = value2.ToString("###0.00");
                }
            }
            XAttribute xAttribute = new XAttribute(name, str);
            element.Add(xAttribute);
        }
        private void WriteAttrDate(XElement element, string name, DateTime value)
        {
            // XAttribute writes a DateTime in XML date-time form, not as a short date.
            XAttribute xAttribute = new XAttribute(name, value);
            element.Add(xAttribute);

        }
        private void WriteAttrStringDate(XElement element, string name, string value = "")
        {
            // An empty value leaves the default DateTime, so the attribute gets that date's short
            // form. Non-empty text is parsed by Convert.ToDateTime, which throws on text it cannot
            // parse. The short form follows the current culture.
            DateTime dateTime = new DateTime();
            if (!value.IsEmpty())
            {
                dateTime = Convert.ToDateTime(value);
            }

            XAttribute xAttribute = new XAttribute(name, dateTime.ToShortDateString());
            element.Add(xAttribute);
        }
      private string ChangeGczlToTzName(string gczl)
        {
            // The checks run in order, so the first keyword contained wins. A name containing both
            // "电气" and "机械" gives "电气", and a name matching none gives "通信".
            if (gczl.Contains("给水排水"))
            {
                return "给水排水";
            }
            else if (gczl.Contains("电气"))
            {
                return "电气";
            }
            else if (gczl.Contains("机械"))
            {
                return "机械";
            }
            else if (gczl.Contains("给排水"))
            {
                return "给排水";
            }
            else
            {
                return "通信";
            }

        }
        public string ConvertPayTaxModeToStr(GcPayTaxMode gcPayTaxMode)
        {
            string result;
            // cq and any mode other than jy map to the same string.
            if (gcPayTaxMode == GcPayTaxMode.jy)
            {
                result = "建业街";
            }
            else if (gcPayTaxMode == GcPayTaxMode.cq)
            {
                result = "大渡口";
            }
            else
            {
                result = "大渡口";
            }
            return result;
        }
      private int ChangPayRateNameToInt(string gongsi)
        {
            // The match is exact with no trimming. The two strings from ConvertPayTaxModeToStr
            // give 1 and 2, and anything else gives 0.
            if (gongsi == "建业街")
            {
                return 1;
            }
            if (gongsi == "大渡口")
            {
                return 2;
            }
            return 0;
        }
    }
}
