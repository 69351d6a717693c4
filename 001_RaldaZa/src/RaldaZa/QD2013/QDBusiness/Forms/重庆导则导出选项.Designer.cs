namespace RaldaZa.QD2013.QDBusiness.Forms
{
    partial class 重庆导则导出选项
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpExport = new System.Windows.Forms.TabPage();
            this.tlExport = new RaldaZa.UIControl.cxTreeList();
            this.colExportName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colExportValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tpInterface = new System.Windows.Forms.TabPage();
            this.tlUnit = new RaldaZa.UIControl.cxTreeList();
            this.colUnitName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUnitCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemTreeListLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit();
            this.repositoryItemTreeListLookUpEdit1TreeList = new DevExpress.XtraTreeList.TreeList();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lblNote = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tpExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            this.tpInterface.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1TreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(589, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(473, 424);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpExport);
            this.tabControl.Controls.Add(this.tpInterface);
            this.tabControl.Location = new System.Drawing.Point(2, 1);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(690, 386);
            this.tabControl.TabIndex = 3;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tpExport
            // 
            this.tpExport.Controls.Add(this.tlExport);
            this.tpExport.Location = new System.Drawing.Point(4, 22);
            this.tpExport.Name = "tpExport";
            this.tpExport.Padding = new System.Windows.Forms.Padding(3);
            this.tpExport.Size = new System.Drawing.Size(682, 360);
            this.tpExport.TabIndex = 0;
            this.tpExport.Text = "导则导出选项";
            this.tpExport.UseVisualStyleBackColor = true;
            // 
            // tlExport
            // 
            this.tlExport.AllowAutoBestFitRows = false;
            this.tlExport.AllowCustomDrawColumnHeader = true;
            this.tlExport.AllowCustomDrawIndicatorImage = true;
            this.tlExport.AllowCustomDrawIndicatorText = true;
            this.tlExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlExport.BandPanelRowHeight = 18;
            this.tlExport.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlExport.ChangeEditStateOnColHeaderClick = false;
            this.tlExport.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colExportName,
            this.colExportValue});
            this.tlExport.CustomColorDictionary = null;
            this.tlExport.CustomCursorOfColumnButton = false;
            this.tlExport.CustomCursorOfRowIndicator = false;
            this.tlExport.CustomDrawTreeLine = false;
            this.tlExport.CustomNodeIndicator = true;
            this.tlExport.DataSourcePlus = null;
            this.tlExport.DecimalsColumns = null;
            this.tlExport.FixedColCaption = "序号";
            this.tlExport.FixedNodeCellLine = true;
            this.tlExport.HideButtonWhenEmptyItems = false;
            this.tlExport.IndicatorWidth = 34;
            this.tlExport.KeepAutoControlColumnVisible = false;
            this.tlExport.LayoutName = null;
            this.tlExport.Location = new System.Drawing.Point(3, 1);
            this.tlExport.Name = "tlExport";
            this.tlExport.OnCustomDoubleClick = null;
            this.tlExport.OnGetNodeValue = null;
            this.tlExport.OnSetNodeValue = null;
            this.tlExport.OptionsView.ShowFirstLines = false;
            this.tlExport.OptionsView.ShowRoot = false;
            this.tlExport.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit2});
            this.tlExport.RowHeight = 18;
            this.tlExport.Size = new System.Drawing.Size(679, 356);
            this.tlExport.TabIndex = 0;
            this.tlExport.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlExport.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.tlExport_CustomNodeCellEdit);
            this.tlExport.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlExport_CustomDrawNodeCell);
            this.tlExport.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.TreeList_ShowingEditor);
            // 
            // colExportName
            // 
            this.colExportName.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExportName.Caption = "名称";
            this.colExportName.FieldName = "Caption";
            this.colExportName.Name = "colExportName";
            this.colExportName.Visible = true;
            this.colExportName.VisibleIndex = 0;
            // 
            // colExportValue
            // 
            this.colExportValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colExportValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colExportValue.Caption = "内容";
            this.colExportValue.FieldName = "Value";
            this.colExportValue.Name = "colExportValue";
            this.colExportValue.Visible = true;
            this.colExportValue.VisibleIndex = 1;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // tpInterface
            // 
            this.tpInterface.Controls.Add(this.tlUnit);
            this.tpInterface.Location = new System.Drawing.Point(4, 22);
            this.tpInterface.Name = "tpInterface";
            this.tpInterface.Padding = new System.Windows.Forms.Padding(3);
            this.tpInterface.Size = new System.Drawing.Size(682, 360);
            this.tpInterface.TabIndex = 1;
            this.tpInterface.Text = "数据接口选项";
            this.tpInterface.UseVisualStyleBackColor = true;
            // 
            // tlUnit
            // 
            this.tlUnit.AllowAutoBestFitRows = false;
            this.tlUnit.AllowCustomDrawColumnHeader = false;
            this.tlUnit.AllowCustomDrawIndicatorImage = false;
            this.tlUnit.AllowCustomDrawIndicatorText = true;
            this.tlUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlUnit.BandPanelRowHeight = 18;
            this.tlUnit.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlUnit.ChangeEditStateOnColHeaderClick = false;
            this.tlUnit.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colUnitName,
            this.colUnitCode});
            this.tlUnit.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlUnit.CustomColorDictionary = null;
            this.tlUnit.CustomCursorOfColumnButton = false;
            this.tlUnit.CustomCursorOfRowIndicator = true;
            this.tlUnit.CustomDrawTreeLine = true;
            this.tlUnit.CustomNodeIndicator = true;
            this.tlUnit.DataSourcePlus = null;
            this.tlUnit.DecimalsColumns = null;
            this.tlUnit.FixedColCaption = "序号";
            this.tlUnit.FixedNodeCellLine = true;
            this.tlUnit.HideButtonWhenEmptyItems = false;
            this.tlUnit.IndicatorWidth = 34;
            this.tlUnit.KeepAutoControlColumnVisible = false;
            this.tlUnit.LayoutName = null;
            this.tlUnit.Location = new System.Drawing.Point(0, 0);
            this.tlUnit.Name = "tlUnit";
            this.tlUnit.OnCustomDoubleClick = null;
            this.tlUnit.OnGetNodeValue = null;
            this.tlUnit.OnSetNodeValue = null;
            this.tlUnit.OptionsView.ShowFirstLines = false;
            this.tlUnit.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTreeListLookUpEdit1,
            this.repositoryItemTextEdit1});
            this.tlUnit.RowHeight = 18;
            this.tlUnit.Size = new System.Drawing.Size(682, 357);
            this.tlUnit.TabIndex = 1;
            this.tlUnit.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.tlUnit.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.TreeList_ShowingEditor);
            // 
            // colUnitName
            // 
            this.colUnitName.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitName.Caption = "名称";
            this.colUnitName.FieldName = "Name";
            this.colUnitName.Name = "colUnitName";
            this.colUnitName.Visible = true;
            this.colUnitName.VisibleIndex = 0;
            // 
            // colUnitCode
            // 
            this.colUnitCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colUnitCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colUnitCode.Caption = "编码";
            this.colUnitCode.FieldName = "Mc";
            this.colUnitCode.Name = "colUnitCode";
            this.colUnitCode.Visible = true;
            this.colUnitCode.VisibleIndex = 1;
            // 
            // repositoryItemTreeListLookUpEdit1
            // 
            this.repositoryItemTreeListLookUpEdit1.AutoHeight = false;
            this.repositoryItemTreeListLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemTreeListLookUpEdit1.Name = "repositoryItemTreeListLookUpEdit1";
            this.repositoryItemTreeListLookUpEdit1.TreeList = this.repositoryItemTreeListLookUpEdit1TreeList;
            // 
            // repositoryItemTreeListLookUpEdit1TreeList
            // 
            this.repositoryItemTreeListLookUpEdit1TreeList.Location = new System.Drawing.Point(0, 0);
            this.repositoryItemTreeListLookUpEdit1TreeList.Name = "repositoryItemTreeListLookUpEdit1TreeList";
            this.repositoryItemTreeListLookUpEdit1TreeList.OptionsView.ShowIndentAsRowStyle = true;
            this.repositoryItemTreeListLookUpEdit1TreeList.Size = new System.Drawing.Size(400, 200);
            this.repositoryItemTreeListLookUpEdit1TreeList.TabIndex = 0;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(4, 392);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(437, 12);
            this.lblNote.TabIndex = 6;
            this.lblNote.Text = "注：请填写各单位工程的编码";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.ForeColor = System.Drawing.Color.Red;
            this.lblLocation.Location = new System.Drawing.Point(4, 411);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(293, 12);
            this.lblLocation.TabIndex = 7;
            this.lblLocation.Text = "数据接口位置";
            // 
            // 重庆导则导出选项
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 459);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "重庆导则导出选项";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "重庆导则导出选项";
            this.tabControl.ResumeLayout(false);
            this.tpExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            this.tpInterface.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTreeListLookUpEdit1TreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpExport;
        private System.Windows.Forms.TabPage tpInterface;
        private RaldaZa.UIControl.cxTreeList tlExport;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colExportName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colExportValue;
        private RaldaZa.UIControl.cxTreeList tlUnit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUnitName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colUnitCode;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Label lblLocation;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTreeListLookUpEdit repositoryItemTreeListLookUpEdit1;
        private DevExpress.XtraTreeList.TreeList repositoryItemTreeListLookUpEdit1TreeList;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    }
}
