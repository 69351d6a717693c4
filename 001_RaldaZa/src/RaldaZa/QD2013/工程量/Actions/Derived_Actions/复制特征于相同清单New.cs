/*
 * Runs on F12. It builds a modal dialog with a null argument, binds it to the workspace and
 * initialises it with one fixed value. The active expansion view is refreshed only if the user
 * confirms with OK.
 */
using System.Reflection.Emit;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions {
    /// <summary>
    /// 复制特征于相同清单(对象选中的清单)
    /// </summary>
    [Cmd("工程量.复制特征于相同清单")]
    public class 复制特征于相同清单New : NewFbfxViewAction {

        public 复制特征于相同清单New(BillQuantityForm view)
            : base(view) {
            RegisterShortcut(Keys.F12);
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {

            工程量.右键菜单窗体.复制定额于相同清单窗体 frm = new 工程量.右键菜单窗体.复制定额于相同清单窗体(null);
            using (frm) {
                frm.Workspace = workspace;
                frm.Init(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(547966));
                if (frm.ShowDialog() == DialogResult.OK) {
                    // Unlike the F8 command, nothing is recalculated here; only the view is
                    // redrawn.
                    View.RefreshActiveExpansionView(false);
                }
            }
            return null;
        }
    }
}
