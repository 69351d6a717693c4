/*
 * Builds the control tree of a fixed-size new-project dialog. A left panel holds an OutlookBar,
 * and a right panel holds a two-page tab control above a bottom button bar. The event handlers
 * wired here are methods of the same partial class.
 */
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.WorkSpace;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
	public partial class NewProjectFrm_cq : Form
	{
		/// <summary>
		/// Each container suspends layout before its children are added and docked, and resumes it
		/// at the end, so docking is computed once. Enter triggers btnNext (AcceptButton), and Esc
		/// triggers btnQuit (CancelButton).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(NewProjectFrm_cq));
			this.panel3 = new Panel();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.cboStandardYear = new ComboBox();
			this.cboBillMaker = new ComboBox();
			this.cboDesigner = new ComboBox();
			this.lblBillMaker = new Label();
			this.txtTaskName = new ComboBox();
			this.txtBqbs = new TextBox();
			this.panelLine1 = new Panel();
			this.txtProjectName = new TextBox();
			this.cboProjectType = new ComboBox();
			this.cboStandard = new ComboBox();
			this.txtEngLocation = new ComboBox();
			this.cboProjectKind = new ComboBox();
			this.txtCountName = new ComboBox();
			this.cboProjectGrade = new ComboBox();
			this.panelLine2 = new Panel();
			this.lblTitle = new Label();
			this.cboRelationalUnit_Construction = new ComboBox();
			this.lblBQBS = new Label();
			this.lblProjectName = new Label();
			this.lblEngLocation = new Label();
			this.lblProjectType = new Label();
			this.lblDesigner = new Label();
			this.lblTaskName = new Label();
			this.lblStandard = new Label();
			this.lblConstructionName = new Label();
			this.lblProjectKind = new Label();
			this.lblProjectGrade = new Label();
			this.lblRelationalUnit_Construction = new Label();
			this.tabPage2 = new TabPage();
			this.imageList1 = new ImageList(this.components);
			this.panel2 = new Panel();
			this.btnQuit = new Button();
			this.btnNext = new Button();
			this.btnSetting = new Button();
			this.btnBack = new Button();
			this.panel4 = new Panel();
			this.outlookBar1 = new OutlookBar();
			this.panel1 = new Panel();
			this.panel5 = new Panel();
			this.gkTzCtrl1 = new GkTzCtrl();
			this.panel3.SuspendLayout();
			(this.tabControl1).SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.tabControl1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(481, 330);
			this.panel3.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(481, 330);
			this.tabControl1.TabIndex = 32;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.cboStandardYear);
			this.tabPage1.Controls.Add(this.cboBillMaker);
			this.tabPage1.Controls.Add(this.cboDesigner);
			this.tabPage1.Controls.Add(this.lblBillMaker);
			this.tabPage1.Controls.Add(this.txtTaskName);
			this.tabPage1.Controls.Add(this.txtBqbs);
			this.tabPage1.Controls.Add(this.panelLine1);
			this.tabPage1.Controls.Add(this.txtProjectName);
			this.tabPage1.Controls.Add(this.cboProjectType);
			this.tabPage1.Controls.Add(this.cboStandard);
			this.tabPage1.Controls.Add(this.txtEngLocation);
			this.tabPage1.Controls.Add(this.cboProjectKind);
			this.tabPage1.Controls.Add(this.txtCountName);
			this.tabPage1.Controls.Add(this.cboProjectGrade);
			this.tabPage1.Controls.Add(this.panelLine2);
			this.tabPage1.Controls.Add(this.lblTitle);
			this.tabPage1.Controls.Add(this.cboRelationalUnit_Construction);
			this.tabPage1.Controls.Add(this.lblBQBS);
			this.tabPage1.Controls.Add(this.lblProjectName);
			this.tabPage1.Controls.Add(this.lblEngLocation);
			this.tabPage1.Controls.Add(this.lblProjectType);
			this.tabPage1.Controls.Add(this.lblDesigner);
			this.tabPage1.Controls.Add(this.lblTaskName);
			this.tabPage1.Controls.Add(this.lblStandard);
			this.tabPage1.Controls.Add(this.lblConstructionName);
			this.tabPage1.Controls.Add(this.lblProjectKind);
			this.tabPage1.Controls.Add(this.lblProjectGrade);
			this.tabPage1.Controls.Add(this.lblRelationalUnit_Construction);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new Size(473, 304);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// cboStandardYear
			// 
			this.cboStandardYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStandardYear.FormattingEnabled = true;
			this.cboStandardYear.Location = new Point(160, 136);
			this.cboStandardYear.Name = "cboStandardYear";
			this.cboStandardYear.Size = new Size(72, 20);
			this.cboStandardYear.TabIndex = 7;
			this.cboStandardYear.SelectedIndexChanged += new EventHandler(this.cboStandardYear_SelectedIndexChanged);
			// 
			// cboBillMaker
			// 
			this.cboBillMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBillMaker.FormattingEnabled = true;
			this.cboBillMaker.Location = new Point(72, 108);
			this.cboBillMaker.Name = "cboBillMaker";
			this.cboBillMaker.Size = new Size(159, 20);
			this.cboBillMaker.TabIndex = 5;
			this.cboBillMaker.SelectedIndexChanged += new EventHandler(this.cboBillMaker_SelectedIndexChanged);
			// 
			// cboDesigner
			// 
			this.cboDesigner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDesigner.FormattingEnabled = true;
			this.cboDesigner.Location = new Point(72, 188);
			this.cboDesigner.Name = "cboDesigner";
			this.cboDesigner.Size = new Size(386, 20);
			this.cboDesigner.TabIndex = 12;
			this.cboDesigner.SelectedIndexChanged += new EventHandler(this.cboDesigner_SelectedIndexChanged);
			// 
			// lblBillMaker
			// 
			this.lblBillMaker.AutoSize = true;
			this.lblBillMaker.Location = new Point(12, 112);
			this.lblBillMaker.Name = "lblBillMaker";
			this.lblBillMaker.Size = new Size(53, 12);
			this.lblBillMaker.TabIndex = 9;
			this.lblBillMaker.Text = "编制办法";
			this.lblBillMaker.TextAlign = ContentAlignment.MiddleRight;
			// 
			// txtTaskName
			// 
			this.txtTaskName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtTaskName.FormattingEnabled = true;
			this.txtTaskName.Location = new Point(72, 214);
			this.txtTaskName.Name = "txtTaskName";
			this.txtTaskName.Size = new Size(386, 20);
			this.txtTaskName.TabIndex = 13;
			// 
			// txtBqbs
			// 
			this.txtBqbs.Location = new Point(73, 9);
			this.txtBqbs.Name = "txtBqbs";
			this.txtBqbs.Size = new Size(386, 21);
			this.txtBqbs.TabIndex = 1;
			this.txtBqbs.Text = "";
			// 
			// panelLine1
			// 
			this.panelLine1.BackColor = SystemColors.ControlDark;
			this.panelLine1.Location = new Point(12, 40);
			this.panelLine1.Name = "panelLine1";
			this.panelLine1.Size = new Size(446, 3);
			this.panelLine1.TabIndex = 25;
			// 
			// txtProjectName
			// 
			this.txtProjectName.Location = new Point(72, 52);
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new Size(159, 21);
			this.txtProjectName.TabIndex = 2;
			// 
			// cboProjectType
			// 
			this.cboProjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjectType.FormattingEnabled = true;
			this.cboProjectType.Location = new Point(72, 80);
			this.cboProjectType.Name = "cboProjectType";
			this.cboProjectType.Size = new Size(159, 20);
			this.cboProjectType.TabIndex = 4;
			this.cboProjectType.SelectedIndexChanged += new EventHandler(this.cboProjectType_SelectedIndexChanged);
			// 
			// cboStandard
			// 
			this.cboStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStandard.FormattingEnabled = true;
			this.cboStandard.ItemHeight = 12;
			this.cboStandard.Location = new Point(72, 136);
			this.cboStandard.Name = "cboStandard";
			this.cboStandard.Size = new Size(84, 20);
			this.cboStandard.TabIndex = 6;
			this.cboStandard.SelectedIndexChanged += new EventHandler(this.cboStandard_SelectedIndexChanged);
			// 
			// txtEngLocation
			// 
			this.txtEngLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtEngLocation.FormattingEnabled = true;
			this.txtEngLocation.Location = new Point(72, 162);
			this.txtEngLocation.Name = "txtEngLocation";
			this.txtEngLocation.Size = new Size(386, 20);
			this.txtEngLocation.TabIndex = 11;
			// 
			// cboProjectKind
			// 
			this.cboProjectKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjectKind.FormattingEnabled = true;
			this.cboProjectKind.Location = new Point(304, 52);
			this.cboProjectKind.Name = "cboProjectKind";
			this.cboProjectKind.Size = new Size(154, 20);
			this.cboProjectKind.TabIndex = 3;
			// 
			// cboCountName
			// 
			this.txtCountName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.txtCountName.FormattingEnabled = true;
			this.txtCountName.Location = new Point(304, 108);
			this.txtCountName.Name = "cboCountName";
			this.txtCountName.Size = new Size(154, 20);
			this.txtCountName.TabIndex = 8;
			// 
			// cboProjectGrade
			// 
			this.cboProjectGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboProjectGrade.FormattingEnabled = true;
			this.cboProjectGrade.Location = new Point(304, 80);
			this.cboProjectGrade.Name = "cboProjectGrade";
			this.cboProjectGrade.Size = new Size(154, 20);
			this.cboProjectGrade.TabIndex = 26;
			this.cboProjectGrade.SelectedIndexChanged += new EventHandler(this.cboProjectGrade_SelectedIndexChanged);
			// 
			// panelLine2
			// 
			this.panelLine2.BackColor = SystemColors.ControlDark;
			this.panelLine2.Location = new Point(12, 248);
			this.panelLine2.Name = "panelLine2";
			this.panelLine2.Size = new Size(446, 3);
			this.panelLine2.TabIndex = 28;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font("宋体", 14.25f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.Location = new Point(68, 262);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(109, 19);
			this.lblTitle.TabIndex = 29;
			this.lblTitle.Text = "工程信息";
			// 
			// cboRelationalUnit_Construction
			// 
			this.cboRelationalUnit_Construction.FormattingEnabled = true;
			this.cboRelationalUnit_Construction.Items.AddRange(new object[] { "", "" });
			this.cboRelationalUnit_Construction.Location = new Point(304, 136);
			this.cboRelationalUnit_Construction.Name = "cboRelationalUnit_Construction";
			this.cboRelationalUnit_Construction.Size = new Size(154, 20);
			this.cboRelationalUnit_Construction.TabIndex = 31;
			this.cboRelationalUnit_Construction.Text = "";
			this.cboRelationalUnit_Construction.SelectedIndexChanged += new EventHandler(this.cboRelationalUnit_Construction_SelectedIndexChanged);
			// 
			// lblBQBS
			// 
			this.lblBQBS.AutoSize = true;
			this.lblBQBS.Location = new Point(12, 12);
			this.lblBQBS.Name = "lblBQBS";
			this.lblBQBS.Size = new Size(65, 12);
			this.lblBQBS.TabIndex = 1;
			this.lblBQBS.Text = "标准编号";
			// 
			// lblProjectName
			// 
			this.lblProjectName.AutoSize = true;
			this.lblProjectName.Location = new Point(12, 56);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new Size(65, 12);
			this.lblProjectName.TabIndex = 3;
			this.lblProjectName.Text = "工程名称";
			// 
			// lblEngLocation
			// 
			this.lblEngLocation.AutoSize = true;
			this.lblEngLocation.Location = new Point(12, 165);
			this.lblEngLocation.Name = "lblEngLocation";
			this.lblEngLocation.Size = new Size(65, 12);
			this.lblEngLocation.TabIndex = 15;
			this.lblEngLocation.Text = "工程地点";
			// 
			// lblProjectType
			// 
			this.lblProjectType.AutoSize = true;
			this.lblProjectType.Location = new Point(12, 84);
			this.lblProjectType.Name = "lblProjectType";
			this.lblProjectType.Size = new Size(65, 12);
			this.lblProjectType.TabIndex = 7;
			this.lblProjectType.Text = "工程类型";
			// 
			// lblDesigner
			// 
			this.lblDesigner.AutoSize = true;
			this.lblDesigner.Location = new Point(10, 191);
			this.lblDesigner.Name = "lblDesigner";
			this.lblDesigner.Size = new Size(65, 12);
			this.lblDesigner.TabIndex = 17;
			this.lblDesigner.Text = "制表员：";
			// 
			// lblTaskName
			// 
			this.lblTaskName.AutoSize = true;
			this.lblTaskName.Location = new Point(10, 217);
			this.lblTaskName.Name = "lblTaskName";
			this.lblTaskName.Size = new Size(65, 12);
			this.lblTaskName.TabIndex = 19;
			this.lblTaskName.Text = "任务名称";
			// 
			// lblStandard
			// 
			this.lblStandard.AutoSize = true;
			this.lblStandard.Location = new Point(12, 139);
			this.lblStandard.Name = "lblStandard";
			this.lblStandard.Size = new Size(65, 12);
			this.lblStandard.TabIndex = 11;
			this.lblStandard.Text = "";
			// 
			// lblConstructionName
			// 
			this.lblConstructionName.AutoSize = true;
			this.lblConstructionName.Location = new Point(240, 112);
			this.lblConstructionName.Name = "lblConstructionName";
			this.lblConstructionName.Size = new Size(65, 12);
			this.lblConstructionName.TabIndex = 13;
			this.lblConstructionName.Text = "精简工料";
			this.lblConstructionName.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblProjectKind
			// 
			this.lblProjectKind.AutoSize = true;
			this.lblProjectKind.Location = new Point(240, 56);
			this.lblProjectKind.Name = "lblProjectKind";
			this.lblProjectKind.Size = new Size(65, 12);
			this.lblProjectKind.TabIndex = 5;
			this.lblProjectKind.Text = "";
			this.lblProjectKind.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblProjectGrade
			// 
			this.lblProjectGrade.AutoSize = true;
			this.lblProjectGrade.Location = new Point(240, 84);
			this.lblProjectGrade.Name = "lblProjectGrade";
			this.lblProjectGrade.Size = new Size(65, 12);
			this.lblProjectGrade.TabIndex = 27;
			this.lblProjectGrade.Text = "";
			this.lblProjectGrade.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblRelationalUnit_Construction
			// 
			this.lblRelationalUnit_Construction.AutoSize = true;
			this.lblRelationalUnit_Construction.Location = new Point(240, 139);
			this.lblRelationalUnit_Construction.Name = "lblRelationalUnit_Construction";
			this.lblRelationalUnit_Construction.Size = new Size(65, 12);
			this.lblRelationalUnit_Construction.TabIndex = 30;
			this.lblRelationalUnit_Construction.Text = "施工单位：";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.gkTzCtrl1);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new Size(473, 387);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "info16.png");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnQuit);
			this.panel2.Controls.Add(this.btnNext);
			this.panel2.Controls.Add(this.btnSetting);
			this.panel2.Controls.Add(this.btnBack);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new Point(0, 330);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(481, 44);
			this.panel2.TabIndex = 1;
			// 
			// btnQuit
			// 
			this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnQuit.Location = new Point(376, 8);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new Size(83, 25);
			this.btnQuit.TabIndex = 15;
			this.btnQuit.Text = "取消";
			this.btnQuit.UseVisualStyleBackColor = true;
			this.btnQuit.Click += new EventHandler(this.btnQuit_Click);
			// 
			// btnNext
			// 
			this.btnNext.Location = new Point(288, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new Size(83, 25);
			this.btnNext.TabIndex = 14;
			this.btnNext.Text = "创建工程";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			// 
			// btnSetting
			// 
			this.btnSetting.Location = new Point(96, 8);
			this.btnSetting.Name = "btnSetting";
			this.btnSetting.Size = new Size(83, 25);
			this.btnSetting.TabIndex = 17;
			this.btnSetting.Text = "";
			this.btnSetting.UseVisualStyleBackColor = true;
			this.btnSetting.Click += new EventHandler(this.btnSetting_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new Point(8, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(83, 25);
			this.btnBack.TabIndex = 16;
			this.btnBack.Text = "";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.outlookBar1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(170, 366);
			this.panel4.TabIndex = 18;
			// 
			// outlookBar1
			// 
			this.outlookBar1.BackColor = SystemColors.Control;
			this.outlookBar1.ButtonHeight = 30;
			this.outlookBar1.Cursor = Cursors.Hand;
			this.outlookBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.outlookBar1.Font = new Font("宋体", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.outlookBar1.GradientBeginColor = SystemColors.Control;
			this.outlookBar1.GradientEndColor = SystemColors.Control;
			this.outlookBar1.HoverBeginColor = SystemColors.Control;
			this.outlookBar1.HoverEndColor = SystemColors.Control;
			this.outlookBar1.ItemBeginColor = SystemColors.Control;
			this.outlookBar1.ItemEndColor = SystemColors.Control;
			this.outlookBar1.Location = new Point(0, 0);
			this.outlookBar1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.outlookBar1.Name = "outlookBar1";
			this.outlookBar1.SelectedButton = null;
			this.outlookBar1.Size = new Size(170, 366);
			this.outlookBar1.TabIndex = 1;
			this.outlookBar1.ButtonClick += new OutlookBar.ButtonClickEventHandler(this.outlookBar1_ButtonClick);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new Point(174, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(481, 374);
			this.panel1.TabIndex = 19;
			// 
			// panel5
			// 
			this.panel5.AutoScroll = true;
			this.panel5.Controls.Add(this.panel4);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(170, 374);
			this.panel5.TabIndex = 20;
			// 
			// gkTzCtrl1
			// 
			this.gkTzCtrl1.CurGkTzList = null;
			this.gkTzCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gkTzCtrl1.Location = new Point(3, 3);
			this.gkTzCtrl1.Name = "gkTzCtrl1";
			this.gkTzCtrl1.Size = new Size(467, 381);
			this.gkTzCtrl1.TabIndex = 0;
			// 
			// NewProjectFrm_cq
			// 
			this.AcceptButton = this.btnNext;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnQuit;
			this.ClientSize = new Size(655, 374);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewProjectFrm_cq";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "新建工程";
			this.Load += new EventHandler(NewProjectFrm_Load);
			this.panel3.ResumeLayout(false);
			(this.tabControl1).ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Owns imageList1, which is constructed with this container.
		/// </summary>
		private IContainer components;

		private ImageList imageList1;

		private TabControl tabControl1;

		private TabPage tabPage2;

		private Panel panel1;

		private Label lblTitle;

		private Panel panel3;

		private Panel panel2;

		private Label lblBQBS;

		private TextBox txtBqbs;

		private Button btnQuit;

		private Button btnNext;

		private Button btnSetting;

		private Button btnBack;

		private TabPage tabPage1;

		private Panel panel4;

		private Panel panel5;

		private Panel panelLine1;

		private Panel panelLine2;

		private Label lblProjectType;

		private ComboBox cboProjectType;

		private ComboBox cboStandard;

		private ComboBox cboStandardYear;

		private Label lblStandard;

		private Label lblDesigner;

		private ComboBox cboDesigner;

		private Label lblBillMaker;

		private ComboBox cboBillMaker;

		private ComboBox txtCountName;

		private Label lblConstructionName;

		private Label lblProjectName;

		private TextBox txtProjectName;

		private ComboBox cboProjectKind;

		private Label lblProjectKind;

		private ComboBox cboProjectGrade;

		private Label lblProjectGrade;

		private ComboBox txtEngLocation;

		private Label lblEngLocation;

		private ComboBox cboRelationalUnit_Construction;

		private Label lblRelationalUnit_Construction;

		private ComboBox txtTaskName;

		private Label lblTaskName;

		private OutlookBar outlookBar1;

		/// <summary>
		/// Fills tabPage2, starting with a null CurGkTzList.
		/// </summary>
		private GkTzCtrl gkTzCtrl1;
	}
}
