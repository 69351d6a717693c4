/*
 * Opens the dialog for batch-updating composite price composition on the workspace. It refreshes
 * the main and expansion views only when the dialog reports IsRefresh, and it always returns null.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 批量更新综合价组成
    /// </summary>
    [Cmd("工程量.批量更新综合价组成")]
    public class 批量更新综合价组成 : FbfxViewAction
    {
        public 批量更新综合价组成(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }



        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            using (批量更新综合价组成窗体 脚手架技术服务费 = new 批量更新综合价组成窗体 { WorkSpace = workspace })
            {
                脚手架技术服务费.Init();
                脚手架技术服务费.ShowDialog();

                // The dialog result is ignored, so IsRefresh alone decides whether the views
                // reload.
                if (脚手架技术服务费.IsRefresh)
                {
                    View.RefreshView(true);
                    View.RefreshActiveExpansionView(false);
                }
            }

            return null;
        }
    }
}
