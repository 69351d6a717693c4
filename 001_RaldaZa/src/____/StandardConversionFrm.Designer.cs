using RaldaZa.QD2013;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using RaldaZa.QD2013.Properties;
using List = System.Collections.Generic.List<System.Tuple<string, object>>;
namespace 标准换算
{
    partial class StandardConversionFrm
    {
#if SECOND_COPY
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
#endif

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardConversionFrm));
            itemId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlChild = new RaldaZa.UIControl.cxTreeList();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tlChild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // itemId
            // 
            this.itemId.AppearanceCell.Options.UseTextOptions = true;
            this.itemId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.itemId.AppearanceHeader.Options.UseTextOptions = true;
            this.itemId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.itemId.Caption = "项目序号";
            this.itemId.FieldName = "itemId";
            this.itemId.MaxWidth = 120;
            this.itemId.Name = "itemId";
            this.itemId.OptionsFilter.AllowAutoFilter = false;
            this.itemId.OptionsFilter.AllowFilter = false;
            this.itemId.Visible = false;
            this.itemId.VisibleIndex = -1;
            // 
            // tlChild
            // 
            this.tlChild.AllowAutoBestFitRows = false;
            this.tlChild.AllowCustomDrawColumnHeader = false;
            this.tlChild.AllowCustomDrawIndicatorImage = false;
            this.tlChild.AllowCustomDrawIndicatorText = false;
            this.tlChild.AllowHorzScrollBar = true;
            this.tlChild.AutoUpdateTotalSummary = true;
            this.tlChild.BandPanelRowHeight = 30;
            this.tlChild.BehaviorPlus.FocusedNodeChangedType = RaldaZa.UIControl.FocusedNodeChangedType.CurrentChanged;
            this.tlChild.CellState = RaldaZa.UIControl.TreeCellState.Unset;
            this.tlChild.ChangeEditStateOnColHeaderClick = false;
            this.tlChild.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.itemId});
            this.tlChild.CustomColorDictionary = null;
            this.tlChild.CustomCursorOfColumnButton = false;
            this.tlChild.CustomCursorOfRowIndicator = false;
            this.tlChild.CustomDrawTreeLine = false;
            this.tlChild.CustomNodeIndicator = false;
            this.tlChild.DataSourcePlus = null;
            this.tlChild.DecimalsColumns = null;
            this.tlChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlChild.FixedColCaption = null;
            this.tlChild.FixedNodeCellLine = false;
            this.tlChild.FocusedColumn = null;
            this.tlChild.HideButtonWhenEmptyItems = false;
            this.tlChild.IndicatorWidth = 40;
            this.tlChild.IsCreateTotalRow = false;
            this.tlChild.KeepAutoControlColumnVisible = false;
            this.tlChild.LayoutName = null;
            this.tlChild.ListFrm = this;
            this.tlChild.Location = new System.Drawing.Point(220, 4);
            this.tlChild.Margin = new System.Windows.Forms.Padding(4);
            this.tlChild.Name = "tlChild";
            this.tlChild.OnCustomDoubleClick = null;
            this.tlChild.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseDown;
            this.tlChild.OptionsView.ShowFirstLines = false;
            this.tlChild.OptionsView.ShowIndicator = false;
            this.tlChild.OptionsView.ShowRoot = false;
            this.tlChild.RowHeight = 20;
            this.tlChild.Size = new System.Drawing.Size(396, 732);
            this.tlChild.TabIndex = 13;
            this.tlChild.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemButtonEdit1.AppearanceReadOnly.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.Appearance.BackColor = System.Drawing.Color.PaleTurquoise;
            this.repositoryItemPopupContainerEdit1.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.repositoryItemPopupContainerEdit1.Appearance.Options.UseBackColor = true;
            this.repositoryItemPopupContainerEdit1.Appearance.Options.UseBorderColor = true;
            this.repositoryItemPopupContainerEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemPopupContainerEdit1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemPopupContainerEdit1.AppearanceDisabled.Options.UseTextOptions = true;
            this.repositoryItemPopupContainerEdit1.AppearanceDisabled.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemPopupContainerEdit1.AppearanceDropDown.Options.UseTextOptions = true;
            this.repositoryItemPopupContainerEdit1.AppearanceDropDown.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemPopupContainerEdit1.AppearanceFocused.Options.UseTextOptions = true;
            this.repositoryItemPopupContainerEdit1.AppearanceFocused.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemPopupContainerEdit1.AppearanceReadOnly.Options.UseTextOptions = true;
            this.repositoryItemPopupContainerEdit1.AppearanceReadOnly.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.PopupSizeable = true;
            this.repositoryItemPopupContainerEdit1.PopupSizeMode = DevExpress.XtraEditors.Repository.PopupSizeMode.WidthAndHeight;
            this.repositoryItemPopupContainerEdit1.ShowPopupShadow = false;
            this.repositoryItemPopupContainerEdit1.ShowPopupShadowIn8Bit = false;
            this.repositoryItemPopupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit1_QueryResultValue);
            // 
            // StandardConversionFrm
            // 
            this.Click += new System.EventHandler(this.StandardConversionFrm_Click);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlChild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private cxTreeList tlChild;
        private TreeListColumn itemId;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
    }
}
