namespace RaldaZa.QD2013.材料汇总
{
    partial class MaterialSummaryYgForm
    {
        private RaldaZa.QD2013.材料汇总.Helper.MaterialSummaryYgBandHelper ygBandHelper;
        private string focusedClBh;
        private System.Windows.Forms.ToolStripItem openedMenuItem;
        private string focusedClName;
        private bool forceRefreshRequested;
        private System.Windows.Forms.ToolStripComboBox tcfComboBox;
    }
}
