/*
 * Creates a child item under the parent list found from the tree's position, sets its ZJFS, shows
 * it in the tree when allowed, passes the addition to the workspace runner, and focuses the new
 * row.
 */
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    /// <summary>
    /// 增加子项操作命令类
    /// </summary>
    [Cmd("工程量.增加子项")]
    public class AddChildActionNew:NewFbfxViewAction
    {
        public AddChildActionNew(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        { 
            
        }


        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            TreeListNode treeNode = null;
            CheckTreeList();
            RaldaZa.QD2013.Model.XmItem newXm;
            // Paired with EndUnboundLoad in the finally block, so the tree resumes updating even
            // if adding throws.
            this.OperatingTreeList.BeginUnboundLoad();
            try
            {  
                XmList parentObj;//支持到【项目】级别增加子项
                TreeListNode tn;

                // If no parent is found, nothing is added and no node gets focus.
                if (this.GetParentObj(out tn,out parentObj))
                {
                    newXm = parentObj.Add();
                    GetNewXmZJFS(newXm);
                    // The runner still receives the item when CheckBandNode fails; only the tree
                    // row is skipped.
                    if (CheckBandNode(newXm))
                        treeNode = (TreeListNode)this.OperatingTreeList.AppendObjectPlus(tn,newXm);
                    workspace.Runer.PerformElementAdd(newXm);
                }
            }
            finally
            {
                this.OperatingTreeList.EndUnboundLoad();
                if (treeNode != null)
                {
                    this.FocuseThisNode(treeNode);
                    this.FocuseThisList();//聚焦整个列表
                }
            }
            return null;
        }
    }
}
