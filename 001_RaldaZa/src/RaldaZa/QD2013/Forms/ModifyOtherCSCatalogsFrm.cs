using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Forms
{
    /// <summary>修改关联其他分项：勾选改措施项目时同步修改的分项工程（AllowModifyOtherCSXM）；确定时写回，每个改动的分项先记一条备忘到 MemoList</summary>
    public class ModifyOtherCSCatalogsFrm : FxgcFlagsFrm
    {
        public ModifyOtherCSCatalogsFrm(IDocumentWorkspace workspace)
            : base(workspace, "修改关联其他分项", c => c.AllowModifyOtherCSXM, (c, v) => c.AllowModifyOtherCSXM = v)
        {
        }

        /// <summary>改动的备忘加入此列表（由命令给出）</summary>
        public List<IMemento> MemoList { get; set; }

        protected override void OnChanging(Fxgc catalog)
        {
            if (MemoList != null)
                MemoList.Add(catalog.GenerateMemento(MementoKind.ChangedPropValue));
        }
    }

    /// <summary>分项工程的一个开关：列出文档的各分项工程及开关的当前值，确定时写回改动的</summary>
    public class FxgcFlagsFrm : Form
    {
        private readonly List<Fxgc> catalogs = new List<Fxgc>();
        private readonly CheckedListBox lstCatalogs = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
        private readonly Func<Fxgc, bool> getFlag;
        private readonly Action<Fxgc, bool> setFlag;

        protected FxgcFlagsFrm(IDocumentWorkspace workspace, string title, Func<Fxgc, bool> getFlag, Action<Fxgc, bool> setFlag)
        {
            this.getFlag = getFlag;
            this.setFlag = setFlag;
            Text = title;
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
                lstCatalogs.Items.Add(c.Name ?? "", getFlag(c));
        }

        /// <summary>分项工程列表，顺序同勾选框</summary>
        public CheckedListBox CatalogList => lstCatalogs;

        /// <summary>开关改动之前</summary>
        protected virtual void OnChanging(Fxgc catalog)
        {
        }

        private void Apply()
        {
            for (int i = 0; i < catalogs.Count; i++)
            {
                bool check = lstCatalogs.GetItemChecked(i);
                if (getFlag(catalogs[i]) == check)
                    continue;
                OnChanging(catalogs[i]);
                setFlag(catalogs[i], check);
            }
        }
    }
}
