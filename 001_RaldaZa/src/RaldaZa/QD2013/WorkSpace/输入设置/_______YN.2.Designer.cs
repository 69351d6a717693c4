namespace RaldaZa.QD2013.WorkSpace.输入设置
{
    partial class 工程属性窗体_YN
    {
        /// <summary>
        /// 必需的设计器变量。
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
            components = new System.ComponentModel.Container();
            xc_工程属性TreeList = new RaldaZa.UIControl.cxTreeList();
            treeList接口TreeList = new DevExpress.XtraTreeList.TreeList();
            treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tcl_工程信息 = new System.Windows.Forms.TabControl();
            tab_基本信息 = new System.Windows.Forms.TabPage();
            userLookAndFeel1 = new DevExpress.LookAndFeel.UserLookAndFeel(components);
            panel_工程状态 = new System.Windows.Forms.Panel();
            panel_工程类型 = new System.Windows.Forms.Panel();
            rb_新工程_状态 = new System.Windows.Forms.RadioButton();
            rb_完工_状态 = new System.Windows.Forms.RadioButton();
            rb_结算_状态 = new System.Windows.Forms.RadioButton();
            panel_投标方案 = new System.Windows.Forms.Panel();
            cb_投标方案 = new System.Windows.Forms.CheckBox();
            rb_生产项目_类型 = new System.Windows.Forms.RadioButton();
            rb_投标项目_类型 = new System.Windows.Forms.RadioButton();
            panel_定额章节显示 = new System.Windows.Forms.Panel();
            cb_定额章节显示 = new System.Windows.Forms.CheckBox();
            panel_不允许修改清单 = new System.Windows.Forms.Panel();
            cb_不允许修改清单 = new System.Windows.Forms.CheckBox();
            panel_允许砍量_PCPJ = new System.Windows.Forms.Panel();
            cb_允许砍量_PCPJ = new System.Windows.Forms.CheckBox();
            panel_默认为0_PC = new System.Windows.Forms.Panel();
            cb_默认为0_PC = new System.Windows.Forms.CheckBox();
            panel_PC并入清单 = new System.Windows.Forms.Panel();
            cb_PC并入清单 = new System.Windows.Forms.CheckBox();
            panel_PC定额材料明细 = new System.Windows.Forms.Panel();
            cb_PC定额材料明细 = new System.Windows.Forms.CheckBox();
            tab_取费方式 = new System.Windows.Forms.TabPage();
            tab_取费方式TreeList = new DevExpress.XtraTreeList.TreeList();
            treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            tab_含量 = new System.Windows.Forms.TabPage();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            扫描信息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)xc_工程属性TreeList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)treeList接口TreeList).BeginInit();
            tcl_工程信息.SuspendLayout();
            tab_基本信息.SuspendLayout();
            panel_工程状态.SuspendLayout();
            panel_工程类型.SuspendLayout();
            panel_投标方案.SuspendLayout();
            panel_定额章节显示.SuspendLayout();
            panel_不允许修改清单.SuspendLayout();
            panel_允许砍量_PCPJ.SuspendLayout();
            panel_默认为0_PC.SuspendLayout();
            panel_PC并入清单.SuspendLayout();
            panel_PC定额材料明细.SuspendLayout();
            tab_取费方式.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tab_取费方式TreeList).BeginInit();
            tab_含量.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // xc_工程属性TreeList
            // 
            xc_工程属性TreeList.CustomColorDictionary = null;
            xc_工程属性TreeList.CustomCursorOfColumnButton = true;
            xc_工程属性TreeList.CustomCursorOfRowIndicator = false;
            xc_工程属性TreeList.CustomDrawTreeLine = false;
            xc_工程属性TreeList.CustomNodeIndicator = false;
            xc_工程属性TreeList.DataSourcePlus = null;
            xc_工程属性TreeList.DecimalsColumns = null;
            xc_工程属性TreeList.FixedColCaption = null;
            xc_工程属性TreeList.FixedNodeCellLine = true;
            xc_工程属性TreeList.HideButtonWhenEmptyItems = false;
            xc_工程属性TreeList.KeepAutoControlColumnVisible = true;
            xc_工程属性TreeList.LayoutName = null;
            xc_工程属性TreeList.Location = new System.Drawing.Point(0, 0);
            xc_工程属性TreeList.OnCustomDoubleClick = null;
            // 
            // 
            // 
            xc_工程属性TreeList.LookAndFeel.LookAndFeel = userLookAndFeel1;
            xc_工程属性TreeList.Size = new System.Drawing.Size(480, 404);
            xc_工程属性TreeList.TabIndex = 1;
            // 
            // treeList接口TreeList
            // 
            treeList接口TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn1, treeListColumn3 });
            treeList接口TreeList.Location = new System.Drawing.Point(489, 54);
            treeList接口TreeList.Name = "treeList接口TreeList";
            treeList接口TreeList.OptionsBehavior.AutoNodeHeight = false;
            treeList接口TreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.Click;
            treeList接口TreeList.OptionsBehavior.ResizeNodes = true;
            treeList接口TreeList.OptionsMenu.EnableColumnMenu = false;
            treeList接口TreeList.OptionsView.AutoWidth = true;
            treeList接口TreeList.OptionsView.ShowFirstLines = false;
            treeList接口TreeList.RowHeight = 24;
            treeList接口TreeList.Size = new System.Drawing.Size(266, 404);
            treeList接口TreeList.TabIndex = 0;
            // 
            // treeListColumn1
            // 
            treeListColumn1.Caption = "属性";
            treeListColumn1.FieldName = "字段名";
            treeListColumn1.Name = "treeListColumn1";
            treeListColumn1.Visible = true;
            treeListColumn1.VisibleIndex = 0;
            treeListColumn1.Width = 107;
            // 
            // treeListColumn3
            // 
            treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            treeListColumn3.Caption = "设置";
            treeListColumn3.FieldName = "设置值";
            treeListColumn3.Name = "treeListColumn3";
            treeListColumn3.Visible = true;
            treeListColumn3.VisibleIndex = 1;
            treeListColumn3.Width = 149;
            // 
            // tcl_工程信息
            // 
            tcl_工程信息.Controls.Add(tab_基本信息);
            tcl_工程信息.Controls.Add(tab_取费方式);
            tcl_工程信息.Controls.Add(tab_含量);
            tcl_工程信息.Location = new System.Drawing.Point(9, 10);
            tcl_工程信息.Name = "tcl_工程信息";
            tcl_工程信息.SelectedIndex = 0;
            tcl_工程信息.Size = new System.Drawing.Size(493, 430);
            tcl_工程信息.TabIndex = 5;
            tcl_工程信息.SelectedIndexChanged += tcl_工程信息_SelectedIndexChanged;
            // 
            // tab_基本信息
            // 
            tab_基本信息.Controls.Add(panel_PC定额材料明细);
            tab_基本信息.Controls.Add(panel_PC并入清单);
            tab_基本信息.Controls.Add(panel_默认为0_PC);
            tab_基本信息.Controls.Add(panel_允许砍量_PCPJ);
            tab_基本信息.Controls.Add(panel_不允许修改清单);
            tab_基本信息.Controls.Add(panel_定额章节显示);
            tab_基本信息.Controls.Add(panel_投标方案);
            tab_基本信息.Controls.Add(panel_工程类型);
            tab_基本信息.Controls.Add(panel_工程状态);
            tab_基本信息.Controls.Add(xc_工程属性TreeList);
            tab_基本信息.Location = new System.Drawing.Point(4, 26);
            tab_基本信息.Name = "tab_基本信息";
            tab_基本信息.Padding = new System.Windows.Forms.Padding(3);
            tab_基本信息.Size = new System.Drawing.Size(485, 400);
            tab_基本信息.TabIndex = 0;
            tab_基本信息.Text = "基本信息";
            tab_基本信息.UseVisualStyleBackColor = true;
            // 
            // userLookAndFeel1
            // 
            userLookAndFeel1.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            userLookAndFeel1.UseDefaultLookAndFeel = false;
            // 
            // panel_工程状态
            // 
            panel_工程状态.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_工程状态.Controls.Add(rb_结算_状态);
            panel_工程状态.Controls.Add(rb_完工_状态);
            panel_工程状态.Controls.Add(rb_新工程_状态);
            panel_工程状态.Location = new System.Drawing.Point(3, 11);
            panel_工程状态.Name = "panel_工程状态";
            panel_工程状态.Size = new System.Drawing.Size(222, 35);
            panel_工程状态.TabIndex = 1;
            // 
            // panel_工程类型
            // 
            panel_工程类型.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_工程类型.Controls.Add(rb_投标项目_类型);
            panel_工程类型.Controls.Add(rb_生产项目_类型);
            panel_工程类型.Location = new System.Drawing.Point(3, 59);
            panel_工程类型.Name = "panel_工程类型";
            panel_工程类型.Size = new System.Drawing.Size(222, 35);
            panel_工程类型.TabIndex = 2;
            // 
            // rb_新工程_状态
            // 
            rb_新工程_状态.Checked = true;
            rb_新工程_状态.Location = new System.Drawing.Point(3, 4);
            rb_新工程_状态.Name = "rb_新工程_状态";
            rb_新工程_状态.Size = new System.Drawing.Size(64, 25);
            rb_新工程_状态.TabIndex = 4;
            rb_新工程_状态.TabStop = true;
            rb_新工程_状态.Text = "新工程";
            rb_新工程_状态.UseVisualStyleBackColor = true;
            rb_新工程_状态.CheckedChanged += rb_状态_CheckedChanged;
            // 
            // rb_完工_状态
            // 
            rb_完工_状态.Location = new System.Drawing.Point(72, 4);
            rb_完工_状态.Name = "rb_完工_状态";
            rb_完工_状态.Size = new System.Drawing.Size(64, 25);
            rb_完工_状态.TabIndex = 5;
            rb_完工_状态.Text = "完工";
            rb_完工_状态.UseVisualStyleBackColor = true;
            rb_完工_状态.CheckedChanged += rb_状态_CheckedChanged;
            // 
            // rb_结算_状态
            // 
            rb_结算_状态.Location = new System.Drawing.Point(143, 4);
            rb_结算_状态.Name = "rb_结算_状态";
            rb_结算_状态.Size = new System.Drawing.Size(64, 25);
            rb_结算_状态.TabIndex = 6;
            rb_结算_状态.Text = "结算";
            rb_结算_状态.UseVisualStyleBackColor = true;
            rb_结算_状态.CheckedChanged += rb_状态_CheckedChanged;
            // 
            // panel_投标方案
            // 
            panel_投标方案.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_投标方案.Controls.Add(cb_投标方案);
            panel_投标方案.Location = new System.Drawing.Point(3, 93);
            panel_投标方案.Name = "panel_投标方案";
            panel_投标方案.Size = new System.Drawing.Size(222, 35);
            panel_投标方案.TabIndex = 3;
            // 
            // cb_投标方案
            // 
            cb_投标方案.Checked = true;
            cb_投标方案.CheckState = System.Windows.Forms.CheckState.Checked;
            cb_投标方案.Location = new System.Drawing.Point(3, 5);
            cb_投标方案.Name = "cb_投标方案";
            cb_投标方案.Size = new System.Drawing.Size(104, 24);
            cb_投标方案.TabIndex = 0;
            cb_投标方案.Text = "投标方案";
            cb_投标方案.UseVisualStyleBackColor = true;
            cb_投标方案.CheckedChanged += cb_投标方案_CheckedChanged;
            // 
            // rb_生产项目_类型
            // 
            rb_生产项目_类型.Checked = true;
            rb_生产项目_类型.Location = new System.Drawing.Point(3, 3);
            rb_生产项目_类型.Name = "rb_生产项目_类型";
            rb_生产项目_类型.Size = new System.Drawing.Size(104, 25);
            rb_生产项目_类型.TabIndex = 4;
            rb_生产项目_类型.TabStop = true;
            rb_生产项目_类型.Text = "生产项目";
            rb_生产项目_类型.UseVisualStyleBackColor = true;
            rb_生产项目_类型.CheckedChanged += rb_类型_CheckedChanged;
            // 
            // rb_投标项目_类型
            // 
            rb_投标项目_类型.Location = new System.Drawing.Point(113, 3);
            rb_投标项目_类型.Name = "rb_投标项目_类型";
            rb_投标项目_类型.Size = new System.Drawing.Size(104, 25);
            rb_投标项目_类型.TabIndex = 5;
            rb_投标项目_类型.Text = "投标项目";
            rb_投标项目_类型.UseVisualStyleBackColor = true;
            rb_投标项目_类型.CheckedChanged += rb_类型_CheckedChanged;
            // 
            // panel_定额章节显示
            // 
            panel_定额章节显示.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_定额章节显示.Controls.Add(cb_定额章节显示);
            panel_定额章节显示.Location = new System.Drawing.Point(3, 133);
            panel_定额章节显示.Name = "panel_定额章节显示";
            panel_定额章节显示.Size = new System.Drawing.Size(222, 35);
            panel_定额章节显示.TabIndex = 3;
            // 
            // cb_定额章节显示
            // 
            cb_定额章节显示.Checked = true;
            cb_定额章节显示.CheckState = System.Windows.Forms.CheckState.Checked;
            cb_定额章节显示.Location = new System.Drawing.Point(3, 5);
            cb_定额章节显示.Name = "cb_定额章节显示";
            cb_定额章节显示.Size = new System.Drawing.Size(119, 25);
            cb_定额章节显示.TabIndex = 0;
            cb_定额章节显示.Text = "定额章节匹配";
            cb_定额章节显示.UseVisualStyleBackColor = true;
            cb_定额章节显示.CheckedChanged += cb_定额章节显示_CheckedChanged;
            // 
            // panel_不允许修改清单
            // 
            panel_不允许修改清单.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_不允许修改清单.Controls.Add(cb_不允许修改清单);
            panel_不允许修改清单.Location = new System.Drawing.Point(3, 167);
            panel_不允许修改清单.Name = "panel_不允许修改清单";
            panel_不允许修改清单.Size = new System.Drawing.Size(222, 35);
            panel_不允许修改清单.TabIndex = 6;
            // 
            // cb_不允许修改清单
            // 
            cb_不允许修改清单.Checked = true;
            cb_不允许修改清单.CheckState = System.Windows.Forms.CheckState.Checked;
            cb_不允许修改清单.Location = new System.Drawing.Point(3, 4);
            cb_不允许修改清单.Name = "cb_不允许修改清单";
            cb_不允许修改清单.Size = new System.Drawing.Size(125, 25);
            cb_不允许修改清单.TabIndex = 0;
            cb_不允许修改清单.Text = "不允许修改清单";
            cb_不允许修改清单.UseVisualStyleBackColor = true;
            cb_不允许修改清单.CheckedChanged += cb_不允许修改清单_CheckedChanged;
            // 
            // panel_允许砍量_PCPJ
            // 
            panel_允许砍量_PCPJ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_允许砍量_PCPJ.Controls.Add(cb_允许砍量_PCPJ);
            panel_允许砍量_PCPJ.Location = new System.Drawing.Point(258, 11);
            panel_允许砍量_PCPJ.Name = "panel_允许砍量_PCPJ";
            panel_允许砍量_PCPJ.Size = new System.Drawing.Size(222, 35);
            panel_允许砍量_PCPJ.TabIndex = 7;
            // 
            // cb_允许砍量_PCPJ
            // 
            cb_允许砍量_PCPJ.AutoSize = true;
            cb_允许砍量_PCPJ.Location = new System.Drawing.Point(3, 5);
            cb_允许砍量_PCPJ.Name = "cb_允许砍量_PCPJ";
            cb_允许砍量_PCPJ.Size = new System.Drawing.Size(112, 21);
            cb_允许砍量_PCPJ.TabIndex = 0;
            cb_允许砍量_PCPJ.Text = "允许砍量，PCPJ";
            cb_允许砍量_PCPJ.UseVisualStyleBackColor = true;
            cb_允许砍量_PCPJ.CheckedChanged += cb_允许砍量_PCPJ_CheckedChanged;
            // 
            // panel_默认为0_PC
            // 
            panel_默认为0_PC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_默认为0_PC.Controls.Add(cb_默认为0_PC);
            panel_默认为0_PC.Location = new System.Drawing.Point(258, 51);
            panel_默认为0_PC.Name = "panel_默认为0_PC";
            panel_默认为0_PC.Size = new System.Drawing.Size(222, 35);
            panel_默认为0_PC.TabIndex = 8;
            // 
            // cb_默认为0_PC
            // 
            cb_默认为0_PC.Location = new System.Drawing.Point(3, 4);
            cb_默认为0_PC.Name = "cb_默认为0_PC";
            cb_默认为0_PC.Size = new System.Drawing.Size(119, 25);
            cb_默认为0_PC.TabIndex = 0;
            cb_默认为0_PC.Text = "清单PC默认为0";
            cb_默认为0_PC.UseVisualStyleBackColor = true;
            cb_默认为0_PC.CheckedChanged += cb_默认为0_PC_CheckedChanged;
            // 
            // panel_PC并入清单
            // 
            panel_PC并入清单.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_PC并入清单.Controls.Add(cb_PC并入清单);
            panel_PC并入清单.Location = new System.Drawing.Point(258, 91);
            panel_PC并入清单.Name = "panel_PC并入清单";
            panel_PC并入清单.Size = new System.Drawing.Size(222, 35);
            panel_PC并入清单.TabIndex = 9;
            // 
            // cb_PC并入清单
            // 
            cb_PC并入清单.Location = new System.Drawing.Point(3, 4);
            cb_PC并入清单.Name = "cb_PC并入清单";
            cb_PC并入清单.Size = new System.Drawing.Size(119, 25);
            cb_PC并入清单.TabIndex = 0;
            cb_PC并入清单.Text = "PC并入清单";
            cb_PC并入清单.UseVisualStyleBackColor = true;
            // 
            // panel_PC定额材料明细
            // 
            panel_PC定额材料明细.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel_PC定额材料明细.Controls.Add(cb_PC定额材料明细);
            panel_PC定额材料明细.Location = new System.Drawing.Point(258, 131);
            panel_PC定额材料明细.Name = "panel_PC定额材料明细";
            panel_PC定额材料明细.Size = new System.Drawing.Size(222, 35);
            panel_PC定额材料明细.TabIndex = 9;
            // 
            // cb_PC定额材料明细
            // 
            cb_PC定额材料明细.Location = new System.Drawing.Point(3, 4);
            cb_PC定额材料明细.Name = "cb_PC定额材料明细";
            cb_PC定额材料明细.Size = new System.Drawing.Size(149, 25);
            cb_PC定额材料明细.TabIndex = 0;
            cb_PC定额材料明细.Text = "PC定额材料明细";
            cb_PC定额材料明细.UseVisualStyleBackColor = true;
            // 
            // tab_取费方式
            // 
            tab_取费方式.Controls.Add(tab_取费方式TreeList);
            tab_取费方式.Location = new System.Drawing.Point(4, 26);
            tab_取费方式.Name = "tab_取费方式";
            tab_取费方式.Padding = new System.Windows.Forms.Padding(3);
            tab_取费方式.Size = new System.Drawing.Size(485, 400);
            tab_取费方式.TabIndex = 1;
            tab_取费方式.Text = "取费方式";
            tab_取费方式.UseVisualStyleBackColor = true;
            // 
            // tab_取费方式TreeList
            // 
            tab_取费方式TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn2, treeListColumn4 });
            tab_取费方式TreeList.Location = new System.Drawing.Point(0, 0);
            tab_取费方式TreeList.Margin = new System.Windows.Forms.Padding(0);
            tab_取费方式TreeList.Name = "tab_取费方式TreeList";
            tab_取费方式TreeList.OptionsMenu.EnableColumnMenu = false;
            tab_取费方式TreeList.OptionsView.AutoWidth = true;
            tab_取费方式TreeList.OptionsView.ShowFirstLines = false;
            tab_取费方式TreeList.RowHeight = 24;
            tab_取费方式TreeList.Size = new System.Drawing.Size(485, 400);
            tab_取费方式TreeList.TabIndex = 1;
            // 
            // treeListColumn2
            // 
            treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            treeListColumn2.Caption = "取费类别";
            treeListColumn2.FieldName = "取费类别";
            treeListColumn2.Name = "treeListColumn2";
            treeListColumn2.Visible = true;
            treeListColumn2.VisibleIndex = 0;
            // 
            // treeListColumn4
            // 
            treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            treeListColumn4.Caption = "取费代号";
            treeListColumn4.FieldName = "取费代号";
            treeListColumn4.Name = "treeListColumn4";
            treeListColumn4.Visible = true;
            treeListColumn4.VisibleIndex = 1;
            // 
            // tab_含量
            // 
            tab_含量.Controls.Add(treeList接口TreeList);
            tab_含量.Location = new System.Drawing.Point(4, 26);
            tab_含量.Name = "tab_含量";
            tab_含量.Size = new System.Drawing.Size(485, 400);
            tab_含量.TabIndex = 2;
            tab_含量.Text = "属性再设置";
            tab_含量.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 扫描信息ToolStripMenuItem, 刷新ToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // 扫描信息ToolStripMenuItem
            // 
            扫描信息ToolStripMenuItem.Name = "扫描信息ToolStripMenuItem";
            扫描信息ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            扫描信息ToolStripMenuItem.Text = "扫描信息";
            扫描信息ToolStripMenuItem.Click += 扫描信息ToolStripMenuItem_Click;
            // 
            // 刷新ToolStripMenuItem
            // 
            刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            刷新ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            刷新ToolStripMenuItem.Text = "刷新";
            刷新ToolStripMenuItem.Click += 刷新ToolStripMenuItem_Click;
            // 
            // 工程属性窗体_YN
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(509, 441);
            Controls.Add(tcl_工程信息);
            Font = new System.Drawing.Font("宋体", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ForeColor = System.Drawing.Color.Blue;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "工程属性窗体_YN";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            FormClosed += 工程属性窗体_YN_FormClosed;
            ((System.ComponentModel.ISupportInitialize)xc_工程属性TreeList).EndInit();
            ((System.ComponentModel.ISupportInitialize)treeList接口TreeList).EndInit();
            tcl_工程信息.ResumeLayout(false);
            tab_基本信息.ResumeLayout(false);
            panel_工程状态.ResumeLayout(false);
            panel_工程类型.ResumeLayout(false);
            panel_投标方案.ResumeLayout(false);
            panel_定额章节显示.ResumeLayout(false);
            panel_不允许修改清单.ResumeLayout(false);
            panel_允许砍量_PCPJ.ResumeLayout(false);
            panel_允许砍量_PCPJ.PerformLayout();
            panel_默认为0_PC.ResumeLayout(false);
            panel_PC并入清单.ResumeLayout(false);
            panel_PC定额材料明细.ResumeLayout(false);
            tab_取费方式.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tab_取费方式TreeList).EndInit();
            tab_含量.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private RaldaZa.UIControl.cxTreeList xc_工程属性TreeList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 扫描信息ToolStripMenuItem;
        private DevExpress.XtraTreeList.TreeList treeList接口TreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.TabControl tcl_工程信息;
        private System.Windows.Forms.TabPage tab_基本信息;
        private System.Windows.Forms.TabPage tab_取费方式;
        private System.Windows.Forms.TabPage tab_含量;
        private DevExpress.XtraTreeList.TreeList tab_取费方式TreeList;
        private DevExpress.LookAndFeel.UserLookAndFeel userLookAndFeel1;
        private System.Windows.Forms.Panel panel_PC并入清单;
        private System.Windows.Forms.CheckBox cb_PC并入清单;
        private System.Windows.Forms.Panel panel_默认为0_PC;
        private System.Windows.Forms.CheckBox cb_默认为0_PC;
        private System.Windows.Forms.Panel panel_允许砍量_PCPJ;
        private System.Windows.Forms.CheckBox cb_允许砍量_PCPJ;
        private System.Windows.Forms.Panel panel_不允许修改清单;
        private System.Windows.Forms.CheckBox cb_不允许修改清单;
        private System.Windows.Forms.Panel panel_定额章节显示;
        private System.Windows.Forms.CheckBox cb_定额章节显示;
        private System.Windows.Forms.Panel panel_投标方案;
        private System.Windows.Forms.CheckBox cb_投标方案;
        private System.Windows.Forms.Panel panel_工程类型;
        private System.Windows.Forms.RadioButton rb_投标项目_类型;
        private System.Windows.Forms.RadioButton rb_生产项目_类型;
        private System.Windows.Forms.Panel panel_工程状态;
        private System.Windows.Forms.RadioButton rb_结算_状态;
        private System.Windows.Forms.RadioButton rb_完工_状态;
        private System.Windows.Forms.RadioButton rb_新工程_状态;
        private System.Windows.Forms.Panel panel_PC定额材料明细;
        private System.Windows.Forms.CheckBox cb_PC定额材料明细;
    }
}
