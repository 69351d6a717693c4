/*
 * Lets the user create a new single project and adds it to the active document's catalog.
 * Depending on the current province setting, it shows one of two dialogs for the name, and only
 * the first dialog also supplies a code. Cancelling either dialog ends the command with nothing
 * changed. The new element is registered through the workspace runner, attached under the tree's
 * first root node, bound to the view and selected. No history memento is returned.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.QD2013.WorkSpace;

namespace CatalogCommands
{
    [Cmd("目录.增加单项工程")]
    class AddSingleProjectCommand : CatalogCommandBase
    {
        public AddSingleProjectCommand(ICatalogView a) : base(a)
        {
        }

        public override RaldaZa.QD2013.IHistoryMemento PerformAction(RaldaZa.QD2013.IDocumentWorkspace iActiveDoc)
        {
            var a = iActiveDoc;

            string name = MessageTable.v3D8OsjXb79(235838);//单项工程名称
            // Only the first dialog fills the code, so on the other path it stays an empty string.
            string bm = "";
            var treeView = (TreeView)this.GcCatalogView.Get;
            {
                if (AppSetting.CurProvince == MessageTable.v3D8OsjXb79(170230))
                {
                    新建单项工程窗体 frm = new 新建单项工程窗体();
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.Cancel)
                    {
                        name = frm.GcMc;
                        bm = frm.Bm;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    新建单项工程窗体2 frm = new 新建单项工程窗体2();
                    // The second dialog is given the active workspace before it is shown.
                    frm.Init(a);
                    frm.ShowDialog();
                    if (frm.DialogResult != DialogResult.Cancel)
                    {
                        name = frm.GetName();
                    }
                    else
                    {
                        return null;
                    }
                }

                // The selection is checked only after the dialog closes, so a missing selection is
                // reported once the user has already entered a name.
                var selectedNode = treeView.SelectedNode;
                if (selectedNode == null)
                {
                    throw new Exception(MessageTable.v3D8OsjXb79(386208));
                }
                GcCatalog m_relGcCatTem = selectedNode.Tag as GcCatalog;
                if (m_relGcCatTem == null)
                {
                    throw new Exception(MessageTable.v3D8OsjXb79(386226));
                }
                // Any other kind of catalog node ends the command quietly with null, without
                // adding anything.
                if (!(m_relGcCatTem is Document || m_relGcCatTem is Dxgc || m_relGcCatTem is Dwgc || m_relGcCatTem is Fxgc))
                {
                    return null;
                }

                // The new element is created from the active document itself, so the selected node
                // only decides whether the add is allowed.
                GcCatalog gcCat = (GcCatalog)((GcCatalog)a.Document).Add();
                gcCat.Name = name;
                gcCat.Bm = bm;
                a.Runer.PerformElementAdd(gcCat);//执行GcElement添加操作
                var newCatalogNode = new TreeNode();
                newCatalogNode.Text = gcCat.Name;
                newCatalogNode.Tag = gcCat;
                // The node always goes under the first root node, whatever node was selected.
                treeView.Nodes[0].Nodes.Add(newCatalogNode);
                this.GcCatalogView.SetGCValue(newCatalogNode);
                treeView.SelectedNode = newCatalogNode;
            }
            return null;
        }
    }
}
