using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : System.Windows.Forms.Form
    {
        #region// 窗体设计器生成的代码
        //初始化窗口

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutDesignerForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("ROOT");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("水量");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("电度量");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("单耗量");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("煤气量");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("蒸汽量");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("其它量", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Node3");
            this.btnTitle = new DevExpress.XtraEditors.SimpleButton();
            this.rdoContinuousTrend = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnalyzeTime = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFixed = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCheckCH = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClassAnalyze = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSegmentation = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnLevelUP = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewRoot = new DevExpress.XtraEditors.SimpleButton();
            this.ImageListClassTree = new System.Windows.Forms.ImageList(this.components);
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tvwForm = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbLine = new System.Windows.Forms.ComboBox();
            this.labelNoEdit2 = new System.Windows.Forms.Label();
            this.txtTableCharset = new System.Windows.Forms.TextBox();
            this.labelClaCode = new System.Windows.Forms.Label();
            this.btncheckSaveReport = new DevExpress.XtraEditors.SimpleButton();
            this.popbtnTime = new DevExpress.XtraEditors.PopupContainerEdit();
            this.pnlEditPanel = new DevExpress.XtraEditors.PopupContainerControl();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.checkBox_TableHide = new System.Windows.Forms.CheckBox();
            this.labelNoEdit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCollectSeq = new System.Windows.Forms.NumericUpDown();
            this.cboColumnSort = new System.Windows.Forms.ComboBox();
            this.txtSeq = new System.Windows.Forms.NumericUpDown();
            this.txtSubRadix = new System.Windows.Forms.TextBox();
            this.txtEditMain = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbpReports = new System.Windows.Forms.TabControl();
            this.tbpSetting = new System.Windows.Forms.TabPage();
            this.chkIsDefaultRotate = new System.Windows.Forms.CheckBox();
            this.cboGenType = new System.Windows.Forms.ComboBox();
            this.labelGenType = new System.Windows.Forms.Label();
            this.chkOption = new System.Windows.Forms.CheckBox();
            this.chkEditEnableStateChange = new System.Windows.Forms.CheckBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnEditClass = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnNewClass = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popbtnTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditPanel)).BeginInit();
            this.pnlEditPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectSeq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeq)).BeginInit();
            this.tbpReports.SuspendLayout();
            this.tbpSetting.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTitle
            // 
            this.btnTitle.AllowFocus = false;
            this.btnTitle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnTitle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnTitle.ImageOptions.Image")));
            this.btnTitle.Location = new System.Drawing.Point(104, 20);
            this.btnTitle.Name = "btnTitle";
            this.btnTitle.Size = new System.Drawing.Size(23, 23);
            this.btnTitle.TabIndex = 4;
            this.btnTitle.ToolTip = "标题";
            this.btnTitle.Click += new System.EventHandler(this.btnTitle_Click);
            // 
            // rdoContinuousTrend
            // 
            this.rdoContinuousTrend.AllowFocus = false;
            this.rdoContinuousTrend.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.rdoContinuousTrend.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("rdoContinuousTrend.ImageOptions.Image")));
            this.rdoContinuousTrend.Location = new System.Drawing.Point(80, 20);
            this.rdoContinuousTrend.Name = "rdoContinuousTrend";
            this.rdoContinuousTrend.Size = new System.Drawing.Size(23, 23);
            this.rdoContinuousTrend.TabIndex = 7;
            this.rdoContinuousTrend.ToolTip = "趋势";
            this.rdoContinuousTrend.Click += new System.EventHandler(this.rdoContinuousTrend_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AllowFocus = false;
            this.btnDelete.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.ImageOptions.Image")));
            this.btnDelete.Location = new System.Drawing.Point(128, 20);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(23, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.ToolTip = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAdd,
            this.tsmiEditData,
            this.tsmiAnalyzeTime,
            this.tsmiDelete,
            this.toolStripSeparator1,
            this.tsmiChange,
            this.tsmiFixed,
            this.toolStripSeparator2,
            this.tsmiCheckCH,
            this.tsmiClassAnalyze,
            this.toolStripSeparator3,
            this.tsmiSegmentation});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 220);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new System.Drawing.Size(139, 22);
            this.tsmiAdd.Text = "新建";
            // 
            // tsmiEditData
            // 
            this.tsmiEditData.Name = "tsmiEditData";
            this.tsmiEditData.Size = new System.Drawing.Size(139, 22);
            this.tsmiEditData.Text = "编辑报表";
            // 
            // tsmiAnalyzeTime
            // 
            this.tsmiAnalyzeTime.Name = "sysDataMonitoringStation";
            this.tsmiAnalyzeTime.Size = new System.Drawing.Size(139, 22);
            this.tsmiAnalyzeTime.Text = "分析时间";
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(139, 22);
            this.tsmiDelete.Text = "删除";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(136, 6);
            // 
            // tsmiChange
            // 
            this.tsmiChange.Name = "tsmiChange";
            this.tsmiChange.Size = new System.Drawing.Size(139, 22);
            this.tsmiChange.Text = "修改";
            // 
            // tsmiFixed
            // 
            this.tsmiFixed.Name = "tsmiFixed";
            this.tsmiFixed.Size = new System.Drawing.Size(139, 22);
            this.tsmiFixed.Text = "固定表";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(136, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // tsmiCheckCH
            // 
            this.tsmiCheckCH.Name = "tsmiCheckCH";
            this.tsmiCheckCH.Size = new System.Drawing.Size(139, 22);
            this.tsmiCheckCH.Text = "通道冲突检查";
            this.tsmiCheckCH.Visible = false;
            this.tsmiCheckCH.Click += new System.EventHandler(this.tsmiCheckCH_Click);
            // 
            // tsmiClassAnalyze
            // 
            this.tsmiClassAnalyze.Name = "tsmiClassAnalyze";
            this.tsmiClassAnalyze.Size = new System.Drawing.Size(139, 22);
            this.tsmiClassAnalyze.Text = "分析";
            this.tsmiClassAnalyze.Visible = false;
            this.tsmiClassAnalyze.Click += new System.EventHandler(this.tsmiClassAnalyze_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(136, 6);
            // 
            // tsmiSegmentation
            // 
            this.tsmiSegmentation.Name = "tsmiSegmentation";
            this.tsmiSegmentation.Size = new System.Drawing.Size(139, 22);
            this.tsmiSegmentation.Text = "分段";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnLevelUP);
            this.groupBox1.Controls.Add(this.btnNewRoot);
            this.groupBox1.Controls.Add(this.btnEdit);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.tvwForm);
            this.groupBox1.Controls.Add(this.rdoContinuousTrend);
            this.groupBox1.Controls.Add(this.btnTitle);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Location = new System.Drawing.Point(8, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(182, 498);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报表列表";
            // 
            // btnLevelUP
            // 
            this.btnLevelUP.AllowFocus = false;
            this.btnLevelUP.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnLevelUP.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLevelUP.ImageOptions.Image")));
            this.btnLevelUP.Location = new System.Drawing.Point(56, 20);
            this.btnLevelUP.Name = "btnLevelUP";
            this.btnLevelUP.Size = new System.Drawing.Size(23, 23);
            this.btnLevelUP.TabIndex = 12;
            this.btnLevelUP.ToolTip = "升级";
            this.btnLevelUP.Click += new System.EventHandler(this.btnLevelUP_Click);
            // 
            // btnNewRoot
            // 
            this.btnNewRoot.AllowFocus = false;
            this.btnNewRoot.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnNewRoot.ImageOptions.ImageIndex = 0;
            this.btnNewRoot.ImageOptions.ImageList = this.ImageListClassTree;
            this.btnNewRoot.Location = new System.Drawing.Point(152, 20);
            this.btnNewRoot.Name = "btnNewRoot";
            this.btnNewRoot.Size = new System.Drawing.Size(23, 23);
            this.btnNewRoot.TabIndex = 11;
            this.btnNewRoot.ToolTip = "增加";
            this.btnNewRoot.Click += new System.EventHandler(this.btnNewRoot_Click);
            // 
            // ImageListClassTree
            // 
            this.ImageListClassTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListClassTree.ImageStream")));
            this.ImageListClassTree.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListClassTree.Images.SetKeyName(0, "购物袋.png");
            this.ImageListClassTree.Images.SetKeyName(1, "车库.png");
            // 
            // btnEdit
            // 
            this.btnEdit.AllowFocus = false;
            this.btnEdit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.ImageOptions.Image")));
            this.btnEdit.Location = new System.Drawing.Point(32, 20);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(23, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.ToolTip = "编辑";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.AllowFocus = false;
            this.btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(8, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(23, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.ToolTip = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tvwForm
            // 
            this.tvwForm.CheckBoxes = true;
            this.tvwForm.ContextMenuStrip = this.contextMenuStrip1;
            this.tvwForm.HideSelection = false;
            this.tvwForm.ItemHeight = 16;
            this.tvwForm.Location = new System.Drawing.Point(8, 48);
            this.tvwForm.Name = "tvwForm";
            this.tvwForm.Size = new System.Drawing.Size(168, 444);
            this.tvwForm.TabIndex = 0;
            this.tvwForm.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwForm_AfterCheck);
            this.tvwForm.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvwForm_AfterCollapse);
            this.tvwForm.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvwForm_AfterExpand);
            this.tvwForm.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwForm_AfterSelect);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbLine);
            this.groupBox2.Controls.Add(this.labelNoEdit2);
            this.groupBox2.Controls.Add(this.txtTableCharset);
            this.groupBox2.Controls.Add(this.labelClaCode);
            this.groupBox2.Controls.Add(this.btncheckSaveReport);
            this.groupBox2.Controls.Add(this.popbtnTime);
            this.groupBox2.Controls.Add(this.checkBox_TableHide);
            this.groupBox2.Controls.Add(this.labelNoEdit);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtCollectSeq);
            this.groupBox2.Controls.Add(this.cboColumnSort);
            this.groupBox2.Controls.Add(this.txtSeq);
            this.groupBox2.Controls.Add(this.txtSubRadix);
            this.groupBox2.Controls.Add(this.txtEditMain);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(196, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(306, 216);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "class列表";
            // 
            // cmbLine
            // 
            this.cmbLine.FormattingEnabled = true;
            this.cmbLine.Items.AddRange(new object[] {
            "",
            "选项1",
            "选项2",
            "选项3"});
            this.cmbLine.Location = new System.Drawing.Point(107, 161);
            this.cmbLine.Name = "cmbLine";
            this.cmbLine.Size = new System.Drawing.Size(181, 20);
            this.cmbLine.TabIndex = 37;
            this.cmbLine.SelectedIndexChanged += new System.EventHandler(this.cmbLine_SelectedIndexChanged);
            this.cmbLine.TextChanged += new System.EventHandler(this.cmbLine_TextChanged);
            // 
            // labelNoEdit2
            // 
            this.labelNoEdit2.AutoSize = true;
            this.labelNoEdit2.Location = new System.Drawing.Point(18, 165);
            this.labelNoEdit2.Name = "labelNoEdit2";
            this.labelNoEdit2.Size = new System.Drawing.Size(89, 12);
            this.labelNoEdit2.TabIndex = 35;
            this.labelNoEdit2.Text = "公式编辑框(T):";
            // 
            // txtTableCharset
            // 
            this.txtTableCharset.Location = new System.Drawing.Point(64, 76);
            this.txtTableCharset.Name = "txtTableCharset";
            this.txtTableCharset.Size = new System.Drawing.Size(224, 21);
            this.txtTableCharset.TabIndex = 34;
            this.txtTableCharset.TextChanged += new System.EventHandler(this.txtTableCharset_TextChanged);
            // 
            // labelClaCode
            // 
            this.labelClaCode.AutoSize = true;
            this.labelClaCode.Location = new System.Drawing.Point(18, 80);
            this.labelClaCode.Name = "labelClaCode";
            this.labelClaCode.Size = new System.Drawing.Size(41, 12);
            this.labelClaCode.TabIndex = 33;
            this.labelClaCode.Text = "行序号";
            // 
            // btncheckSaveReport
            // 
            this.btncheckSaveReport.AllowFocus = false;
            this.btncheckSaveReport.Location = new System.Drawing.Point(232, 188);
            this.btncheckSaveReport.Name = "btncheckSaveReport";
            this.btncheckSaveReport.Size = new System.Drawing.Size(60, 23);
            this.btncheckSaveReport.TabIndex = 32;
            this.btncheckSaveReport.Text = "checkRun";
            this.btncheckSaveReport.Click += new System.EventHandler(this.btncheckSaveReport_Click);
            // 
            // popbtnTime
            // 
            this.popbtnTime.Location = new System.Drawing.Point(67, 190);
            this.popbtnTime.Name = "popbtnTime";
            this.popbtnTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popbtnTime.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.popbtnTime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.popbtnTime.Properties.PopupControl = this.pnlEditPanel;
            this.popbtnTime.Properties.PopupFormSize = new System.Drawing.Size(230, 190);
            this.popbtnTime.Properties.ShowPopupCloseButton = false;
            this.popbtnTime.Size = new System.Drawing.Size(160, 20);
            this.popbtnTime.TabIndex = 31;
            this.popbtnTime.EditValueChanged += new System.EventHandler(this.popbtnTime_EditValueChanged);
            // 
            // pnlEditPanel
            // 
            this.pnlEditPanel.Controls.Add(this.treeView1);
            this.pnlEditPanel.Location = new System.Drawing.Point(4, 244);
            this.pnlEditPanel.Name = "pnlEditPanel";
            this.pnlEditPanel.Size = new System.Drawing.Size(172, 176);
            this.pnlEditPanel.TabIndex = 33;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "ROOT";
            treeNode1.Tag = "Root0";
            treeNode1.Text = "生产汇总表";
            treeNode2.Name = "水量";
            treeNode2.Text = "水量";
            treeNode3.Name = "电度量";
            treeNode3.Text = "电度量";
            treeNode4.Name = "单耗量";
            treeNode4.Text = "单耗量";
            treeNode5.Name = "煤气量";
            treeNode5.Text = "煤气\t量";
            treeNode6.Name = "蒸汽量";
            treeNode6.Text = "蒸汽量";
            treeNode7.Name = "其它量";
            treeNode7.Tag = "OTHER";
            treeNode7.Text = "其它量";
            treeNode8.Name = "Node3";
            treeNode8.Tag = "NODE3";
            treeNode8.Text = "节点3";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode7,
            treeNode8});
            this.treeView1.Size = new System.Drawing.Size(172, 176);
            this.treeView1.TabIndex = 0;
            this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);
            this.treeView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDoubleClick);
            // 
            // checkBox_TableHide
            // 
            this.checkBox_TableHide.BackColor = System.Drawing.SystemColors.Window;
            this.checkBox_TableHide.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_TableHide.Location = new System.Drawing.Point(204, 134);
            this.checkBox_TableHide.Name = "checkBox_TableHide";
            this.checkBox_TableHide.Size = new System.Drawing.Size(85, 21);
            this.checkBox_TableHide.TabIndex = 27;
            this.checkBox_TableHide.UseVisualStyleBackColor = false;
            this.checkBox_TableHide.CheckedChanged += new System.EventHandler(this.checkBox_TableHide_CheckedChanged);
            // 
            // labelNoEdit
            // 
            this.labelNoEdit.AutoSize = true;
            this.labelNoEdit.Location = new System.Drawing.Point(156, 136);
            this.labelNoEdit.Name = "labelNoEdit";
            this.labelNoEdit.Size = new System.Drawing.Size(53, 12);
            this.labelNoEdit.TabIndex = 30;
            this.labelNoEdit.Text = "treeview";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 194);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 29;
            this.label4.Text = "label4";
            // 
            // txtCollectSeq
            // 
            this.txtCollectSeq.Location = new System.Drawing.Point(65, 134);
            this.txtCollectSeq.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.txtCollectSeq.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtCollectSeq.Name = "txtCollectSeq";
            this.txtCollectSeq.Size = new System.Drawing.Size(86, 21);
            this.txtCollectSeq.TabIndex = 26;
            this.txtCollectSeq.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.txtCollectSeq.ValueChanged += new System.EventHandler(this.txtCollectSeq_ValueChanged);
            // 
            // cboColumnSort
            // 
            this.cboColumnSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColumnSort.FormattingEnabled = true;
            this.cboColumnSort.Items.AddRange(new object[] {
            "选项0",
            "选项A",
            "选项B",
            "选项C"});
            this.cboColumnSort.Location = new System.Drawing.Point(204, 104);
            this.cboColumnSort.Name = "treeViewNoEdit";
            this.cboColumnSort.Size = new System.Drawing.Size(85, 20);
            this.cboColumnSort.TabIndex = 25;
            this.cboColumnSort.TextChanged += new System.EventHandler(this.cboColumnSort_TextChanged);
            // 
            // txtSeq
            // 
            this.txtSeq.Location = new System.Drawing.Point(65, 104);
            this.txtSeq.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.txtSeq.Name = "txtSeq";
            this.txtSeq.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSeq.Size = new System.Drawing.Size(86, 21);
            this.txtSeq.TabIndex = 24;
            this.txtSeq.ValueChanged += new System.EventHandler(this.txtSeq_ValueChanged);
            // 
            // txtSubRadix
            // 
            this.txtSubRadix.Location = new System.Drawing.Point(65, 47);
            this.txtSubRadix.Name = "txtSubRadix";
            this.txtSubRadix.Size = new System.Drawing.Size(224, 21);
            this.txtSubRadix.TabIndex = 23;
            this.txtSubRadix.TextChanged += new System.EventHandler(this.txtSubRadix_TextChanged);
            this.txtSubRadix.Validated += new System.EventHandler(this.txtSubRadix_Validated);
            // 
            // txtEditMain
            // 
            this.txtEditMain.Location = new System.Drawing.Point(65, 19);
            this.txtEditMain.Name = "txtEditMain";
            this.txtEditMain.Size = new System.Drawing.Size(224, 21);
            this.txtEditMain.TabIndex = 22;
            this.txtEditMain.TextChanged += new System.EventHandler(this.txtEditMain_TextChanged);
            this.txtEditMain.Validating += new System.ComponentModel.CancelEventHandler(this.txtEditMain_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "时间：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 21;
            this.label8.Text = "报表名";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 20;
            this.label3.Text = "line:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(156, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "列排序";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "行排序";
            // 
            // tbpReports
            // 
            this.tbpReports.Controls.Add(this.tbpSetting);
            this.tbpReports.Location = new System.Drawing.Point(196, 226);
            this.tbpReports.Name = "tbpReports";
            this.tbpReports.SelectedIndex = 0;
            this.tbpReports.Size = new System.Drawing.Size(306, 276);
            this.tbpReports.TabIndex = 10;
            // 
            // tbpSetting
            // 
            this.tbpSetting.Controls.Add(this.chkIsDefaultRotate);
            this.tbpSetting.Controls.Add(this.cboGenType);
            this.tbpSetting.Controls.Add(this.labelGenType);
            this.tbpSetting.Controls.Add(this.chkOption);
            this.tbpSetting.Controls.Add(this.chkEditEnableStateChange);
            this.tbpSetting.Location = new System.Drawing.Point(4, 22);
            this.tbpSetting.Name = "tbpSetting";
            this.tbpSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSetting.Size = new System.Drawing.Size(298, 250);
            this.tbpSetting.TabIndex = 0;
            this.tbpSetting.Text = "报表模型";
            this.tbpSetting.UseVisualStyleBackColor = true;
            // 
            // chkIsDefaultRotate
            // 
            this.chkIsDefaultRotate.AutoSize = true;
            this.chkIsDefaultRotate.Location = new System.Drawing.Point(205, 58);
            this.chkIsDefaultRotate.Name = "chkIsDefaultRotate";
            this.chkIsDefaultRotate.Size = new System.Drawing.Size(15, 14);
            this.chkIsDefaultRotate.TabIndex = 5;
            this.chkIsDefaultRotate.UseVisualStyleBackColor = true;
            // 
            // cboGenType
            // 
            this.cboGenType.FormattingEnabled = true;
            this.cboGenType.Items.AddRange(new object[] {
            "类型0",
            "类型1",
            "类型2",
            "类型3",
            "类型4",
            "选项0"});
            this.cboGenType.Location = new System.Drawing.Point(75, 55);
            this.cboGenType.Name = "cboGenType";
            this.cboGenType.Size = new System.Drawing.Size(121, 20);
            this.cboGenType.TabIndex = 4;
            this.cboGenType.Text = "类型0";
            this.cboGenType.SelectedIndexChanged += new System.EventHandler(this.cboGenType_SelectedIndexChanged);
            this.cboGenType.TextChanged += new System.EventHandler(this.cboGenType_TextChanged);
            // 
            // labelGenType
            // 
            this.labelGenType.AutoSize = true;
            this.labelGenType.Location = new System.Drawing.Point(10, 58);
            this.labelGenType.Name = "labelGenType";
            this.labelGenType.Size = new System.Drawing.Size(65, 12);
            this.labelGenType.TabIndex = 3;
            this.labelGenType.Text = "生成类型：";
            // 
            // chkOption
            // 
            this.chkOption.AutoSize = true;
            this.chkOption.Location = new System.Drawing.Point(12, 32);
            this.chkOption.Name = "chkOption";
            this.chkOption.Size = new System.Drawing.Size(276, 16);
            this.chkOption.TabIndex = 2;
            this.chkOption.Text = "选项";
            this.chkOption.UseVisualStyleBackColor = true;
            // 
            // chkEditEnableStateChange
            // 
            this.chkEditEnableStateChange.AutoSize = true;
            this.chkEditEnableStateChange.Location = new System.Drawing.Point(12, 12);
            this.chkEditEnableStateChange.Name = "chkEditEnableStateChange";
            this.chkEditEnableStateChange.Size = new System.Drawing.Size(264, 16);
            this.chkEditEnableStateChange.TabIndex = 0;
            this.chkEditEnableStateChange.Text = "启用编辑";
            this.chkEditEnableStateChange.UseVisualStyleBackColor = true;
            // 
            // btnNew
            // 
            this.btnNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNew.Location = new System.Drawing.Point(424, 6);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 25);
            this.btnNew.TabIndex = 10;
            this.btnNew.Text = "添加";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnEditClass
            // 
            this.btnEditClass.Location = new System.Drawing.Point(348, 6);
            this.btnEditClass.Name = "btnEditClass";
            this.btnEditClass.Size = new System.Drawing.Size(75, 25);
            this.btnEditClass.TabIndex = 9;
            this.btnEditClass.Text = "class";
            this.btnEditClass.UseVisualStyleBackColor = true;
            this.btnEditClass.Click += new System.EventHandler(this.btnEditClass_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnNewClass);
            this.pnlMain.Controls.Add(this.btnExecute);
            this.pnlMain.Controls.Add(this.btnNew);
            this.pnlMain.Controls.Add(this.btnEditClass);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMain.Location = new System.Drawing.Point(0, 508);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(510, 39);
            this.pnlMain.TabIndex = 11;
            // 
            // btnNewClass
            // 
            this.btnNewClass.Location = new System.Drawing.Point(16, 8);
            this.btnNewClass.Name = "btnNewClass";
            this.btnNewClass.Size = new System.Drawing.Size(95, 23);
            this.btnNewClass.TabIndex = 12;
            this.btnNewClass.Text = "新建Class";
            this.btnNewClass.UseVisualStyleBackColor = true;
            this.btnNewClass.Click += new System.EventHandler(this.btnNewClass_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(40, 8);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(164, 23);
            this.btnExecute.TabIndex = 11;
            this.btnExecute.Text = "执行";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // frmDesigner
            // 
            this.AcceptButton = this.btnEditClass;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(510, 547);
            this.Controls.Add(this.pnlEditPanel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.tbpReports);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDesigner";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "生成表设计器";
            this.Load += new System.EventHandler(this.LayoutDesignerForm_Load);
            this.Shown += new System.EventHandler(this.LayoutDesignerForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popbtnTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlEditPanel)).EndInit();
            this.pnlEditPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectSeq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeq)).EndInit();
            this.tbpReports.ResumeLayout(false);
            this.tbpSetting.ResumeLayout(false);
            this.tbpSetting.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
