/*
 * Creates a new project by closing the active workspace, building a document through one of two
 * wizard forms chosen by the configured province, then opening it in a new workspace with the
 * saved font size. The close must run first. A cancelled close or a null document ends the command
 * early.
 */
using System.Text;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using RaldaZa.QD2013.ProjectManager.Forms;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.QDCommon;
using DocumentWorkflow;
using Resources;
namespace ProjectCommands
{
    [Cmd("新建工程")]
    internal sealed partial class NewProjectAction : AppWorkspaceAction
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void PerformAction(IAppWorkspace a)
        {
            CloseWorkspaceAction closeAction = new CloseWorkspaceAction((IDocumentWorkspace)a.ActiveDocumentWorkspace);
            a.PerformAction(closeAction);
            // A cancelled close stops the command before any wizard form is shown.
            if (closeAction.IsCancelRequested)
                return;

            Document document = null;
            string province = AppSetting.CurProvince;
            // The province is compared with two resource strings. A match uses the guide form plus
            // the fee form; any other value uses the alternative form.
            if (province == StringResources.GetString(26) || province == StringResources.GetString(46))
            {
                document = (Document)NewProjectGuideFrm.GenerateNewDocument((Form)a.MainForm);
                if (document != null)
                {
                    GcgkFrm feeForm = new GcgkFrm(document);
                    // The fee dialog appears only when it has data. Any result other than OK
                    // aborts, even though a document was built.
                    if (!feeForm.IsNotHaveData())
                    {
                        feeForm.ShowDialog();
                        if (feeForm.DialogResult != System.Windows.Forms.DialogResult.OK)
                            return;
                    }
                }
            }
            else
            {
                document = NewProjectFrm_cq.GenerateNewDocument(a.MainForm);
            }

            if (document == null)
                return;

            a.OpenFileInNewWorkspace(document, true);

            // A null font size leaves the new workspace's default in place.
            if (AppSetting.FontSize == null)
                return;
            a.SetFontSize(AppSetting.FontSize);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewProjectAction()
        {
            // Startup initialization runs on every construction of this action.
            StartupInitializer.Initialize();
            InitializeInstance(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void InitializeInstance(object o)
        {
        }
    }
}
