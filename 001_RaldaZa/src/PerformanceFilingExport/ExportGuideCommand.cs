/*
 * Exports the performance filing guide for the current document workspace. PerformAction first
 * requires LockAgainCheck to be true and otherwise throws with a message from the string table. It
 * then compares the province in the document's catalog info with another table string. On a match
 * the form exports directly, with no dialog. Otherwise the form is initialised as an expansion
 * view, its data is loaded and it is shown modally. Exceptions raised after the form exists are
 * logged and swallowed, the form is disposed in every case, and every path that does not throw
 * returns null.
 */
using System;
using System.Windows.Forms;

namespace PerformanceFilingExport
{
    [global::RaldaZa.QD2013.CheckDog]
    [global::RaldaZa.QD2013.Cmd("工程.导出业绩备案导则")]
    internal sealed partial class ExportGuideCommand : global::RaldaZa.QD2013.DocumentWorkspaceAction
    {
        public ExportGuideCommand()
        {
            RunStartupInit();
            InitializeInstance(this);
        }

        public override global::RaldaZa.QD2013.IHistoryMemento PerformAction(global::RaldaZa.QD2013.IDocumentWorkspace a)
        {
            global::RaldaZa.QD2013.WorkSpace.业绩备案.导出业绩备案导则窗体 exportForm = null;
            if (!IsLockAgainCheckEnabled(a))
            {
                // This is thrown before the try block, so it reaches the caller instead of being
                // logged, and no form has been created yet to dispose.
                throw new global::System.Exception(ResourceStrings.StringTable.lCt3WjtfUFd(464768));
            }
            exportForm = new RaldaZa.QD2013.WorkSpace.业绩备案.导出业绩备案导则窗体();
            try
            {
                // The cast chain expects Document to be a GcCatalog whose Info is a TempleteInfo.
                // A mismatch throws InvalidCastException, which the catch below logs.
                if (IsSameString(GetProvince(GetCatalogInfo(GetDocument(a))), ResourceStrings.StringTable.lCt3WjtfUFd(173044)))
                {
                    ExportGuide(exportForm, a);
                    return null;
                }

                // Init and InitData both run before ShowDialog, so the dialog opens with its data
                // already loaded.
                InitExpansionView(exportForm, a);
                InitData2(exportForm, a);
                ShowGuideDialog(exportForm);
                return null;
            }
            catch (global::System.Exception ex)
            {
                // A logged failure returns null just as a completed export does, so the caller
                // cannot tell the two apart.
                LogException(ex);
                return null;
            }
            finally
            {
                if (exportForm != null)
                {
                    DisposeObject(exportForm);
                }
            }
        }

        internal static bool IsLockAgainCheckEnabled(object documentWorkspace)
        {
            return ((RaldaZa.QD2013.IDocumentWorkspace)documentWorkspace).LockAgainCheck;
        }
        internal static object GetDocument(object documentWorkspace)
        {
            return ((RaldaZa.QD2013.IDocumentWorkspace)documentWorkspace).Document;
        }
        internal static object GetCatalogInfo(object catalog)
        {
            return ((RaldaZa.QD2013.Model.GcCatalog)catalog).Info;
        }
        internal static object GetProvince(object info)
        {
            return ((RaldaZa.QD2013.Model.TempleteInfo)info).Province;
        }
        internal static bool IsSameString(object left, object right)
        {
            // Both operands are typed string, so this compares contents, not references. Two nulls
            // compare equal, while a null against a non-null string compares unequal.
            return (string)left == (string)right;
        }
        internal static void ExportGuide(object form, object documentWorkspace)
        {
            ((RaldaZa.QD2013.WorkSpace.业绩备案.导出业绩备案导则窗体)form).Export((RaldaZa.QD2013.IDocumentWorkspace)documentWorkspace);
        }
        internal static void InitExpansionView(object form, object documentWorkspace)
        {
            ((RaldaZa.QD2013.BaseExpansionView)form).Init((RaldaZa.QD2013.IDocumentWorkspace)documentWorkspace);
        }
        internal static void InitData2(object form, object documentWorkspace)
        {
            ((RaldaZa.QD2013.WorkSpace.业绩备案.导出业绩备案导则窗体)form).InitData((RaldaZa.QD2013.IDocumentWorkspace)documentWorkspace);
        }
        internal static System.Windows.Forms.DialogResult ShowGuideDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }
        internal static void LogException(object exception)
        {
            RaldaZa.Framework.Core.LogHelper.LogError((global::System.Exception)exception);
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
