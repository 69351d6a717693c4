// Stand-in for the FastReport report engine: the preview shows each data table of the report in a grid.
using System.Windows.Forms;
using FastReport.Utils;

namespace FastReport.Utils
{
    public enum UIStyle { Office2007Blue }
}

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };

        public PreviewControl() { Controls.Add(_tabs); }

        public UIStyle UIStyle { get; set; }
        public bool ToolbarVisible { get; set; } = true;
        public System.Drawing.Point PageOffset { get; set; }
        public string SaveInitialDirectory { get; set; }

        // Mono keeps the old selected index when the last tab goes, and then fails to paint.
        public void Clear() { _tabs.TabPages.Clear(); _tabs.SelectedIndex = -1; }
        public Report Report { get; private set; }
        public int PageCount => _tabs.TabCount;
        public int PageNo
        {
            get => _tabs.SelectedIndex + 1;
            set { if (value >= 1 && value <= _tabs.TabCount) _tabs.SelectedIndex = value - 1; }
        }
        public void Print() => Report?.Print();

        internal void ShowReport(Report report)
        {
            Clear();
            Report = report;
            foreach (var t in report.PreparedTables)
            {
                var page = new TabPage(t.TableName);
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = t, ReadOnly = true, AllowUserToAddRows = false });
                _tabs.TabPages.Add(page);
            }
        }
    }
}
