using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public partial interface IDocumentWorkspace
    {
        void OpenPopProjectInfo();
    }

    public partial class DocumentWorkspace
    {
        private Form popProjectInfo;

        /// <summary>工程造价浮动窗：列出工程各费用表的费用项及合计，每步操作后重新取数</summary>
        public void OpenPopProjectInfo()
        {
            if (document == null)
                return;
            if (popProjectInfo == null)
                History.Changed += (s, e) => FillPopProjectInfo();
            if (popProjectInfo == null || popProjectInfo.IsDisposed)
            {
                ListView lv = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true };
                lv.Columns.Add("费用", 200);
                lv.Columns.Add("合计", 120, HorizontalAlignment.Right);
                popProjectInfo = new Form { Text = GetFriendlyName(), FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Width = 360, Height = 300 };
                popProjectInfo.Controls.Add(lv);
                popProjectInfo.Show(MainForm.TopLevel ? MainForm : null);
            }
            FillPopProjectInfo();
            popProjectInfo.Activate();
        }

        private void FillPopProjectInfo()
        {
            if (popProjectInfo == null || popProjectInfo.IsDisposed || document == null)
                return;
            ListView lv = (ListView)popProjectInfo.Controls[0];
            lv.Items.Clear();
            foreach (FyItem fy in document.FyTables.SelectMany(t => t.FyItems))
                lv.Items.Add(new ListViewItem(new[] { fy.MC, fy.HJ.ToString("0.00") }));
        }
    }
}
