/*
 * Adds a child sub-item catalog (ZFxgc) under the selected item node in the catalog tree, after
 * the user names it in a dialog. The parent's quantity rows are cloned into the new child, the
 * parent's own rows are cleared, and each change records a memento so it can be undone as one
 * group. The new catalog is then calculated, given a code, and added to the tree as the selected
 * node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.WorkSpace.工程目录;

namespace ProjectCatalog
{
    /// <summary>
    ///     增加子分项工程
    /// </summary>
    [Cmd("目录.增加子分项工程")]
    internal class AddSubItemCommand : DocumentActionBase
    {
        public AddSubItemCommand(ActionContext view) : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace o)
        {
            var ms = new List<IMemento>();
            var tree = GcCatalogView.trvGcCatalog;
            if (tree.SelectedNode == null) throw new Exception("请选择要增加子分项工程的目录!!");

            var catalog = tree.SelectedNode.Tag as GcCatalog;
            if (catalog == null) throw new Exception("请选择工程目录节点!!");
            var fx = catalog as Fxgc;
            if (fx == null && !(catalog is ZFxgc)) throw new Exception("不能在单位工程节点上增加！！");
            // Nesting stops at level 3: a ZFxgc already at level 3 or deeper returns null
            // silently, with no error and no history entry.
            if (fx is ZFxgc && (fx as ZFxgc).ZFxLevel >= 3) return null;

            string catalogName = "";
            using (frmAddCatalog f = new frmAddCatalog(catalogName))
            {
                if (f.ShowDialog() != DialogResult.OK) return null;
                catalogName = f.CatalogName;
            }

            var node = GcCatalogView.GetTreeNode(fx);
            if (node == null) return null;

            var newNode = new TreeNode();
            var zfx = new ZFxgc();

            var parentZfx = fx as ZFxgc;
            if (parentZfx != null)
            {
                // A child of a plain Fxgc keeps the default level, and a child of a ZFxgc goes one
                // level deeper, e.g. parent level 2 gives 3.
                zfx.ZFxLevel = parentZfx.ZFxLevel + 1;
            }

            fx.GetCatalogs().Add(zfx);
            DocTempleteHelper.InterEmptyGcCatalog(zfx, fx);
            zfx.Name = catalogName;

            //将原分项工程的工程量行复制到子分项工程
            fx.GetXmItems().ForEach(p =>
            {
                var cloneItem = p.Clone() as XmItem;
                if (cloneItem == null) return;

                // The clone's child rows are replaced by the original child objects, so those
                // children are moved, not copied, and each is marked for recalculation.
                if (cloneItem.XmItems.Count > 0)
                {
                    cloneItem.XmItems.Clear();
                    foreach (XmItem child in p.XmItems)
                    {
                        cloneItem.XmItems.Add(child);
                        child.SetCalcState(false);
                    }
                }
                cloneItem.SetCalcState(false);

                zfx.XmItems.Add(cloneItem);
                ms.Add(cloneItem.GenerateMemento(MementoKind.Add));
            });

            // Delete mementos are taken before the clear so that undo can restore the parent's
            // rows.
            fx.XmItems.ForEach(x =>
            {
                ms.Add(x.GenerateMemento(MementoKind.Delete));
            });
            fx.XmItems.Clear();

            zfx.Qf();
            zfx.SetCalcState(false);

            // The measure-fee adjustment runs only when totals are summed by unit project.
            if (AppSetting.CurCalcHzFs == 工程汇总方式.按单位工程汇总)
            {
                WjtzHelper.PerformWjtzForCsFy(zfx.FyTables.FyCs());
            }

            zfx.NewGcCatalogBm(null, true);
            ms.Add(zfx.GenerateMemento(MementoKind.Add));

            o.Calcer.CalcElement(zfx, true);

            newNode.Text = zfx.Name;
            newNode.Tag = zfx;
            node.Nodes.Add(newNode);
            GcCatalogView.RefreshTreeNode(newNode);

            tree.SelectedNode = newNode;

            // Every add and delete recorded in ms goes into one group, so a single undo reverses
            // the whole operation.
            return new ElementHistoryMementoGroup("增加分项工程", ms);
        }
    }
}
