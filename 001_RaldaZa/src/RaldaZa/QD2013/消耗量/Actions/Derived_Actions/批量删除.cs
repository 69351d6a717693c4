/*
 * Deletes materials picked in a batch dialog from the material tree of the consumption view. The
 * action runs only when JjCommon.IsShModel is false. It reads the current selection through
 * GetSelectObj and opens MaterialBatchReplaceFrm for the selected HLItem. On OK it removes one
 * matching tree node for each node picked in the dialog, then recalculates with CalcTopXm. Focus
 * and view refreshes run in a finally block whether or not anything was removed.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    [Cmd("消耗量.批量删除")]
    public class 批量删除 : XhlViewAction
    {
        public 批量删除(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {
 
        }
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // When JjCommon.IsShModel is set the action does nothing; null is returned on every
            // path, so no IHistoryMemento is ever handed back.
            if (JjCommon.IsShModel) return null;
            CheckTreeList();
            try
            {
                HLList hlList;
                TreeListNode selectNode;
                HLItem hl;
                // Nothing changes unless GetSelectObj succeeds and yields a selected node; hl is
                // the item the dialog is given.
                if (GetSelectObj(out selectNode, out hlList, out hl) &&
                    selectNode != null)
                {
                    using (MaterialBatchReplaceFrm materialBatchReplaceFrm = new MaterialBatchReplaceFrm())
                    {
                        materialBatchReplaceFrm.Hl = hl;
                        materialBatchReplaceFrm.DocumentWorkspace = workspace;
                        // The same dialog class also serves the batch replace action; only the
                        // OperateMethod value set here differs.
                        materialBatchReplaceFrm.OperateMethod = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(315382);
                        materialBatchReplaceFrm.Init();
                        // The tree changes only when the dialog closes with OK; the using block
                        // disposes the dialog either way.
                        if (materialBatchReplaceFrm.ShowDialog(View) == System.Windows.Forms.DialogResult.OK)
                        { 
                            //找对应的材料，删除
                            foreach (TreeListNode node in materialBatchReplaceFrm.selectNodes)
                            {
                                // tempNode is reset for each picked node, so at most one tree node
                                // is removed per pick.
                                TreeListNode tempNode = null;
                                // Top-level nodes are scanned from last to first. A top-level node
                                // whose Tag matches is taken; otherwise its direct children are
                                // scanned from the end, and deeper levels are never searched.
                                // Example: with top nodes A and B, where b2 is the second of B's
                                // children b1 and b2 and matches, the scan checks B, then b2, and
                                // stops.
                                for (int i = View.tlMaterial.Nodes.Count - 1; i >= 0; i--)
                                {
                                    TreeListNode todeleteNode = (TreeListNode)View.tlMaterial.Nodes[i];
                                    //先判断父级
                                    if (todeleteNode.Tag as HLItem != node.Tag as HLItem)
                                    {
                                        if (todeleteNode.Nodes.Count > 0)
                                        {
                                            for (int j = todeleteNode.Nodes.Count - 1; j >= 0; j--)
                                            {
                                                TreeListNode ittodeleteNode = (TreeListNode)todeleteNode.Nodes[j];
                                                if (ittodeleteNode.Tag as HLItem != node.Tag as HLItem)
                                                {
                                                    continue;
                                                }
                                                tempNode = ittodeleteNode;
                                                break;
                                            }

                                        }
                                    }
                                    else
                                    {
                                        tempNode = todeleteNode;
                                    }
                                    // Ends the outer scan as soon as a match is found at either
                                    // level.
                                    if (tempNode != null) break;
                                }
                                // A picked node with no match in the tree is skipped.
                                if (tempNode == null) continue;
                                tempNode.Remove();

                            }
                            // Recalculation runs once after all removals, not once per node.
                            View.Workspace.Calcer.CalcTopXm();

                        }
                    }
                }
            }
            finally
            {
                // Runs even when there is no selection or the dialog is cancelled.
                FocuseThisList();
                workspace.RefreshActiveExpansionView(true);
                OperatingTreeList.Refresh();
            }
            return null;
        }
    }

}
