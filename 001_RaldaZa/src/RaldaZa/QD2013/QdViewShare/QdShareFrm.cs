/*
 * Shows shared data as a catalog tree beside a grid of entries and sends a chosen entry to the
 * hosting workspace. On load it builds the tree from the catalogs found under DataPath and fills
 * the grid for the selected node. Each later node selection refills the grid the same way.
 * Double-clicking a row looks up its listing by the hidden uniName value and passes it, with the
 * bottom bar's Kind, to Workspace, which the host must set beforehand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.DataCenter.DataProcess;
using RaldaZa.QD2013.QDBusiness.企业数据;
using RaldaZa.QD2013.QDCommon;
using IDocumentWorkspace = RaldaZa.QD2013.IDocumentWorkspace;
using IShareData = RaldaZa.QD2013.QDCommon.IShareData;
using DiyTitlebar = DataActions.DataActionPanel;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>
    /// 共享数据窗体
    /// </summary>
    public class QdShareFrm : BaseForm, IShareData
    {
        /// <summary>
        /// 文档工作区
        /// </summary>
        public IDocumentWorkspace Workspace { get; set; }

        /// <summary>
        /// Supplies the catalog table and finds listing data by uniName.
        /// </summary>
        readonly ShareNavigationManager _shareNavigation = new ShareNavigationManager();

        /// <summary>
        /// Builds the catalog tree, fills the grid and resets tree colors.
        /// </summary>
        readonly ShareService _shareService = new ShareService();

        private IContainer components;

        private Splitter splitter1;

        private TreeView treeCatalog;

        private TreeView treeData;

        private DiyTitlebar diyTitlebar1;

        private Panel panelGrid;

        private DataGridView dataGridView;

        private Panel panelMain;

        private DataGridViewTextBoxColumn colDataType;

        private DataGridViewTextBoxColumn colTypeName;

        private DataGridViewTextBoxColumn colFlag;

        private DataGridViewTextBoxColumn colCode;

        private DataGridViewTextBoxColumn colUniName;

        private void dataGridView_DoubleClick(object sender, EventArgs e)
        {
            InvokeSelectedListing();
        }

        /// <summary>
        /// 把当前行对应的清单数据发送到工作区
        /// </summary>
        private void InvokeSelectedListing()
        {
            DataGridViewRow row = dataGridView.CurrentRow;
            // CurrentRow is null when the grid has no rows, so nothing is sent.
            if (row == null)
            {
                return;
            }

            // Reads the hidden uniName column; ToString throws if that cell's value is null.
            string uniName = row.Cells["uniName"].Value.ToString();
            // A null result means no listing matched, and the method stops without calling
            // Workspace.
            ListingData listing = (ListingData)_shareNavigation.GeneralListingData(DataPath, uniName);
            if (listing == null)
            {
                return;
            }

            EventArgs<InvokeDataObj> args = new EventArgs<InvokeDataObj>(new InvokeDataObj(listing, diyTitlebar1.Kind));
            Workspace.InvokeData(args.Data);
        }

        private void treeCatalog_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Uses the same "1" argument as the initial load, so the grid fills the same way on
            // load and on reselection.
            _shareService.BindGrid(dataGridView, DataPath, treeCatalog.SelectedNode, "1");
        }

        private void treeCatalog_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Tree colors are reset both before the selection changes and when the tree loses
            // focus.
            _shareService.SetColor(treeCatalog, "");
        }

        private void treeCatalog_Leave(object sender, EventArgs e)
        {
            _shareService.SetColor(treeCatalog, "");
        }

        private void QdShareFrm_Load(object sender, EventArgs e)
        {
            DataTable catalogs = (DataTable)_shareNavigation.ShareDataEngine.GetCatalogs(DataPath);
            if (catalogs == null)
            {
                return;
            }

            // An empty catalog table leaves the tree and grid empty.
            if (catalogs.Rows.Count <= 0)
            {
                return;
            }

            _shareService.GengeralClass(treeCatalog, catalogs);
            // Runs after the tree is built so that SelectedNode comes from the new nodes.
            _shareService.BindGrid(dataGridView, DataPath, treeCatalog.SelectedNode, "1");
        }

        /// <summary>
        /// 取得节点下所有叶子节点的名称
        /// </summary>
        /// <param name="parent">父节点</param>
        /// <returns>叶子节点名称列表</returns>
        private List<string> GetLeafNodeNames(TreeNode parent)
        {
            List<string> _list = new List<string>();
            // Declared null first so the lambda can call itself recursively.
            Action<TreeNodeCollection> _getDatas = null;
            _getDatas = no =>
            {
                foreach (TreeNode _node in no)
                {
                    if (_node.Nodes.Count == 0)
                        _list.Add(_node.Name);
                    else
                        _getDatas(_node.Nodes);
                }
            };
            // For children A (no children) and B (children B1, B2) this returns [A, B1, B2]; the
            // parent is never included, so a parent with no children gives an empty list.
            _getDatas(parent.Nodes);
            return _list;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            splitter1 = new Splitter();
            treeCatalog = new TreeView();
            treeData = new TreeView();
            panelGrid = new Panel();
            dataGridView = new DataGridView();
            colDataType = new DataGridViewTextBoxColumn();
            colTypeName = new DataGridViewTextBoxColumn();
            colFlag = new DataGridViewTextBoxColumn();
            colCode = new DataGridViewTextBoxColumn();
            colUniName = new DataGridViewTextBoxColumn();
            diyTitlebar1 = new DiyTitlebar();
            panelMain = new Panel();
            panelGrid.SuspendLayout();
            ((ISupportInitialize)dataGridView).BeginInit();
            panelMain.SuspendLayout();
            SuspendLayout();

            splitter1.BackColor = Color.FromArgb(255, 192, 128);
            splitter1.Location = new Point(180, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(8, 403);
            splitter1.TabIndex = 10;
            splitter1.TabStop = false;

            treeCatalog.Dock = DockStyle.Left;
            treeCatalog.Location = new Point(0, 0);
            treeCatalog.Name = "treeCatalog";
            treeCatalog.Size = new Size(180, 403);
            treeCatalog.TabIndex = 8;
            treeCatalog.BeforeSelect += treeCatalog_BeforeSelect;
            treeCatalog.AfterSelect += treeCatalog_AfterSelect;
            treeCatalog.Leave += treeCatalog_Leave;

            treeData.Dock = DockStyle.Fill;
            treeData.Location = new Point(0, 0);
            treeData.Name = "treeData";
            treeData.Size = new Size(1128, 403);
            treeData.TabIndex = 7;

            panelGrid.Controls.Add(dataGridView);
            panelGrid.Controls.Add(diyTitlebar1);
            panelGrid.Dock = DockStyle.Fill;
            panelGrid.Location = new Point(188, 0);
            panelGrid.Name = "panelGrid";
            panelGrid.Size = new Size(940, 403);
            panelGrid.TabIndex = 12;

            dataGridView.AllowUserToAddRows = false;
            dataGridView.BackgroundColor = SystemColors.Window;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new DataGridViewColumn[]
                {
                    colDataType,
                    colTypeName,
                    colFlag,
                    colCode,
                    colUniName
                });
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dataGridView.Location = new Point(0, 0);
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersWidth = 30;
            dataGridView.RowTemplate.Height = 23;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new Size(940, 381);
            dataGridView.TabIndex = 13;
            dataGridView.VirtualMode = true;
            dataGridView.DoubleClick += dataGridView_DoubleClick;

            colDataType.DataPropertyName = "数据类型";
            colDataType.HeaderText = "数据类型";
            colDataType.Name = "数据类型";
            colDataType.ReadOnly = true;

            colTypeName.DataPropertyName = "数据类型名称";
            colTypeName.HeaderText = "数据类型名称";
            colTypeName.Name = "数据类型名称";
            colTypeName.ReadOnly = true;
            colTypeName.Width = 150;

            colFlag.DataPropertyName = "flag";
            colFlag.HeaderText = "flag";
            colFlag.Name = "flag";
            colFlag.ReadOnly = true;

            colCode.HeaderText = "编号";
            colCode.Name = "编号";
            colCode.ReadOnly = true;

            colUniName.DataPropertyName = "uniName";
            colUniName.HeaderText = "uniName";
            colUniName.Name = "uniName";
            colUniName.ReadOnly = true;
            colUniName.Visible = false;

            diyTitlebar1.AutoSize = true;
            diyTitlebar1.Dock = DockStyle.Bottom;
            diyTitlebar1.Location = new Point(0, 381);
            diyTitlebar1.Name = "diyTitlebar1";
            diyTitlebar1.Size = new Size(940, 22);
            diyTitlebar1.TabIndex = 0;

            panelMain.Controls.Add(panelGrid);
            panelMain.Controls.Add(splitter1);
            panelMain.Controls.Add(treeCatalog);
            panelMain.Controls.Add(treeData);
            panelMain.Dock = DockStyle.Fill;
            panelMain.Location = new Point(0, 0);
            panelMain.Name = "panelMain";
            panelMain.Size = new Size(1128, 403);
            panelMain.TabIndex = 6;

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1128, 403);
            Controls.Add(panelMain);
            Name = "数据搜索";
            Text = "数据搜索";
            Load += QdShareFrm_Load;
            panelGrid.ResumeLayout(false);
            panelGrid.PerformLayout();
            ((ISupportInitialize)dataGridView).EndInit();
            panelMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
