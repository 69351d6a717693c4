/*
 * Adds the items picked in a material navigation dialog to the view's list and tree, stamping each
 * with the active catalog's GSJD value. It returns a history group built from their Add mementos,
 * or null when the action stops early or the dialog is cancelled.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.BaseNavigation;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.装材汇总.Forms;
using RaldaZa.QD2013.QdViewShare.基础数据导航.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.装材汇总.Actions.Derived_Actions
{
    /// <summary>
    /// 添加装材库子目录
    /// </summary>
    [Cmd("装材汇总.装材库")]
    public class 装材库 : ZchzViewAction
    {
        public 装材库(装材汇总Form view)
            : base(view)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (CheckLastCatalog())
            {
                return (null);
            }
            CheckTreeList();
            // NavigationModel is set to false in the initializer, so it is already in place when
            // Init runs.
            using (DlZcMaterialNavigationFrm frm = new DlZcMaterialNavigationFrm()
            { NavigationModel = false })//用户选择对象
            {
                frm.Init();

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                    {
                        TreeListNode modifyParent = null;
                        try
                        {
                            // BeginUnboundLoad batches the appends, and the finally block always
                            // ends it, whether the loop finishes, throws or returns.
                            OperatingTreeList.BeginUnboundLoad();
                            foreach (var item in frm.GetZpsClItems())
                            {
                                ZpsClList.Add(item);
                                // GSJD is read from the workspace's active catalog again for each
                                // item, not once before the loop.
                                item.GSJD = workspace.GetGSJD(workspace.ActiveCatalog);
                                monitor.Add(item.GenerateMemento(MementoKind.Add));
                                // Each item is appended at root level with a null parent, so
                                // modifyParent ends up as the node of the last item added.
                                modifyParent = OperatingTreeList.AppendObject(null, item) as TreeListNode;
                                View.IsChange = true;
                            }
                            // The group is built while the monitor is still open, so it holds
                            // every Add memento from the loop; if the dialog gave no items, the
                            // group is empty.
                            return new ElementHistoryMementoGroup(RaldaZa.Model.ResString.DocEdit, monitor);
                        }
                        finally
                        {
                            OperatingTreeList.EndUnboundLoad();
                            // Focus moves only when at least one node was appended.
                            if (modifyParent != null)
                            {
                                //节点聚焦
                                this.FocuseThisNode(modifyParent);

                                FocuseThisList();
                            }
                        }
                    }
                }

                // Reached only when the dialog is cancelled, so nothing is recorded.
                return (null);
            }
        }
    }
}
