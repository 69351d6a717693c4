namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    partial class LockingMaterialsForm
    {
        ///<summary>
        /// 必需的设计器变量。
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        ///<summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        ///</summary>
        private void InitializeComponent()
        {
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.treeListBand1 = ((DevExpress.XtraTreeList.Columns.TreeListBand)(new DevExpress.XtraTreeList.Columns.TreeListBand()));
            this.treeListColumn1 = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandFactor = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandLevelID = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandSJJC = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandSJCode = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandSJPrice = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandZGF = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.clhzStandard1 = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.the_type_version_id1 = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.treeListColumn9 = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.treeListColumn16 = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.treeListColumn20 = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandZGFPrice = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandNODE = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.bandQUANTITY = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.infoButton = ((DevExpress.XtraTreeList.Columns.TreeListColumn)(new DevExpress.XtraTreeList.Columns.TreeListColumn()));
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.treeList1.Appearance.SelectedRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.treeList1.Appearance.SelectedRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.treeList1.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList1.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeList1.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.treeListBand1});
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.bandFactor,
            this.bandLevelID,
            this.bandSJJC,
            this.bandSJCode,
            this.bandSJPrice,
            this.bandZGF,
            this.clhzStandard1,
            this.the_type_version_id1,
            this.treeListColumn9,
            this.treeListColumn16,
            this.treeListColumn20,
            this.bandZGFPrice,
            this.bandNODE,
            this.bandQUANTITY,
            this.infoButton});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.KeyFieldName = "ID";
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsMenu.EnableColumnMenu = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsSelection.KeepSelectedOnClick = false;
            this.treeList1.OptionsSelection.MultiSelect = true;
            this.treeList1.OptionsSelection.UseIndicatorForSelection = true;
            this.treeList1.OptionsView.AutoWidth = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowFirstLines = false;
            this.treeList1.ParentFieldName = "ParentNode";
            this.treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit2});
            this.treeList1.RootValue = "";
            this.treeList1.RowHeight = 24;
            this.treeList1.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowForFocusedRow;
            this.treeList1.Size = new System.Drawing.Size(733, 422);
            this.treeList1.TabIndex = 1;
            this.treeList1.TreeLevelWidth = 8;
            this.treeList1.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            // 
            // treeListBand1
            // 
            this.treeListBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListBand1.Caption = "选择";
            this.treeListBand1.Columns.Add(this.treeListColumn1);
            this.treeListBand1.Name = "treeListBand1";
            this.treeListBand1.Width = 300;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "名称";
            this.treeListColumn1.FieldName = "HlItemName";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.SortOrder = System.Windows.Forms.SortOrder.Descending;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 300;
            // 
            // bandFactor
            // 
            this.bandFactor.Caption = "合价";
            this.bandFactor.FieldName = "TotalPrice";
            this.bandFactor.Name = "bandFactor";
            this.bandFactor.OptionsColumn.AllowEdit = false;
            this.bandFactor.OptionsColumn.AllowSort = false;
            this.bandFactor.OptionsColumn.ReadOnly = true;
            this.bandFactor.Visible = true;
            this.bandFactor.VisibleIndex = 9;
            this.bandFactor.Width = 48;
            // 
            // bandLevelID
            // 
            this.bandLevelID.AppearanceCell.Options.UseTextOptions = true;
            this.bandLevelID.Caption = "等级名称";
            this.bandLevelID.FieldName = "LevelID";
            this.bandLevelID.Name = "bandLevelID";
            this.bandLevelID.Visible = true;
            this.bandLevelID.VisibleIndex = 5;
            this.bandLevelID.Width = 54;
            // 
            // bandSJJC
            // 
            this.bandSJJC.Caption = "市价简称";
            this.bandSJJC.FieldName = "SJJC";
            this.bandSJJC.MinWidth = 1;
            this.bandSJJC.Name = "bandSJJC";
            this.bandSJJC.OptionsColumn.ReadOnly = true;
            this.bandSJJC.OptionsColumn.AllowEdit = true;
            this.bandSJJC.OptionsColumn.AllowSort = false;
            this.bandSJJC.Visible = true;
            this.bandSJJC.VisibleIndex = 6;
            this.bandSJJC.Width = 64;
            // 
            // bandSJCode
            // 
            this.bandSJCode.Caption = "市价编码";
            this.bandSJCode.FieldName = "SJCode";
            this.bandSJCode.MinWidth = 1;
            this.bandSJCode.Name = "bandSJCode";
            this.bandSJCode.OptionsColumn.ReadOnly = true;
            this.bandSJCode.OptionsColumn.AllowEdit = true;
            this.bandSJCode.OptionsColumn.AllowSort = false;
            this.bandSJCode.Visible = true;
            this.bandSJCode.VisibleIndex = 4;
            this.bandSJCode.Width = 64;
            // 
            // bandSJPrice
            // 
            this.bandSJPrice.Caption = "市价";
            this.bandSJPrice.Name = "bandSJPrice";
            this.bandSJPrice.OptionsColumn.ReadOnly = true;
            this.bandSJPrice.OptionsColumn.AllowEdit = false;
            this.bandSJPrice.OptionsColumn.AllowSort = false;
            this.bandSJPrice.Visible = true;
            this.bandSJPrice.VisibleIndex = 8;
            this.bandSJPrice.Width = 48;
            // 
            // bandZGF
            // 
            this.bandZGF.Caption = "指定单位";
            this.bandZGF.FieldName = "ZGF";
            this.bandZGF.Name = "bandZGF";
            this.bandZGF.OptionsColumn.ReadOnly = true;
            this.bandZGF.OptionsColumn.AllowEdit = true;
            this.bandZGF.OptionsColumn.AllowSort = false;
            this.bandZGF.Visible = true;
            this.bandZGF.VisibleIndex = 8;
            this.bandZGF.Width = 64;
            // 
            // clhzStandard1
            // 
            this.clhzStandard1.Caption = "厂商";
            this.clhzStandard1.FieldName = "Standard1";
            this.clhzStandard1.Name = "clhzStandard1";
            this.clhzStandard1.OptionsColumn.ReadOnly = true;
            this.clhzStandard1.OptionsColumn.AllowEdit = true;
            this.clhzStandard1.OptionsColumn.AllowSort = false;
            this.clhzStandard1.Visible = true;
            this.clhzStandard1.VisibleIndex = 6;
            this.clhzStandard1.Width = 64;
            // 
            // the_type_version_id1
            // 
            this.the_type_version_id1.Caption = "產地";
            this.the_type_version_id1.FieldName = "the_type_version_id";
            this.the_type_version_id1.Name = "the_type_version_id1";
            this.the_type_version_id1.OptionsColumn.ReadOnly = true;
            this.the_type_version_id1.OptionsColumn.AllowEdit = true;
            this.the_type_version_id1.OptionsColumn.AllowSort = false;
            this.the_type_version_id1.Visible = true;
            this.the_type_version_id1.VisibleIndex = 6;
            this.the_type_version_id1.Width = 64;
            // 
            // treeListColumn9
            // 
            this.treeListColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn9.Caption = "规格型号";
            this.treeListColumn9.FieldName = "ItemStandard";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn9.OptionsColumn.ReadOnly = true;
            this.treeListColumn9.OptionsColumn.AllowEdit = false;
            this.treeListColumn9.OptionsColumn.AllowSort = false;
            this.treeListColumn9.Visible = true;
            this.treeListColumn9.VisibleIndex = 6;
            this.treeListColumn9.Width = 67;
            // 
            // treeListColumn16
            // 
            this.treeListColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.treeListColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn16.Caption = "说明";
            this.treeListColumn16.FieldName = "Standard3";
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.OptionsColumn.ReadOnly = true;
            this.treeListColumn16.OptionsColumn.AllowEdit = true;
            this.treeListColumn16.OptionsColumn.AllowSort = false;
            this.treeListColumn16.Visible = true;
            this.treeListColumn16.VisibleIndex = 6;
            this.treeListColumn16.Width = 48;
            // 
            // treeListColumn20
            // 
            this.treeListColumn20.AppearanceCell.BackColor = System.Drawing.Color.Gainsboro;
            this.treeListColumn20.AppearanceCell.Options.UseBackColor = true;
            this.treeListColumn20.Caption = "移除输入";
            this.treeListColumn20.ColumnEdit = this.repositoryItemCheckEdit2;
            this.treeListColumn20.FieldName = "RemoveInput";
            this.treeListColumn20.Name = "treeListColumn20";
            this.treeListColumn20.OptionsColumn.AllowEdit = true;
            this.treeListColumn20.OptionsColumn.ReadOnly = true;
            this.treeListColumn20.Visible = true;
            this.treeListColumn20.VisibleIndex = 1;
            this.treeListColumn20.Width = 74;
            // 
            // bandZGFPrice
            // 
            this.bandZGFPrice.Caption = "指定信息价";
            this.bandZGFPrice.FieldName = "SpecifyInformationPrice";
            this.bandZGFPrice.Name = "bandZGFPrice";
            this.bandZGFPrice.OptionsColumn.ReadOnly = true;
            this.bandZGFPrice.OptionsColumn.AllowEdit = false;
            this.bandZGFPrice.OptionsColumn.AllowSort = false;
            this.bandZGFPrice.Visible = true;
            this.bandZGFPrice.VisibleIndex = 8;
            this.bandZGFPrice.Width = 64;
            // 
            // bandNODE
            // 
            this.bandNODE.Caption = "序号";
            this.bandNODE.FieldName = "NODEVALUE";
            this.bandNODE.Name = "bandNODE";
            this.bandNODE.OptionsColumn.AllowEdit = false;
            this.bandNODE.OptionsColumn.AllowSort = false;
            this.bandNODE.OptionsColumn.ReadOnly = true;
            this.bandNODE.Visible = true;
            this.bandNODE.VisibleIndex = 2;
            this.bandNODE.Width = 40;
            // 
            // bandQUANTITY
            // 
            this.bandQUANTITY.Caption = "数量";
            this.bandQUANTITY.FieldName = "QUANTITY";
            this.bandQUANTITY.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandQUANTITY.Name = "bandQUANTITY";
            this.bandQUANTITY.OptionsColumn.AllowEdit = false;
            this.bandQUANTITY.OptionsColumn.AllowSort = false;
            this.bandQUANTITY.OptionsColumn.ReadOnly = true;
            this.bandQUANTITY.Visible = true;
            this.bandQUANTITY.VisibleIndex = 9;
            this.bandQUANTITY.Width = 48;
            // 
            // infoButton
            // 
            this.infoButton.Caption = "信息";
            this.infoButton.FieldName = "InfoButton";
            this.infoButton.Name = "infoButton";
            this.infoButton.OptionsColumn.AllowEdit = false;
            this.infoButton.OptionsColumn.AllowSort = false;
            this.infoButton.OptionsColumn.ReadOnly = true;
            this.infoButton.Width = 74;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.EditValueChanged += new System.EventHandler(this.treeList1What);
            // 
            // LockingMaterialsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 422);
            this.Controls.Add(this.treeList1);
            this.Name = "LockingMaterialsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandFactor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandLevelID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandSJJC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandSJPrice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandZGF;
        private DevExpress.XtraTreeList.Columns.TreeListColumn clhzStandard1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn the_type_version_id1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandSJCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandZGFPrice;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandNODE;
        private DevExpress.XtraTreeList.Columns.TreeListColumn bandQUANTITY;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn infoButton;

    }
}
