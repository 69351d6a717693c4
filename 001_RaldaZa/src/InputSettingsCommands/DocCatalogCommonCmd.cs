using System;
using System.Linq;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using System.Windows.Forms;

namespace InputSettingsCommands
{
    [Cmd("输入设置")]
    internal sealed class InputSettingsAction : AppWorkspaceAction
    {
        public override void PerformAction(IAppWorkspace doc)
        {
            InputConfigForm fm = new InputConfigForm();
            try
            {
                // With no open project the form is initialised without project settings.
                if (doc.ActiveDocumentWorkspace != null)
                {
                    Document document = doc.ActiveDocumentWorkspace.Document;
                    fm.GcSetting = document.Settings;
                }

                fm.Init();

                if (fm.ShowDialog() == DialogResult.OK)
                {
                    // The workspace can close while the dialog is open, so it is checked again
                    // before recalculating.
                    if (doc.ActiveDocumentWorkspace == null)
                        return;

                    // Recalculate the whole project so the changed settings take effect, then
                    // refresh the active view.
                    doc.ActiveDocumentWorkspace.Calcer.CalcProject(true);
                    doc.ActiveDocumentWorkspace.RefreshActiveExpansionView(false);
                }
            }
            finally
            {
                if (fm != null)
                    fm.Dispose();
            }

        }
    }
}

// 目录.增加单项工程的第二份（程序用的是 CatalogCommands/AddSingleProjectCommand.cs）
#if SECOND_COPY
namespace SingleProjectCommands
{
    [Cmd("目录.增加单项工程")]
    class AddSingleProjectAction : DocumentActionBase
    {
        public AddSingleProjectAction(ActionContext context)
            : base(context)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
        {
            TreeView view = (TreeView)this.GcCatalogView.CatalogTree;
            IDocumentWorkspace docD = doc;
            string gcmc = "";
            string bm = "";

            // Only this province's dialog asks for a code; elsewhere only a name is taken and the
            // code stays empty.
            if (AppSetting.CurProvince == "1汝州")
            {
                新建单项工程窗体 form = new 新建单项工程窗体();

                if (form.ShowDialog() == DialogResult.Cancel)
                    return null;

                gcmc = (string)form.GcMc;
                bm = (string)form.Bm;
            }
            else
            {
                新建单项工程窗体2 form = new 新建单项工程窗体2();
                form.Init(doc);

                if (form.ShowDialog() == DialogResult.Cancel)
                    return null;

                gcmc = (string)form.GetName();
            }

            // The dialog is shown before the selection is checked, so a missing or untyped
            // selection fails after input.
            if (view.SelectedNode == null)
                throw new Exception(LanguageHelper.Get(2));

            GcCatalog gc = view.SelectedNode.Tag as GcCatalog;

            if (gc == null)
                throw new Exception(LanguageHelper.Get(2));

            // Only the root or a sub-project, unit or section node accepts the add; any other node
            // does nothing.
            if (gc is Document || gc is Dxgc || gc is Dwgc || gc is Fxgc)
            {
                TreeNode node;
                // The new item is always added to the document root and its node appended under
                // the first tree root, whatever node was selected.
                GcCatalog dxgc = (GcCatalog)docD.Document.Add();
                dxgc.Name = gcmc;
                dxgc.Bm = bm;

                // The add goes through the runner, yet no history memento is returned.
                docD.Runer.PerformElementAdd(dxgc);
                node = new TreeNode();
                node.Text = dxgc.Name;
                node.Tag = dxgc;

                view.Nodes[0].Nodes.Add(node);

                GcCatalogView.Select(node);
                view.SelectedNode = node;
            }
            else
            {
                return null;
            }

            return null;
        }
    }
}
#endif
