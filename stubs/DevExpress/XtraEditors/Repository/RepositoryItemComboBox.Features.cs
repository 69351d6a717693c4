// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox
    {
        public ComboBoxStyle DropDownStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ComboBoxStyle
    {
        DropDown,
        DropDownList
    }
}
