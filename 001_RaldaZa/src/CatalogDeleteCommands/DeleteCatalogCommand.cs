/*
 * Deletes the catalog selected in the GcCatalogView tree after a yes/no confirmation. If the user
 * declines, nothing is read or changed. If the user confirms, a selected node whose tag is a
 * GcCatalog other than a Document is deleted through the workspace's runner. The node is then
 * removed from the tree, and FyHelper.AutoCatalogsFl runs on the active catalog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using CalcInitializer;
using StringLookup;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace CatalogDeleteCommands
{
    [Cmd("目录.删除")]
    class DeleteCatalogCommand : BaseCommand
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void RunStaticInitializer() {
			AppBootstrap.lvuaXG6zTnu3n();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static bool ShowConfirmMessage(object a, object b, MessageBoxDefaultButton c) {
			return SysUtils.CxMsgYes((string) a, (string) b, c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetSelectedNode(object a) {
			return ((TreeView) a).SelectedNode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetNodeTag(object a) {
			return ((TreeNode) a).Tag;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetRunner(object a) {
			return ((IDocumentWorkspace) a).Runer;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static bool DeleteElement(object a, object b) {
			return ((IRuner) a).PerformElementDelete((Element) b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void RemoveNode(object a) {
			((TreeNode) a).Remove();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static object GetActiveCatalog(object a) {
			return ((IDocumentWorkspace) a).ActiveCatalog;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static void AddAutoCatalogs(object a, object b) {
			((FyHelper) a).AutoCatalogsFl((GcCatalog) b);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeleteCatalogCommand(CommandContext a) : base(a)
        {
            RunStaticInitializer();
        }

        /// <summary>
        /// Returns null whether the deletion happened or was declined, and throws for a missing,
        /// untyped or Document selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            TreeView treeView;
            TreeNode treeNode;
            GcCatalog gcCatalog;

            treeView = (TreeView)GcCatalogView.LECDBwsI4nQ;
            // The confirmation comes before the selection checks, so a user can confirm and then
            // get an exception because no node is selected.
            if (ShowConfirmMessage(StringResources.ry2dlVIvIiM(295274), StringResources.ry2dlVIvIiM(139106), MessageBoxDefaultButton.Button1))
            {
                treeNode = (TreeNode)GetSelectedNode(treeView);
                if (treeNode != null && GetNodeTag(treeNode) != null)
                {
                    gcCatalog = GetNodeTag(treeNode) as GcCatalog;
                    if (gcCatalog == null)
                    {
                        // A tag that is not a GcCatalog throws here.
                        throw new Exception(StringResources.ry2dlVIvIiM(361284));
                    }
                    // A catalog that is a Document is refused, so it is never passed to the
                    // runner.
                    if (gcCatalog is Document)
                    {
                        throw new Exception(StringResources.ry2dlVIvIiM(361336));
                    }
                    // The bool returned by PerformElementDelete is not checked, so the node
                    // removal and the catalog refresh run whatever it returns.
                    DeleteElement(GetRunner(a), gcCatalog);
                    RemoveNode(treeNode);
                    // A new FyHelper is created for each deletion and applied to the active
                    // catalog only after the tree node is removed.
                    AddAutoCatalogs(new FyHelper(), GetActiveCatalog(a));
                    return null;
                }
                throw new Exception(StringResources.ry2dlVIvIiM(361258));
            }
            return null;
        }
    }
}
