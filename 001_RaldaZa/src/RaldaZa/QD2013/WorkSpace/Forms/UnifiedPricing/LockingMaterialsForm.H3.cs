using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    public partial class LockingMaterialsForm
    {
        static void ShowMessageBox(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }
    }
}
