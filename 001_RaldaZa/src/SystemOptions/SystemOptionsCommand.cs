/*
 * Shows the system options form modally and, when the user confirms with OK, applies its settings
 * and updates the active document. If a document workspace is open, it is handed to the form
 * before the options load. After ApplySettings, the document's calculator recalculates the project
 * and the active expansion view is refreshed. With no document open, the options are only loaded
 * and, on OK, applied. The form is disposed in a finally block whatever the dialog returns.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013;

namespace SystemOptions
{
    [global::RaldaZa.QD2013.Cmd("工程.系统选项")]
    internal sealed partial class SystemOptionsCommand : global::RaldaZa.QD2013.AppWorkspaceAction
    {
        public SystemOptionsCommand()
        {
            RunStartupInit();
            InitializeInstance(this);
        }

        public override void PerformAction(global::RaldaZa.QD2013.IAppWorkspace a)
        {
            AppConfigForm configForm = new AppConfigForm();
            try
            {
                // ActiveDocumentWorkspace is read again at each use rather than stored, so each
                // null check and call sees its value at that moment.
                if (GetActiveDocument(a) != null)
                {
                    SetWorkSpace(configForm, GetActiveDocument(a));
                }
                // LoadOptions runs after WorkSpace is assigned, so the form already holds the
                // document, or none, when its options load.
                InitializeForm(configForm);
                if (ShowConfigDialog(configForm) == DialogResult.OK)
                {
                    // Settings are applied only on OK. Any other result leaves ApplySettings
                    // uncalled and skips the recalculation.
                    ApplyConfig(configForm);
                    if (GetActiveDocument(a) != null)
                    {
                        // Recalculation comes before the view refresh, so the refreshed view shows
                        // results computed after the new settings were applied.
                        CalculateProject(GetCalcer(GetActiveDocument(a)), true);
                        RefreshExpansionView(GetActiveDocument(a), false);
                    }
                }
            }
            finally
            {
                if (configForm != null)
                {
                    DisposeObject(configForm);
                }
            }
        }

        internal static object GetActiveDocument(object workspace)
        {
            return ((RaldaZa.QD2013.IAppWorkspace)workspace).ActiveDocumentWorkspace;
        }
        internal static void SetWorkSpace(object form, object documentWorkspace)
        {
            ((RaldaZa.QD2013.WorkSpace.Forms.AppConfigForm)form).WorkSpace = (RaldaZa.QD2013.IDocumentWorkspace)documentWorkspace;
        }
        internal static void InitializeForm(object form)
        {
            ((RaldaZa.QD2013.WorkSpace.Forms.AppConfigForm)form).LoadOptions();
        }
        internal static System.Windows.Forms.DialogResult ShowConfigDialog(object form)
        {
            // Shown without an owner window, unlike the indicator analysis dialog, which is owned
            // by the application workspace.
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }
        internal static void ApplyConfig(object form)
        {
            ((RaldaZa.QD2013.WorkSpace.Forms.AppConfigForm)form).ApplySettings();
        }
        internal static object GetCalcer(object documentWorkspace)
        {
            return ((RaldaZa.QD2013.IDocumentWorkspace)documentWorkspace).Calcer;
        }
        internal static void CalculateProject(object calcer, bool value)
        {
            ((RaldaZa.QD2013.ICalcer)calcer).CalcProject(value);
        }
        internal static void RefreshExpansionView(object documentWorkspace, bool value)
        {
            ((RaldaZa.QD2013.IBaseDocumentWorkspace)documentWorkspace).RefreshActiveExpansionView(value);
        }
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }
        internal static void RunStartupInit()
        {
            Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void InitializeInstance(object o)
        {
        }
    }
}
