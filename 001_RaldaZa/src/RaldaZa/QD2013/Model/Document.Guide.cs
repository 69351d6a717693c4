using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.Model
{
    // What the new-project guide sets on the document it creates.
    public partial class Document
    {
        // The guide's values, each kept as a project item of its own name; the project takes its
        // name, its pricing type and, from the template the values name, its template and catalog.
        public void Initialise(IDictionary<string, string> par)
        {
            foreach (KeyValuePair<string, string> p in par)
                Gcms.Gcgk.FindOrCreate(p.Key, false, true).Value = p.Value;
            string value;
            // The name comes under its plain key, or under its hidden key (NewProjectGuideFrm0 passes that one).
            if (par.TryGetValue("projectName", out value) || par.TryGetValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502), out value))
                Name = value;
            // The pricing type, under the key the exchange-file import (FjDzDocumentTranf) reads it back from.
            if (par.TryGetValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232702), out value))
                GcInfo.JJLX = value;
            if (par.TryGetValue("projectFileName", out value) && !string.IsNullOrEmpty(value))
            {
                DocTempleteHelper.InitProjectTemplate(this, value);
                DocTempleteHelper.InitProjectCatalog(this);
            }
        }

        // The template file the project was made from.
        public string File { get; set; }

        public DocEstimate Estimate => new DocEstimate(this);

        public decimal Factor { get; set; }

        [field: NonSerialized]
        public DocUndoManager UndoManager { get; } = new DocUndoManager();

        // The template the project was made from (its template id).
        [XmlIgnore]
        public string Pzwj { get => Info?.MBID; set => Info.MBID = value; }

        [field: NonSerialized]
        public BillCalcExt BillCalcExt { get; } = new BillCalcExt();

        [field: NonSerialized]
        public JgSyBaseItem UserSummary { get; } = new JgSyBaseItem();

        [field: NonSerialized]
        public JgSyBaseItem UserSummaryBudget { get; } = new JgSyBaseItem();

        // The project takes the charging mode chosen for new projects.
        public void MapTaxTableFromProject()
        {
            PayTaxMode = CalcModeSetting.Current;
        }

        // The project description starts from its default template.
        public void InitialDocExtProps()
        {
            Gczsm.LoadDefaultTemplete();
        }

        public bool HasWjtz => Jjyj.WjtzXms.Count > 0;
    }

    // Brings the single projects of an estimate's project file into the document.
    public class DocEstimate
    {
        private readonly Document doc;

        public DocEstimate(Document doc)
        {
            this.doc = doc;
        }

        public void Import(string file, int mode)
        {
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file))
                return;
            var source = new Document();
            if (!source.ReadFrom(file))
                return;
            foreach (GcCatalog catalog in source.Children.ToList())
            {
                catalog.RemoveThis();
                doc.Add(catalog);
            }
        }
    }

    public partial class Gcms
    {
        // The overview entries of the unit projects.
        [field: NonSerialized]
        public List<GcgkItem> Dwgc { get; } = new List<GcgkItem>();
    }

    public class DocUndoManager
    {
        public bool Enabled { get; set; }
    }

    // The project types the bill calculation distinguishes.
    public class BillCalcExt
    {
        public List<string> ProjTypes { get; } = new List<string>();
    }

    // A price summary whose working data is kept in a cache file.
    public class JgSyBaseItem : Element
    {
        public string CacheFile { get; set; }
    }

    public partial class GcgkItem
    {
        // The item's project type joins the types the project calculates with.
        public void SaveProject(List<string> projTypes)
        {
            if (!string.IsNullOrEmpty(Value) && !projTypes.Contains(Value))
                projTypes.Add(Value);
        }
    }

    // The unit, client, author and class a catalog's file is made for, and the template it takes.
    public class FilePropItem
    {
        private readonly GcCatalog catalog;

        public FilePropItem(GcCatalog catalog)
        {
            this.catalog = catalog;
        }

        public string Gclb { get; set; }
        public string Bzdw { get; set; }
        public string Jsdw { get; set; }
        public string Bzr { get; set; }
        public string Pzwj { get => catalog.Info.MBID; set => catalog.Info.MBID = value; }
        public string Gcbm { get => catalog.Info.Ration; set => catalog.Info.Ration = value; }
        public string Area { get => catalog.Info.Province; set => catalog.Info.Province = value; }
    }

    public partial class GcCatalog
    {
        [NonSerialized]
        private FilePropItem filePropItem;

        public FilePropItem FilePropItem => filePropItem ?? (filePropItem = new FilePropItem(this));

        public bool Locked { get; private set; }

        public void SetLocked(bool locked)
        {
            Locked = locked;
        }

        public bool CatalogModified { get; private set; }

        public void SetModified(bool modified)
        {
            CatalogModified = modified;
        }
    }
}
