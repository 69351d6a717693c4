/*
 * A form that shows a tree list of fee items under a toolbar and keeps it in step with the
 * workspace's active catalog. RefreshData uses a lazily created helper to bind the catalog's
 * Dlqf() fee items into the tree, fill their values and repaint. RefreshView either does that full
 * rebind or only repaints. ReFrRefreshTreeList recalculates the project first and then only
 * repaints. FyTable and CalcActiveCatalog check the workspace for null; RefreshData does not.
 */
namespace 其他费扩展.独立费.视图
{
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.BaseForm;
    using RaldaZa.QD2013.Model;
    using 其他费扩展.独立费.布局;
    using 其他费扩展.独立费.接口;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Data;
    using DevExpress.XtraTreeList.Helpers;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Nodes.Operations;
    using RaldaZa.UIControl;

    public class 独立费窗体 : BaseQtFyExpansionView, IBaseDlqfFormExpansion
    {
        public 独立费窗体()
        {
            this.InitializeComponent();
            // RefreshData passes this value to Band as its id argument, and nothing in this class
            // changes it from 0.
            this.owId = 0L;
        }

        #region 布局

        private long owId;
        private DlfBandHelper bandHelper;
        private IContainer components;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn6;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn2;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private TreeListColumn treeListColumn10;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private TreeListColumn treeListColumn13;
        private TreeListColumn treeListColumn14;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        public cxTreeList tlDlfDetail;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private TreeListColumn treeListColumn15;
        private TreeListColumn treeListColumn16;
        private TreeListColumn treeListColumn17;
        private TreeListColumn treeListColumn18;
        private TreeListColumn treeListColumn19;
        private TreeListColumn treeListColumn20;
        private TreeListColumn treeListColumn21;

        public DlfBandHelper BandHelper
        {
            get
            {
                // The helper is built on first access with this form as its argument, and every
                // later call reuses that same instance.
                return this.bandHelper ?? (this.bandHelper = new DlfBandHelper(this));
            }
        }

        /// <summary>
        /// Band rebuilds the rows from the fee items, and GetAndSetVal runs after it so that it
        /// works on the nodes just bound. The final Refresh repaints the result.
        /// </summary>
        public override void RefreshData()
        {
            this.BandHelper.Band(this.OperatingTreeList, this.Workspace.ActiveCatalog.FyTables.Dlqf().FyItems, this.owId, null, true);
            this.BandHelper.GetAndSetVal(this.OperatingTreeList);
            this.tlDlfDetail.Refresh();
        }
        #endregion

        public cxTreeList OperatingTreeList
        {
            get
            {
                return this.tlDlfDetail;
            }
        }

        public FyTable FyTable
        {
            get
            {
                // Returns null when there is no workspace or no active catalog, so callers must
                // handle a missing table.
                return this.Workspace != null && this.Workspace.ActiveCatalog != null ? this.Workspace.ActiveCatalog.FyTables.Dlqf() : null;
            }
        }

        public string GetFyTableType()
        {
            return GCFunction.独立费;
        }

