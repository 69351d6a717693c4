/*
 * Application-level command that opens the grid layout designer of the active document's active
 * expansion view. It does nothing when there is no active document or no active view.
 */
using System;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;            

namespace TableSettingsActions
{
    /// <summary>
    /// 表格设置
    /// </summary>
    [Cmd("工程.表格设置")]
    sealed partial class TableSettingsAction : AppWorkspaceAction
    {

        /// <summary>
        /// Imports the Win32 GetFocus function, which returns the handle of the calling thread's
        /// focused window, or zero if none.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern IntPtr GetFocus();


        public override void PerformAction(IAppWorkspace app)
        {
            if (((IAppWorkspace)app).ActiveDocumentWorkspace != null)
            {
                if (((IAppWorkspace)app).ActiveDocumentWorkspace.ActiveExpansionView != null)
                {
                    ((IAppWorkspace)app).ActiveDocumentWorkspace.ActiveExpansionView.ShowGridLayoutDesigner();
                }
            }
        


        }

        public TableSettingsAction()
        {
            PBkV76rM3OyMiAkhDM2Q(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void PBkV76rM3OyMiAkhDM2Q(object o)
        {
        }


    }
}
