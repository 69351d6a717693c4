/*
 * Uploads the selected top-level bill items through 上传清单组价窗体 once three checks pass. The user must
 * be logged in, either already or by auto-login or the login dialog. The document must be a
 * GcCatalog whose IsQdjj is true. SelectTopItemsPlus must be non-null. On OK it calls
 * RefreshQdYBH. Every path returns null, so nothing is added to undo history.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.QD2013.工程量.Forms;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.WorkSpace.Forms;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    /// <summary>
    /// 上传清单组价
    /// </summary>
    [Cmd("工程量.上传清单组价")]
    [MemberAction]
    public class 上传清单组价 : NewFbfxViewAction
    {
        /// <inheritdoc />
        public 上传清单组价(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        /// <inheritdoc />
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!UserInfo.IsLogin)
            {
                using (var loginForm = new LoginForm(null))
                {
                    // The login dialog appears only when auto-login fails; cancelling it aborts
                    // the action.
                    if (!loginForm.IsAutoLogin() && loginForm.ShowDialog() != DialogResult.OK)
                    {
                        return null;
                    }
                }
            }

            // The cast throws if the document is not a GcCatalog; a non-list node shows a message
            // and stops.
            if (!((GcCatalog)workspace.Document).IsQdjj())
            {
                SysUtils.ShowCxMsg("请切换到清单节点", "提示");
                return null;
            }

            if (workspace.Selection.XmFilter.SelectTopItemsPlus == null)
            {
                return null;
            }

            using (var form = new 上传清单组价窗体(workspace.Selection.XmFilter
                .SelectTopItemsPlus, XmListType))
            {
                form.Init();
                form.ShowDialog();
                // When the dialog is not confirmed with OK, the view is not refreshed.
                if (form.DialogResult != DialogResult.OK)
                {
                    return null;
                }

                View.RefreshQdYBH();
            }

            return null;
        }
    }
}
