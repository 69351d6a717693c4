using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.ValuationBasis
{
    /// <summary>计价依据页：列出当前地区的文件调整项目及是否已执行；菜单按日期执行最近的文件调整</summary>
    public class ValuationBasisForm : BaseDocumentExpansionView
    {
        private readonly ListView lvWjtz = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, CheckBoxes = true };
        private readonly ToolStrip toolStrip = new ToolStrip();
        private readonly ToolStripDropDownButton btnWjtz = new ToolStripDropDownButton("文件调整");
        public ToolStripMenuItem mi根据当前时间 = new ToolStripMenuItem { Tag = "计价依据.根据当前时间执行文件调整" };

        public ValuationBasisForm()
        {
            foreach (string c in new[] { "名称", "分组", "执行日期" })
                lvWjtz.Columns.Add(c, 160);
            btnWjtz.DropDownItems.Add(mi根据当前时间);
            toolStrip.Items.Add(btnWjtz);
            Controls.Add(lvWjtz);
            Controls.Add(toolStrip);
            BandControls(toolStrip.Items);
        }

        public override void RefreshData()
        {
            LoadWjTzInfo();
        }

        /// <summary>列出文件调整项目（本工程第一次显示时读取），勾选已执行的</summary>
        public void LoadWjTzInfo()
        {
            Document doc = Workspace == null ? null : Workspace.Document;
            if (WjtzHelper.Document != doc || WjtzHelper.WjtzXms.Count == 0)
            {
                WjtzHelper.Document = doc;
                WjtzHelper.LoadWjtzXms();
            }
            mi根据当前时间.Text = string.Format("执行当前时间{0:yyyy-MM-dd}使用的文件", DateTime.Today);
            lvWjtz.BeginUpdate();
            lvWjtz.Items.Clear();
            foreach (var xm in WjtzHelper.WjtzXms)
                lvWjtz.Items.Add(new ListViewItem(new[] { xm.Name, xm.Group, xm.PerformDate }) { Checked = xm.IsExec, Tag = xm });
            lvWjtz.EndUpdate();
        }
    }

    public abstract class ValuationBasisViewAction : DocumentViewExpansionAction<ValuationBasisForm>
    {
        protected ValuationBasisViewAction(ValuationBasisForm view) : base(view)
        {
        }
    }
}
