using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using RaldaZa.GlobalValues;
using RaldaZa.UIControl;
using NPOI.HSSF.UserModel;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using RaldaZa.UITools;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.WorkSpace.Svr;
using RaldaZa.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.API.Native;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : Form
    {
        #region 代码区域
        /// <summary>
        /// Designer generated code
        /// </summary>
        private void InitializeComponent()
        {
            this.repositoryItemTextEditLeft1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditLeft2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditLeft3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditLeft4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditBottom2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditBottom3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditBottom4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditBottom5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditBottom6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditRight1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditRight2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditRight3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditRight4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditRight5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit16 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit17 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit18 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit19 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEdit20 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.labelTip2 = new System.Windows.Forms.Label();
            this.labelTip1 = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerTop = new System.Windows.Forms.SplitContainer();
            this.treeListLeft = new RaldaZa.UIControl.cxTreeList();
            this.bandLeft1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colLeft1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandLeft2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colLeft2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandLeft3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colLeft3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandLeft4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colLeft4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListRight = new RaldaZa.UIControl.cxTreeList();
            this.bandRight1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colRight1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandRight2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colRight2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandRight3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colRight3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandRight4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colRight4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandRight5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colRight5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListBottom = new RaldaZa.UIControl.cxTreeList();
            this.bandBottom1 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colBottom1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEditBottom = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.bandBottom2 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colBottom2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandBottom3 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colBottom3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandBottom4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colBottom4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandBottom5 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colBottom5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.bandBottom6 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.colBottom6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelSearch = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.comboBox图形 = new System.Windows.Forms.ComboBox();
            this.label图形 = new System.Windows.Forms.Label();
            this.buttonFilter = new System.Windows.Forms.Button();
            this.labelAction = new System.Windows.Forms.Label();
            this.comboBox特性 = new System.Windows.Forms.ComboBox();
            this.label特性 = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditBottom)).BeginInit();
            this.panelSearch.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemTextEditLeft1
            // 
            this.repositoryItemTextEditLeft1.Name = "repositoryItemTextEditLeft1";
            // 
            // repositoryItemTextEditLeft2
            // 
            this.repositoryItemTextEditLeft2.Name = "repositoryItemTextEditLeft2";
            // 
            // repositoryItemTextEditLeft3
            // 
            this.repositoryItemTextEditLeft3.Name = "repositoryItemTextEditLeft3";
            // 
            // repositoryItemTextEditLeft4
            // 
            this.repositoryItemTextEditLeft4.Name = "repositoryItemTextEditLeft4";
            // 
            // repositoryItemTextEditBottom2
            // 
            this.repositoryItemTextEditBottom2.Name = "repositoryItemTextEditBottom2";
            // 
            // repositoryItemTextEditBottom3
            // 
            this.repositoryItemTextEditBottom3.Name = "repositoryItemTextEditBottom3";
            // 
            // repositoryItemTextEditBottom4
            // 
            this.repositoryItemTextEditBottom4.Name = "repositoryItemTextEditBottom4";
            // 
            // repositoryItemTextEditBottom5
            // 
            this.repositoryItemTextEditBottom5.Name = "repositoryItemTextEditBottom5";
            // 
            // repositoryItemTextEditBottom6
            // 
            this.repositoryItemTextEditBottom6.Name = "repositoryItemTextEditBottom6";
            // 
            // repositoryItemTextEditRight1
            // 
            this.repositoryItemTextEditRight1.Name = "repositoryItemTextEditRight1";
            // 
            // repositoryItemTextEditRight2
            // 
            this.repositoryItemTextEditRight2.Name = "repositoryItemTextEditRight2";
            // 
            // repositoryItemTextEditRight3
            // 
            this.repositoryItemTextEditRight3.Name = "repositoryItemTextEditRight3";
            // 
            // repositoryItemTextEditRight4
            // 
            this.repositoryItemTextEditRight4.Name = "repositoryItemTextEditRight4";
            // 
            // repositoryItemTextEditRight5
            // 
            this.repositoryItemTextEditRight5.Name = "repositoryItemTextEditRight5";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // repositoryItemTextEdit4
            // 
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // repositoryItemTextEdit5
            // 
            this.repositoryItemTextEdit5.Name = "repositoryItemTextEdit5";
            // 
            // repositoryItemTextEdit6
            // 
            this.repositoryItemTextEdit6.Name = "repositoryItemTextEdit6";
            // 
            // repositoryItemTextEdit7
            // 
            this.repositoryItemTextEdit7.Name = "repositoryItemTextEdit7";
            // 
            // repositoryItemTextEdit8
            // 
            this.repositoryItemTextEdit8.Name = "repositoryItemTextEdit8";
            // 
            // repositoryItemTextEdit9
            // 
            this.repositoryItemTextEdit9.Name = "repositoryItemTextEdit9";
            // 
            // repositoryItemTextEdit10
            // 
            this.repositoryItemTextEdit10.Name = "repositoryItemTextEdit10";
            // 
            // repositoryItemTextEdit11
            // 
            this.repositoryItemTextEdit11.Name = "repositoryItemTextEdit11";
            // 
            // repositoryItemTextEdit12
            // 
            this.repositoryItemTextEdit12.Name = "repositoryItemTextEdit12";
            // 
            // repositoryItemTextEdit13
            // 
            this.repositoryItemTextEdit13.Name = "repositoryItemTextEdit13";
            // 
            // repositoryItemTextEdit14
            // 
            this.repositoryItemTextEdit14.Name = "repositoryItemTextEdit14";
            // 
            // repositoryItemTextEdit15
            // 
            this.repositoryItemTextEdit15.Name = "repositoryItemTextEdit15";
            // 
            // repositoryItemTextEdit16
            // 
            this.repositoryItemTextEdit16.Name = "repositoryItemTextEdit16";
            // 
            // repositoryItemTextEdit17
            // 
            this.repositoryItemTextEdit17.Name = "repositoryItemTextEdit17";
            // 
            // repositoryItemTextEdit18
            // 
            this.repositoryItemTextEdit18.Name = "repositoryItemTextEdit18";
            // 
            // repositoryItemTextEdit19
            // 
            this.repositoryItemTextEdit19.Name = "repositoryItemTextEdit19";
            // 
            // repositoryItemTextEdit20
            // 
            this.repositoryItemTextEdit20.Name = "repositoryItemTextEdit20";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.labelTip2);
            this.panelLeft.Controls.Add(this.labelTip1);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(103, 712);
            this.panelLeft.TabIndex = 0;
            // 
            // labelTip2
            // 
            this.labelTip2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTip2.Location = new System.Drawing.Point(9, 353);
            this.labelTip2.Name = "labelTip2";
            this.labelTip2.Size = new System.Drawing.Size(88, 347);
            this.labelTip2.TabIndex = 1;
            this.labelTip2.Text = "";
            // 
            // labelTip1
            // 
            this.labelTip1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelTip1.Location = new System.Drawing.Point(5, 30);
            this.labelTip1.Name = "labelTip1";
            this.labelTip1.Size = new System.Drawing.Size(92, 287);
            this.labelTip1.TabIndex = 0;
            this.labelTip1.Text = "";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.splitContainerMain);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(103, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1481, 712);
            this.panelMain.TabIndex = 1;
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 60);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerTop);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.treeListBottom);
            this.splitContainerMain.Panel2.Controls.Add(this.panelSearch);
            this.splitContainerMain.Size = new System.Drawing.Size(1481, 613);
            this.splitContainerMain.SplitterDistance = 305;
            this.splitContainerMain.TabIndex = 3;
            // 
            // splitContainerTop
            // 
            this.splitContainerTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTop.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTop.Name = "splitContainerTop";
            // 
            // splitContainerTop.Panel1
            // 
            this.splitContainerTop.Panel1.Controls.Add(this.treeListLeft);
            // 
            // splitContainerTop.Panel2
            // 
            this.splitContainerTop.Panel2.Controls.Add(this.treeListRight);
            this.splitContainerTop.Size = new System.Drawing.Size(1481, 305);
            this.splitContainerTop.SplitterDistance = 777;
            this.splitContainerTop.TabIndex = 4;
            // 
            // treeListLeft
            // 
            this.treeListLeft.AllowCopy = false;
            this.treeListLeft.AllowCut = false;
            this.treeListLeft.AllowPaste = false;
            this.treeListLeft.AllowSelect = true;
            this.treeListLeft.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListLeft.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.treeListLeft.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListLeft.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeListLeft.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListLeft.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treeListLeft.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListLeft.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeListLeft.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
            this.treeListLeft.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeListLeft.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListLeft.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treeListLeft.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListLeft.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeListLeft.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.treeListLeft.Appearance.Row.Options.UseBackColor = true;
            this.treeListLeft.BandPanelRowHeight = 18;
            this.treeListLeft.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandLeft1,
            this.bandLeft2,
            this.bandLeft3,
            this.bandLeft4});
            this.treeListLeft.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeListLeft.CheckBoxVisible = false;
            this.treeListLeft.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colLeft1,
            this.colLeft2,
            this.colLeft3,
            this.colLeft4});
            this.treeListLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListLeft.DataSource = null;
            this.treeListLeft.DefaultExpanded = false;
            this.treeListLeft.DeleteConfirm = false;
            this.treeListLeft.DisplayFocusRect = true;
            this.treeListLeft.DisplayRowNumber = true;
            this.treeListLeft.DoAfterEdit = null;
            this.treeListLeft.DoBeforeEdit = null;
            this.treeListLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListLeft.KeyFieldName = "GUID";
            this.treeListLeft.LeafCheckable = true;
            this.treeListLeft.LevelAutoIndent = true;
            this.treeListLeft.LevelIndent = 40;
            this.treeListLeft.LineVisible = false;
            this.treeListLeft.LoadNodeChildren = null;
            this.treeListLeft.Location = new System.Drawing.Point(0, 0);
            this.treeListLeft.MarkOptions.FieldName = "";
            this.treeListLeft.MarkOptions.Visible = false;
            this.treeListLeft.Name = "treeListLeft";
            this.treeListLeft.OnAfterEditNode = null;
            this.treeListLeft.OnGetNodeValue = null;
            this.treeListLeft.OnSetNodeValue = null;
            this.treeListLeft.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.treeListLeft.OptionsMenu.EnableColumnMenu = false;
            this.treeListLeft.OptionsView.AutoWidth = false;
            this.treeListLeft.OptionsView.ShowIndicator = false;
            this.treeListLeft.OptionsView.ShowRoot = false;
            this.treeListLeft.RowHeight = 18;
            this.treeListLeft.Size = new System.Drawing.Size(777, 305);
            this.treeListLeft.TabIndex = 3;
            this.treeListLeft.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // bandLeft1
            // 
            this.bandLeft1.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandLeft1.AppearanceHeader.Options.UseForeColor = true;
            this.bandLeft1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandLeft1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandLeft1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandLeft1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandLeft1.Caption = "";
            this.bandLeft1.Columns.Add(this.colLeft1);
            this.bandLeft1.Name = "bandLeft1";
            this.bandLeft1.OptionsBand.FixedWidth = true;
            this.bandLeft1.Width = 134;
            // 
            // colLeft1
            // 
            this.colLeft1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colLeft1.AppearanceCell.Options.UseBackColor = true;
            this.colLeft1.AppearanceCell.Options.UseTextOptions = true;
            this.colLeft1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLeft1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLeft1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colLeft1.Caption = "";
            this.colLeft1.ColumnEdit = this.repositoryItemTextEditLeft1;
            this.colLeft1.FieldName = "";
            this.colLeft1.Name = "colLeft1";
            this.colLeft1.OptionsColumn.AllowEdit = false;
            this.colLeft1.OptionsColumn.AllowSort = false;
            this.colLeft1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colLeft1.Visible = true;
            this.colLeft1.VisibleIndex = 0;
            this.colLeft1.Width = 134;
            // 
            // bandLeft2
            // 
            this.bandLeft2.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandLeft2.AppearanceHeader.Options.UseForeColor = true;
            this.bandLeft2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandLeft2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandLeft2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandLeft2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandLeft2.Caption = "";
            this.bandLeft2.Columns.Add(this.colLeft2);
            this.bandLeft2.Name = "bandLeft2";
            this.bandLeft2.OptionsBand.FixedWidth = true;
            this.bandLeft2.Width = 263;
            // 
            // colLeft2
            // 
            this.colLeft2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colLeft2.AppearanceCell.Options.UseBackColor = true;
            this.colLeft2.AppearanceCell.Options.UseTextOptions = true;
            this.colLeft2.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLeft2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLeft2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colLeft2.Caption = "";
            this.colLeft2.ColumnEdit = this.repositoryItemTextEditLeft2;
            this.colLeft2.FieldName = "";
            this.colLeft2.Name = "colLeft2";
            this.colLeft2.OptionsColumn.AllowEdit = false;
            this.colLeft2.OptionsColumn.AllowSort = false;
            this.colLeft2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colLeft2.Visible = true;
            this.colLeft2.VisibleIndex = 1;
            this.colLeft2.Width = 263;
            // 
            // bandLeft3
            // 
            this.bandLeft3.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandLeft3.AppearanceHeader.Options.UseForeColor = true;
            this.bandLeft3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandLeft3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandLeft3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandLeft3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandLeft3.Caption = "";
            this.bandLeft3.Columns.Add(this.colLeft3);
            this.bandLeft3.Name = "bandLeft3";
            this.bandLeft3.OptionsBand.FixedWidth = true;
            this.bandLeft3.Width = 263;
            // 
            // colLeft3
            // 
            this.colLeft3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colLeft3.AppearanceCell.Options.UseBackColor = true;
            this.colLeft3.AppearanceCell.Options.UseTextOptions = true;
            this.colLeft3.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLeft3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLeft3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colLeft3.Caption = "";
            this.colLeft3.ColumnEdit = this.repositoryItemTextEditLeft3;
            this.colLeft3.FieldName = "";
            this.colLeft3.Name = "colLeft3";
            this.colLeft3.OptionsColumn.AllowEdit = false;
            this.colLeft3.OptionsColumn.AllowSort = false;
            this.colLeft3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colLeft3.Visible = true;
            this.colLeft3.VisibleIndex = 2;
            this.colLeft3.Width = 263;
            // 
            // bandLeft4
            // 
            this.bandLeft4.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandLeft4.AppearanceHeader.Options.UseForeColor = true;
            this.bandLeft4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandLeft4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandLeft4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandLeft4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandLeft4.Caption = "";
            this.bandLeft4.Columns.Add(this.colLeft4);
            this.bandLeft4.Name = "bandLeft4";
            this.bandLeft4.Width = 50;
            // 
            // colLeft4
            // 
            this.colLeft4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colLeft4.AppearanceCell.Options.UseBackColor = true;
            this.colLeft4.AppearanceCell.Options.UseTextOptions = true;
            this.colLeft4.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft4.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colLeft4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colLeft4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colLeft4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colLeft4.Caption = "";
            this.colLeft4.ColumnEdit = this.repositoryItemTextEditLeft4;
            this.colLeft4.FieldName = "";
            this.colLeft4.Name = "colLeft4";
            this.colLeft4.OptionsColumn.AllowEdit = false;
            this.colLeft4.OptionsColumn.AllowSort = false;
            this.colLeft4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colLeft4.Visible = true;
            this.colLeft4.VisibleIndex = 3;
            this.colLeft4.Width = 50;
            // 
            // treeListRight
            // 
            this.treeListRight.AllowCopy = false;
            this.treeListRight.AllowCut = false;
            this.treeListRight.AllowPaste = false;
            this.treeListRight.AllowSelect = true;
            this.treeListRight.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListRight.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.treeListRight.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListRight.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeListRight.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListRight.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treeListRight.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListRight.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeListRight.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
            this.treeListRight.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeListRight.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListRight.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treeListRight.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListRight.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeListRight.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.treeListRight.Appearance.Row.Options.UseBackColor = true;
            this.treeListRight.BandPanelRowHeight = 18;
            this.treeListRight.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandRight1,
            this.bandRight2,
            this.bandRight3,
            this.bandRight4,
            this.bandRight5});
            this.treeListRight.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeListRight.CheckBoxVisible = false;
            this.treeListRight.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRight1,
            this.colRight2,
            this.colRight3,
            this.colRight4,
            this.colRight5});
            this.treeListRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListRight.DataSource = null;
            this.treeListRight.DefaultExpanded = false;
            this.treeListRight.DeleteConfirm = false;
            this.treeListRight.DisplayFocusRect = true;
            this.treeListRight.DisplayRowNumber = true;
            this.treeListRight.DoAfterEdit = null;
            this.treeListRight.DoBeforeEdit = null;
            this.treeListRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListRight.KeyFieldName = "GUID";
            this.treeListRight.LeafCheckable = true;
            this.treeListRight.LevelAutoIndent = true;
            this.treeListRight.LevelIndent = 40;
            this.treeListRight.LineVisible = false;
            this.treeListRight.LoadNodeChildren = null;
            this.treeListRight.Location = new System.Drawing.Point(0, 0);
            this.treeListRight.MarkOptions.FieldName = "";
            this.treeListRight.MarkOptions.Visible = false;
            this.treeListRight.Name = "treeListRight";
            this.treeListRight.OnAfterEditNode = null;
            this.treeListRight.OnGetNodeValue = null;
            this.treeListRight.OnSetNodeValue = null;
            this.treeListRight.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.treeListRight.OptionsMenu.EnableColumnMenu = false;
            this.treeListRight.OptionsView.AutoWidth = false;
            this.treeListRight.OptionsView.ShowIndicator = false;
            this.treeListRight.OptionsView.ShowRoot = false;
            this.treeListRight.RowHeight = 18;
            this.treeListRight.Size = new System.Drawing.Size(700, 305);
            this.treeListRight.TabIndex = 4;
            this.treeListRight.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // bandRight1
            // 
            this.bandRight1.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandRight1.AppearanceHeader.Options.UseForeColor = true;
            this.bandRight1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandRight1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandRight1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandRight1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandRight1.Caption = "";
            this.bandRight1.Columns.Add(this.colRight1);
            this.bandRight1.Name = "bandRight1";
            this.bandRight1.OptionsBand.FixedWidth = true;
            this.bandRight1.Width = 134;
            // 
            // colRight1
            // 
            this.colRight1.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colRight1.AppearanceCell.Options.UseBackColor = true;
            this.colRight1.AppearanceCell.Options.UseTextOptions = true;
            this.colRight1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRight1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRight1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colRight1.Caption = "";
            this.colRight1.ColumnEdit = this.repositoryItemTextEditRight1;
            this.colRight1.FieldName = "";
            this.colRight1.Name = "colRight1";
            this.colRight1.OptionsColumn.AllowEdit = false;
            this.colRight1.OptionsColumn.AllowSort = false;
            this.colRight1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colRight1.Visible = true;
            this.colRight1.VisibleIndex = 0;
            this.colRight1.Width = 134;
            // 
            // bandRight2
            // 
            this.bandRight2.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandRight2.AppearanceHeader.Options.UseForeColor = true;
            this.bandRight2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandRight2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandRight2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandRight2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandRight2.Caption = "";
            this.bandRight2.Columns.Add(this.colRight2);
            this.bandRight2.Name = "bandRight2";
            this.bandRight2.OptionsBand.FixedWidth = true;
            this.bandRight2.Width = 263;
            // 
            // colRight2
            // 
            this.colRight2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colRight2.AppearanceCell.Options.UseBackColor = true;
            this.colRight2.AppearanceCell.Options.UseTextOptions = true;
            this.colRight2.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRight2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRight2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colRight2.Caption = "";
            this.colRight2.ColumnEdit = this.repositoryItemTextEditRight2;
            this.colRight2.FieldName = "";
            this.colRight2.Name = "colRight2";
            this.colRight2.OptionsColumn.AllowEdit = false;
            this.colRight2.OptionsColumn.AllowSort = false;
            this.colRight2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colRight2.Visible = true;
            this.colRight2.VisibleIndex = 1;
            this.colRight2.Width = 263;
            // 
            // bandRight3
            // 
            this.bandRight3.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandRight3.AppearanceHeader.Options.UseForeColor = true;
            this.bandRight3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandRight3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandRight3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandRight3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandRight3.Caption = "";
            this.bandRight3.Columns.Add(this.colRight3);
            this.bandRight3.Name = "bandRight3";
            this.bandRight3.OptionsBand.FixedWidth = true;
            // 
            // colRight3
            // 
            this.colRight3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colRight3.AppearanceCell.Options.UseBackColor = true;
            this.colRight3.AppearanceCell.Options.UseTextOptions = true;
            this.colRight3.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRight3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRight3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colRight3.Caption = "";
            this.colRight3.ColumnEdit = this.repositoryItemTextEditRight3;
            this.colRight3.FieldName = "";
            this.colRight3.Name = "colRight3";
            this.colRight3.OptionsColumn.AllowEdit = false;
            this.colRight3.OptionsColumn.AllowSort = false;
            this.colRight3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colRight3.Visible = true;
            this.colRight3.VisibleIndex = 2;
            // 
            // bandRight4
            // 
            this.bandRight4.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandRight4.AppearanceHeader.Options.UseForeColor = true;
            this.bandRight4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandRight4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandRight4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandRight4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandRight4.Caption = "";
            this.bandRight4.Columns.Add(this.colRight4);
            this.bandRight4.Name = "bandRight4";
            this.bandRight4.OptionsBand.FixedWidth = true;
            // 
            // colRight4
            // 
            this.colRight4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colRight4.AppearanceCell.Options.UseBackColor = true;
            this.colRight4.AppearanceCell.Options.UseTextOptions = true;
            this.colRight4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colRight4.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight4.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRight4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRight4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colRight4.Caption = "";
            this.colRight4.ColumnEdit = this.repositoryItemTextEditRight4;
            this.colRight4.FieldName = "";
            this.colRight4.Name = "colRight4";
            this.colRight4.OptionsColumn.AllowEdit = false;
            this.colRight4.OptionsColumn.AllowSort = false;
            this.colRight4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colRight4.Visible = true;
            this.colRight4.VisibleIndex = 3;
            // 
            // bandRight5
            // 
            this.bandRight5.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandRight5.AppearanceHeader.Options.UseForeColor = true;
            this.bandRight5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandRight5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandRight5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandRight5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandRight5.Caption = "";
            this.bandRight5.Columns.Add(this.colRight5);
            this.bandRight5.Name = "bandRight5";
            this.bandRight5.Width = 50;
            // 
            // colRight5
            // 
            this.colRight5.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colRight5.AppearanceCell.Options.UseBackColor = true;
            this.colRight5.AppearanceCell.Options.UseTextOptions = true;
            this.colRight5.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight5.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRight5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRight5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colRight5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colRight5.Caption = "";
            this.colRight5.ColumnEdit = this.repositoryItemTextEditRight5;
            this.colRight5.FieldName = "";
            this.colRight5.Name = "colRight5";
            this.colRight5.OptionsColumn.AllowEdit = false;
            this.colRight5.OptionsColumn.AllowSort = false;
            this.colRight5.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colRight5.Visible = true;
            this.colRight5.VisibleIndex = 4;
            this.colRight5.Width = 50;
            // 
            // treeListBottom
            // 
            this.treeListBottom.AllowCopy = false;
            this.treeListBottom.AllowCut = false;
            this.treeListBottom.AllowPaste = false;
            this.treeListBottom.AllowSelect = true;
            this.treeListBottom.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListBottom.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.treeListBottom.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListBottom.Appearance.FocusedCell.Options.UseForeColor = true;
            this.treeListBottom.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListBottom.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treeListBottom.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListBottom.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeListBottom.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
            this.treeListBottom.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeListBottom.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeListBottom.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treeListBottom.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListBottom.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeListBottom.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.treeListBottom.Appearance.Row.Options.UseBackColor = true;
            this.treeListBottom.BandPanelRowHeight = 18;
            this.treeListBottom.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.bandBottom1,
            this.bandBottom2,
            this.bandBottom3,
            this.bandBottom4,
            this.bandBottom5,
            this.bandBottom6});
            this.treeListBottom.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeListBottom.CheckBoxVisible = false;
            this.treeListBottom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colBottom1,
            this.colBottom2,
            this.colBottom3,
            this.colBottom4,
            this.colBottom5,
            this.colBottom6});
            this.treeListBottom.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListBottom.DataSource = null;
            this.treeListBottom.DefaultExpanded = false;
            this.treeListBottom.DeleteConfirm = false;
            this.treeListBottom.DisplayFocusRect = true;
            this.treeListBottom.DisplayRowNumber = true;
            this.treeListBottom.DoAfterEdit = null;
            this.treeListBottom.DoBeforeEdit = null;
            this.treeListBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListBottom.KeyFieldName = "GUID";
            this.treeListBottom.LeafCheckable = true;
            this.treeListBottom.LevelAutoIndent = true;
            this.treeListBottom.LevelIndent = 40;
            this.treeListBottom.LineVisible = false;
            this.treeListBottom.LoadNodeChildren = null;
            this.treeListBottom.Location = new System.Drawing.Point(0, 39);
            this.treeListBottom.MarkOptions.FieldName = "";
            this.treeListBottom.MarkOptions.Visible = false;
            this.treeListBottom.Name = "treeListBottom";
            this.treeListBottom.OnAfterEditNode = null;
            this.treeListBottom.OnGetNodeValue = null;
            this.treeListBottom.OnSetNodeValue = null;
            this.treeListBottom.OptionsMenu.EnableColumnMenu = false;
            this.treeListBottom.OptionsView.AutoWidth = false;
            this.treeListBottom.OptionsView.ShowIndicator = false;
            this.treeListBottom.OptionsView.ShowRoot = false;
            this.treeListBottom.OptionsView.ShowVertLines = false;
            this.treeListBottom.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditBottom});
            this.treeListBottom.RowHeight = 18;
            this.treeListBottom.Size = new System.Drawing.Size(1481, 265);
            this.treeListBottom.TabIndex = 4;
            this.treeListBottom.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // bandBottom1
            // 
            this.bandBottom1.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.bandBottom1.AppearanceHeader.Options.UseForeColor = true;
            this.bandBottom1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandBottom1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandBottom1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandBottom1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandBottom1.Caption = "";
            this.bandBottom1.Columns.Add(this.colBottom1);
            this.bandBottom1.Name = "bandBottom1";
            this.bandBottom1.OptionsBand.FixedWidth = true;
            this.bandBottom1.Width = 50;
            // 
            // colBottom1
            // 
            this.colBottom1.AppearanceCell.Options.UseTextOptions = true;
            this.colBottom1.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBottom1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBottom1.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBottom1.Caption = "";
            this.colBottom1.ColumnEdit = this.repositoryItemCheckEditBottom;
            this.colBottom1.FieldName = "";
            this.colBottom1.Name = "colBottom1";
            this.colBottom1.OptionsColumn.AllowSort = false;
            this.colBottom1.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colBottom1.Visible = true;
            this.colBottom1.VisibleIndex = 0;
            this.colBottom1.Width = 50;
            // 
            // repositoryItemCheckEditBottom
            // 
            this.repositoryItemCheckEditBottom.AutoHeight = false;
            this.repositoryItemCheckEditBottom.Name = "repositoryItemCheckEditBottom";
            this.repositoryItemCheckEditBottom.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEditBottom_EditValueChanging);
            // 
            // bandBottom2
            // 
            this.bandBottom2.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandBottom2.AppearanceHeader.Options.UseForeColor = true;
            this.bandBottom2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandBottom2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandBottom2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandBottom2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandBottom2.Caption = "";
            this.bandBottom2.Columns.Add(this.colBottom2);
            this.bandBottom2.Name = "bandBottom2";
            this.bandBottom2.OptionsBand.FixedWidth = true;
            this.bandBottom2.Width = 100;
            // 
            // colBottom2
            // 
            this.colBottom2.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colBottom2.AppearanceCell.Options.UseBackColor = true;
            this.colBottom2.AppearanceCell.Options.UseTextOptions = true;
            this.colBottom2.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBottom2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBottom2.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBottom2.Caption = "";
            this.colBottom2.ColumnEdit = this.repositoryItemTextEditBottom2;
            this.colBottom2.FieldName = "";
            this.colBottom2.Name = "colBottom2";
            this.colBottom2.OptionsColumn.AllowEdit = false;
            this.colBottom2.OptionsColumn.AllowSort = false;
            this.colBottom2.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colBottom2.Visible = true;
            this.colBottom2.VisibleIndex = 1;
            this.colBottom2.Width = 100;
            // 
            // bandBottom3
            // 
            this.bandBottom3.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandBottom3.AppearanceHeader.Options.UseForeColor = true;
            this.bandBottom3.AppearanceHeader.Options.UseTextOptions = true;
            this.bandBottom3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandBottom3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandBottom3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandBottom3.Caption = "";
            this.bandBottom3.Columns.Add(this.colBottom3);
            this.bandBottom3.Name = "bandBottom3";
            this.bandBottom3.OptionsBand.FixedWidth = true;
            this.bandBottom3.Width = 263;
            // 
            // colBottom3
            // 
            this.colBottom3.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colBottom3.AppearanceCell.Options.UseBackColor = true;
            this.colBottom3.AppearanceCell.Options.UseTextOptions = true;
            this.colBottom3.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBottom3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBottom3.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBottom3.Caption = "";
            this.colBottom3.ColumnEdit = this.repositoryItemTextEditBottom3;
            this.colBottom3.FieldName = "";
            this.colBottom3.Name = "colBottom3";
            this.colBottom3.OptionsColumn.AllowEdit = false;
            this.colBottom3.OptionsColumn.AllowSort = false;
            this.colBottom3.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colBottom3.Visible = true;
            this.colBottom3.VisibleIndex = 2;
            this.colBottom3.Width = 263;
            // 
            // bandBottom4
            // 
            this.bandBottom4.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandBottom4.AppearanceHeader.Options.UseForeColor = true;
            this.bandBottom4.AppearanceHeader.Options.UseTextOptions = true;
            this.bandBottom4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandBottom4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandBottom4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandBottom4.Caption = "";
            this.bandBottom4.Columns.Add(this.colBottom4);
            this.bandBottom4.Name = "bandBottom4";
            this.bandBottom4.OptionsBand.FixedWidth = true;
            this.bandBottom4.Width = 263;
            // 
            // colBottom4
            // 
            this.colBottom4.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colBottom4.AppearanceCell.Options.UseBackColor = true;
            this.colBottom4.AppearanceCell.Options.UseTextOptions = true;
            this.colBottom4.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom4.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBottom4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBottom4.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBottom4.Caption = "";
            this.colBottom4.ColumnEdit = this.repositoryItemTextEditBottom4;
            this.colBottom4.FieldName = "";
            this.colBottom4.Name = "colBottom4";
            this.colBottom4.OptionsColumn.AllowEdit = false;
            this.colBottom4.OptionsColumn.AllowSort = false;
            this.colBottom4.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colBottom4.Visible = true;
            this.colBottom4.VisibleIndex = 3;
            this.colBottom4.Width = 263;
            // 
            // bandBottom5
            // 
            this.bandBottom5.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandBottom5.AppearanceHeader.Options.UseForeColor = true;
            this.bandBottom5.AppearanceHeader.Options.UseTextOptions = true;
            this.bandBottom5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandBottom5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandBottom5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandBottom5.Caption = "";
            this.bandBottom5.Columns.Add(this.colBottom5);
            this.bandBottom5.Name = "bandBottom5";
            this.bandBottom5.OptionsBand.FixedWidth = true;
            this.bandBottom5.Width = 50;
            // 
            // colBottom5
            // 
            this.colBottom5.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colBottom5.AppearanceCell.Options.UseBackColor = true;
            this.colBottom5.AppearanceCell.Options.UseTextOptions = true;
            this.colBottom5.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom5.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBottom5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBottom5.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBottom5.Caption = "";
            this.colBottom5.ColumnEdit = this.repositoryItemTextEditBottom5;
            this.colBottom5.FieldName = "";
            this.colBottom5.Name = "colBottom5";
            this.colBottom5.OptionsColumn.AllowEdit = false;
            this.colBottom5.OptionsColumn.AllowSort = false;
            this.colBottom5.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colBottom5.Visible = true;
            this.colBottom5.VisibleIndex = 4;
            this.colBottom5.Width = 50;
            // 
            // bandBottom6
            // 
            this.bandBottom6.AppearanceHeader.ForeColor = System.Drawing.Color.Blue;
            this.bandBottom6.AppearanceHeader.Options.UseForeColor = true;
            this.bandBottom6.AppearanceHeader.Options.UseTextOptions = true;
            this.bandBottom6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandBottom6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.bandBottom6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.bandBottom6.Caption = "";
            this.bandBottom6.Columns.Add(this.colBottom6);
            this.bandBottom6.Name = "bandBottom6";
            // 
            // colBottom6
            // 
            this.colBottom6.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.colBottom6.AppearanceCell.Options.UseBackColor = true;
            this.colBottom6.AppearanceCell.Options.UseTextOptions = true;
            this.colBottom6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colBottom6.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom6.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBottom6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBottom6.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.colBottom6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colBottom6.Caption = "";
            this.colBottom6.ColumnEdit = this.repositoryItemTextEditBottom6;
            this.colBottom6.FieldName = "";
            this.colBottom6.Name = "colBottom6";
            this.colBottom6.OptionsColumn.AllowEdit = false;
            this.colBottom6.OptionsColumn.AllowSort = false;
            this.colBottom6.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            this.colBottom6.Visible = true;
            this.colBottom6.VisibleIndex = 5;
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.buttonSearch);
            this.panelSearch.Controls.Add(this.labelSearch);
            this.panelSearch.Controls.Add(this.textBoxSearch);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(0, 0);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(1481, 39);
            this.panelSearch.TabIndex = 3;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(179, 10);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "检索替换工程量条件";
            this.buttonSearch.UseVisualStyleBackColor = true;
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Location = new System.Drawing.Point(14, 15);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(53, 12);
            this.labelSearch.TabIndex = 0;
            this.labelSearch.Text = "检索区域";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(73, 11);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(100, 21);
            this.textBoxSearch.TabIndex = 1;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.comboBox图形);
            this.panelTop.Controls.Add(this.label图形);
            this.panelTop.Controls.Add(this.buttonFilter);
            this.panelTop.Controls.Add(this.labelAction);
            this.panelTop.Controls.Add(this.comboBox特性);
            this.panelTop.Controls.Add(this.label特性);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1481, 60);
            this.panelTop.TabIndex = 1;
            // 
            // comboBox图形
            // 
            this.comboBox图形.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox图形.FormattingEnabled = true;
            this.comboBox图形.Items.AddRange(new object[] {
            "",
            ""});
            this.comboBox图形.Location = new System.Drawing.Point(260, 6);
            this.comboBox图形.Name = "comboBox图形";
            this.comboBox图形.Size = new System.Drawing.Size(61, 20);
            this.comboBox图形.TabIndex = 5;
            // 
            // label图形
            // 
            this.label图形.AutoSize = true;
            this.label图形.Location = new System.Drawing.Point(201, 10);
            this.label图形.Name = "label图形";
            this.label图形.Size = new System.Drawing.Size(53, 12);
            this.label图形.TabIndex = 4;
            this.label图形.Text = "图形类型";
            // 
            // buttonFilter
            // 
            this.buttonFilter.Location = new System.Drawing.Point(66, 30);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(75, 23);
            this.buttonFilter.TabIndex = 3;
            this.buttonFilter.Text = "加 载";
            this.buttonFilter.UseVisualStyleBackColor = true;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            // 
            // labelAction
            // 
            this.labelAction.AutoSize = true;
            this.labelAction.Location = new System.Drawing.Point(7, 35);
            this.labelAction.Name = "labelAction";
            this.labelAction.Size = new System.Drawing.Size(53, 12);
            this.labelAction.TabIndex = 2;
            this.labelAction.Text = "";
            // 
            // comboBox特性
            // 
            this.comboBox特性.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox特性.FormattingEnabled = true;
            this.comboBox特性.Location = new System.Drawing.Point(92, 6);
            this.comboBox特性.Name = "comboBox特性";
            this.comboBox特性.Size = new System.Drawing.Size(93, 20);
            this.comboBox特性.TabIndex = 1;
            // 
            // label特性
            // 
            this.label特性.AutoSize = true;
            this.label特性.Location = new System.Drawing.Point(6, 9);
            this.label特性.Name = "label特性";
            this.label特性.Size = new System.Drawing.Size(89, 12);
            this.label特性.TabIndex = 0;
            this.label特性.Text = "特性过滤条件";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 673);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1481, 39);
            this.panelBottom.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(1394, 4);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(1313, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // 从EXCEL文件提取工程量窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1584, 712);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelLeft);
            this.Name = "从EXCEL文件提取工程量窗体";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditLeft4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditBottom6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditRight5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit20)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerTop.Panel1.ResumeLayout(false);
            this.splitContainerTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).EndInit();
            this.splitContainerTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditBottom)).EndInit();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditLeft1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditLeft2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditLeft3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditLeft4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditBottom2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditBottom3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditBottom4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditBottom5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditBottom6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditRight1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditRight2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditRight3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditRight4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditRight5;
