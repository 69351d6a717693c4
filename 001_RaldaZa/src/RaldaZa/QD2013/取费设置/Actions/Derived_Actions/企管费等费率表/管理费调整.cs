/*
 * Opens GlfManagerForm without blocking, giving it the current rate items, the workspace and a
 * callback that refreshes ZhfyTreeList.
 */
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using DevExpress.XtraBars;

namespace RaldaZa.QD2013.取费设置.Actions.Derived_Actions.企管费等费率表
{
  [Cmd("费率表.管理费调整")]
  public class 管理费调整 : FeeConfigViewAction
  {
    public 管理费调整(BaseFeeConfigForm view) : base(view) { }

    public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
    {
      GlfManagerForm form;
      form = GlfManagerForm.GetInstance();
      form.FlList = FlTable.FlItems;
      form.Workspace = workspace;
      form.RefreshData = () => ZhfyTreeList.Refresh();
      Point point = ZhdjTreeList.Location;
      // Converts the view-relative location to screen coordinates so the form sits right of
      // ZhdjTreeList.
      point = View.PointToScreen(point);
      form.Init(View, point.X + ZhdjTreeList.Width, point.Y, View);
      if (form.Visible == false)
        form.Show();
      else
        form.Activate();

      // Nothing is edited here, so no undo memento is returned.
      return null;
    }
  }
}
