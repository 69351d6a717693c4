/*
 * Builds an XML export of a project document by filling a schema template stored in
 * Resources["2017BaseSchema"] and writing it to a file or stream. ExportToStream picks the
 * document to work on: for 业绩备案导则文件 it filters a deep copy through getData with study options
 * applied, and otherwise it uses the workspace document directly. It then caches the project
 * overview items by code and passes the parsed template to DoExport. The value helpers only update
 * attributes that already exist in the template, so the template decides which fields can be
 * written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Report.ReportExport;
using System.Xml.Linq;
using RaldaZa.QD2013.QDBusiness.AnnualStatistics;
using System.IO;
using RaldaZa.QD2013.DictionaryUtility;
using RaldaZa.Framework.Model;
using RaldaZa.Framework.Model.Field;
using RaldaZa.QD2013.QDBusiness.Business;
using RaldaZa.QD2013.QDControl.DataControl;
using RaldaZa.QD2013.QDCommon.Dialog;
using RaldaZa.QD2013.QDBusiness.Report.b22;
using System.Xml;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// Created lazily from the "PrintMcFilter" resource on first access to McHelper, then
        /// reused.
        /// </summary>
        McMatchHelper mcHelper;
        public McMatchHelper McHelper
        {
            get
            {
                if (mcHelper == null)
                {
                    mcHelper = new McMatchHelper(Resources["PrintMcFilter"]);
                }
                return mcHelper;
            }
        }
        IDocumentWorkspace workspace;
        Document projectDoc;
        public Document ProjectDoc
        {
            get { return projectDoc; }
            set { projectDoc = value; }
        }
        /// <summary>
        /// Keyed by overview code and rebuilt by GetAllGcgk on every ExportToStream call.
        /// </summary>
        readonly Dictionary<string, GcgkItem> gcgkItems = new Dictionary<string, GcgkItem>();
        double number1;
        double number2;
        double number3;
        double number4;
        string text1;

        /// <summary>
        /// Maps each Dwgc Index to itself; Dictionary.Add throws if two catalogs share an Index,
        /// and ProjectDoc must already be set.
        /// </summary>
        Dictionary<string, string> CreateRations()
        {
            Dictionary<string, string> rations = new Dictionary<string, string>();
            ProjectDoc.ForEachCatalogs<Dwgc>((p) =>
            {
                rations.Add(p.Index, p.Index);
            }, true, true); return rations;
        }

        /// <summary>
        /// Without YbType this defers to the document's own count. With YbType, each Dwgc scores 1
        /// if its Dxgc ancestor's Index is "01" or "02", plus 1 for each GjGkCodeItem with Sl &gt;
        /// 0 on rows whose Qddm is "010103001". Example: a Dwgc under Dxgc "02" with one such item
        /// of Sl 3 scores 2, so the result is 2; otherwise it is 0.
        /// </summary>
        double GetBuildingLayers(Document a)
        {
            if (string.IsNullOrEmpty(Option.YbType))
            {
                return a.GetBuildingLayers();
            }
            double tczyceng = 0;
            a.ForEachCatalogs<Dwgc>((row) =>
            {
                int number = 0;
                Dxgc dxgc = row.GetAncestor<Dxgc>();
                if (dxgc.Index == "01" || dxgc.Index == "02")
                {
                    number++;
                }
                row.GclTable.ForEach(row1 =>
                {
                    if (row1.Qddm == "010103001" || row1.Qddm == "010103001")
                    {
                        row1.GjGkCodeItems.ForEach(row2 =>
                        {
                            if (row2.Sl > 0) { number++; };
                        });
                    }
                });
                // This return only leaves the lambda for the current row, so traversal continues,
                // but tczyceng can only stay at 2 once set.
                if (number >= 2) { tczyceng = 2; return; }
            }, true, true);
            return tczyceng;
        }

        /// <summary>
        /// Collects the Ids of input-enabled Dwgc entries with a non-empty Expression, in traversal
        /// order.
        /// </summary>
        List<long> GetExistIds(Document cata)
        {
            List<long> ids = new List<long>();

            cata.ForEachCatalogs<Dwgc>((row) =>
            {
                if (row.Expression.IsNotEmpty() && row.InputAble)
                {
                    ids.Add(row.Id);
                }
            }, true, true);

            return ids;
        }

        //所有工程概况
        void GetAllGcgk()
        {
            // Cleared first so repeated exports do not mix in codes from an earlier document;
            // entries with an empty code are skipped, and for duplicate codes the first one wins.
            gcgkItems.Clear();
            if (ProjectDoc == null)
            {
                return;
            }
            foreach (var gk in ((Gcms)ProjectDoc.Gcms).Gcgk)
            {
                if (string.IsNullOrEmpty(gk.Code))
                {
                    continue;
                }
                if (gcgkItems.ContainsKey(gk.Code.ToString()))
                {
                    continue;
                }
                gcgkItems.Add(gk.Code.ToString(), gk);
            }
        }

        /// <summary>
        /// Takes the Id of the last Dwgc whose Index is "01" and finds its XxjFileItem. It then
        /// reads the first 14-digit run in that file name and returns only its year and month: a
        /// name containing "20170315093000" gives "2017-03". It returns "" when there is no
        /// document, no item or no match, or when any step inside the try throws, such as a month
        /// of 13 being rejected by DateTime.
        /// </summary>
        string xxjFileName()
        {
            if (this.ProjectDoc == null)
            {
                return "";
            }
            long xxjIndex = 0;
            this.ProjectDoc.ForEachCatalogs<Dwgc>((dwgc) =>
            {
                if (dwgc.Index == "01")
                {
                    xxjIndex = dwgc.Id;
                }
            }, true, true);

            try
            {
                if (xxjIndex > 0)
                {
                    string strxxjFile = "";

                    var xxjFileItem = ((GcClTable)(this.ProjectDoc.Xxj)).XxjFileItems.Find(a => a.DwgcId == xxjIndex);

                    if (xxjFileItem != null)
                    {
                        strxxjFile = xxjFileItem.FileName;
                        if (strxxjFile.IsNotEmpty())
                        {
                            var reg = new System.Text.RegularExpressions.Regex(@"[0-9]{14}");
                            if (reg.IsMatch(strxxjFile))
                            {
                                var match = reg.Match(strxxjFile);
                                DateTime CreateTime = new DateTime(int.Parse(match.Value.Substring(0, 4)), int.Parse(match.Value.Substring(4, 2)), 1);
                                var s = CreateTime.ToString(@"yyyy-MM");
                                return s;
                            }
                        }
                    }
                }

            }
            catch { }
            return "";
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file, and the stream is closed once the export
        /// finishes.
        /// </summary>
        public override void ExportToFile(IDocumentWorkspace workspace, string filename)
        {
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                this.ExportToStream(workspace, fs);
            }
        }

        /// <summary>
        /// Filters ProjectDoc in place: Dxgc groups are detached, each Dwgc is kept only if GetZylb
        /// of its Expression equals YbType or is in YbTypes, and a group is re-attached only if it
        /// still has children.
        /// </summary>
        void getData()
        {
            List<Dxgc> dxgcs;

            if (ProjectDoc != null)
            {
                dxgcs = new List<Dxgc>();
            }
            else
            {
                return;
            }

            // The groups are copied out before Catalogs is cleared, because they could not be
            // re-added afterwards.
            foreach (Dxgc dxgc1 in ProjectDoc.Catalogs)
            {
                dxgcs.Add(dxgc1);
            }
            ProjectDoc.Catalogs.Clear();

            string zylb;
            foreach (Dxgc dxgc in dxgcs)
            {
                // The loop walks backwards so that removing a Dwgc does not shift entries it has
                // not visited yet.
                for (int idx = dxgc.Catalogs.Count - 1; idx >= 0; idx--)
                {
                    Dwgc dwgc = dxgc.Catalogs[idx];

                    zylb = GetZylb(dwgc.Expression);
                    if (zylb == Option.YbType) continue;
                    if (Option.YbTypes.Contains(zylb)) continue;
                    dwgc.Remove();
                    dxgc.Refresh(false, true);
                }
                if (dxgc.Catalogs.Count <= 0) continue;
                this.ProjectDoc.Catalogs.Add(dxgc);
            }
        }

        //获取报表xml
        public void ExportToStream(IDocumentWorkspace workspace, Stream stream)
        {
            this.workspace = workspace;

            if (Option.DzWdType == DzWdType.业绩备案导则文件)
            {
                try
                {
                    // Options are applied before the copy so that the copy carries them; getData
                    // then trims only the copy, leaving the workspace document's catalogs intact.
                    StudyHelper.UpdateStudyOptions(workspace.Setting, (Document)workspace.ProjectDoc, true);
                    ProjectDoc = (Document)RaldaZa.Framework.Extension.Obj2Extension.Copy(workspace.ProjectDoc, null);
                    getData();
                }
                finally
                {
                    // Restores the workspace document's options even if copying or filtering
                    // throws.
                    StudyHelper.RestoreStudyOptions(workspace.Setting, (Document)workspace.ProjectDoc);
                }
            }
            else
            {
                ProjectDoc = (Document)this.workspace.ProjectDoc;
                // This branch works on the live document, and its study options are not restored
                // here.
                StudyHelper.UpdateStudyOptions(workspace.Setting, ProjectDoc, true);
            }
            GetAllGcgk();

            // The template is parsed fresh on every call, so values from a previous export never
            // carry over.
            XDocument xdoc = (XDocument)XDocument.Parse(Resources["2017BaseSchema"]);
            DoExport(xdoc);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // UTF-8 without a byte order mark; XmlWriter.Create leaves the caller's stream open by
            // default.
            settings.Encoding = new UTF8Encoding(false);
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                xdoc.WriteTo(writer);
            }
        }

        /// <summary>
        /// Runs the same fill without setting ProjectDoc or rebuilding gcgkItems, so it depends on
        /// state left by an earlier ExportToStream call or the ProjectDoc setter.
        /// </summary>
        public XDocument TestReport()
        {
            XDocument xdoc = (XDocument)XDocument.Parse(Resources["2017BaseSchema"]);
            DoExport(xdoc);
            return xdoc;
        }

        /// <summary>
        /// Returns true only for the four exact names, compared case-sensitively.
        /// </summary>
        private bool validName(string Name)
        {
            if (Name == "ValidName1") return true;
            if (Name == "ValidName2") return true;
            if (Name == "ValidName3") return true;
            if (Name == "ValidName4") return true;
            return false;
        }
        /// <summary>
        /// Appends a new child to parent and returns it so callers can fill it.
        /// </summary>
        XElement CreateElement(XElement parent, string name)
        {
            XElement element = new XElement(name);
            parent.Add(element);
            return element;
        }

        /// <summary>
        /// A missing attribute is not created. A null value makes XAttribute.SetValue throw, and
        /// the empty catch then leaves the old value in place.
        /// </summary>
        void SetValue(XElement element, string name, string value)
        {
            try
            {
                XAttribute attr = element.Attribute(name);
                if (attr != null) { attr.SetValue(value); }
            }
            catch { }
        }

        /// <summary>
        /// Zero is written as "0". When ToString produces exponent notation, such as "1E-05" for
        /// 0.00001, the decimal conversion prints "0.00001" instead. NaN, infinity or values
        /// outside the decimal range throw in that cast and are ignored by the catch.
        /// </summary>
        void SetDoubleValue(XElement element, string name, double value)
        {
            try
            {
                XAttribute attr = element.Attribute(name);
                if (attr != null)
                {
                    string s = value == 0 ? "0" : value.ToString();
                    if (s.Contains('e') || s.Contains('E'))
                    {
                        decimal d = (decimal)value;
                        s = d.ToString();
                    }
                    attr.SetValue(s);
                }
            }
            catch { }
        }
        /// <summary>
        /// Unlike SetValue this always adds a new attribute, writing null as an empty string;
        /// XElement.Add throws if the element already has an attribute with that name.
        /// </summary>
        XAttribute CreateAttribute(XElement parent, string name, string value)
        {
            XAttribute attribute = new XAttribute(name, value == null ? "" : value);
            parent.Add(attribute);
            return attribute;
        }
    }
}
