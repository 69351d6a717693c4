namespace 总承包服务费
{
    partial class 总承包服务费窗体
    {
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTreeList.TreeList TreeList_0;
    }
}
