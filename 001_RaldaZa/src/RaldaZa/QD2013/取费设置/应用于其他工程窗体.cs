using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.取费设置
{
    /// <summary>
    /// 应用于其他工程：选一个单位工程，把它的费率与取费属性应用到文档中其他的单位工程；
    /// 每个改动的备忘录记在 Mementos 中（批量取费设置窗体的“从其他工程复制”）
    /// </summary>
    public class 应用于其他工程窗体 : Form
    {
        private readonly ListBox lstProjects = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };

        public 应用于其他工程窗体()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "确定" };
            ok.Click += (s, e) => { Apply(); DialogResult = DialogResult.OK; };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(lstProjects);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Text = "应用于其他工程";
            StartPosition = FormStartPosition.CenterParent;
        }

        public IDocumentWorkspace DocumentWorkspace { get; set; }

        public List<IMemento> Mementos { get; } = new List<IMemento>();

        private List<Dwgc> Projects()
        {
            var list = new List<Dwgc>();
            DocumentWorkspace?.Document?.ForEachCatalogs<Dwgc>(list.Add);
            return list;
        }

        public void LoadProjects()
        {
            lstProjects.Items.Clear();
            foreach (Dwgc dwgc in Projects())
                lstProjects.Items.Add(dwgc);
            if (lstProjects.Items.Count > 0)
                lstProjects.SelectedIndex = 0;
        }

        private void Apply()
        {
            var source = lstProjects.SelectedItem as Dwgc;
            if (source == null)
                return;
            var rates = new List<FlItem>();
            source.FlTable.FlItems.ForEachElements<FlItem>(rates.Add);
            foreach (Dwgc target in Projects().Where(p => p != source))
            {
                target.FlTable.FlItems.ForEachElements<FlItem>(fl =>
                {
                    FlItem from = rates.FirstOrDefault(r => r.Name == fl.Name);
                    if (from == null || from.Fl == fl.Fl)
                        return;
                    Mementos.Add(fl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                    fl.Fl = from.Fl;
                });
                foreach (GcProp prop in target.PropItems)
                {
                    GcProp from = source.PropItems.FirstOrDefault(p => p.MC == prop.MC);
                    if (from == null || from.Value == prop.Value)
                        continue;
                    Mementos.Add(prop.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                    prop.Value = from.Value;
                }
            }
        }
    }
}
