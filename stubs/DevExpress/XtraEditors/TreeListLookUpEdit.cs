// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTreeListLookUpEdit : RepositoryItemLookUpEditBase
    {
        protected override BaseEdit CreateEditorCore() => new TreeListLookUpEdit();
        public TreeList TreeList { get; set; }
        public override void Assign(RepositoryItem item) { base.Assign(item); if (item is RepositoryItemTreeListLookUpEdit t) TreeList = t.TreeList; }
    }
}

namespace DevExpress.XtraEditors
{
    // Drops down the settings' TreeList; the focused node's ValueMember becomes the value.
    public class TreeListLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)base.Properties;
        protected override bool AcceptOnOuterClose => true;
        protected override Control CreatePopupContent() => Properties.TreeList;
        protected override object GetPopupValue()
        {
            var n = Properties.TreeList?.FocusedNode;
            return n == null ? EditValue : string.IsNullOrEmpty(Properties.ValueMember) ? n.GetValue(0) : n.GetValue(Properties.ValueMember);
        }
    }
}