#if SECOND_COPY
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit15;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit16;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit17;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit18;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit19;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit20;
#endif
        /// <summary>
        /// The only editor in the bottom list that can change a value. It drives colBottom1, the
        /// one bottom column that does not set AllowEdit to false. It is also registered in
        /// treeListBottom.RepositoryItems. Its EditValueChanging handler runs before a check change
        /// is committed, so it can veto the change.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditBottom;
        private Panel panelLeft;
        private Label labelTip1;
        private Label labelTip2;
        /// <summary>
        /// Holds splitContainerMain (Fill), panelTop and panelBottom. The Fill control is added
        /// first so it takes only the space the two edge panels leave.
        /// </summary>
        private Panel panelMain;
        /// <summary>
        /// Splits horizontally. The two side-by-side lists sit above at 305 pixels and the
        /// checkable list sits below.
        /// </summary>
        private SplitContainer splitContainerMain;
        private SplitContainer splitContainerTop;
        /// <summary>
        /// Rows are keyed by the "GUID" field. DataSource and every column FieldName are empty
        /// here, so the list shows nothing until code binds it. Unlike the bottom list, it opens
        /// editors on mouse-up.
        /// </summary>
        private cxTreeList treeListLeft;
        /// <summary>
        /// Each band holds exactly one column, and the band width equals its column width (134,
        /// 263, 263, 50). Change both together or the header and cells drift apart.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListBand bandLeft1;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandLeft2;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandLeft3;
        /// <summary>
        /// The last band in each list does not set FixedWidth, unlike the bands before it.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListBand bandLeft4;
        /// <summary>
        /// Left, right and bottom text columns all set AllowEdit to false. Their repository text
        /// edits only render the values.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLeft1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLeft2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLeft3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colLeft4;
        private cxTreeList treeListRight;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandRight1;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandRight2;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandRight3;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandRight4;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandRight5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRight1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRight2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRight3;
        /// <summary>
        /// Cells are right-aligned (HorzAlignment.Far), as in colBottom6, while every other column
        /// keeps the default alignment.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRight4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRight5;
        /// <summary>
        /// Docked Fill in splitContainerMain.Panel2, beside panelSearch docked Top. WinForms docks
        /// the last-added control first, so panelSearch must stay after this list in
        /// Panel2.Controls or the search bar will overlap the rows.
        /// </summary>
        private cxTreeList treeListBottom;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBottom1;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBottom2;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBottom3;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBottom4;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBottom5;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandBottom6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBottom1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBottom2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBottom3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBottom4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBottom5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colBottom6;
        private Panel panelSearch;
        private Button buttonSearch;
        private Label labelSearch;
        private TextBox textBoxSearch;
        private Panel panelTop;
        private ComboBox comboBox图形;
        private Label label图形;
        /// <summary>
        /// Its Click handler is wired in InitializeComponent. It is the control that loads rows
        /// using the two filter combo boxes above it.
        /// </summary>
        private Button buttonFilter;
        private Label labelAction;
        private ComboBox comboBox特性;
        private Label label特性;
        private Panel panelBottom;
        private Button buttonCancel;
        private Button buttonOK;
        #endregion
    }
}
