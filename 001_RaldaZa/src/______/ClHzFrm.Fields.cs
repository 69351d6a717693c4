namespace 材料汇总扩展
{
    partial class ClHzFrm
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.QDCommon.Web.XQ_XXJ> qEPnr5srOBV;
        private System.Windows.Forms.TreeNode gcKnrGTCHwW;
    }
}
