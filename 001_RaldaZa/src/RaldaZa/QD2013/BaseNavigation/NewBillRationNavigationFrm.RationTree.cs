/*
 * Part of a selection dialog that picks bills and rations. On confirm, the checked nodes of
 * cxTreeList1 become a bill-to-ration hierarchy in XmList. Focusing a bill in BillTree shows its
 * notes and work content. RefreshData rebuilds tlRationList as a two-level tree only when the
 * focused bill code changes. In that tree, work-content rows are parents and their rations,
 * possibly merged from several ration libraries, are children. RationTree_GetNodeValue then
 * supplies cell text by node level.
 */
using BrightIdeasSoftware;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Properties;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BaseNavigation
{
    /// <summary>
    /// 新定额编制管理视图界面
    /// </summary>
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        /// <summary>
        /// Explicitly assigned workspace; when it is left null, Workspace falls back to the
        /// application's active document workspace.
        /// </summary>
        public IDocumentWorkspace WorkSpace
        {
            get { return workSpace; }
            set { workSpace = value; }
        }

        #region 界面操作
        /// <summary>
        ///     确定：收集勾选的清单和定额项
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
                // The first tab selects the unit-ration call mode and any other tab selects the
                // bills-with-rations mode.
                this.CallModel = tabQDData.SelectedIndex == 0 ? CallModel.UnitRation : CallModel.BillsRation;
                foreach (var item in cxTreeList1.GetAllCheckedNodes())
                {
                    XmItem xmItem = item.Tag as XmItem;
                    if (xmItem == null) continue;

                    // On a match of the document's calc mode, every checked item is added flat and
                    // the bill/ration grouping below is skipped.
                    if (Workspace.Document.DocCalcMode == "")
                    {
                        XmList.Add(xmItem);
                        continue;
                    }
                    // Bills become top-level entries, so later rations can attach to them.
                    if (xmItem.IsQd)
                    {
                        XmList.Add(xmItem);
                        continue;
                    }
                    if (xmItem.IsDe)
                    {
                        // A ration is nested under the most recently added bill, relying on the
                        // checked-node order putting each bill before its rations; a ration
                        // checked before any bill is dropped.
                        if (XmList.Count <= 0) continue;
                        XmList.Last().Children.Add(xmItem);
                    }
                }
                // Setting DialogResult closes the dialog when it is shown modally and reports OK
                // to the caller, which then reads XmList and CallModel.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                
        }
        #endregion

        #region 界面绘画
        /// <summary>
        /// 清单行显示为红色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemList_FormatRow(object sender, FormatRowEventArgs e)
        {
            XmItem item = (XmItem)e.Model;
            if (item == null) return;
            // Only bill rows are recoloured; ration rows keep the default colour.
            if (!item.IsQd)
                return;
            e.Item.ForeColor = Color.Red;
        }
        #endregion

        #region 节点操作代码
        /// <summary>
        /// 显示当前清单的说明
        /// </summary>
        private void ShowBillNote()
        {
            // The box is cleared first, so with no focused bill it stays empty instead of showing
            // the previous bill's notes.
            richTextBox1.Clear();
            var row = BillTree.FocusedNode;
            if (row == null) return;
            object note = (row.Tag as DataRow)["Notes"];
            if (note == null) return;
            richTextBox1.AppendText(note.ToString());
        }
        /// <summary>
        /// 显示当前清单的工作内容
        /// </summary>
        private void ShowWorkContent()
        {
            object pm = null;
            richTextBox2.Clear();
            var row = BillTree.FocusedNode;
            if (row == null) return;
            // The focused bill's ID is the key for looking up its work-content rows.
            pm = (row.Tag as DataRow)["ID"];
            if (pm == null) return;
            DataTable dt;
            dt = _ListingNavigationManager.GetWorkContentByListingId(pm.ToString());
            if (dt == null)
                return;
            if (dt.Rows.Count >= 1)
            {
                DataRowCollection rows = dt.Rows;
                // Each work-content row appends its DecideID text to the box in table order.
                for (int i = 0; i < rows.Count; i++)
                {
                    richTextBox2.AppendText(string.Concat(new object[] { rows[i]["DecideID"], "", rows[i][""], "" }));
                }
                return;
            }
            
        }
        /// <summary>
        /// 刷新定额树
        /// </summary>
        public void RefreshData()
        {
            // With no focused bill the code becomes empty, so LoadRationTree clears the tree and
            // returns.
            string newQd = BillTree.FocusedNode != null ? GetFocusedListingData().Bill.Code : "";
            // The tree is rebuilt only when the bill code changes; refreshing on the same bill
            // keeps the loaded nodes.
            if (QdBh != newQd)
            {
                // The specialty is re-read from the Dwgc ancestor of the active catalog. It
                // becomes null if either is missing.
                SpecialtyName = Workspace.ActiveCatalog?.ReversalParent<Dwgc>(true)?.Specialty.Value;
                QdBh = newQd;
                LoadRationTree();
            }
            // Check state is reset on every refresh, whether or not the tree was reloaded.
            if (checkedBlockNodes != null)
                checkedBlockNodes.Clear();
            tlRationList.UncheckAll();
        }

        #endregion
        #region 便签界面事件处理代码
        public IDocumentWorkspace Workspace
        {
            get
            {
                // May still be null when no workspace was assigned and no document workspace is
                // active.
                return WorkSpace ?? AppWorkspace1.GoldAppWorkspace?.ActiveDocumentWorkspace;
            }
        }
        /// <summary>
        /// 当前选择的项目编码
        /// </summary>
        public string QdBh
        {
            get { return qdBh; }
            set { qdBh = value; }
        }
        /// <summary>
        /// 记录当前选中专业
        /// </summary>
        public string SpecialtyName
        {
            set { specialtyName = value; }
            get { return specialtyName; }
        }
        private void LoadRationTree()
        {
            // The counter marks a code-driven rebuild while nodes are added. The finally block
            // keeps it balanced on the early return or on an exception.
            codeUpdateDepth++;
            try
            {
                tlRationList.Nodes.Clear();
                if (string.IsNullOrEmpty(QdBh)) return;
                //获取定额对应文件 根据 当前选中的专业和项目编码匹配专业中的相关文件
                currentListingId = Manager.GetListingIdbyBh(QdBh, SpecialtyName);
                if (!string.IsNullOrEmpty(currentListingId))
                {
                    //根据定额对应文件获取定额表数据
                    DataTable dt = Manager.GetWorkContentByListingId(currentListingId, SpecialtyName);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        //加载树节点
                        foreach (DataRow row in dt.Rows)
                        {
                            // Each work-content row becomes a top-level node, and its PhId keys
                            // the child rations.
                            TreeListNode PareNode = tlRationList.AddNode(null, row);
                            string FileId = row["PhId"].ToString();
                            if (!string.IsNullOrEmpty(FileId))
                            {
                                DataTable dtSub = GetChildRations(FileId);
                                if (dtSub != null)
                                    foreach (DataRow childRow in dtSub.Rows)
                                    {
                                        tlRationList.AddNode(PareNode, childRow);
                                    }
                            }
                        }
                    }
                    // Columns are fitted only after a listing file was found.
                    tlRationList.BestFitColumns();
                }
            }
            finally
            {
                codeUpdateDepth--;
            }
        }
        /// <summary>
        /// 获取所有子节点数据
        /// </summary>
        /// <param name="FileId"></param>
        private DataTable GetChildRations(string FileId)
        {
            string strTree;
            // The parent name of the selected project node picks the ration-library configuration.
            // When it is empty, the default manager's data is used.
            strTree = GetParentName(this.tvProject.SelectedNode);
            DataTable dtAll = null;
            //根据专业取定额配置表（RationFile）读取对应定额库
            ListingGuideManager guideManager = null ;
            //判断是否为空
            if (!string.IsNullOrEmpty(strTree))
            {
                List<string> lstRationName = RaldaZa.QD2013.QDCommon.QdZyConfig.GetRationByName(strTree);
                // With no configured library list, the default manager is queried. An empty list
                // returns null, which LoadRationTree skips.
                if (lstRationName == null)
                    dtAll = Manager.GetRationData(currentListingId, FileId);
                else
                    foreach (string rationName in lstRationName)
                    {
                        guideManager = new QD2013.DataProcess.ListingGuideManager(rationName);
                        //初始化定额表全部列
                        if (dtAll == null)
                        {
                            // The first non-null library result becomes the base table and fixes
                            // the column set. If a library returns null, the next one becomes the
                            // base.
                            dtAll = guideManager.GetRationData(currentListingId, FileId);
                            continue;
                        }
                        DataTable dt = guideManager.GetRationData(currentListingId, FileId);
                        if (dt == null) continue;
                        //循环定额表添加到全部定额表中
                        System.Object[] objArray = new System.Object[dtAll.Columns.Count];
                        int i = 0;
                        while (i < dt.Rows.Count)
                        {
                            dt.Rows[i].ItemArray.CopyTo(objArray, 0);
                            dtAll.Rows.Add(objArray);
                            i = i + 1;
                        }
                    }
            }
            else
            {
                dtAll = Manager.GetRationData(currentListingId, FileId);
            }
            return dtAll;
        }
        /// <summary>
        /// 如果有选中的清单节点返回对应的清单数据，否则返回null
        /// </summary>
        /// <returns></returns>
        private ListingData GetFocusedListingData()
        {
            TreeListNode node = BillTree.FocusedNode;
            if (node == null) return null;
            // The focused bill's ID is used to fetch the full bill, and RefreshData reads that
            // bill's code.
            string fileId = (node.Tag as DataRow)["ID"].ToString();
            return _ListingNavigationManager.GetFullQdById(fileId);
        }
        #endregion
        #region 即用定额窗口加载数据
        /// <summary>
        /// 取消定额树全部节点的选中状态
        /// </summary>
        public void UnCheckAllTlRation()
        {
            tlRationList.UncheckAll();
        }
        /// <summary>
        /// 绑定数据
        /// </summary>
        private void RationTree_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            TreeListColumn column = null;
            DataRow row = null;
            string ft;

            //获取当前列
            column = e.Column;
            // Nodes without a data row, unbound columns and columns without a field name leave the
            // cell value unchanged.
            if (e.Node == null || e.Node.Tag == null)
                return;
            if (column == null)
                return;
            if (string.IsNullOrEmpty(column.FieldName))
                return;
            row = e.NodeTagAs<DataRow>();
            if (row == null) return;

            //获取列名
            ft = column.FieldName;
            if (ft.Equals("Code"))
            {
                // Level 0 nodes are work-content rows and show their DecideID in the Code column.
                // Level 1 nodes are rations and show their own code.
                e.Value = e.Node.Level == 0 ? row["DecideID"] : row["Code"];
                return;
            }
            if (ft.Equals("BaseUnit"))
            {
                // Work-content rows leave the unit, name and price columns blank; only ration rows
                // fill them.
                e.Value = e.Node.Level == 0 ? "" : row["BaseUnit"];
                return;
            }
            if (ft.Equals("Name"))
            {
                e.Value = e.Node.Level == 0 ? "" : row["Name"];
                return;
            }
            // Field names other than the four handled ones get no value from this handler.
            if (ft.Equals("UnitPrice"))
            {
                e.Value = e.Node.Level == 0 ? "" : row["UnitPrice"];
                return;
            }
        }
        #endregion

    }
}
