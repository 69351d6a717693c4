using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Forms
{
    /// <summary>修改关联其他分项：勾选改措施项目时同步修改的分项工程（AllowModifyOtherCSXM）；确定时写回，每个改动的分项先记一条备忘到 MemoList</summary>
    public class ModifyOtherCSCatalogsFrm : Form
    {
        private readonly List<Fxgc> catalogs = new List<Fxgc>();
        private readonly CheckedListBox lstCatalogs = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public ModifyOtherCSCatalogsFrm(IDocumentWorkspace workspace)
        {
            Text = "修改关联其他分项";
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
                lstCatalogs.Items.Add(c.Name ?? "", c.AllowModifyOtherCSXM);
        }

        /// <summary>改动的备忘加入此列表（由命令给出）</summary>
        public List<IMemento> MemoList { get; set; }

        /// <summary>分项工程列表，顺序同勾选框</summary>
        public CheckedListBox CatalogList => lstCatalogs;

        private void Apply()
        {
            for (int i = 0; i < catalogs.Count; i++)
            {
                bool check = lstCatalogs.GetItemChecked(i);
                if (catalogs[i].AllowModifyOtherCSXM == check)
                    continue;
                if (MemoList != null)
                    MemoList.Add(catalogs[i].GenerateMemento(MementoKind.ChangedPropValue));
                catalogs[i].AllowModifyOtherCSXM = check;
            }
        }
    }
}
