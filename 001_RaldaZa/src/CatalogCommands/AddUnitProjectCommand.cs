/*
 * Creates a Dwgc under the nearest Dxgc ancestor of the selected catalog tree node, then adds it
 * to the tree as the new selection. An invalid selection throws an exception with a resource
 * message. After PerformElementAdd, the FyCs fee table goes through WjtzHelper, either for each
 * Fxgc or once for the whole Dwgc, depending on province and summary mode.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using Resources;
using ZhWjTzDxSet = RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet;

namespace CatalogCommands
{
    [Cmd("目录.增加单位工程")]
    class AddUnitProjectCommand : CatalogCommandBase
    {
        public AddUnitProjectCommand(CatalogViewHost a)
            : base(a)
        {
        }

        /// <summary>
        /// Returns null on every path, including success. Only three cases raise exceptions: no
        /// selection, a Tag that is not a GcCatalog, or no Dxgc ancestor.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace a)
        {
            TreeNode selectedNode = GcCatalogView.f88DyFs4o7x.SelectedNode;
            if (selectedNode == null)
            {
                throw new Exception(StringResources.cp20Ar5uOTg(359108));
            }
            GcCatalog gcCatalog = selectedNode.Tag as GcCatalog;
            if (gcCatalog == null)
            {
                throw new Exception(StringResources.cp20Ar5uOTg(359126));
            }
            // The unit project is always attached under the nearest Dxgc ancestor, not directly
            // under the selected node (the selected node itself when it is one).
            Dxgc jx = gcCatalog.ReversalParent<Dxgc>(isSelf: true);
            if (jx == null)
            {
                throw new Exception(StringResources.cp20Ar5uOTg(359238));
            }
            // If the Dxgc has no tree node, the command ends quietly before anything is created,
            // because the new node would have no parent to attach to.
            TreeNode paretN = GcCatalogView.GetTreeNode(jx);
            if (paretN == null)
            {
                return null;
            }
            Dwgc j = null;
            // DisableCalc is cleared on the new Dwgc only for these three provinces; the other
            // branches call the same factory and keep whatever value it returns.
            if (AppSetting.CurProvince == StringResources.cp20Ar5uOTg(26)
                || AppSetting.CurProvince == StringResources.cp20Ar5uOTg(66)
                || AppSetting.CurProvince == StringResources.cp20Ar5uOTg(46))
            {
                j = (Dwgc)DWGCConfigForm_cq.GetNewDwgc(jx);
                if (j != null)
                {
                    j.DisableCalc = false;
                }
            }
            else if (AppSetting.CurProvince == StringResources.cp20Ar5uOTg(36))
            {
                j = DWGCConfigForm_cq.GetNewDwgc(jx);
            }
            else
            {
                j = DWGCConfigForm_cq.GetNewDwgc(jx);
            }
            if (j == null) 
            {
                return null;
            }
            a.Runer.PerformElementAdd(j);
            // For this province, the adjustment runs once per Fxgc in 分项工程 mode. In 单位工程 mode it
            // runs once on the Dwgc, which also gets AddJRGXMs for Qdjj documents. Any other mode
            // skips the adjustment.
            if (AppSetting.CurProvince == StringResources.cp20Ar5uOTg(26))
            {
                if (AppSetting.CurCalcHzFs == 工程汇总方式.分项工程)
                {
                    j.ForEachCatalogs<Fxgc>(x =>
                        {
                            ZhWjTzDxSet wjtz = new ZhWjTzDxSet();
                            wjtz.FyTable = (FyTable)x.FyTables.FyCs();
                            wjtz.GcMl = x;
                            WjtzHelper.PerformWjtzForCsFy(wjtz);
                        }, true, true);
                }
                else if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
                {
                    ZhWjTzDxSet wjtz = new ZhWjTzDxSet();
                    wjtz.FyTable = (FyTable)j.FyTables.FyCs();
                    wjtz.GcMl = j;
                    WjtzHelper.PerformWjtzForCsFy(wjtz);
                    if (a.Document.IsQdjj())
                    {
                        j.AddJRGXMs();
                    }
                }
            }
            else
            {
                // Other provinces always adjust per Fxgc and pass the FyCs table directly, not
                // wrapped in a ZhWjTzDxSet.
                j.ForEachCatalogs<Fxgc>(x =>
                    {
                        WjtzHelper.PerformWjtzForCsFy((Element)x.FyTables.FyCs());
                    }, true, true);
            }
            j.NewGcCatalogBm(null, true);
            j.Qf();
            // The Dwgc is stored as the node's Tag, so later commands can read it back through
            // SelectedNode.Tag, as this one does at the start.
            TreeNode newNode = new TreeNode();
            newNode.Text = j.Name;
            newNode.Tag = j;
            paretN.Nodes.Add(newNode);
            GcCatalogView.RefreshTreeNode(newNode);
            GcCatalogView.f88DyFs4o7x.SelectedNode = newNode;

            return null;
        }
    }
}
