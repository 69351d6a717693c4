namespace RaldaZa.QD2013.材料汇总
{
    partial class MaterialSummaryYgForm
    {
        private RaldaZa.QD2013.材料汇总.Helper.MaterialSummaryYgBandHelper iHXLi0VJQ0e;
        private string qcULi64nFSM;
        private System.Windows.Forms.ToolStripItem soNLiIkGBFD;
        private string B1mLiGFKsOO;
        private bool cqTLime5I7d;
        private System.Windows.Forms.ToolStripComboBox Kc3LiymD8TJ;
    }
}
