using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.WorkSpace.工程目录
{
    /// <summary>批量删除工程目录：勾选的目录连同下级一次删除</summary>
    public class BatchDeleteCatalog : Form
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private readonly List<GcCatalog> catalogs = new List<GcCatalog>();

        public BatchDeleteCatalog(IDocumentWorkspace workspace)
        {
            Text = "批量删除";
            StartPosition = FormStartPosition.CenterParent;
            workspace.Document.ForChildGcCatalog(c =>
            {
                catalogs.Add(c);
                list.Items.Add(new string(' ', 4 * (Ancestors(c).Count() - 1)) + c.Name);
            });
            var ok = new Button { Text = "确定", Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            ok.Click += (s, e) =>
            {
                var sel = list.CheckedIndices.Cast<int>().Select(i => catalogs[i]).ToList();
                var del = sel.Where(c => !Ancestors(c).Any(sel.Contains)).Cast<Element>().ToList();
                if (del.Count > 0)
                    workspace.Runer.PerformElementDelete(del);
                DialogResult = DialogResult.OK;
            };
            Controls.Add(list);
            Controls.Add(ok);
            Controls.Add(cancel);
            CancelButton = cancel;
        }

        private static IEnumerable<GcCatalog> Ancestors(Element e)
        {
            for (Element p = e.ParentAsElement(); p != null; p = p.ParentAsElement())
                if (p is GcCatalog)
                    yield return (GcCatalog)p;
        }
    }
}
