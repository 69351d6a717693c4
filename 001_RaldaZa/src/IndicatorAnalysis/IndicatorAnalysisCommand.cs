/*
 * Opens the indicator analysis form as a modal dialog for the active document of the application
 * workspace, then disposes it. PerformAction builds the form, shows it owned by the static
 * application workspace, and releases it in a finally block, so the form is freed even if showing
 * it throws. Each static helper casts its object argument to the expected type and makes a single
 * call.
 */
using System;
using System.Windows.Forms;

namespace IndicatorAnalysis
{
    [global::RaldaZa.QD2013.CheckDog]
    [global::RaldaZa.QD2013.Cmd("工程.指标分析")]
    internal sealed partial class IndicatorAnalysisCommand : global::RaldaZa.QD2013.AppWorkspaceAction
    {
        public IndicatorAnalysisCommand()
        {
            RunStartupInit();
            InitializeInstance(this);
        }

        public override void PerformAction(global::RaldaZa.QD2013.IAppWorkspace a)
        {
            // The active document workspace goes to the form's constructor unchecked. If no
            // document is open, the cast passes null through and the form receives null.
            ZbFxDataForm indicatorForm = new ZbFxDataForm((RaldaZa.QD2013.IDocumentWorkspace)GetActiveDocumentWorkspace(a));
            try
            {
                // The owner is the static application workspace, not the argument a. The
                // DialogResult is ignored.
                ShowDialogWithOwner(indicatorForm, GetAppWorkspace());
            }
            finally
            {
                if (indicatorForm != null)
                {
                    DisposeObject(indicatorForm);
                }
            }
        }

        internal static object GetActiveDocumentWorkspace(object workspace)
        {
            return ((RaldaZa.QD2013.IAppWorkspace)workspace).ActiveDocumentWorkspace;
        }

        internal static object GetAppWorkspace()
        {
            return global::RaldaZa.QD2013.AppWorkspace1.GoldAppWorkspace;
        }

        internal static System.Windows.Forms.DialogResult ShowDialogWithOwner(object form, object owner)
        {
            return ((global::System.Windows.Forms.Form)form).ShowDialog((System.Windows.Forms.IWin32Window)owner);
        }

        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        internal static void RunStartupInit()
        {
            Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
        }
    }
}
