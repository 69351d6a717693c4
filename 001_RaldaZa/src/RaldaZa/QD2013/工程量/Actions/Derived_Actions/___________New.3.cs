/*
 * Runs on F8 from the bill-quantity view. It checks that an item is selected and that it is a
 * quota item, then opens a modal dialog bound to the workspace and that item. Only on OK does it
 * recompute the active catalog, redraw the view and recompute the project; cancelling changes
 * nothing. Every path returns null.
 */
using System.Reflection.Emit;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 复制换算应用于相同定额
    /// </summary>
    [Cmd("工程量.复制换算应用于相同定额")]
    public class 复制换算应用于相同定额New : NewFbfxViewAction
    {
        public 复制换算应用于相同定额New(BillQuantityForm billQuantityForm) : base(billQuantityForm) { RegisterShortcut(Keys.F8); }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // A missing selection and a non-quota selection show the same two messages and stop
            // before any dialog is built.
            if (SelectItem == null)
            {
                SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559268), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return null;
            }
            if (!((XmItem)SelectItem).IsDex())
            {
                SysUtils.ShowCxMsg(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(559268), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return null;
            }

            RaldaZa.QD2013.基础单价.右键菜单窗体.复制换算应用于相同定额窗体 显示窗体 = new RaldaZa.QD2013.基础单价.右键菜单窗体.复制换算应用于相同定额窗体();
            显示窗体.WorkSpace = workspace;
            显示窗体.CurDeItem = (XmItem)SelectItem;
            // The using block disposes the dialog once it closes, on OK or not.
            using (显示窗体)
            {
                显示窗体.Init();
                if (显示窗体.ShowDialog() == DialogResult.OK)
                {
                    View.CalcActiveCatalog(false);
                    View.RefreshView(true);
                    if (workspace != null) workspace.Calcer.CalcProject(false);
                }
            }
            return null;
        }


    }
}
