using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.ProjectCollect.Forms
{
    /// <summary>自动调整费率：勾选措施费率自动取（AllowAutoFl）的分项工程，确定时写回</summary>
    public class SetAutoFlCatalogsFrm : Form
    {
        private readonly IDocumentWorkspace workspace;
        private readonly List<Fxgc> catalogs = new List<Fxgc>();
        private readonly CheckedListBox lstCatalogs = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public SetAutoFlCatalogsFrm(IDocumentWorkspace workspace)
        {
            this.workspace = workspace;
            Text = "自动调整费率";
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(lstCatalogs);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            btnOk.Click += (s, e) => Apply();
            if (workspace != null && workspace.Document != null)
                workspace.Document.ForEachCatalogs<Fxgc>(c => catalogs.Add(c));
            foreach (Fxgc c in catalogs)
                lstCatalogs.Items.Add(c.Name ?? "", c.AllowAutoFl);
        }

        /// <summary>分项工程列表，顺序同勾选框</summary>
        public CheckedListBox CatalogList => lstCatalogs;

        private void Apply()
        {
            for (int i = 0; i < catalogs.Count; i++)
                catalogs[i].AllowAutoFl = lstCatalogs.GetItemChecked(i);
        }
    }
}
