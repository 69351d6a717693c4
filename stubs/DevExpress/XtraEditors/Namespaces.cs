// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
// Small types of the editors' minor namespaces that the program imports.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(Repository.RepositoryItem item) { Item = item; }
        public Repository.RepositoryItem Item { get; }
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }
        public string DisplayText => Item.GetDisplayText(EditValue);
    }
}

namespace DevExpress.XtraEditors.Popup
{
    public class PopupBaseForm : Form
    {
        public PopupBaseForm(PopupBaseEdit ownerEdit) { OwnerEdit = ownerEdit; FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; }
        public PopupBaseEdit OwnerEdit { get; }
    }
}

namespace DevExpress.XtraEditors.Internal
{
    internal class Marker { }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    public interface IButton
    {
        string Caption { get; set; }
        bool Visible { get; set; }
    }
}
