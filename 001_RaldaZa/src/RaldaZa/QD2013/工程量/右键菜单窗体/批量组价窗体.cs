/*
 * Looks up composition items by code and shows them as cards. Typing or checking a code in the
 * combo box raises EditValueChanged. Once the text is nine characters long, the handler asks
 * XmCompositionAPI.GetQdxModels for matching QdxModel objects, wraps each one in a QDXXModel and
 * refills the single list the card grid is bound to. The caption handler reads that same list by
 * row handle, so the list's order is what ties a caption to its card. InitializeComponent must run
 * before the constructor binds the grid, because it creates the controls and wires both handlers.
 */
using RaldaZa.Framework.UIBase;
using RaldaZa.UIControl;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.组价;
using DevExpress.XtraGrid.Views.Card;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// The form opens centered on screen and stays out of the taskbar, as set at the end of
    /// InitializeComponent.
    /// </summary>
    public class 批量组价窗体 : Form
    {
        /// <summary>
        /// Only the query handler changes this list, through AddQdxModel, and the caption handler
        /// only reads it. Position i in the list is row handle i in the card view.
        /// </summary>
        List<QDXXModel> qdxxModels = new List<QDXXModel>();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelLeft;
        private RaldaZa.Framework.UIBase.cxTreeView treeViewLeft;
        private System.Windows.Forms.Panel panelMain;
        /// <summary>
        /// InitializeComponent gives this tree two empty unbound nodes: a root, and a child
        /// appended under node id 0. Its columns read dotted QDXX paths, as the card column does.
        /// </summary>
        private RaldaZa.UIControl.cxTreeListPlus treeList;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandXh;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colXh;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandRemark;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRemark;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAddition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colDescription;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabelHidden;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonReset;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwitch1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwitch2;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwitch3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonSwitchDelete;
        private System.Windows.Forms.ToolStripButton toolStripButtonHideMatch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonShow;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private System.Windows.Forms.Button buttonBatchEdit;
        private System.Windows.Forms.Button buttonStart;
        /// <summary>
        /// Its main and only view is cardView. Its data source is set in the constructor, after
        /// this control exists.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Card.CardView cardView;
        /// <summary>
        /// InitializeComponent wires its EditValueChanged event to comboCode_EditValueChanged, so
        /// every edit, typed or checked, runs the length test.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit comboCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;


        #region 构造函数
        public 批量组价窗体()
        {
            // This call must come first, because it creates comboCode and gridControl, which the
            // next lines use.
            InitializeComponent();
            // Checked items are joined in the editor text with ';'. The Standard text style also
            // lets the user type a code directly instead of only checking items.
            this.comboCode.Properties.SeparatorChar = ';';
            this.comboCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // The grid is bound to this exact list instance. Refresh it by changing its contents
            // in place. Assigning a new list to the field would leave the grid showing the old
            // one.
            gridControl.DataSource = qdxxModels;
        }
        #endregion
        #region 私有函数

        /// <summary>
        /// 依据条件查询组价品
        /// </summary>
        private void comboCode_EditValueChanged(object sender, EventArgs e)
        {
            string code;
            // Text is read rather than EditValue, so typed input counts as well as checked items.
            // For example, typed "010101001" has nine characters and is queried, while "0101"
            // returns early.
            code = (string)(comboCode.Text);
            // Only a code of exactly nine characters triggers a query. Any other length returns at
            // once and leaves the cards from the last query on screen. The length counts the whole
            // text, including any ';' separators between checked items.
            if (code.Length != 9)
            {
                return;
            }
            // The view stays locked while the bound list is cleared and refilled. EndUpdate sits
            // in finally so the view is unlocked even if the query throws.
            this.cardView.BeginUpdate();
            try
            {
                // The full text is passed as the code. If this call throws, the list is untouched,
                // since clearing happens only after a non-null result.
                List<QdxModel> models = RaldaZa.QD2013.QDBusiness.企业数据.组价库.XmCompositionAPI.GetQdxModels(code);
                // A null result keeps the previous cards. A non-null empty list clears every card.
                if (models != null)
                {
                    // The list is cleared before adding, so a new query replaces the cards rather
                    // than appending to them.
                    qdxxModels?.Clear();
                    // AddQdxModel wraps each model. Nothing filters duplicates, so a model
                    // returned twice becomes two cards.
                    models.ForEach(AddQdxModel);
                    // List<T> raises no change notifications, so without this call the grid would
                    // not learn that items were removed and added.
                    this.gridControl.RefreshDataSource();
                }



            }
            finally
            {
                // The view repaints once here instead of after every Clear and Add.
                this.cardView.EndUpdate();
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when disposing is true, then the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are freed only on an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI加载

        /// <summary>
        /// UI初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(批量组价窗体));
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.treeList = new RaldaZa.UIControl.cxTreeListPlus();
            this.bandType = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.bandXh = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colXh = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandCode = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandRemark = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colRemark = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandName = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAddition = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelHidden = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelReset = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGetAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSwitch1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSwitch2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSwitch3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSwitchDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHideMatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShow = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.treeViewLeft = new RaldaZa.Framework.UIBase.cxTreeView();
            this.buttonBatchEdit = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.cardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboCode = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.panelTop.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelMain);
            this.panelTop.Controls.Add(this.panelLeft);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "es1aZjKJHZF";
            this.panelTop.Size = new System.Drawing.Size(976, 151);
            this.panelTop.TabIndex = 3;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.treeList);
            this.panelMain.Controls.Add(this.toolStrip);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(238, 0);
            this.panelMain.Name = "AdAaZeOK82U";
            this.panelMain.Size = new System.Drawing.Size(738, 151);
            this.panelMain.TabIndex = 1;
            // 
            // treeList
            // 
            this.treeList.AllowAutoBestFitRows = false;
            this.treeList.AllowCustomDrawColumnHeader = false;
            this.treeList.AllowCustomDrawIndicatorImage = true;
            this.treeList.AllowCustomDrawIndicatorText = true;
            this.treeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.treeList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treeList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.treeList.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeList.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.treeList.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(233)))), ((int)(((byte)(252)))));
            this.treeList.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.treeList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeList.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.treeList.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList.BandPanelRowHeight = 18;
            this.treeList.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandType,
            this.bandXh,
            this.bandCode,
            this.bandRemark,
            this.bandName});
            this.treeList.BlankRowCount = 0;
            this.treeList.ChangeEditStateOnColHeaderClick = false;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCheck,
            this.colXh,
            this.colCode,
            this.colRemark,
            this.colName,
            this.colAddition,
            this.colDescription});
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.CustomColorDictionary = null;
            this.treeList.CustomCursorOfColumnButton = false;
            this.treeList.CustomCursorOfRowIndicator = false;
            this.treeList.CustomDrawTreeLine = false;
            this.treeList.CustomNodeIndicator = true;
            this.treeList.DataSourcePlus = null;
            this.treeList.DecimalsColumns = null;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.FixedColCaption = "序号";
            this.treeList.FixedNodeCellLine = true;
            this.treeList.HideButtonWhenEmptyItems = false;
            this.treeList.IndicatorWidth = 40;
            this.treeList.KeepAutoControlColumnVisible = false;
            this.treeList.LayoutName = null;
            this.treeList.Location = new System.Drawing.Point(0, 25);
            this.treeList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeList.Name = "I6UaZHVG5A3";
            this.treeList.BeginUnboundLoad();
            this.treeList.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null}, -1);
            this.treeList.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null,
            null,
            null}, 0);
            this.treeList.EndUnboundLoad();
            this.treeList.OnCustomDoubleClick = null;
            this.treeList.OnGetNodeValue = null;
            this.treeList.OnSetNodeValue = null;
            this.treeList.OptionsCustomization.AllowBandMoving = false;
            this.treeList.OptionsCustomization.AllowBandResizing = false;
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.OptionsCustomization.AllowColumnResizing = false;
            this.treeList.OptionsMenu.EnableColumnMenu = false;
            this.treeList.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.True;
            this.treeList.OptionsView.ShowColumns = false;
            this.treeList.OptionsView.ShowFirstLines = false;
            this.treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit});
            this.treeList.RowHeight = 18;
            this.treeList.Size = new System.Drawing.Size(738, 126);
            this.treeList.TabIndex = 0;
            this.treeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // bandType
            // 
            this.bandType.AppearanceHeader.Options.UseTextOptions = true;
            this.bandType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandType.Caption = "类型";
            this.bandType.Columns.Add(this.colCheck);
            this.bandType.Name = "absaZQsdmSs";
            this.bandType.Width = 70;
            // 
            // colCheck
            // 
            this.colCheck.Caption = "类型";
            this.colCheck.ColumnEdit = this.repositoryItemCheckEdit;
            this.colCheck.FieldName = "Column1";
            this.colCheck.MaxWidth = 20;
            this.colCheck.Name = "AxwaZ3xRFLI";
            this.colCheck.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.colCheck.Visible = true;
            this.colCheck.VisibleIndex = 0;
            this.colCheck.Width = 20;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "eZHaZViRc6y";
            this.repositoryItemCheckEdit.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // bandXh
            // 
            this.bandXh.AppearanceHeader.Options.UseTextOptions = true;
            this.bandXh.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandXh.Caption = "序号";
            this.bandXh.Columns.Add(this.colXh);
            this.bandXh.Name = "FG5aZ9WZ2Z5";
            this.bandXh.Width = 104;
            // 
            // colXh
            // 
            this.colXh.Caption = "序号";
            this.colXh.FieldName = "QDXX.Xh";
            this.colXh.Name = "QDXX.Xh";
            this.colXh.OptionsColumn.AllowEdit = false;
            this.colXh.OptionsColumn.ReadOnly = true;
            this.colXh.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.colXh.Visible = true;
            this.colXh.VisibleIndex = 1;
            this.colXh.Width = 104;
            // 
            // bandCode
            // 
            this.bandCode.AppearanceHeader.Options.UseTextOptions = true;
            this.bandCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandCode.Caption = "编码";
            this.bandCode.Columns.Add(this.colCode);
            this.bandCode.Name = "qEuaZixYwew";
            this.bandCode.Width = 181;
            // 
            // colCode
            // 
            this.colCode.Caption = "编码";
            this.colCode.FieldName = "QDXX.Editor.Db_Bm";
            this.colCode.Name = "QDXX.Editor.Db_Bm";
            this.colCode.OptionsColumn.AllowEdit = false;
            this.colCode.OptionsColumn.ReadOnly = true;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 2;
            this.colCode.Width = 181;
            // 
            // bandRemark
            // 
            this.bandRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.bandRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandRemark.Caption = "备注";
            this.bandRemark.Columns.Add(this.colRemark);
            this.bandRemark.Name = "EV8aZYvbe5v";
            this.bandRemark.Width = 48;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceCell.Options.UseTextOptions = true;
            this.colRemark.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.Caption = "备注";
            this.colRemark.FieldName = "QDXX.Editor.Bz";
            this.colRemark.Name = "QDXX.Editor.Bz";
            this.colRemark.OptionsColumn.AllowEdit = false;
            this.colRemark.OptionsColumn.ReadOnly = true;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 3;
            this.colRemark.Width = 48;
            // 
            // bandName
            // 
            this.bandName.AppearanceHeader.Options.UseTextOptions = true;
            this.bandName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandName.Caption = "名称";
            this.bandName.Columns.Add(this.colName);
            this.bandName.Columns.Add(this.colAddition);
            this.bandName.Columns.Add(this.colDescription);
            this.bandName.Name = "AfmaZqUmfXt";
            this.bandName.Width = 234;
            // 
            // colName
            // 
            this.colName.AppearanceCell.Options.UseTextOptions = true;
            this.colName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colName.Caption = "子名称";
            this.colName.FieldName = "QDXX.QDMC";
            this.colName.Name = "RLdaZM8GUTk";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.OptionsColumn.ReadOnly = true;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 4;
            this.colName.Width = 72;
            // 
            // colAddition
            // 
            this.colAddition.AppearanceCell.Options.UseTextOptions = true;
            this.colAddition.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colAddition.Caption = "GasJson";
            this.colAddition.FieldName = "QDXX.ition";
            this.colAddition.Name = "QDXX.ition";
            this.colAddition.OptionsColumn.AllowEdit = false;
            this.colAddition.OptionsColumn.ReadOnly = true;
            this.colAddition.Visible = true;
            this.colAddition.VisibleIndex = 5;
            this.colAddition.Width = 74;
            // 
            // colDescription
            // 
            this.colDescription.AppearanceCell.Options.UseTextOptions = true;
            this.colDescription.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colDescription.Caption = "描述";
            this.colDescription.FieldName = "QDXX.GasJson";
            this.colDescription.Name = "QDXX.GasJson";
            this.colDescription.OptionsColumn.AllowEdit = false;
            this.colDescription.OptionsColumn.ReadOnly = true;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 6;
            this.colDescription.Width = 88;
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelHidden,
            this.toolStripButtonAdd,
            this.toolStripButtonInsert,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripLabelReset,
            this.toolStripButtonReset,
            this.toolStripButtonRefresh,
            this.toolStripButtonGetAll,
            this.toolStripSeparator2,
            this.toolStripButtonSwitch1,
            this.toolStripButtonSwitch2,
            this.toolStripButtonSwitch3,
            this.toolStripSeparator3,
            this.toolStripButtonSwitchDelete,
            this.toolStripButtonHideMatch,
            this.toolStripSeparator4,
            this.toolStripButtonShow,
            this.toolStripButtonHide});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip1";
            this.toolStrip.Size = new System.Drawing.Size(738, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // toolStripLabelHidden
            // 
            this.toolStripLabelHidden.Name = "JrdaL7RhTJy";
            this.toolStripLabelHidden.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabelHidden.Text = "序号重置";
            this.toolStripLabelHidden.Visible = false;
            // 
            // toolStripButtonAdd
            // 
            this.toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("AOmaLr4J75e.Image")));
            this.toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAdd.Name = "AOmaLr4J75e";
            this.toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAdd.Text = "重置";
            this.toolStripButtonAdd.ToolTipText = "添加一条获取组价品";
            this.toolStripButtonAdd.Visible = false;
            // 
            // toolStripButtonInsert
            // 
            this.toolStripButtonInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInsert.Image = ((System.Drawing.Image)(resources.GetObject("js7aLT8YYKX.Image")));
            this.toolStripButtonInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInsert.Name = "js7aLT8YYKX";
            this.toolStripButtonInsert.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonInsert.Text = "刷新";
            this.toolStripButtonInsert.ToolTipText = "插入一条获取组价品";
            this.toolStripButtonInsert.Visible = false;
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("AKDaLZTJatL.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "AKDaLZTJatL";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDelete.Text = "删除";
            this.toolStripButtonDelete.ToolTipText = "删除";
            this.toolStripButtonDelete.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "F9vaLL9jxdm";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            // 
            // toolStripLabelReset
            // 
            this.toolStripLabelReset.Name = "RahaLsl6VHP";
            this.toolStripLabelReset.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabelReset.Text = "序号重置";
            this.toolStripLabelReset.Visible = false;
            // 
            // toolStripButtonReset
            // 
            this.toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("uklaLaNdHd3.Image")));
            this.toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReset.Name = "uklaLaNdHd3";
            this.toolStripButtonReset.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonReset.Text = "重置";
            this.toolStripButtonReset.ToolTipText = "重置";
            this.toolStripButtonReset.Visible = false;
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("QHeaLndly26.Image")));
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "QHeaLndly26";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRefresh.Text = "刷新";
            this.toolStripButtonRefresh.ToolTipText = "刷新";
            this.toolStripButtonRefresh.Visible = false;
            // 
            // toolStripButtonGetAll
            // 
            this.toolStripButtonGetAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGetAll.Image = ((System.Drawing.Image)(resources.GetObject("awmaLEf3N4I.Image")));
            this.toolStripButtonGetAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGetAll.Name = "awmaLEf3N4I";
            this.toolStripButtonGetAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonGetAll.Text = "删除";
            this.toolStripButtonGetAll.ToolTipText = "从所有该定额中获取";
            this.toolStripButtonGetAll.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "flCaLwddv7h";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolStripButtonSwitch1
            // 
            this.toolStripButtonSwitch1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwitch1.Image = ((System.Drawing.Image)(resources.GetObject("jAZaLXoIWkR.Image")));
            this.toolStripButtonSwitch1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwitch1.Name = "jAZaLXoIWkR";
            this.toolStripButtonSwitch1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwitch1.Text = "重置";
            this.toolStripButtonSwitch1.ToolTipText = "切换为获取";
            // 
            // toolStripButtonSwitch2
            // 
            this.toolStripButtonSwitch2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwitch2.Image = ((System.Drawing.Image)(resources.GetObject("oneaLSbrZC6.Image")));
            this.toolStripButtonSwitch2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwitch2.Name = "oneaLSbrZC6";
            this.toolStripButtonSwitch2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwitch2.Text = "刷新";
            this.toolStripButtonSwitch2.ToolTipText = "切换为获取";
            // 
            // toolStripButtonSwitch3
            // 
            this.toolStripButtonSwitch3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwitch3.Image = ((System.Drawing.Image)(resources.GetObject("XilaLg8StjJ.Image")));
            this.toolStripButtonSwitch3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwitch3.Name = "XilaLg8StjJ";
            this.toolStripButtonSwitch3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwitch3.Text = "删除";
            this.toolStripButtonSwitch3.ToolTipText = "切换为获取";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "BZIaLuxvcA3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSwitchDelete
            // 
            this.toolStripButtonSwitchDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSwitchDelete.Image = ((System.Drawing.Image)(resources.GetObject("ijqaL0oBGnF.Image")));
            this.toolStripButtonSwitchDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSwitchDelete.Name = "ijqaL0oBGnF";
            this.toolStripButtonSwitchDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSwitchDelete.Tag = "切换为删除";
            this.toolStripButtonSwitchDelete.Text = "切换为删除";
            this.toolStripButtonSwitchDelete.ToolTipText = "切换为删除";
            // 
            // toolStripButtonHideMatch
            // 
            this.toolStripButtonHideMatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHideMatch.Image = ((System.Drawing.Image)(resources.GetObject("T1SaLdCTil5.Image")));
            this.toolStripButtonHideMatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHideMatch.Name = "T1SaLdCTil5";
            this.toolStripButtonHideMatch.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHideMatch.Tag = "棚户隐藏匹配";
            this.toolStripButtonHideMatch.Text = "棚户隐藏匹配";
            this.toolStripButtonHideMatch.ToolTipText = "棚户隐藏匹配";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "C4oaLPZg9qs";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonShow
            // 
            this.toolStripButtonShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonShow.Image = ((System.Drawing.Image)(resources.GetObject("g7KaL4xslOi.Image")));
            this.toolStripButtonShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShow.Name = "g7KaL4xslOi";
            this.toolStripButtonShow.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonShow.Text = "显示";
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonHide.Image = ((System.Drawing.Image)(resources.GetObject("FcXaLp5g1ou.Image")));
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "FcXaLp5g1ou";
            this.toolStripButtonHide.Size = new System.Drawing.Size(36, 22);
            this.toolStripButtonHide.Text = "隐藏";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.treeViewLeft);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "qNBaZAQ1Wer";
            this.panelLeft.Size = new System.Drawing.Size(238, 151);
            this.panelLeft.TabIndex = 0;
            // 
            // treeViewLeft
            // 
            this.treeViewLeft.CheckBoxes = true;
            this.treeViewLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewLeft.Location = new System.Drawing.Point(0, 0);
            this.treeViewLeft.Name = "gNhaZWxsOYT";
            this.treeViewLeft.ShowNodeToolTips = true;
            this.treeViewLeft.Size = new System.Drawing.Size(238, 151);
            this.treeViewLeft.TabIndex = 9;
            // 
            // buttonBatchEdit
            // 
            this.buttonBatchEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonBatchEdit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonBatchEdit.Location = new System.Drawing.Point(229, 399);
            this.buttonBatchEdit.Name = "XlbaL2P7FqQ";
            this.buttonBatchEdit.Size = new System.Drawing.Size(118, 42);
            this.buttonBatchEdit.TabIndex = 4;
            this.buttonBatchEdit.Text = "单个组价批量修改";
            this.buttonBatchEdit.UseVisualStyleBackColor = true;
            // 
            // buttonStart
            // 
            this.buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStart.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonStart.Location = new System.Drawing.Point(577, 399);
            this.buttonStart.Name = "e2gaLOHhkDQ";
            this.buttonStart.Size = new System.Drawing.Size(118, 42);
            this.buttonStart.TabIndex = 5;
            this.buttonStart.Text = "开启批量组价";
            this.buttonStart.UseVisualStyleBackColor = true;
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(324, 193);
            this.gridControl.MainView = this.cardView;
            this.gridControl.Name = "nQiaL6mm9qd";
            this.gridControl.Size = new System.Drawing.Size(400, 200);
            this.gridControl.TabIndex = 6;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView});
            // 
            // cardView
            // 
            this.cardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName});
            this.cardView.FocusedCardTopFieldIndex = 0;
            this.cardView.GridControl = this.gridControl;
            this.cardView.Name = "s41aLG88DGQ";
            this.cardView.OptionsBehavior.Editable = false;
            this.cardView.OptionsBehavior.ReadOnly = true;
            this.cardView.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.cardView.CustomDrawCardCaption += new DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventHandler(this.cardView_CustomDrawCardCaption);
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "组价品名称";
            this.gridColumnName.FieldName = "QDXX.Editor.LocalXm";
            this.gridColumnName.Name = "tj1aLm7E8k2";
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 0;
            // 
            // comboCode
            // 
            this.comboCode.Location = new System.Drawing.Point(324, 166);
            this.comboCode.Name = "Tf4aLIJmq2E";
            this.comboCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboCode.Size = new System.Drawing.Size(100, 20);
            this.comboCode.TabIndex = 7;
            this.comboCode.EditValueChanged += new System.EventHandler(this.comboCode_EditValueChanged);
            // 
            // 批量组价窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 467);
            this.Controls.Add(this.comboCode);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonBatchEdit);
            this.Controls.Add(this.panelTop);
            this.Name = "批量组价窗体";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量组价窗体";
            this.panelTop.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCode.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


        #region 编码区域
        /// <summary>
        /// This is the ForEach callback. It adds one wrapper per fetched model, in the order the
        /// query returned them.
        /// </summary>
        private void AddQdxModel(RaldaZa.QD2013.Model.组价.QdxModel qdxModel)
        {
            // The wrapper keeps a reference to the fetched model, so later changes to that model
            // show through the card's QDXX paths.
            qdxxModels.Add(new QDXXModel(qdxModel));
        }
        #endregion

        /// <summary>
        /// InitializeComponent wires this to cardView, and it is raised as each card's caption is
        /// painted. It replaces only the caption text and leaves the drawing to the view.
        /// </summary>
        private void cardView_CustomDrawCardCaption(object sender, DevExpress.XtraGrid.Views.Card.CardCaptionCustomDrawEventArgs e)
        {
            // CustomDrawCardCaption can be raised with a row handle that does not index the list.
            // This check skips those handles so the indexer cannot throw.
            if (qdxxModels.IsValidIndex(e.RowHandle))
            {
                // The caption's name part is QDXX passed to string.Format, so it shows the model's
                // ToString result, or nothing if QDXX is null.
                QDXXModel qdxxModel = qdxxModels[e.RowHandle];
                
                // The row handle is used as the list index and as the number in the caption. For
                // example, the third card reads "编码：2". This holds only while the cards keep the
                // list's order.
                e.CardCaption = string.Format("编码：{0}  名称：{1}", e.RowHandle, qdxxModel.QDXX);
            }
        }
    }


    /// <summary>
    /// This class wraps one QdxModel so the grid and tree columns can reach its members through the
    /// dotted paths under QDXX, such as "QDXX.Editor.LocalXm".
    /// </summary>
    public class QDXXModel
    {
        /// <summary>
        /// The constructor sets this once and nothing reassigns it.
        /// </summary>
        private RaldaZa.QD2013.Model.组价.QdxModel _qdxx;

        public RaldaZa.QD2013.Model.组价.QdxModel QDXX {

            get
            {
                // The constructor does not check for null, so a null argument comes back here
                // unchanged.
                return _qdxx;
            }
        }

        /// <param name="qdx"></param>
        public QDXXModel(RaldaZa.QD2013.Model.组价.QdxModel qdx)
        {
            // The wrapper keeps the reference it is given and has no setter, so QDXX always
            // returns the object passed to the constructor.
            _qdxx = qdx;
        }
    }
}
