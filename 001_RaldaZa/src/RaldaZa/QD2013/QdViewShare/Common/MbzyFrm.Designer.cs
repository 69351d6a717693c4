using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.Common
{
    public partial class MbzyFrm
    {
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.dgvTitle = new System.Windows.Forms.DataGridView();
            this.titleBHCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mbzyBHCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleMCCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mbzyMCCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.titleDWCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mbzyDWCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mbzyGXCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvMbzy = new System.Windows.Forms.DataGridView();
            this.lblMbzy = new System.Windows.Forms.Label();
            this.pnlMbzy = new System.Windows.Forms.Panel();
            this.btnok = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMbzy)).BeginInit();
            this.pnlMbzy.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new System.Drawing.Point(2, 2);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(522, 21);
            this.pnlTitle.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(10, 5);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "原预算分摊";
            // 
            // dgvTitle
            // 
            this.dgvTitle.AllowUserToAddRows = false;
            this.dgvTitle.AllowUserToDeleteRows = false;
            this.dgvTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTitle.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvTitle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTitle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.titleBHCol,
            this.titleMCCol,
            this.titleDWCol});
            this.dgvTitle.Location = new System.Drawing.Point(2, 29);
            this.dgvTitle.Name = "dgvTitle";
            this.dgvTitle.ReadOnly = true;
            this.dgvTitle.RowTemplate.Height = 23;
            this.dgvTitle.Size = new System.Drawing.Size(430, 103);
            this.dgvTitle.TabIndex = 1;
            // 
            // titleBHCol
            // 
            this.titleBHCol.DataPropertyName = "BH";
            this.titleBHCol.HeaderText = "编号";
            this.titleBHCol.Name = "titleBHCol";
            this.titleBHCol.ReadOnly = true;
            // 
            // mbzyBHCol
            // 
            this.mbzyBHCol.DataPropertyName = "BH";
            this.mbzyBHCol.HeaderText = "编号";
            this.mbzyBHCol.Name = "BH";
            this.mbzyBHCol.ReadOnly = true;
            // 
            // titleMCCol
            // 
            this.titleMCCol.DataPropertyName = "MC";
            this.titleMCCol.HeaderText = "名称和特征";
            this.titleMCCol.Name = "titleMCCol";
            this.titleMCCol.ReadOnly = true;
            this.titleMCCol.Width = 150;
            // 
            // mbzyMCCol
            // 
            this.mbzyMCCol.DataPropertyName = "MC";
            this.mbzyMCCol.HeaderText = "名称和特征";
            this.mbzyMCCol.Name = "MC";
            this.mbzyMCCol.ReadOnly = true;
            this.mbzyMCCol.Width = 150;
            // 
            // titleDWCol
            // 
            this.titleDWCol.DataPropertyName = "DW";
            this.titleDWCol.HeaderText = "单位";
            this.titleDWCol.Name = "titleDWCol";
            this.titleDWCol.ReadOnly = true;
            this.titleDWCol.Width = 80;
            // 
            // mbzyDWCol
            // 
            this.mbzyDWCol.DataPropertyName = "DW";
            this.mbzyDWCol.HeaderText = "单位";
            this.mbzyDWCol.Name = "DW";
            this.mbzyDWCol.ReadOnly = true;
            this.mbzyDWCol.Width = 80;
            // 
            // mbzyGXCol
            // 
            this.mbzyGXCol.DataPropertyName = "GX";
            this.mbzyGXCol.HeaderText = "勾选";
            this.mbzyGXCol.Name = "GX";
            this.mbzyGXCol.ReadOnly = true;
            this.mbzyGXCol.Width = 40;
            // 
            // dgvMbzy
            // 
            this.dgvMbzy.AllowUserToAddRows = false;
            this.dgvMbzy.AllowUserToDeleteRows = false;
            this.dgvMbzy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMbzy.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvMbzy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMbzy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mbzyBHCol,
            this.mbzyMCCol,
            this.mbzyDWCol,
            this.mbzyGXCol});
            this.dgvMbzy.Location = new System.Drawing.Point(2, 163);
            this.dgvMbzy.Name = "dgvMbzy";
            this.dgvMbzy.ReadOnly = true;
            this.dgvMbzy.RowTemplate.Height = 23;
            this.dgvMbzy.Size = new System.Drawing.Size(430, 254);
            this.dgvMbzy.TabIndex = 0;
            this.dgvMbzy.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMbzy_CellClick);
            // 
            // lblMbzy
            // 
            this.lblMbzy.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMbzy.Location = new System.Drawing.Point(0, 0);
            this.lblMbzy.Name = "lblMbzy";
            this.lblMbzy.Size = new System.Drawing.Size(75, 22);
            this.lblMbzy.TabIndex = 0;
            this.lblMbzy.Text = "施工分摊";
            this.lblMbzy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMbzy
            // 
            this.pnlMbzy.Controls.Add(this.lblMbzy);
            this.pnlMbzy.Location = new System.Drawing.Point(2, 135);
            this.pnlMbzy.Name = "pnlMbzy";
            this.pnlMbzy.Size = new System.Drawing.Size(522, 22);
            this.pnlMbzy.TabIndex = 3;
            // 
            // btnok
            // 
            this.btnok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnok.Location = new System.Drawing.Point(226, 436);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 4;
            this.btnok.Text = "确定";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Visible = false;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // btncancel
            // 
            this.btncancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btncancel.Location = new System.Drawing.Point(333, 436);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(75, 23);
            this.btncancel.TabIndex = 5;
            this.btncancel.Text = "取消";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Visible = false;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // MbzyFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 472);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.pnlMbzy);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.dgvTitle);
            this.Controls.Add(this.dgvMbzy);
            this.Name = "MbzyFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "人材机分摊";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMbzy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTitle)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlMbzy.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DataGridView dgvMbzy;
        private DataGridViewTextBoxColumn mbzyBHCol;
        private DataGridViewTextBoxColumn mbzyMCCol;
        private DataGridViewTextBoxColumn mbzyDWCol;
        private DataGridViewCheckBoxColumn mbzyGXCol;
        private DataGridView dgvTitle;
        private DataGridViewTextBoxColumn titleBHCol;
        private DataGridViewTextBoxColumn titleMCCol;
        private DataGridViewTextBoxColumn titleDWCol;
        private Panel pnlTitle;
        private Label lblTitle;
        private Label lblMbzy;
        private Panel pnlMbzy;
        private Button btnok;
        private Button btncancel;
        #endregion
    }
}
