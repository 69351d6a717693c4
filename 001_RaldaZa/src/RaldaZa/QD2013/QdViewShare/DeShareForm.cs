/*
 * Lets the user browse shared catalog data and send one entry to the document workspace. On load,
 * the catalog table for DataPath fills treeView3. Selecting a node has ShareService fill the grid
 * for that node. Double-clicking a row looks up that row's data by its hidden Guid and passes it
 * to Workspace.InvokeData, together with the kind chosen in the bottom bar. Workspace must be set
 * before any row is double-clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.DataCenter.DataProcess;
using RaldaZa.QD2013.QDBusiness.企业数据;
using RaldaZa.QD2013.QDCommon;
using ImportKindBar = DataActions.DataActionPanel;

namespace RaldaZa.QD2013.QdViewShare
{
    public class DeShareForm : BaseForm, IShareData
    {
        //共享数据业务处理
        private readonly ShareNavigationManager m_ShareNavigation;

	    //共享数据业务逻辑
        private readonly ShareService m_ShareService;
        public IDocumentWorkspace Workspace { get; set; }

        private IContainer components = null;
        private Panel panel1;
        private Panel panel2;
        private Splitter splitter1;
        private TreeView treeView3;
        private TreeView treeView1;
        private ImportKindBar importKindBar;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn columnCode;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnUnit;
        private DataGridViewTextBoxColumn columnPrice;
        private DataGridViewTextBoxColumn columnGuid;

        //双击单元格的信息输出到主页面
        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            BindInfo();
        }

        private void BindInfo()
        {
            if (dataGridView1.CurrentRow == null) return;

            // Reads the hidden column by its Name "Guid", which is set in InitializeComponent, so
            // renaming that column breaks this lookup.
            var infolist = dataGridView1.CurrentRow.Cells["Guid"].Value.ToString();
            // When nothing comes back for the Guid, the method returns and nothing is sent to the
            // workspace.
            var rationdata = m_ShareNavigation.GeneralRationData(DataPath, infolist);
            //向界面输出信息
            if (rationdata == null) return;
            // The kind is read from the bottom bar at the moment of the double-click, so the same
            // row can be sent with different kinds.
            var ardg = new EventArgs<InvokeDataObj>(new InvokeDataObj( rationdata, importKindBar.Kind));
            Workspace.InvokeData(ardg.Data);
        }

        private void treeView3_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_ShareService.BindGrid(dataGridView1, DataPath, treeView3.SelectedNode, "treeView3");
        }

        private void treeView3_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Runs before every selection change, ahead of the BindGrid call in AfterSelect.
            m_ShareService.SetColor(treeView3, "treeView3");
        }

        /// <summary>
        /// Wired to treeView3's Leave event, not the form's, and passes an empty tree name instead
        /// of "treeView3".
        /// </summary>
        private void DeShareForm_Leave(object sender, EventArgs e)
        {
            m_ShareService.SetColor(treeView3,"");
        }

        private void DeShareForm_Load(object sender, EventArgs e)
        {
            //获取电子元素的信息库
            var catalogs = m_ShareNavigation.ShareDataEngine.GetCatalogs(DataPath);

            // A missing or empty catalog table leaves the tree without nodes, so the grid is never
            // filled.
            if (catalogs == null) return;

            if (catalogs.Rows.Count <= 0) return;
            m_ShareService.GengeralClass(treeView3, catalogs);
        }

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
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.dataGridView1 = new DataGridView();
            this.importKindBar = new ImportKindBar();
            this.splitter1 = new Splitter();
            this.treeView3 = new TreeView();
            this.treeView1 = new TreeView();
            this.columnCode = new DataGridViewTextBoxColumn();
            this.columnName = new DataGridViewTextBoxColumn();
            this.columnUnit = new DataGridViewTextBoxColumn();
            this.columnPrice = new DataGridViewTextBoxColumn();
            this.columnGuid = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.treeView3);
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1128, 383);
            this.panel1.TabIndex = 5;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Controls.Add(this.importKindBar);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(188, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(940, 383);
            this.panel2.TabIndex = 12;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.columnCode,
                this.columnName,
                this.columnUnit,
                this.columnPrice,
                this.columnGuid});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 30;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(940, 361);
            this.dataGridView1.TabIndex = 16;
            this.dataGridView1.VirtualMode = true;
            this.dataGridView1.DoubleClick += new EventHandler(this.dataGridView1_DoubleClick);
            // 
            // importKindBar
            // 
            this.importKindBar.AutoSize = true;
            this.importKindBar.Dock = DockStyle.Bottom;
            this.importKindBar.Location = new Point(0, 361);
            this.importKindBar.Name = "importKindBar";
            this.importKindBar.Size = new Size(940, 22);
            this.importKindBar.TabIndex = 15;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = Color.FromArgb(255, 192, 128);
            this.splitter1.Location = new Point(180, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(8, 383);
            this.splitter1.TabIndex = 10;
            this.splitter1.TabStop = false;
            // 
            // treeView3
            // 
            this.treeView3.Dock = DockStyle.Left;
            this.treeView3.Location = new Point(0, 0);
            this.treeView3.Name = "treeView3";
            this.treeView3.Size = new Size(180, 383);
            this.treeView3.TabIndex = 8;
            this.treeView3.BeforeSelect += new TreeViewCancelEventHandler(this.treeView3_BeforeSelect);
            this.treeView3.AfterSelect += new TreeViewEventHandler(this.treeView3_AfterSelect);
            this.treeView3.Leave += new EventHandler(this.DeShareForm_Leave);
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(1128, 383);
            this.treeView1.TabIndex = 7;
            // 
            // columnCode
            // 
            this.columnCode.DataPropertyName = "Code";
            this.columnCode.HeaderText = "编号";
            this.columnCode.Name = "编号";
            this.columnCode.ReadOnly = true;
            // 
            // columnName
            // 
            this.columnName.DataPropertyName = "Name";
            this.columnName.HeaderText = "名称";
            this.columnName.Name = "名称";
            this.columnName.ReadOnly = true;
            this.columnName.Width = 150;
            // 
            // columnUnit
            // 
            this.columnUnit.DataPropertyName = "Unit";
            this.columnUnit.HeaderText = "单位";
            this.columnUnit.Name = "单位";
            this.columnUnit.ReadOnly = true;
            // 
            // columnPrice
            // 
            this.columnPrice.DataPropertyName = "Price";
            this.columnPrice.HeaderText = "单价";
            this.columnPrice.Name = "单价";
            this.columnPrice.ReadOnly = true;
            // 
            // columnGuid
            // 
            this.columnGuid.DataPropertyName = "Guid";
            this.columnGuid.HeaderText = "Guid";
            this.columnGuid.Name = "Guid";
            this.columnGuid.ReadOnly = true;
            this.columnGuid.Visible = false;
            // 
            // DeShareForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1128, 383);
            this.Controls.Add(this.panel1);
            this.Name = "DeShareForm";
            this.Text = "DeShareForm";
            this.Load += new EventHandler(this.DeShareForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
