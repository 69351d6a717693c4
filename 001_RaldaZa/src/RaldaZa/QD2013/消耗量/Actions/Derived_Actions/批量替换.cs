/*
 * Runs the batch replace dialog for the selected consumption item, then refreshes the view and
 * recalculates. It follows the same guarded steps as the batch delete action but passes a
 * different OperateMethod value. It leaves the changes to MaterialBatchReplaceFrm itself, and on
 * OK only refreshes tlMaterial and the view data.
 */
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.消耗量.Actions.Derived_Actions
{
    [Cmd("消耗量.批量替换")]
    public class 批量替换 : XhlViewAction
    {
        public 批量替换(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {
 
        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The whole action is skipped when JjCommon.IsShModel is true; the result is null
            // either way.
            if (!JjCommon.IsShModel)
            {
                CheckTreeList();
                try
                {
                    HLList hlList;
                    TreeListNode selectNode;
                    HLItem hl;
                    if (GetSelectObj(out selectNode, out hlList, out hl) &&
                        selectNode != null)
                    {
                        using (MaterialBatchReplaceFrm materialBatchReplaceFrm = new MaterialBatchReplaceFrm())
                        {
                            materialBatchReplaceFrm.Hl = hl;
                            materialBatchReplaceFrm.DocumentWorkspace = workspace;
                            materialBatchReplaceFrm.OperateMethod = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(30886);
                            materialBatchReplaceFrm.Init();
                            if (materialBatchReplaceFrm.ShowDialog(View) == System.Windows.Forms.DialogResult.OK)
                            {
                                View.tlMaterial.Refresh();
                                View.RefreshData();

                            }
                            // Unlike the refresh above, recalculation runs whether or not the
                            // dialog returned OK.
                            View.Workspace.Calcer.CalcTopXm();
                        }
                    }
                }
                finally
                {
                    // Unlike batch delete, OperatingTreeList is not refreshed here.
                    FocuseThisList();
                    workspace.RefreshActiveExpansionView(true);
                }
            }
            return null;
        }


    }

}
