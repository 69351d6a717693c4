#pragma warning disable
namespace RaldaZa.QD2013.Report.FastReport1
{
    partial class ReportSqlDataDeisignFrm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView treeViewReport;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripAdd;
        private System.Windows.Forms.ToolStripButton toolStripRemove;
        private System.Windows.Forms.RichTextBox txtSqlEditing;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelXPath;
        private System.Windows.Forms.Button btnSaveOK;
        private System.Windows.Forms.SplitContainer tabSplitContainer;
        private System.Windows.Forms.DataGridView dataGridViewTab;
        private System.Windows.Forms.Button tabButtonRefresh;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportSqlDataDeisignFrm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewReport = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripRemove = new System.Windows.Forms.ToolStripButton();
            this.tabSplitContainer = new System.Windows.Forms.SplitContainer();
            this.txtSqlEditing = new System.Windows.Forms.RichTextBox();
            this.dataGridViewTab = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabButtonRefresh = new System.Windows.Forms.Button();
            this.btnSaveOK = new System.Windows.Forms.Button();
            this.labelXPath = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabSplitContainer)).BeginInit();
            this.tabSplitContainer.Panel1.SuspendLayout();
            this.tabSplitContainer.Panel2.SuspendLayout();
            this.tabSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTab)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeViewReport);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.tabSplitContainer);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(898, 547);
            this.splitContainer1.SplitterDistance = 241;
            this.splitContainer1.TabIndex = 1;

            // 
            // treeViewReport
            // 
            this.treeViewReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewReport.LabelEdit = true;
            this.treeViewReport.Location = new System.Drawing.Point(0, 25);
            this.treeViewReport.Name = "treeViewReport";
            this.treeViewReport.Size = new System.Drawing.Size(241, 522);
            this.treeViewReport.TabIndex = 1;
            this.treeViewReport.AfterLabelEdit += (sender, e) => { this.treeViewReport_AfterLabelEdit(sender, e); };
            this.treeViewReport.DrawNode += (sender, e) => { this.treeView1_DrawNode(sender, e); };
            this.treeViewReport.AfterSelect += (sender, e) => { this.treeViewReport_AfterSelect(sender, e); };
            this.treeViewReport.MouseDoubleClick += (sender, e) => { this.treeViewReport_MouseDoubleClick(sender, e); };

            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripAdd, this.toolStripRemove });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(241, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";

            // 
            // toolStripAdd
            // 
            this.toolStripAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripAdd.Image = (System.Drawing.Image)resources.GetObject("toolStripAdd.Image");
            this.toolStripAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAdd.Name = "toolStripAdd";
            this.toolStripAdd.Size = new System.Drawing.Size(36, 22);
            this.toolStripAdd.Text = "添加配置内容";
            this.toolStripAdd.Click += (sender, e) => { this.OnContextAdd(sender, e); };

            // 
            // toolStripRemove
            // 
            this.toolStripRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRemove.Image = (System.Drawing.Image)resources.GetObject("toolStripRemove.Image");
            this.toolStripRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRemove.Name = "toolStripRemove";
            this.toolStripRemove.Size = new System.Drawing.Size(36, 22);
            this.toolStripRemove.Text = "移除配置内容";
            this.toolStripRemove.ToolTipText = "移除配置内容";
            this.toolStripRemove.Click += (sender, e) => { this.OnContextRemove(sender, e); };

            // 
            // tabSplitContainer
            // 
            this.tabSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSplitContainer.Location = new System.Drawing.Point(0, 25);
            this.tabSplitContainer.Name = "tabSplitContainer";
            this.tabSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.tabSplitContainer.Panel1.Controls.Add(this.txtSqlEditing);
            this.tabSplitContainer.Panel2.Controls.Add(this.dataGridViewTab);
            this.tabSplitContainer.Size = new System.Drawing.Size(653, 522);
            this.tabSplitContainer.SplitterDistance = 295;
            this.tabSplitContainer.TabIndex = 2;

            // 
            // txtSqlEditing
            // 
            this.txtSqlEditing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSqlEditing.Location = new System.Drawing.Point(0, 0);
            this.txtSqlEditing.Name = "txtSqlEditing";
            this.txtSqlEditing.Size = new System.Drawing.Size(653, 295);
            this.txtSqlEditing.TabIndex = 0;
            this.txtSqlEditing.Text = "";

            // 
            // dataGridViewTab
            // 
            this.dataGridViewTab.AllowUserToAddRows = false;
            this.dataGridViewTab.AllowUserToDeleteRows = false;
            this.dataGridViewTab.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dataGridViewTab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTab.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTab.Name = "dataGridViewTab";
            this.dataGridViewTab.ReadOnly = true;
            this.dataGridViewTab.RowTemplate.Height = 23;
            this.dataGridViewTab.Size = new System.Drawing.Size(653, 223);
            this.dataGridViewTab.TabIndex = 0;

            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabButtonRefresh);
            this.panel2.Controls.Add(this.btnSaveOK);
            this.panel2.Controls.Add(this.labelXPath);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(653, 25);
            this.panel2.TabIndex = 1;

            // 
            // tabButtonRefresh
            // 
            this.tabButtonRefresh.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tabButtonRefresh.Location = new System.Drawing.Point(470, 1);
            this.tabButtonRefresh.Name = "tabButtonRefresh";
            this.tabButtonRefresh.Size = new System.Drawing.Size(88, 23);
            this.tabButtonRefresh.TabIndex = 2;
            this.tabButtonRefresh.Text = "刷新(&R)";
            this.tabButtonRefresh.UseVisualStyleBackColor = false;
            this.tabButtonRefresh.Click += (sender, e) => { this.tabButtonRefresh_Click(sender, e); };

            // 
            // btnSaveOK
            // 
            this.btnSaveOK.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSaveOK.Location = new System.Drawing.Point(575, 1);
            this.btnSaveOK.Name = "btnSaveOK";
            this.btnSaveOK.Size = new System.Drawing.Size(75, 23);
            this.btnSaveOK.TabIndex = 1;
            this.btnSaveOK.Text = "Save";
            this.btnSaveOK.UseVisualStyleBackColor = false;
            this.btnSaveOK.Click += (sender, e) => { this.btnSaveOK_Click(sender, e); };

            // 
            // labelXPath
            // 
            this.labelXPath.AutoSize = true;
            this.labelXPath.Location = new System.Drawing.Point(3, 7);
            this.labelXPath.Name = "labelXPath";
            this.labelXPath.Size = new System.Drawing.Size(41, 12);
            this.labelXPath.TabIndex = 0;
            this.labelXPath.Text = "当前选中项表达式:";

            // 
            // ReportSqlDataDeisignFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(898, 547);
            this.Controls.Add(this.splitContainer1);
            this.Name = "ReportSqlDataDeisignFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "晨曦报表数据设计";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabSplitContainer.Panel1.ResumeLayout(false);
            this.tabSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabSplitContainer)).EndInit();
            this.tabSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTab)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
