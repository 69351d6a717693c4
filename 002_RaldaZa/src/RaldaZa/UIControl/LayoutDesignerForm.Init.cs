using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RaldaZa.UIControl
{
    partial class LayoutDesignerForm
    {
        // This version's designer piece is missing: only the controls the built pieces use.
        private void InitializeComponent()
        {
            simpleButton1 = new SimpleButton();
            simpleButton3 = new SimpleButton();
            button3 = new Button();
            treeView2 = new TreeView();
            cbUnifiedHeight = new ComboBox();
            chkUnifiedHeight = new CheckBox();
            treeView2.Dock = DockStyle.Fill;
            cbUnifiedHeight.Dock = chkUnifiedHeight.Dock = DockStyle.Top;
            button3.Dock = simpleButton1.Dock = simpleButton3.Dock = DockStyle.Bottom;
            Controls.AddRange(new Control[] { treeView2, cbUnifiedHeight, chkUnifiedHeight, button3, simpleButton1, simpleButton3 });
        }

        // RunLayoutDesigner calls this after the dialog closes, whatever its result, and reads
        // SaveLayout after it, so the controls are left as they are.
        public void OnDesignerClosed()
        {
        }
    }
}
