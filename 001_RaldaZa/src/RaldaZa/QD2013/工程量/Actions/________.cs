/*
 * Runs the catalog-regeneration wizard for the item list when it already holds catalog items, then
 * recalculates the project, may refresh views and move focus, and returns an undo entry. The
 * wizard runs inside a memento monitor; cancelling, or having no catalog items, returns null and
 * adds no history entry. A private helper strips catalog items from the model and their root nodes
 * from the tree.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions
{
    [Cmd("工程量.自动生成目录节点")]
    public class 自动生成目录节点 : FbfxViewAction
    {
        /// <summary>
        /// When false, a successful run neither refreshes the views nor moves focus; the
        /// one-argument constructor sets it true.
        /// </summary>
        private bool refreshAndFocus;

        public 自动生成目录节点(BillQuantityForm view) : this(view, true) { }

        public 自动生成目录节点(BillQuantityForm view, bool refreshAndFocus) : base(view)
        {
            this.refreshAndFocus = refreshAndFocus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (XmList == null) return null;
            // Goes on only if at least one item has the Catalog type.
            if (!XmList.All(x => x.XmType != XmElementType.Catalog))
            {
                using (var memento = new GenAndSetMementoMonitor())
                using (var dlg = new RaldaZa.QD2013.工程量.右键菜单窗体.生成目录向导窗体())
                {
                    dlg.Workspace = workspace;
                    dlg.XmList = XmList;
                    dlg.XmListType = View.XmListType;
                    dlg.Init();
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        workspace.Calcer.CalcProject(false);
                        if (refreshAndFocus)
                        {
                            // Read before the views refresh, and focused when the wizard reports
                            // no first generated catalog.
                            var catalog = (GcCatalog)workspace.ActiveCatalog;
                            workspace.RefushViews();
                            Workspace.GoTofocus(dlg.GenFirstCatalog ?? catalog);
                        }
                        return new MementoMonitorHistory($"{dlg.XmListType.ToDescription()}重新生成目录结构");
                    }
                }
            }
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 重新生成目录()
        {
            // Every item being a catalog, including an empty list, leaves nothing to remove.
            var 全部清单数 =
            XmList.All(x => x.IsCatalog());
            if (全部清单数) { return; }
            List<TreeListNode> 清单节点ss = new List<TreeListNode>();
            foreach (TreeListNode item in OperatingTreeList.Nodes)
            {
                var XM = item.Tag as XmItem;
                if(XM!=null)  
                {
                    if (XM.IsCatalog())//清单类型
                    {
                        清单节点ss.Add(item);//添加清单
                        XM.RemoveThis();
                    }
                }              
            }
            // Deleting after the loop keeps the Nodes collection unchanged while it is enumerated;
            // only root-level nodes were checked.
            foreach (var item in 清单节点ss)
            {
                OperatingTreeList.DeleteNode(item);
            }
        }
    }
}