        /// <summary>
        /// Does nothing when there is no workspace, and forceCalc is passed through unchanged.
        /// </summary>
        public void CalcActiveCatalog(bool forceCalc = false)
        {
            if (this.Workspace != null)
            {
                this.Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }

        /// <summary>
        /// A value of true repaints the existing nodes without rebinding, so data changes made
        /// elsewhere stay unseen until a call with false.
        /// </summary>
        public override void RefreshView(bool isOnlyRepaint = false)
        {
            if (!isOnlyRepaint)
            {
                this.RefreshData();
            }
            else
            {
                this.tlDlfDetail.Refresh();
            }
        }

        /// <summary>
        /// 重新计算工程并刷新视图
        /// </summary>
        public void ReFrRefreshTreeList()
        {
            if (this.Workspace != null && this.Workspace.ActiveCatalog != null)
            {
                // The active catalog is marked as not calculated before the whole project is
                // calculated. The view is then only repainted, not rebound, and that repaint still
                // happens when there is no workspace.
                this.Workspace.ActiveCatalog.SetCalced(false, true);
                this.Workspace.Calcer.CalcProject(false);
            }
            this.RefreshView(true);
        }

        /// <summary>
        /// Passes the toolbar's items to the base class's BandControls.
        /// </summary>
        public override void BandActions()
        {
            this.BandControls(this.toolStrip1.Items);
        }

        #region 组件信息

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only columns 1 to 7 are added to the tree. Column 1 uses the combo box editor and is
        /// never made visible, column 6 cannot be edited, and column 7 is an unbound string column.
        /// Buttons 4 to 6 and the separator start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(独立费窗体));
            this.repositoryItemPopupContainerEdit1 = new RepositoryItemPopupContainerEdit();
            this.treeListColumn7 = new TreeListColumn();
            this.treeListColumn6 = new TreeListColumn();
            this.treeListColumn5 = new TreeListColumn();
            this.treeListColumn4 = new TreeListColumn();
            this.treeListColumn3 = new TreeListColumn();
            this.treeListColumn2 = new TreeListColumn();
            this.repositoryItemComboBox1 = new RepositoryItemComboBox();
            this.treeListColumn1 = new TreeListColumn();
            this.treeListColumn8 = new TreeListColumn();
            this.treeListColumn9 = new TreeListColumn();
            this.treeListColumn10 = new TreeListColumn();
            this.treeListColumn11 = new TreeListColumn();
            this.treeListColumn12 = new TreeListColumn();
            this.treeListColumn13 = new TreeListColumn();
            this.treeListColumn14 = new TreeListColumn();
            this.repositoryItemPopupContainerEdit2 = new RepositoryItemPopupContainerEdit();
            this.tlDlfDetail = new cxTreeList();
            this.repositoryItemPopupContainerEdit3 = new RepositoryItemPopupContainerEdit();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.treeListColumn15 = new TreeListColumn();
            this.treeListColumn16 = new TreeListColumn();
            this.treeListColumn17 = new TreeListColumn();
            this.treeListColumn18 = new TreeListColumn();
            this.treeListColumn19 = new TreeListColumn();
            this.treeListColumn20 = new TreeListColumn();
            this.treeListColumn21 = new TreeListColumn();
            ((ISupportInitialize)this.repositoryItemPopupContainerEdit1).BeginInit();
            ((ISupportInitialize)this.repositoryItemComboBox1).BeginInit();
            ((ISupportInitialize)this.repositoryItemPopupContainerEdit2).BeginInit();
            ((ISupportInitialize)this.tlDlfDetail).BeginInit();
            ((ISupportInitialize)this.repositoryItemPopupContainerEdit3).BeginInit();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.treeListColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn7.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn7.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn7.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn7.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn7.Caption = "";
            this.treeListColumn7.FieldName = "";
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.OptionsColumn.AllowSort = false;
            this.treeListColumn7.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn7.OptionsFilter.AllowFilter = false;
            this.treeListColumn7.UnboundType = UnboundColumnType.String;
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 5;
            this.treeListColumn7.Width = 200;
            this.treeListColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn6.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn6.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn6.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn6.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn6.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn6.Caption = "";
            this.treeListColumn6.FieldName = "";
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.OptionsColumn.AllowEdit = false;
            this.treeListColumn6.OptionsColumn.AllowSort = false;
            this.treeListColumn6.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn6.OptionsFilter.AllowFilter = false;
            this.treeListColumn6.UnboundType = UnboundColumnType.Bound;
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 4;
            this.treeListColumn6.Width = 100;
            this.treeListColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn5.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn5.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn5.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn5.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn5.Caption = "";
            this.treeListColumn5.FieldName = "";
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.OptionsColumn.AllowSort = false;
            this.treeListColumn5.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn5.OptionsFilter.AllowFilter = false;
            this.treeListColumn5.UnboundType = UnboundColumnType.Bound;
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 3;
            this.treeListColumn5.Width = 100;
            this.treeListColumn4.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn4.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn4.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn4.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn4.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn4.Caption = "";
            this.treeListColumn4.FieldName = "";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn4.OptionsFilter.AllowFilter = false;
            this.treeListColumn4.UnboundType = UnboundColumnType.Bound;
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 2;
            this.treeListColumn4.Width = 100;
            this.treeListColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn3.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn3.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn3.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn3.Caption = "";
            this.treeListColumn3.FieldName = "";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn3.OptionsFilter.AllowFilter = false;
            this.treeListColumn3.UnboundType = UnboundColumnType.Bound;
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 1;
            this.treeListColumn3.Width = 100;
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn2.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn2.AppearanceHeader.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn2.Caption = "";
            this.treeListColumn2.FieldName = "";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn2.OptionsFilter.AllowFilter = false;
            this.treeListColumn2.UnboundType = UnboundColumnType.Bound;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            this.treeListColumn2.Width = 200;
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceCell.TextOptions.Trimming = Trimming.None;
            this.treeListColumn1.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.treeListColumn1.AppearanceHeader.TextOptions.Trimming = Trimming.None;
            this.treeListColumn1.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
            this.treeListColumn1.Caption = "";
            this.treeListColumn1.ColumnEdit = this.repositoryItemComboBox1;
            this.treeListColumn1.FieldName = "";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn1.OptionsFilter.AllowFilter = false;
            this.treeListColumn1.UnboundType = UnboundColumnType.Bound;
            this.treeListColumn1.Width = 100;
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn9.Name = "treeListColumn9";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn11.Name = "treeListColumn11";
            this.treeListColumn12.Name = "treeListColumn12";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn14.Name = "treeListColumn14";
            this.repositoryItemPopupContainerEdit2.AutoHeight = false;
            this.repositoryItemPopupContainerEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repositoryItemPopupContainerEdit2.Name = "repositoryItemPopupContainerEdit2";
            this.repositoryItemPopupContainerEdit2.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit2.ShowPopupShadow = false;
            this.repositoryItemPopupContainerEdit2.TextEditStyle = TextEditStyles.Standard;
            this.tlDlfDetail.AllowAutoBestFitRows = false;
            this.tlDlfDetail.AllowCustomDrawColumnHeader = true;
            this.tlDlfDetail.AllowCustomDrawIndicatorImage = false;
            this.tlDlfDetail.AllowCustomDrawIndicatorText = true;
            this.tlDlfDetail.Appearance.Empty.Font = new Font("", 9f, FontStyle.Bold);
            this.tlDlfDetail.Appearance.Empty.Options.UseFont = true;
            this.tlDlfDetail.Appearance.EvenRow.Options.UseBackColor = true;
            this.tlDlfDetail.Appearance.FocusedRow.BackColor = Color.FromArgb(217, 233, 252);
            this.tlDlfDetail.Appearance.FocusedRow.ForeColor = Color.Black;
            this.tlDlfDetail.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlDlfDetail.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlDlfDetail.Appearance.HideSelectionRow.BackColor = Color.FromArgb(217, 233, 252);
            this.tlDlfDetail.Appearance.HideSelectionRow.ForeColor = Color.Black;
            this.tlDlfDetail.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tlDlfDetail.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.tlDlfDetail.Appearance.HorzLine.BackColor = Color.Silver;
            this.tlDlfDetail.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlDlfDetail.Appearance.SelectedRow.BackColor = Color.FromArgb(217, 233, 252);
            this.tlDlfDetail.Appearance.SelectedRow.ForeColor = Color.Black;
            this.tlDlfDetail.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlDlfDetail.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlDlfDetail.Appearance.VertLine.BackColor = Color.Silver;
            this.tlDlfDetail.Appearance.VertLine.Options.UseBackColor = true;
            this.tlDlfDetail.BandPanelRowHeight = 18;
            this.tlDlfDetail.CellState = TreeCellState.tcsBrowse;
            this.tlDlfDetail.ChangeEditStateOnColHeaderClick = false;
            this.tlDlfDetail.Columns.AddRange(new TreeListColumn[] { this.treeListColumn1, this.treeListColumn2, this.treeListColumn3, this.treeListColumn4, this.treeListColumn5, this.treeListColumn6, this.treeListColumn7 });
            this.tlDlfDetail.Cursor = Cursors.Default;
            this.tlDlfDetail.CustomColorDictionary = null;
            this.tlDlfDetail.CustomCursorOfColumnButton = true;
            this.tlDlfDetail.CustomCursorOfRowIndicator = true;
            this.tlDlfDetail.CustomDrawTreeLine = false;
            this.tlDlfDetail.CustomNodeIndicator = true;
            this.tlDlfDetail.DataSourcePlus = null;
            this.tlDlfDetail.DecimalsColumns = null;
            this.tlDlfDetail.Dock = DockStyle.Fill;
            this.tlDlfDetail.FixedColCaption = "固定列分割线";
            this.tlDlfDetail.FixedNodeCellLine = true;
            this.tlDlfDetail.HideButtonWhenEmptyItems = false;
            this.tlDlfDetail.IndicatorWidth = 50;
            this.tlDlfDetail.KeepAutoControlColumnVisible = false;
            this.tlDlfDetail.LayoutName = null;
            this.tlDlfDetail.Location = new Point(0, 25);
            this.tlDlfDetail.LookAndFeel.SkinName = "林晓";
            this.tlDlfDetail.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlDlfDetail.Name = "tlDlfDetail";
            this.tlDlfDetail.OnCustomDoubleClick = null;
            this.tlDlfDetail.OnGetNodeValue = null;
            this.tlDlfDetail.OnSetNodeValue = null;
            this.tlDlfDetail.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlDlfDetail.OptionsBehavior.ResizeNodes = false;
            this.tlDlfDetail.OptionsCustomization.AllowBandMoving = false;
            this.tlDlfDetail.OptionsCustomization.AllowColumnMoving = false;
            this.tlDlfDetail.OptionsMenu.EnableColumnMenu = false;
            this.tlDlfDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlDlfDetail.OptionsSelection.KeepSelectedOnClick = false;
            this.tlDlfDetail.OptionsSelection.MultiSelect = true;
            this.tlDlfDetail.OptionsSelection.UseIndicatorForSelection = true;
            this.tlDlfDetail.OptionsView.AutoWidth = false;
            this.tlDlfDetail.OptionsView.ShowFirstLines = false;
            this.tlDlfDetail.OptionsView.ShowRoot = false;
            this.tlDlfDetail.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemPopupContainerEdit3, this.repositoryItemPopupContainerEdit1, this.repositoryItemComboBox1 });
            this.tlDlfDetail.RowHeight = 24;
            this.tlDlfDetail.ShowButtonMode = ShowButtonModeEnum.Default;
            this.tlDlfDetail.Size = new Size(965, 425);
            this.tlDlfDetail.TabIndex = 4;
            this.repositoryItemPopupContainerEdit3.AutoHeight = false;
            this.repositoryItemPopupContainerEdit3.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repositoryItemPopupContainerEdit3.Name = "repositoryItemPopupContainerEdit3";
            this.repositoryItemPopupContainerEdit3.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit3.ShowPopupShadow = false;
            this.repositoryItemPopupContainerEdit3.TextEditStyle = TextEditStyles.Standard;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3, this.toolStripSeparator1, this.toolStripButton4, this.toolStripButton5, this.toolStripButton6 });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(965, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(36, 22);
            this.toolStripButton1.Tag = "";
            this.toolStripButton1.Text = "";
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(36, 22);
            this.toolStripButton2.Tag = "";
            this.toolStripButton2.Text = "";
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(36, 22);
            this.toolStripButton3.Tag = "";
            this.toolStripButton3.Text = "";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            this.toolStripSeparator1.Visible = false;
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Image = (Image)resources.GetObject("toolStripButton4.Image");
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(72, 22);
            this.toolStripButton4.Tag = "";
            this.toolStripButton4.Text = "";
            this.toolStripButton4.Visible = false;
            this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Image = (Image)resources.GetObject("toolStripButton5.Image");
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(60, 22);
            this.toolStripButton5.Tag = "";
            this.toolStripButton5.Text = "";
            this.toolStripButton5.Visible = false;
            this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Image = (Image)resources.GetObject("toolStripButton6.Image");
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(84, 22);
            this.toolStripButton6.Tag = "";
            this.toolStripButton6.Text = "";
            this.toolStripButton6.Visible = false;
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn17.Name = "treeListColumn17";
            this.treeListColumn18.Name = "treeListColumn18";
            this.treeListColumn19.Name = "treeListColumn19";
            this.treeListColumn20.Name = "treeListColumn20";
            this.treeListColumn21.Name = "treeListColumn21";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(965, 450);
            base.Controls.Add(this.tlDlfDetail);
            base.Controls.Add(this.toolStrip1);
            base.Name = "独立费窗体";
            this.Text = "独立费窗体";
            ((ISupportInitialize)this.repositoryItemPopupContainerEdit1).EndInit();
            ((ISupportInitialize)this.repositoryItemComboBox1).EndInit();
            ((ISupportInitialize)this.repositoryItemPopupContainerEdit2).EndInit();
            ((ISupportInitialize)this.tlDlfDetail).EndInit();
            ((ISupportInitialize)this.repositoryItemPopupContainerEdit3).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion
    }
}
