using RaldaZa.UIControl;

namespace RaldaZa.QD2013.工程量.Forms
{
    partial class 实体转措施窗体
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ttl = new RaldaZa.UIControl.cxTreeList();
            this.colBH = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMC = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDW = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSL = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDJ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHJ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnQD = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ttl)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(215, 436);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.ttl);
            this.panel2.Location = new System.Drawing.Point(233, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(617, 436);
            this.panel2.TabIndex = 1;
            // 
            // ttl
            // 
            this.ttl.AllowAutoBestFitRows = false;
            this.ttl.AllowCustomDrawColumnHeader = false;
            this.ttl.AllowCustomDrawIndicatorImage = false;
            this.ttl.AllowCustomDrawIndicatorText = false;
            this.ttl.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ttl.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ttl.AppearancePrint.Row.Options.UseTextOptions = true;
            this.ttl.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.ttl.BandPanelRowHeight = 18;
            this.ttl.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.ttl.ChangeEditStateOnColHeaderClick = false;
            this.ttl.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colBH,
            this.colMC,
            this.colDW,
            this.colSL,
            this.colDJ,
            this.colHJ});
            this.ttl.Cursor = System.Windows.Forms.Cursors.Default;
            this.ttl.CustomColorDictionary = null;
            this.ttl.CustomCursorOfColumnButton = false;
            this.ttl.CustomCursorOfRowIndicator = false;
            this.ttl.CustomDrawTreeLine = false;
            this.ttl.CustomNodeIndicator = false;
            this.ttl.DataSourcePlus = null;
            this.ttl.DecimalsColumns = null;
            this.ttl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ttl.FixedColCaption = "序号";
            this.ttl.FixedNodeCellLine = true;
            this.ttl.HideButtonWhenEmptyItems = false;
            this.ttl.IndicatorWidth = 18;
            this.ttl.KeepAutoControlColumnVisible = false;
            this.ttl.LayoutName = null;
            this.ttl.Location = new System.Drawing.Point(0, 0);
            this.ttl.Name = "ttl";
            this.ttl.OnCustomDoubleClick = null;
            this.ttl.OnGetNodeValue = null;
            this.ttl.OnSetNodeValue = null;
            this.ttl.OptionsView.AutoWidth = false;
            this.ttl.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.ttl.OptionsView.ShowFirstLines = false;
            this.ttl.OptionsView.ShowIndicator = false;
            this.ttl.OptionsView.ShowRoot = false;
            this.ttl.RowHeight = 30;
            this.ttl.Size = new System.Drawing.Size(615, 434);
            this.ttl.TabIndex = 3;
            // 
            // colBH
            // 
            this.colBH.AppearanceCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.colBH.AppearanceCell.Options.UseBackColor = true;
            this.colBH.AppearanceCell.Options.UseTextOptions = true;
            this.colBH.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colBH.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBH.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBH.AppearanceHeader.Options.UseTextOptions = true;
            this.colBH.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBH.Caption = "编码";
            this.colBH.FieldName = TreeListColumnName.BH;
            this.colBH.MaxWidth = 900;
            this.colBH.Name = "colBH";
            this.colBH.OptionsColumn.AllowEdit = false;
            this.colBH.OptionsColumn.AllowMove = false;
            this.colBH.OptionsColumn.AllowSort = false;
            this.colBH.OptionsFilter.AllowAutoFilter = false;
            this.colBH.OptionsFilter.AllowFilter = false;
            this.colBH.Visible = true;
            this.colBH.VisibleIndex = 0;
            this.colBH.Width = 100;
            // 
            // colMC
            // 
            this.colMC.AppearanceCell.Options.UseTextOptions = true;
            this.colMC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colMC.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colMC.AppearanceHeader.Options.UseTextOptions = true;
            this.colMC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMC.Caption = "名称";
            this.colMC.FieldName = TreeListColumnName.MC;
            this.colMC.MaxWidth = 500;
            this.colMC.Name = "colMC";
            this.colMC.OptionsColumn.AllowMove = false;
            this.colMC.OptionsColumn.AllowSort = false;
            this.colMC.OptionsFilter.AllowAutoFilter = false;
            this.colMC.OptionsFilter.AllowFilter = false;
            this.colMC.Visible = true;
            this.colMC.VisibleIndex = 1;
            this.colMC.Width = 173;
            // 
            // colDW
            // 
            this.colDW.AppearanceCell.Options.UseTextOptions = true;
            this.colDW.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colDW.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colDW.AppearanceHeader.Options.UseTextOptions = true;
            this.colDW.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDW.Caption = "单位";
            this.colDW.FieldName = TreeListColumnName.DW;
            this.colDW.Name = "colDW";
            this.colDW.Visible = true;
            this.colDW.VisibleIndex = 2;
            this.colDW.Width = 66;
            // 
            // colSL
            // 
            this.colSL.AppearanceCell.Options.UseTextOptions = true;
            this.colSL.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSL.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colSL.AppearanceHeader.Options.UseTextOptions = true;
            this.colSL.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSL.Caption = "工程量";
            this.colSL.FieldName = TreeListColumnName.SL;
            this.colSL.Name = "colSL";
            this.colSL.Visible = true;
            this.colSL.VisibleIndex = 3;
            this.colSL.Width = 119;
            // 
            // colDJ
            // 
            this.colDJ.AppearanceCell.Options.UseTextOptions = true;
            this.colDJ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDJ.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colDJ.AppearanceHeader.Options.UseTextOptions = true;
            this.colDJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDJ.Caption = "单价";
            this.colDJ.FieldName = TreeListColumnName.DJ;
            this.colDJ.Name = "colDJ";
            this.colDJ.Visible = true;
            this.colDJ.VisibleIndex = 4;
            this.colDJ.Width = 80;
            // 
            // colHJ
            // 
            this.colHJ.AppearanceCell.Options.UseTextOptions = true;
            this.colHJ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colHJ.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colHJ.AppearanceHeader.Options.UseTextOptions = true;
            this.colHJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colHJ.Caption = "合价";
            this.colHJ.FieldName = TreeListColumnName.HJ;
            this.colHJ.Name = "colHJ";
            this.colHJ.Visible = true;
            this.colHJ.VisibleIndex = 5;
            // 
            // btnQD
            // 
            this.btnQD.Location = new System.Drawing.Point(662, 464);
            this.btnQD.Name = "btnQD";
            this.btnQD.Size = new System.Drawing.Size(75, 28);
            this.btnQD.TabIndex = 2;
            this.btnQD.Text = "确定";
            this.btnQD.UseVisualStyleBackColor = true;
            this.btnQD.Click += new System.EventHandler(this.btnQD_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(775, 464);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // 实体转措施窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 504);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnQD);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "实体转措施窗体";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "实体转措施";
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ttl)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnQD;
        private System.Windows.Forms.Button btnClose;
        private RaldaZa.UIControl.cxTreeList ttl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBH;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDW;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colSL;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDJ;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHJ;
    }
}
