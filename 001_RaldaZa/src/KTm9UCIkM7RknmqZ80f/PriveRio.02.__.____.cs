/*
 * Runs a partial summary for the catalog selected in the active document workspace. The selection
 * is taken as a Dwgc and recalculated, then passed with the workspace and its current document to
 * a modal dialog. Nothing happens without a selection, and nothing happens when the summary mode
 * setting is the enum's default value. No history memento is returned.
 */
using RaldaZa.QD2013;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.WorkSpace.工程目录.Others;
using RaldaZa.QD2013.Model;

namespace KTm9UCIkM7RknmqZ80f
{
    [Cmd("目录.局部汇总")]
    class PriveRio_目录_局部汇总 : DocumentActionBase
    {
        public PriveRio_目录_局部汇总(ActionContext w) : base(w)
        {
        }

        //局部汇总
        public override IHistoryMemento PerformAction(IDocumentWorkspace in_WorkSpace)
        {
            Dwgc __dwgc;

            __dwgc = GetSelectedDwgc(in_WorkSpace);
            if (__dwgc == null)
            {
                return null;
            }
            // A summary mode equal to the enum's default value blocks the command with an
            // information message, so no recalculation runs.
            if (AppSetting.CurCalcHzFs == default(RaldaZa.QD2013.QDCommon.枚举.工程汇总方式))
            {
                System.Windows.Forms.MessageBox.Show(ResourceStrings.BVFctyIUC6u(393604), ResourceStrings.BVFctyIUC6u(271686), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            局部汇总窗体 __curjbhzdlg = new 局部汇总窗体();
            // Recalculation runs before Init, so the dialog is set up after the element has been
            // computed.
            in_WorkSpace.Calcer.CalcElement(__dwgc, true);
            __curjbhzdlg.WorkSpace = in_WorkSpace;
            __curjbhzdlg.OldDocument = in_WorkSpace.Document;
            __curjbhzdlg.CurDwgc = __dwgc;
            __curjbhzdlg.Init();
            __curjbhzdlg.ShowDialog();
            return null;
        }


        private Dwgc GetSelectedDwgc(IDocumentWorkspace in_WorkSpace)
        {
            Dwgc __dwgc;
            if (in_WorkSpace != null)
            {
                // The cast throws if the active catalog is not a Dwgc rather than yielding null.
                __dwgc = (Dwgc)in_WorkSpace.ActiveCatalog;
            }
            else
            {
                __dwgc = null;
            }
            return __dwgc;
        }
    }
}
