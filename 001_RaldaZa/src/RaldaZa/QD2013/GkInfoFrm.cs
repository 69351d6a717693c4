using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>工程概况表：列出文档的各概况项；可选时双击一项交给回调</summary>
    public class GkInfoFrm : ItemListForm
    {
        private GkInfoFrm(bool readOnly, IDocumentWorkspace workspace, Action<GcgkItem> onSelect)
            : base("工程概况", readOnly, onSelect == null ? null : new Action<object>(o => onSelect((GcgkItem)o)), ("名称", 200), ("变量", 120), ("值", 160))
        {
            foreach (GcgkItem item in workspace.Document.Gcgk)
                AddRow(item, item.Name, item.Bl, item.Value);
        }

        public static void ShowGcgkInfo(bool readOnly, IDocumentWorkspace workspace, IWin32Window owner, Action<GcgkItem> onSelect)
        {
            using (var form = new GkInfoFrm(readOnly, workspace, onSelect))
                form.ShowDialog(owner);
        }
    }
}
