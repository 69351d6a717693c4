using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace RaldaZa.UIControl
{
    // The scrambled calls of LayoutDesignerForm.cs, named by what their call sites and the other
    // versions of this form show (see the README).
    partial class LayoutDesignerForm
    {
        // 构造函数开头对基类构造的调用，无事可做
        static void xEBlaWBc6UDkhou2VLap()
        {
        }

        static Color nWgsYFBcYlqGMn2YUOBp() => GetTransparentColor();

        // Called after InitializeComponent; this version's setup has nothing more to do.
        void RWJZKdUcAR()
        {
        }

        // The two button images: their background pixel colour is drawn transparent.
        static void Reup8VBcAyVc3p51lFwL(Bitmap image) => image?.MakeTransparent();

        static void CE0I4HBcnxx2ZYQJ5VAm(Control control, bool value) => control.Enabled = value;

        // The check that LayoutDesignerForm.4.cs makes before it clears a column's auto-visible flag.
        static bool rT1dG9BckPHpFX2EuUjL(cxTreeList treeList) => treeList.KeepAutoControlColumnVisible;

        static string mujxOTBcPNR5aJsW2BfR(RepositoryItem item) => item.Name;
    }
}
