/*
 * A DevExpress tree-list form that shows the rows of the table returned by the active catalog's
 * FyTables.Spxcqz(), and colours and labels each row indicator by the row's ShType. Binding goes
 * through a QzjspBandHelper that is created on first use. RefreshData binds the FyItems and then
 * reads values back. It also changes one band's caption and another band's visibility depending on
 * whether CurrencyId equals the system currency. ReFrRefreshTreeList recalculates the active
 * catalog through the workspace and then only repaints. Pressing Enter in a focused cell moves
 * editing to the next node in node-list order, wrapping to the first.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BaseForm;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using 签证及索赔计价表.Actions;

namespace 签证及索赔计价表
{
    /// <summary>
    /// 签证及索赔计价表窗体
    /// </summary>
    public partial class 签证及索赔计价表窗体 : BaseQtFyExpansionView, IBaseQzjspFormExpansion
    {
        /// <summary>
        /// 工程专业
        /// </summary>
        private int iGczy = 9;
        // 实例化qzjsp带头列的帮助类
        private 签证及索赔计价表.Actions.QzjspBandHelper _BandHelper = null;
        /// <summary>
        /// 当前激活节点ID
        /// </summary>
        private long ActiveItemId = 0L;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private TreeListColumn treeListColumn10;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private TreeListColumn treeListColumn13;
        private TreeListColumn treeListColumn14;
        /// <summary>
        /// Public grid that every method here uses, either through OperatingTreeList or directly.
        /// </summary>
        public cxTreeList tlQzjspDetail;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private ToolStripButton toolStripButton5;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        /// <summary>
        /// Refilled with the same two items whenever focus moves to a non-null node.
        /// </summary>
        private RepositoryItemComboBox repositoryItemComboBox1;
        private ToolStripButton toolStripButton6;
        /// <summary>
        /// Of the bands, only treeListBand4 (visibility) and treeListBand8 (caption) are changed by
        /// the code shown, both in RefreshData.
        /// </summary>
        private TreeListBand treeListBand1;
        private TreeListColumn treeListColumn15;
        private TreeListBand treeListBand2;
        private TreeListColumn treeListColumn16;
        private TreeListBand treeListBand3;
        private TreeListColumn treeListColumn17;
        private TreeListBand treeListBand4;
        private TreeListBand treeListBand5;
        private TreeListColumn treeListColumn18;
        private TreeListBand treeListBand6;
        private TreeListColumn treeListColumn19;
        private TreeListBand treeListBand7;
        private TreeListColumn treeListColumn20;
        private TreeListBand treeListBand8;
        private TreeListBand treeListBand9;
        private TreeListColumn treeListColumn21;
        private TreeListBand treeListBand10;
        private TreeListColumn treeListColumn22;
        private TreeListBand treeListBand11;
        private TreeListColumn treeListColumn23;
        private TreeListBand treeListBand12;
        private TreeListColumn treeListColumn24;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private RepositoryItemTextEdit repositoryItemTextEdit8;

        /// <summary>
        /// 构造方法
        /// </summary>
        public 签证及索赔计价表窗体()
        {
            // Must run before the delegate assignments below, since they dereference
            // tlQzjspDetail.
            this.InitializeComponent();

            // The argument's Tag may hold a FyItem. A null argument, a non-FyItem tag, or a ShType
            // other than Add, Delete or Change all return Color.Empty, leaving the indicator
            // uncoloured.
            this.tlQzjspDetail.OnGetIndicatorDrawedColor = e => {
                // 获取底色信息
                Color rowIndicatorColor = Color.Empty;

                if (e != null)
                {
                    var fyItem = e.Tag as FyItem;
                    if (fyItem != null)
                    {
                        // 根据不同的修改类型，设置不同的颜色
                        var fyItemType = fyItem.GetShType();
                        switch (fyItemType)
                        {
                            case ShType.Add: // 添加
                                rowIndicatorColor = Color.FromArgb(225, 248, 231);
                                break;
                            case ShType.Delete: // 删除
                                rowIndicatorColor = Color.FromArgb(255, 151, 151);
                                break;
                            case ShType.Change: // 修改
                                rowIndicatorColor = Color.FromArgb(255, 255, 199);
                                break;
                        }
                    }
                }

                return rowIndicatorColor;
            };

            // 指定游标上的文字
            this.tlQzjspDetail.OnGetIndicatorDrawedString = e => {
                string strCursorText = "";

                if (e != null)
                {
                    var fyItem = e.Tag as FyItem;
                    if (fyItem != null)
                    {
                        // The text is the 1-based absolute index. For example, absolute index 4 on
                        // a Delete row gives "5 删除". Other ShType values show the number alone,
                        // and rows without a FyItem show an empty string.
                        strCursorText = Convert.ToString(this.tlQzjspDetail.GetAbsoluteIndex(e) + 1);
                        switch (fyItem.GetShType())
                        {
                            case ShType.Add:
                                strCursorText += " 添加";
                                break;
                            case ShType.Delete:
                                strCursorText += " 删除";
                                break;
                            case ShType.Change:
                                strCursorText += " 修改";
                                break;
                        }
                    }
                }

                return strCursorText;
            };

            // Called only after both indicator delegates are assigned.
            this.RegisterEvents();
        }
        public cxTreeList OperatingTreeList
        {
            get
            {
                return this.tlQzjspDetail;
            }
        }

        public QzjspBandHelper BandHelper
        {
            get
            {
                // Created on first access, cached in _BandHelper, and given this form, so every
                // caller shares one helper.
                return _BandHelper??(_BandHelper = new QzjspBandHelper(this));
            }
        }

        /// <summary>
        /// 视图初始化处理
        /// 可重写该方法对数据访问类进行重新赋值
        /// </summary>
        public override void Init(IDocumentWorkspace xmWorkspace)
        {
            base.Init(xmWorkspace);
            

            // Applies iGczy, initialised to 9, as the font size after the base workspace setup.
            this.SetFontSize(this.iGczy);
        }

        /// <summary>
        /// 设置字体大小，并保存到配置文件
        /// </summary>
        /// <param name="size"></param>
        public override void SetFontSize(int size)
        {
            // Replaces the row font with a new 宋体 font at the given point size; column headers are
            // resized by the shared FontSizeSetting helper.
            this.tlQzjspDetail.Appearance.Row.Font = new Font("宋体", size);
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.SetColumnHeaderFont<RaldaZa.UIControl.cxTreeList>(this.tlQzjspDetail, size);// 修改头部字体大小
        }

        public override void BandActions()
        {
            BandControls(toolStrip1.Items);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // FyTable may be null, and then null FyItems are passed to Band. ActiveItemId is 0
            // unless set elsewhere. Values are read back with GetAndSetVal only after Band has run
            // on the same tree list.
            this.BandHelper.Band(OperatingTreeList, FyTable?.FyItems, ActiveItemId, null, true);
            this.BandHelper.GetAndSetVal(OperatingTreeList); 

            // System currency: treeListBand8's caption drops 外币 and treeListBand4 is hidden. Any
            // other currency shows treeListBand4 and uses the 外币 caption.
            if (CurrencyId == SystemParamSet.SysCurrencyEnumId)
            {
                this.treeListBand8.Caption = "暂估单价";
                this.treeListBand4.Visible = false;
            }
            else
            {
                this.treeListBand8.Caption = "暂估外币单价";
                this.treeListBand4.Visible = true;
            }
        }

        /// <summary>
        /// 刷新试图数据
        /// </summary>
        /// <param name="isOnlyRepaint"></param>
        public override void RefreshView(bool isOnlyRepaint = false)
        {
            // True only repaints the existing nodes, while false rebinds everything through
            // RefreshData.
            if (isOnlyRepaint)
            {
                this.OperatingTreeList.Refresh(); // 刷新试图，而数据
            }
            else
            {
                this.RefreshData();
            }
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        public void ReFrRefreshTreeList()
        {
            if (this.Workspace != null && this.FyTable != null)
            {
                // The table is flagged with SetCalced(false, true) before the non-forced catalog
                // calculation. Both steps are skipped when the workspace or table is missing.
                this.FyTable.SetCalced(false, true);
                this.Workspace.Calcer.CalcActiveCatalog(false);
            }

            // Always runs, even when nothing was recalculated. It only repaints and never rebinds
            // rows.
            this.RefreshView(true);
        }

        /// <summary>
        /// 聚焦到某一行
        /// </summary>
        /// <param name="node"></param>
        public void FocuseThisNode(TreeListNode node)
        {
            if (this.OperatingTreeList != null)
            {
                // The node itself is passed as the tag to look up, and nothing happens when no
                // tree list is available.
                this.OperatingTreeList.SetFocusedNodeByTag(node);
            }
        }

        /// <summary>
        /// 工程表表格
        /// </summary>
        public FyTable FyTable
        {
            get
            {
                // Null when there is no workspace or no active catalog. Callers such as
                // RefreshData also guard against a null result from Spxcqz.
                return this.Workspace == null || this.Workspace.ActiveCatalog == null ? null : this.Workspace.ActiveCatalog.FyTables.Spxcqz();
            }
        }
        
        /// <summary>
        /// 获取当前文件类型
        /// </summary>
        /// <returns></returns>
        public string GetFyTableType()
        {
            // Returns the static NewModel value and does not depend on this form's state.
            return NewModel.文件后缀类型;
        }

        /// <summary>
        /// 计算当前目录数据
        /// </summary>
        /// <param name="forceCalc">强制计算</param>
        public void CalcActiveCatalog(bool forceCalc = false)
        {
            if (this.Workspace != null)
            {
                // Does nothing without a workspace. forceCalc is passed through unchanged,
                // defaulting to false.
                this.Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }

        #region 添加行

        
        /// <summary>
        /// 设置下拉选项
        /// </summary>
        /// <param name="node"></param>
        private void InitializeGysRepositoryItemType(TreeListNode node)
        {
            if (node != null)
            {
                // The list is cleared and the same two entries are re-added on every call. The
                // node's content is not used, only its being non-null, and the first button is
                // forced visible.
                this.repositoryItemComboBox1.Items.Clear();
                this.repositoryItemComboBox1.BeginUpdate();
                this.repositoryItemComboBox1.Buttons[0].Visible = true;
                this.repositoryItemComboBox1.Items.Add("选项一");
                this.repositoryItemComboBox1.Items.Add("选项二");
                this.repositoryItemComboBox1.EndUpdate();
            }
        }

        #endregion

        #region 辅助函数

        private void tlQzjspDetail_FocusedNodeChanged(object sender, TreeListNode oldNode, TreeListNode newNode)
        {
            // newNode can be null, in which case the combo box keeps its previous items.
            this.InitializeGysRepositoryItemType(newNode);
        }

        private void tlQzjspDetail_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Enter key is handled, and every other key leaves default behaviour
            // untouched.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            // Both a focused column and a focused node are needed, because MoveToNextNode reads
            // FocusedNode.Id and ShowEditor opens the editor in the focused column.
            if (this.OperatingTreeList.FocusedColumn == null || this.OperatingTreeList.FocusedNode == null)
            {
                return;
            }

            // The focused node is expanded before moving on, and the move is skipped when the tree
            // has no top-level nodes.
            this.OperatingTreeList.FocusedNode.Expand();
            if (this.OperatingTreeList.Nodes.Count > 0)
            {
                this.MoveToNextNode(this.OperatingTreeList);
            }
        }

        /// <summary>
        /// 移动到下一行并进入编辑
        /// </summary>
        /// <param name="treeList"></param>
        private void MoveToNextNode(cxTreeList treeList)
        {
            // Closes the active editor before focus changes.
            treeList.CloseEditor();
            // FocusedNode.Id is used as the position in GetNodeList. When it is at or past the
            // last index, focus wraps to the first node. For example, with 5 nodes, Id 4 goes to
            // index 0 and Id 2 goes to index 3.
            if (treeList.FocusedNode.Id >= treeList.GetNodeList().Count - 1)
            {
                treeList.FocusedNode = treeList.GetNodeList()[0];
            }
            else
            {
                treeList.FocusedNode = treeList.GetNodeList()[this.OperatingTreeList.FocusedNode.Id + 1];
            }

            if (treeList.FocusedNode != null)
            {
                // Reopens the editor on the newly focused node so typing can continue row by row.
                treeList.ShowEditor();
            }
        }
        #endregion

    }
}
