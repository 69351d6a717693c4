/*
 * Provides the actions of the template pick-up form. The combo cbg_tqwz picks a target position,
 * and that position decides how the rows in the tree are turned into items under the current
 * ration item _deItem. CombineFormInit loads the form, and DoAction passes the form to the tab
 * view model. PerformAction reads the combo again and hands the tree, the index and a parent
 * XmItem or XmList to CreateXmItem. Manual import lets the user choose a target item for each row
 * and records its BH in one of two maps, chosen by combo index. bResetFolderData writes a map of
 * that kind back into the rows' Jtwz values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using System.Collections.Generic;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    public partial class 提取模板项目窗体 : Form, ICombineInterface, IWorkspaceAction, IBaseAction
    {
        #region Properties

        /// <summary>
        /// 树控件
        /// </summary>
        public TreeList PickUpTlMain
        {
            get { return YGGTqixaueO; }
            set { YGGTqixaueO = value; }
        }

        /// <summary>
        /// Set from cbg_tqwz.SelectedIndex both in PerformAction and when the combo changes, so
        /// callers can read the chosen position after the dialog closes.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set { selectedIndex = value; }
        }

        #endregion

        /// <summary>
        /// 路径是一个文件夹，重新初始化文件夹名字
        /// </summary>
        private void bResetFolderData(Dictionary<PickUpMbItemViewModel, string> jtwzList)
        {
            // An empty tree leaves every row as it is and skips the refresh.
            if (tlMain.Nodes.Count > 0)
            {
                // The shape of the first root decides the walk: if it has children the whole tree
                // is walked recursively, otherwise only the root level is visited.
                if (tlMain.Nodes[0].Nodes.Count > 0)
                {
                    // Children are handled before their parent. A node without a
                    // PickUpMbItemViewModel is skipped together with its whole subtree, because
                    // the recursion happens only inside the data check.
                    void action(List<TreeListNode> nodes)
                    {
                        foreach (var node in nodes)
                        {
                            if (node.DataAs<PickUpMbItemViewModel>() != null)
                            {
                                action(node.Nodes.ToList());
                                // Here the map indexer runs without a ContainsKey check, so every
                                // row that carries view model data needs an entry, or the indexer
                                // throws KeyNotFoundException.
                                if (jtwzList != null)
                                {
                                    node.DataAs<PickUpMbItemViewModel>().Jtwz = new XmItem
                                    {
                                        BH = jtwzList[node.DataAs<PickUpMbItemViewModel>()],
                                    };
                                }
                                else
                                {
                                    // A null map clears Jtwz on every visited row.
                                    node.DataAs<PickUpMbItemViewModel>().Jtwz = null;
                                }
                            }
                        }
                    }

                    action(tlMain.Nodes.ToList());
                }
                else
                {
                    // With a flat first root, rows are taken from the root nodes by position, one
                    // for each root node in the tree.
                    for (int i = 0; i < tlMain.Nodes.Count; i++)
                    {
                        // The index runs over tlMain.Nodes.Count and reads the root nodes, which
                        // are the siblings of the first root. A root with no entry in the map (a
                        // bill row without picks) is skipped.
                        var node = tlMain.Nodes[i];
                        var dataAs = node.DataAs<PickUpMbItemViewModel>();
                        // && binds tighter than ||, so with a null map the ContainsKey test is
                        // never reached and the row falls through to be cleared.
                        if (dataAs == null || jtwzList != null && !jtwzList.ContainsKey(dataAs))
                        {
                            continue;
                        }

                        if (jtwzList != null)
                        {
                            dataAs.Jtwz = new XmItem
                            {
                                BH = jtwzList[dataAs],
                            };
                        }
                        else
                        {
                            dataAs.Jtwz = null;
                        }
                    }
                }
                //树控件刷新
                tlMain.Refresh();
            }
        }

        #region 选择模板菜单方法


        public string ActionName
        {
            get { return XyETqYctwqN; }
            set { XyETqYctwqN = value; }
        }


        public bool AllowExec
        {
            get { return kdlTqxmUxjJ; }
            set { kdlTqxmUxjJ = value; }
        }


        /// <summary>
        /// 添加参数
        /// </summary>
        /// <returns></returns>
        public void CombineFormInit()
        {
            // Passes _deItem to Init as a one-element list, together with _selectedCsItemList.
            Init(_selectedCsItemList, new List<XmItem> { _deItem });
        }

        /// <summary>
        /// 执行接口
        /// </summary>
        public void DoAction()
        {
            // Hands this form to the tab view model as the action object.
            _tabViewModel.PerformAction(this);
        }


        /// <summary>
        /// 执行操作
        /// </summary>
        /// <returns></returns>
        public IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The combo is read again here, so the position used is the one the combo shows at the
            // time of the call.
            SelectedIndex = cbg_tqwz.SelectedIndex;
            var index = SelectedIndex;
            var rationNavigationManager = new RationNavigationManager();
            // May be null. In an IsQdjj document a null parent means nothing is created.
            var parentXmItem = _deItem.ParentAs<XmItem>();

            // In an IsQdjj document, positions 0, 1 and 2 all make the same CreateXmItem call with
            // the parent XmItem and no XmList. Any other index does nothing. Every path through
            // this method returns null.
            if (workspace.Document.IsQdjj())
            {
                if (index == 0)
                {
                    if (parentXmItem != null)
                    {
                        CreateXmItem(workspace, tlMain, index, rationNavigationManager, _deItem, parentXmItem, null);
                    }
                    return null;
                }

                if (index == 1 || index == 2)
                {
                    if (parentXmItem != null)
                    {
                        CreateXmItem(workspace, tlMain, index, rationNavigationManager, _deItem, parentXmItem, null);
                    }
                }
                return null;
            }

            #region 导入模板

            // Outside IsQdjj documents, positions 1 and 2 pass neither a parent item nor an
            // XmList.
            if (index == 1 || index == 2)
            {
                CreateXmItem(workspace, tlMain, index, rationNavigationManager, _deItem, null, null);
                return null;
            }

            #endregion


            if (index == 0)
            {
                // Position 0 goes up from the ration item to its GcCatalog ancestor and passes
                // that catalog's XmList parent as the target list.
                CreateXmItem(workspace, tlMain, index, rationNavigationManager, _deItem, null, _deItem.ReversalParent<GcCatalog>(false).ParentAs<XmList>());
                return null;
            }
            // An index outside 0 to 2 makes no change.
            return null;
        }


#endregion

        private void cbxZYGCTM_SelectedIndexChanged(object sender, EventArgs e)
        {

            SelectedIndex = cbg_tqwz.SelectedIndex;
            // Setting DialogResult on a modal form closes it, so a change in the combo both
            // records the position and ends the dialog with OK.
            this.DialogResult = DialogResult.OK;

        }

        private void tsmNoSelect_Click(object sender, EventArgs e)
        {
            // Closes the dialog with Cancel and leaves SelectedIndex unchanged.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The chooser window opens on the focused row's current Jtwz BH. The value is null when
        /// the row has no view model or no target yet.
        /// </summary>
        private void tsmManualImport_Click(object sender, EventArgs e)
        {

            //选择行数据，弹出窗口
            var jtwzWindows = new JtwzFrm(_tabViewModel, cbg_tqwz.SelectedIndex, tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>()?.Jtwz?.BH);

            try
            {
                if (jtwzWindows.ShowDialog() == DialogResult.OK)
                {
                    var xmItem = jtwzWindows.SelectedXmItem;
                    if (xmItem != null)
                    {
                        UpdateData(tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>(), xmItem);
                        // Index 1 records the chosen BH in _selectedItemByJtcl and index 2 records
                        // it in _selectedItem. Choosing a row again overwrites its earlier entry,
                        // so each map keeps one BH per row. At index 0 the row is updated but not
                        // recorded.
                        if (cbg_tqwz.SelectedIndex == 1)
                        {
                            //记录专业暂估工程量数据
                            if (!_selectedItemByJtcl.ContainsKey(tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>()))
                            {
                                _selectedItemByJtcl.Add(tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>(), xmItem.BH);
                            }
                            else
                            {
                                _selectedItemByJtcl[tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>()] = xmItem.BH;
                            }
                        }
                        else if (cbg_tqwz.SelectedIndex == 2)
                        {
                            //记录人工价格表数据
                            if (!_selectedItem.ContainsKey(tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>()))
                            {
                                _selectedItem.Add(tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>(), xmItem.BH);
                            }
                            else
                            {
                                _selectedItem[tlMain.FocusedNode.DataAs<PickUpMbItemViewModel>()] = xmItem.BH;
                            }
                        }

                        // Reloads the tree so that the updated row shows its new target.
                        tlMain.RefreshDataSource();
                    }
                }
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here, even when the update throws.
                jtwzWindows?.Dispose();
            }
        }
    }
}
