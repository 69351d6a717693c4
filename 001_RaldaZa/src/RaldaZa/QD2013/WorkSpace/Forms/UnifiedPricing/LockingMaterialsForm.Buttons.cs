namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    public partial class LockingMaterialsForm : System.Windows.Forms.Form
    {
        private void btnErquanmian_Click(object sender, System.EventArgs e)
        {
            ShowMessageBox("YOOnZ6LLNYOOnZ6LLN90(180616)", "");
        }

        private void btnSanquanmian_Click(object sender, System.EventArgs e)
        {
            ShowMessageBox("YOOnZ6LLN90(180426)", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
