/*
 * Fills four DevExpress tree lists with the repository's FyTable objects and their FyItems, keeps
 * tri-state check marks in step between parent and child nodes, and passes the selected item on
 * through the SelectFyItemChanged event. LoadXmItems, LoadFyItems and InitializeFyItems follow one
 * path: sort each table's items, add a root node for each table to the tree chosen by its Ident,
 * then fill the first root of each tree with the AppendNodesToVolume helpers. ClassUsed is set by
 * LoadXmItems and read again in the Load handler, and it decides whether the match button is
 * shown. When the form closes, it runs CalRate for every table root that has children, waits for
 * all of those tasks, and then asks the repository to recalculate each table's rates with the
 * project's coefficients.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BLL;
using RaldaZa.Framework.Pub;
using RaldaZa.UIInterface;
using RaldaZa.UIControl;
using RaldaZa.Framework.Common;
using RaldaZa.CalModel;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.ParaAnalysis;
using System.Threading.Tasks;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : Form
    {
        /// <summary>
        /// Repeats the check made in LoadXmItems, so the button is hidden whichever of the two runs
        /// second with ClassUsed set to "2". While ClassUsed is still null, the button keeps its
        /// designer state.
        /// </summary>
        private void MatchItemsFrm_Load(object sender, EventArgs e)
        {
            if (ClassUsed == "2")
                this.btnMatchItem.Visible = false;
        }

        /// <summary>
        /// Rate work happens in two phases. First, every qualifying table gets a CalRate task and
        /// all of them run together. Only after every task has ended does the sequential RateRecal
        /// loop run over the same tables, in the same order.
        /// </summary>
        private void MatchItemsFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every root of fyItemTree goes through recurseTree before any table is collected or
            // any rate task starts.
            if (fyItemTree.Nodes.Count > 0)
            {
                foreach (TreeNode item in fyItemTree.Nodes)
                {
                    recurseTree(item);
                }
            }
            // listfy and tasks grow together, one entry for each table root that has children, so
            // index i in both refers to the same table.
            List<FyTable> listfy = new List<FyTable>();
            List<Task> tasks = new List<Task>();
            if (zcbf_tree.Nodes.Count > 0)
            {
                foreach (TreeListNode item in zcbf_tree.Nodes)
                {
                    // Only roots that received item rows are used. A root with no children is left
                    // out of both the task list and the RateRecal loop below.
                    if (item.HasChildren)
                    {
                        FyTable fyitem = (FyTable)item.GetValue("FyEmtity");
                        listfy.Add(fyitem);
                        // CalRate is started without being awaited here, so the tables from all
                        // four trees can run at the same time.
                        tasks.Add(CalRate(fyitem));
                    }
                }
            }

            if (jsjc_tree.Nodes.Count > 0)
            {
                foreach (TreeListNode item in jsjc_tree.Nodes)
                {
                    if (item.HasChildren)
                    {
                        FyTable fyitem = (FyTable)item.GetValue("FyEmtity");
                        listfy.Add(fyitem);
                        tasks.Add(CalRate(fyitem));
                    }
                }
            }

            if (zygczgj_tree.Nodes.Count > 0)
            {
                foreach (TreeListNode item in zygczgj_tree.Nodes)
                {
                    if (item.HasChildren)
                    {
                        FyTable fyitem = (FyTable)item.GetValue("FyEmtity");
                        listfy.Add(fyitem);
                        tasks.Add(CalRate(fyitem));
                    }
                }
            }

            if (crly_tree.Nodes.Count > 0)
            {
                foreach (TreeListNode item in crly_tree.Nodes)
                {
                    if (item.HasChildren)
                    {
                        FyTable fyitem = (FyTable)item.GetValue("FyEmtity");
                        listfy.Add(fyitem);
                        tasks.Add(CalRate(fyitem));
                    }
                }
            }


            // This blocks the UI thread until every CalRate task ends. If any task faults, WaitAll
            // throws an AggregateException once all tasks have finished, and the RateRecal loop
            // below is then not reached.
            Task.WaitAll(tasks.ToArray()); //等待异步完成

            foreach (FyTable item in listfy)
            {
                // The flag is set on each table just before its own RateRecal call, which receives
                // the table, its FyItems and the project's Ncoefs.
                item.SetAllCoef = true;   //设置标记
                ClassBasic.GetSingleton().Repository.FyTableList.RateRecal(item, item.FyItems, ClassBasic.GetSingleton().ProjectSetting.Ncoefs);
            }
        }

        /// <summary>
        /// Grids 2 and 4 share one ShowingEditor handler, while grids 1 and 3 each have their own.
        /// Focus changes on cxTreeList1 first pass through CxTreeList1_BeforeFocusNode.
        /// </summary>
        public MatchItemsFrm()
        {
            InitializeComponent();

            bandedGridView1.ShowingEditor += BandedGridView1_ShowingEditor;
            bandedGridView2.ShowingEditor += GridView_ShowingEditor;
            bandedGridView3.ShowingEditor += BandedGridView3_ShowingEditor;
            bandedGridView4.ShowingEditor += GridView_ShowingEditor;
            cxTreeList1.BeforeFocusNode += CxTreeList1_BeforeFocusNode;

        }

        /// <summary>
        /// For WM_COPYDATA, the message's lParam is marshalled into a COPYDATASTRUCT. Every
        /// message, this one included, is then passed to base.WndProc for default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case (int)RemoteCall.win32.WinMessages.WM_COPYDATA:
                    RemoteCall.win32.COPYDATASTRUCT mystr = new RemoteCall.win32.COPYDATASTRUCT();
                    Type mytype = mystr.GetType();
                    mystr = (RemoteCall.win32.COPYDATASTRUCT)m.GetLParam(mytype);
                    break;

            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Writes FyItem and XmItem objects into WinForms TreeNodes. It holds the list given to its
        /// constructor as FyItemsSource.
        /// </summary>
        private class FyItemsTreeView
        {
            public List<FyItem> FyItemsSource = null;

            public FyItemsTreeView(List<FyItem> sourceFyItems)
            {
                FyItemsSource = sourceFyItems;
            }

            public void SetXmTag(TreeNode node, XmItem tag)
            {
                // When the XmItem has a RelationalFyItem, the node shows that item's text instead
                // of its own. Tag always keeps the XmItem itself.
                node.Text = tag.RelationalFyItem == null ? tag.Text : tag.RelationalFyItem.Text;
                node.Tag = tag;
            }

            /// <summary>
            /// Recursively mirrors the Childs hierarchy. Each child gets a new node appended under
            /// node, and the recursive call then sets that node's text and tag and adds its
            /// grandchildren. A null Childs ends the branch. For example, item A with children B
            /// and C, where B has child D, gives A's node two child nodes, and B's node gets a node
            /// for D.
            /// </summary>
            public void SetFyItemTag(TreeNode node, FyItem tag)
            {
                node.Text = tag.Text;
                node.Tag = tag;
                if (tag.Childs != null)
                {
                    foreach (var c in tag.Childs)
                    {
                        TreeNode cnode = new TreeNode(c.Text);
                        cnode.Tag = c;
                        node.Nodes.Add(cnode);
                        SetFyItemTag(cnode, c);
                    }
                }
            }


        }

        /// <summary>
        /// Stays null until LoadXmItems stores the caller's value; it is only ever compared with
        /// "2".
        /// </summary>
        private string ClassUsed = null;       //2 为同步，其它值位归档

        /// <summary>
        /// Stores the mode and hides the match button when the mode is "2". It then rebuilds the
        /// table roots and item nodes, and finally sets the colour legend in label2.
        /// </summary>
        public void LoadXmItems(string ClassUsed)
        {
            this.ClassUsed = ClassUsed;
            if (this.ClassUsed == "2")
                this.btnMatchItem.Visible = false;
            xmItemTree.BeginUpdate();
            // Only xmItemTree is cleared here. The four TreeLists keep any earlier roots, so a
            // repeated call appends new roots, while Nodes[0] below still picks the first root
            // ever added.
            xmItemTree.Nodes.Clear();
            foreach (FyTable fyTable in GVarInterface.GlobalProject.iRepository.FyTableList)
            {
                // Items are ordered once before the table's root node is added, and again below
                // just before they are appended to the tree.
                fyTable.FyItems.Order(true);
                // Ident chooses the target tree. A table whose Ident matches none of the four
                // cases gets no node and does not appear in any tree.
                switch (fyTable.Ident)
                {
                    case FyTable.Exists.Big.JsJc:
                        {
                            TreeListNode node = jsjc_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            // The table is kept in the "FyEmtity" column so that later steps,
                            // including FormClosing, can read it back from the node.
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }
                    case FyTable.Exists.Big.ZbGczgj:
                        {
                            TreeListNode node = zygczgj_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }
                    case FyTable.Exists.Big.HJCLF:
                        {
                            TreeListNode node = crly_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }
                    case FyTable.Exists.Big.ZBF:
                        {
                            TreeListNode node = zcbf_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }

            }

            // Only the first root of each tree is filled with item nodes. If several tables share
            // an Ident, the later ones get root nodes but no children.
            TreeListNode list_jsjc = jsjc_tree.Nodes[0];
            TreeListNode list_zygczgj = zygczgj_tree.Nodes[0];
            TreeListNode list_crly = crly_tree.Nodes[0];
            TreeListNode list_zcbf = zcbf_tree.Nodes[0];


            if (list_jsjc != null)
            {
                FyTable fyTable = (FyTable)list_jsjc.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    // Each top-level item is appended with a null third argument, one call per
                    // item in the sorted order.
                    AppendNodesToVolume1Tree(fyTable, fyItem, null);
                }
            }

            if (list_zygczgj != null)
            {
                FyTable fyTable = (FyTable)list_zygczgj.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    AppendNodesToVolume2Tree(fyTable, fyItem, null);
                }
            };

            if (list_crly != null)
            {
                FyTable fyTable = (FyTable)list_crly.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    AppendNodesToVolume3Tree(fyTable, fyItem, null);
                }
            }

            if (list_zcbf != null)
            {
                FyTable fyTable = (FyTable)list_zcbf.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    AppendNodesToVolume4Tree(fyTable, fyItem, null);
                }
            }

            // Each tree is expanded to level 2 only after all of its nodes exist.
            jsjc_tree.ExpandToLevel(2);
            zygczgj_tree.ExpandToLevel(2);
            crly_tree.ExpandToLevel(2);
            zcbf_tree.ExpandToLevel(2);
            // Closes the BeginUpdate on xmItemTree, which is the only tree this method clears.
            xmItemTree.EndUpdate();

            // A single XmItem with a nonzero RelationalId is enough to show the legend, so the
            // scan stops at the first match.
            bool showRelationMatchLabel = false;
            foreach (XmItem xmItem2 in GVarInterface.GlobalProject.iRepository.XmItemList)
            {
                if (xmItem2.RelationalId != 0)
                {
                    showRelationMatchLabel = true;
                    break;
                }
            }

            // The legend describing the cell shading appears only when some relation exists.
            // Otherwise label2 is emptied.
            if (showRelationMatchLabel) this.label2.Text = "( 暗 黄 色 底 纹 的 单 元 代 表 摘 要 匹 配 单 位 工 程 中 的 预 算 表 暗 绿 色 的 屏 幕 代 表 屏 幕 单 元 调 入 摘 要 项 目 且 相 关 联 )";
            else this.label2.Text = string.Empty;
        }

        /// <summary>
        /// Follows the same steps as LoadXmItems but clears fyItemTree instead and leaves out the
        /// mode, the button and the legend. Here EndUpdate is called before the trees are expanded.
        /// </summary>
        public void LoadFyItems()
        {
            fyItemTree.BeginUpdate();
            fyItemTree.Nodes.Clear();
            foreach (FyTable fyTable in GVarInterface.GlobalProject.iRepository.FyTableList)
            {
                fyTable.FyItems.Order(true);
                switch (fyTable.Ident)
                {
                    case FyTable.Exists.Big.JsJc:
                        {
                            TreeListNode node = jsjc_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }
                    case FyTable.Exists.Big.ZbGczgj:
                        {
                            TreeListNode node = zygczgj_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }
                    case FyTable.Exists.Big.HJCLF:
                        {
                            TreeListNode node = crly_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }
                    case FyTable.Exists.Big.ZBF:
                        {
                            TreeListNode node = zcbf_tree.AppendNode(1, null);
                            node.SetValue(0, FyTable.GetText(fyTable.Ident));
                            node.SetValue("FyEmtity", fyTable);
                            break;
                        }

                    default:
                        {

                            break;
                        }
                }

            }

            // As in LoadXmItems, only the first root of each TreeList is filled below.
            TreeListNode list_jsjc = jsjc_tree.Nodes[0];
            TreeListNode list_zygczgj = zygczgj_tree.Nodes[0];
            TreeListNode list_crly = crly_tree.Nodes[0];
            TreeListNode list_zcbf = zcbf_tree.Nodes[0];

            if (list_jsjc != null)
            {
                FyTable fyTable = (FyTable)list_jsjc.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    AppendNodesToVolume1Tree(fyTable, fyItem, null);
                }
            }

            if (list_zygczgj != null)
            {
                FyTable fyTable = (FyTable)list_zygczgj.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    AppendNodesToVolume2Tree(fyTable, fyItem, null);
                }
            }

            if (list_crly != null)
            {
                FyTable fyTable = (FyTable)list_crly.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    AppendNodesToVolume3Tree(fyTable, fyItem, null);
                }
            }

            if (list_zcbf != null)
            {
                FyTable fyTable = (FyTable)list_zcbf.GetValue("FyEmtity");
                fyTable.FyItems.Order(true);
                foreach (FyItem fyItem in fyTable.FyItems)
                {
                    AppendNodesToVolume4Tree(fyTable, fyItem, null);
                }
            }
            fyItemTree.EndUpdate();
            jsjc_tree.ExpandToLevel(2);
            zygczgj_tree.ExpandToLevel(2);
            crly_tree.ExpandToLevel(2);
            zcbf_tree.ExpandToLevel(2);
        }

        /// <summary>
        /// The whole rebuild is posted with BeginInvoke to the thread that owns
        /// ClassWarn.ActiveChild. The method returns at once, so a caller cannot rely on the trees
        /// being filled yet.
        /// </summary>
        public void InitializeFyItems()      //帮助按钮 =》 初始化摘要项目 ,项目管理 ==》 场景一样
        {
            ClassWarn.ActiveChild.BeginInvoke(new Action(() =>
            {    //跨线程调用  
                fyItemTree.BeginUpdate();
                fyItemTree.Nodes.Clear();
                // Tables are read by index from the repository list while the posted delegate
                // runs.
                for (int j = 0; j < GVarInterface.GlobalProject.iRepository.FyTableList.Count; j++)
                {
                    FyTable fyTable = GVarInterface.GlobalProject.iRepository.FyTableList[j];
                    fyTable.FyItems.Order(true);
                    switch (fyTable.Ident)
                    {
                        case FyTable.Exists.Big.JsJc:
                            {
                                TreeListNode node = jsjc_tree.AppendNode(1, null);
                                node.SetValue(0, FyTable.GetText(fyTable.Ident));
                                node.SetValue("FyEmtity", fyTable);
                                break;
                            }
                        case FyTable.Exists.Big.ZbGczgj:
                            {
                                TreeListNode node = zygczgj_tree.AppendNode(1, null);
                                node.SetValue(0, FyTable.GetText(fyTable.Ident));
                                node.SetValue("FyEmtity", fyTable);
                                break;
                            }
                        case FyTable.Exists.Big.HJCLF:
                            {
                                TreeListNode node = crly_tree.AppendNode(1, null);
                                node.SetValue(0, FyTable.GetText(fyTable.Ident));
                                node.SetValue("FyEmtity", fyTable);
                                break;
                            }
                        case FyTable.Exists.Big.ZBF:
                            {
                                TreeListNode node = zcbf_tree.AppendNode(1, null);
                                node.SetValue(0, FyTable.GetText(fyTable.Ident));
                                node.SetValue("FyEmtity", fyTable);
                                break;
                            }

                        default:
                            {

                                break;
                            }
                    }

                }

                TreeListNode list_jsjc = jsjc_tree.Nodes[0];
                TreeListNode list_zygczgj = zygczgj_tree.Nodes[0];
                TreeListNode list_crly = crly_tree.Nodes[0];
                TreeListNode list_zcbf = zcbf_tree.Nodes[0];

                if (list_jsjc != null)
                {
                    FyTable fyTable = (FyTable)list_jsjc.GetValue("FyEmtity");
                    // Unlike the two loaders, this version checks each table for null or empty
                    // FyItems before ordering, so such a root simply stays without children.
                    if (fyTable != null && fyTable.FyItems != null && fyTable.FyItems.Count > 0)
                    {
                        fyTable.FyItems.Order(true);
                        foreach (FyItem fyItem in fyTable.FyItems)
                        {
                            AppendNodesToVolume1Tree(fyTable, fyItem, null);
                        }
                    }
                }

                if (list_zygczgj != null)
                {
                    FyTable fyTable = (FyTable)list_zygczgj.GetValue("FyEmtity");
                    if (fyTable != null && fyTable.FyItems != null && fyTable.FyItems.Count > 0)
                    {

                        fyTable.FyItems.Order(true);
                        foreach (FyItem fyItem in fyTable.FyItems)
                        {
                            AppendNodesToVolume2Tree(fyTable, fyItem, null);
                        }
                    }
                }

                if (list_crly != null)
                {
                    FyTable fyTable = (FyTable)list_crly.GetValue("FyEmtity");
                    if (fyTable != null && fyTable.FyItems != null && fyTable.FyItems.Count > 0)
                    {

                        fyTable.FyItems.Order(true);
                        foreach (FyItem fyItem in fyTable.FyItems)
                        {
                            AppendNodesToVolume3Tree(fyTable, fyItem, null);
                        }
                    }
                }

                if (list_zcbf != null)
                {
                    FyTable fyTable = (FyTable)list_zcbf.GetValue("FyEmtity");
                    if (fyTable != null && fyTable.FyItems != null && fyTable.FyItems.Count > 0)
                    {
                        fyTable.FyItems.Order(true);
                        foreach (FyItem fyItem in fyTable.FyItems)
                        {
                            AppendNodesToVolume4Tree(fyTable, fyItem, null);
                        }
                    }
                }
                fyItemTree.EndUpdate();
                jsjc_tree.ExpandToLevel(2);
                zygczgj_tree.ExpandToLevel(2);
                crly_tree.ExpandToLevel(2);
                zcbf_tree.ExpandToLevel(2);
            }));
        }

        #region  更新摘要树状态

        /// <summary>
        /// Turns the list into a two-state mark that is the inverse of its contents. An empty list
        /// gives Checked, and a list holding one or more items gives Unchecked. The else branch
        /// covers every non-empty case, so Indeterminate is never set here.
        /// </summary>
        private void updateParentsAsLeafOf154(TreeListNode node, List<FyItem> list)
        {
            if (list.Any() == false)
            {
                node.CheckState = CheckState.Checked;
            }
            else if (list.Any() == true)
            {
                node.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Walks node depth-first and updates list only at leaves, using the FyItem stored in each
        /// leaf's "FyItem" column.
        /// </summary>
        private FyItem recurseGetVisibleChildsOf155(TreeListNode node, List<FyItem> list)
        {
            FyItem x = null;
            FyItem y = null;
            if (node.Nodes.Count == 0)
            {
                // A leaf in the Indeterminate state is neither added to nor removed from the list.
                if (node.CheckState == CheckState.Checked)
                {
                    x = (FyItem)node.GetValue("FyItem");
                    list.Add(x);
                }
                else if (node.CheckState == CheckState.Unchecked)
                {
                    y = (FyItem)node.GetValue("FyItem");
                    // Remove drops only the first matching entry. Add never checks for duplicates,
                    // so a checked leaf visited twice appears twice, and one unchecked visit
                    // removes just one copy.
                    if (list.Any() == true) list.Remove(y);
                }
            }
            else
            {
                foreach (TreeListNode item in node.Nodes)
                {
                    recurseGetVisibleChildsOf155(item, list);
                }
            }
            // Only a call made directly on a checked leaf returns its item. For a branch node the
            // recursive results are discarded, so null is returned.
            return x;
        }

        #endregion

        #region  输入摘要树状态

        /// <summary>
        /// Keeps tri-state check marks consistent. A change spreads down to every descendant and
        /// then up through each ancestor.
        /// </summary>
        private class treeview
        {
            /// <summary>
            /// Children are updated before parents, because updateParentOf133 reads the states of
            /// node and its siblings to decide the parent's mark.
            /// </summary>
            public void SetCheckedOf131(TreeListNode node, bool isChecked)
            {
                node.CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked;
                updateChildrenOf132(node);
                updateParentOf133(node);
            }

            /// <summary>
            /// Recomputes the parent from all of its children. For example, three children with
            /// states Checked, Checked and Unchecked make the parent Indeterminate, and then the
            /// same rule is applied one level higher.
            /// </summary>
            private void updateParentOf133(TreeListNode node)
            {
                TreeListNode parent = node.ParentNode;
                if (parent == null)
                {
                    return;
                }

                var siblings = parent.Nodes.Cast<TreeListNode>();
                if (siblings.All(l => l.CheckState == CheckState.Checked))
                {
                    parent.CheckState = CheckState.Checked;
                }
                else if (siblings.All(l => l.CheckState == CheckState.Unchecked))
                {
                    parent.CheckState = CheckState.Unchecked;
                }
                else
                {
                    parent.CheckState = CheckState.Indeterminate;
                }

                // The recursion climbs one level per call and stops when a node has no ParentNode.
                updateParentOf133(parent);
            }

            /// <summary>
            /// Copies the parent's state, Indeterminate included, to every descendant, depth-first.
            /// </summary>
            private void updateChildrenOf132(TreeListNode parent)
            {
                foreach (TreeListNode node in parent.Nodes)
                {
                    node.CheckState = parent.CheckState;
                    updateChildrenOf132(node);
                }
            }
        }

        #endregion




        #region  摘要项目左键选择事件

        /// <summary>
        /// Raises SelectFyItemChanged only when a node is selected and its Tag is not null. The
        /// event is skipped when nothing is subscribed to it.
        /// </summary>
        private void fyItemTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode updateNode = this.fyItemTree.SelectedNode;

            if (updateNode != null)
            {
                FyItem updateSelectedItem = (FyItem)updateNode.Tag;
                if (updateSelectedItem != null)
                {
                    SelectFyItemChanged?.Invoke(sender, e, updateSelectedItem);
                }
            }
        }

        #endregion
        /// <summary>
        /// Reads the focused node's "XmItem" column value and stores it in FyItem before raising
        /// the event, so any handler that reads FyItem already sees the new selection.
        /// </summary>
        private void cxTreeList1_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (cxTreeList1.FocusedNode != null)
            {
                XmItem updateSelectedItem = (XmItem)cxTreeList1.FocusedNode.GetValue("XmItem");
                if (updateSelectedItem != null)
                {
                    FyItem = updateSelectedItem;
                    SelectFyItemChanged?.Invoke(sender, e, updateSelectedItem);
                }
            }
        }

        /// <summary>
        /// Disposes the form once it has closed. The closing handler has already waited for all
        /// rate tasks before this runs.
        /// </summary>
        private void MatchItemsFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Dispose();
        }
    }
}
