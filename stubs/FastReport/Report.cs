// Stand-in for the FastReport report engine: a report is its .frx pages and parameters plus the data registered to it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;
using FastReport.Preview;

namespace FastReport
{
    public class Base : IDisposable
    {
        public string Name { get; set; }
        public void SetName(string value) => Name = value;
        public virtual void Clear() { }
        public virtual void Dispose() { }
    }

    public class ReportPage : Base
    {
        internal float PaperWidth { get; set; }
        internal float PaperHeight { get; set; }
    }

    public class PageCollection : List<Base> { }

    public class Report : Base
    {
        public static bool IsDesigningAtRunTime { get; set; }
        public string FileName { get; set; }
        public string Password { get; set; }
        public PageCollection Pages { get; } = new PageCollection();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public Dictionary Dictionary { get; } = new Dictionary();
        public PreviewControl Preview { get; set; }
        public bool IsPrepared { get; set; }
        public Func<bool> IsValid { get; set; }
        public Engine.ReportEngine Engine { get; } = new Engine.ReportEngine();

        public void Load(string fileName)
        {
            FileName = fileName;
            using (var s = File.OpenRead(fileName)) Load(s);
        }

        public void LoadFromString(string xml)
        {
            using (var s = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml))) Load(s);
        }

        public void Load(Stream stream)
        {
            Clear();
            var root = XDocument.Load(stream).Root;
            foreach (var e in root.Elements().Where(e => e.Name.LocalName.EndsWith("Page")))
                Pages.Add(new ReportPage { Name = (string)e.Attribute("Name"), PaperWidth = (float?)e.Attribute("PaperWidth") ?? 210, PaperHeight = (float?)e.Attribute("PaperHeight") ?? 297 });
            if (Pages.FirstOrDefault() is ReportPage first) { Engine.PageWidth = first.PaperWidth; Engine.PageHeight = first.PaperHeight; }
            foreach (var e in root.Descendants().Where(e => e.Name.LocalName == "Parameter"))
                Parameters.Add(new Parameter { Name = (string)e.Attribute("Name") });
            foreach (var e in root.Descendants().Where(e => e.Name.LocalName.EndsWith("DataSource")))
                Dictionary.DataSources.Add(new DataSourceBase { Name = (string)e.Attribute("Name") });
        }

        public override void Clear()
        {
            Pages.Clear();
            Parameters.Clear();
            Dictionary.DataSources.Clear();
            IsPrepared = false;
        }

        public void RegisterData(DataTable data, string name)
        {
            var ds = Dictionary.FindDataComponent(name) as DataSourceBase;
            if (ds == null) Dictionary.DataSources.Add(ds = new DataSourceBase { Name = name });
            ds.Table = data;
        }

        public void SetParameterValue(string complexName, object value)
        {
            var p = Parameters.FindByName(complexName);
            if (p == null) Parameters.Add(p = new Parameter { Name = complexName });
            p.Value = value;
        }


        public bool Prepare() => Prepare(false);

        // Prepares the report's data: a copy of each of its tables, named after the report when it
        // has a name. Appending keeps the tables prepared before, so several reports loaded one
        // after another make one prepared report.
        public bool Prepare(bool append)
        {
            if (!append) prepared.Clear();
            var tables = Tables.ToList();
            foreach (var t in tables)
            {
                var copy = t.Copy();
                string name = string.IsNullOrEmpty(Name) ? t.TableName : tables.Count == 1 ? Name : Name + "-" + t.TableName;
                copy.TableName = name;
                for (int i = 2; prepared.Exists(p => p.TableName == copy.TableName); i++) copy.TableName = name + i;
                prepared.Add(copy);
            }
            IsPrepared = true;
            Preview?.ShowReport(this);
            return true;
        }

        public void Show() => ShowPrepared(null);
        public void ShowPrepared() => ShowPrepared(null);

        // With a preview control attached the prepared report shows there; otherwise in a window.
        public void ShowPrepared(IWin32Window owner)
        {
            if (!IsPrepared) Prepare();
            if (Preview != null)
            {
                Preview.ShowReport(this);
                return;
            }
            using (var f = new Form { Text = Name ?? Path.GetFileNameWithoutExtension(FileName), Width = 900, Height = 700 })
            {
                var pc = new PreviewControl { Dock = DockStyle.Fill };
                pc.ShowReport(this);
                f.Controls.Add(pc);
                f.ShowDialog(owner);
            }
        }

        // No printer or designer stands behind this stand-in.
        public void Print() { }
        public void Design() { }
        public void Abort() => IsPrepared = false;

        public bool ShowPrintDialog(out PrinterSettings settings)
        {
            using (var d = new PrintDialog { PrinterSettings = new PrinterSettings() })
            {
                settings = d.PrinterSettings;
                return d.ShowDialog() == DialogResult.OK;
            }
        }

        public void Export(ExportBase export, string fileName)
        {
            using (var s = File.Create(fileName)) Export(export, s);
        }

        public void Export(ExportBase export, Stream stream)
        {
            if (!IsPrepared) Prepare();
            export.Export(this, stream);
        }

        internal IEnumerable<DataTable> Tables => Dictionary.DataSources.Where(d => d.Table != null).Select(d => d.Table);

        readonly List<DataTable> prepared = new List<DataTable>();
        internal IEnumerable<DataTable> PreparedTables => prepared;
    }
}
