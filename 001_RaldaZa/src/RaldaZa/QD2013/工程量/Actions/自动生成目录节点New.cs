/*
 * Runs the catalog-generation wizard on a bill item list and records the result as one undoable
 * history entry. The list is XmList, or, when AppSetting.IsYunNanSheng() holds, the item list of
 * the deepest first-child catalog under the active catalog. If there is no list, or it has no
 * catalog-type items, the action returns null. When the wizard ends with OK, the action
 * recalculates the project, can focus the generated catalog, and returns the entry while the
 * memento monitor is still open.
 */
using RaldaZa.QD2013.工程量.右键菜单窗体;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.工程量.Actions
{
    /// <summary>
    /// 生成目录(新版)Action
    /// </summary>
    [Cmd("工程量.自动生成目录节点")]
    public class 自动生成目录节点New : NewFbfxViewAction
    {
        /// <summary>
        /// Set to true by the one-argument constructor; when false, the views are not refreshed and
        /// focus is left alone.
        /// </summary>
        private bool focusGeneratedCatalog;

        public 自动生成目录节点New(BillQuantity.BillQuantityForm view) : this(view, true) { }

        public 自动生成目录节点New(BillQuantity.BillQuantityForm view, bool focusGeneratedCatalog) : base(view)
        {
            this.focusGeneratedCatalog = focusGeneratedCatalog;
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            XmList list = XmList;
            if (AppSetting.IsYunNanSheng())
            {
                if (((GcCatalog)workspace.ActiveCatalog).HasChild())
                {
                    var item = ((GcCatalog)workspace.ActiveCatalog).GetCatalogs()[0];
                    // Takes the first child at each level until reaching a catalog with no
                    // children; for example, active → A → A1 with no children of A1 gives
                    // A1.XmItems.
                    while (item.HasChild())
                    {
                        item = item.GetCatalogs()[0];
                    }
                    list = item.XmItems;
                }
            }

            if (list == null)
            {
                return null;
            }

            // All is true on an empty list, so an empty list also returns null here.
            if (list.All(item => item.XmType != XmElementType.Catalog))
            {
                return null;
            }
            using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
            {
                using (var frm = new 生成目录向导窗体())
                {
                    frm.Workspace = workspace;
                    frm.XmList = list;
                    frm.XmListType = View.XmListType;
                    frm.Init();

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        workspace.Calcer.CalcProject(false);

                        #region 设置焦点
                        if (focusGeneratedCatalog)
                        {
                            // Read before RefushViews so it can serve as the focus target when the
                            // wizard reports no GenFirstCatalog.
                            GcCatalog firstCatalog = (GcCatalog)workspace.ActiveCatalog;
                            workspace.RefushViews();
                            Workspace.GoTofocus(frm.GenFirstCatalog ?? firstCatalog);
                        }
                        #endregion

                        return new MementoMonitorHistory("生成目录(新版)");
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 删除树中的目录节点
        /// </summary>
        private void PerformFromNodes()
        {
            // Returns early when every item is a catalog, and also on an empty list.
            if (XmList.All(item => item.IsCatalog()))
            {
                return;
            }
            List<TreeListNode> nodes = new List<TreeListNode>();
            foreach (TreeListNode node in OperatingTreeList.Nodes)
            {
                XmItem item = node.Tag as XmItem;
                if (item != null && item.IsCatalog())
                {
                    nodes.Add(node);
                    item.RemoveThis();
                }
            }
            // Deletion happens after the scan so the Nodes collection is not changed while it is
            // being enumerated.
            foreach (TreeListNode node in nodes)
            {
                OperatingTreeList.DeleteNode(node);
            }
        }
    }
}
