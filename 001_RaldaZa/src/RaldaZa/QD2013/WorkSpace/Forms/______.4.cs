/*
 * Builds the layout of an archive window: a tri-state tree view on the left, and on the right a
 * toolbar above a banded tree list. The tree list shows nine columns in seven bands. Most columns
 * are read-only; the fee checkbox, the export-status popup and the new-version multi-select combo
 * can be edited. Selecting in the left tree, moving focus in the tree list, closing or changing
 * the combo, clicking Save, and loading the form each go to a handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.CurrentVariable;
using RaldaZa.Framework.DataBase;
using RaldaZa.Framework.DataStructure;
using RaldaZa.Framework.UIBase;
using RaldaZa.Model;
using RaldaZa.QD2013.WorkSpace.Controls;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体 : Form
    {
        /// <summary>
        /// Layout stays suspended and the tree list and editors stay inside BeginInit/EndInit until
        /// every property is set. Docking runs from the last-added control back, so treeView1 takes
        /// the left edge before panel1 fills what remains. Inside the panel, toolStrip1 docks to
        /// the top before the tree list fills the area below it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(组价存档窗体));
            this.treeView1 = new RaldaZa.QD2013.WorkSpace.Controls.TriStateTreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cxTreeListPlus1 = new RaldaZa.UIControl.cxTreeListPlus();
            this.quifeimokuaiyingyongqingkuang = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.sffeiqu = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xuhao = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.changdileibie = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.zujiagongzuoqu = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.suozaidi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.wenjianming = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.gchlmch = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.excelexportgongchengliangxinxi = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.daochuzhuangtai = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.gongliaojixinxi = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.huoqufangshi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.hebinggongchengliangxinxi = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.xinbanben = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckedComboBoxEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.shifouchongji = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.jiubanben = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.qingdan = new RaldaZa.Framework.UIBase.ToolStripRadioButton();
            this.danweigongcheng = new RaldaZa.Framework.UIBase.ToolStripRadioButton();
            this.treeListBand4 = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.gongchengliangmingcheng = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.biaoji = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.fenbuhuafenyiju = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.yemaxinxi = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.index = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.zujiaxinxi = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.dinghengmokuaiyingyongqingkuang = new DevExpress.XtraTreeList.Columns.TreeListBand();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeListPlus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.ImageIndex = 1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 1;
            this.treeView1.Size = new System.Drawing.Size(215, 451);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TriStateTreeView_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cxTreeListPlus1);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(215, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 451);
            this.panel1.TabIndex = 5;
            // 
            // cxTreeListPlus1
            // 
            this.cxTreeListPlus1.AllowCopy = false;
            this.cxTreeListPlus1.AllowCut = false;
            this.cxTreeListPlus1.AllowDelete = true;
            this.cxTreeListPlus1.AllowEdit = true;
            this.cxTreeListPlus1.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.cxTreeListPlus1.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.cxTreeListPlus1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.cxTreeListPlus1.Appearance.FocusedCell.Options.UseForeColor = true;
            this.cxTreeListPlus1.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.cxTreeListPlus1.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.cxTreeListPlus1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.cxTreeListPlus1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.cxTreeListPlus1.Appearance.HeaderPanel.BackColor = System.Drawing.Color.White;
            this.cxTreeListPlus1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.cxTreeListPlus1.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.cxTreeListPlus1.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.cxTreeListPlus1.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.cxTreeListPlus1.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.cxTreeListPlus1.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.cxTreeListPlus1.Appearance.Row.Options.UseBackColor = true;
            this.cxTreeListPlus1.BandPanelRowHeight = 18;
            this.cxTreeListPlus1.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.quifeimokuaiyingyongqingkuang,
            this.xuhao,
            this.zujiagongzuoqu,
            this.wenjianming,
            this.excelexportgongchengliangxinxi,
            this.gongliaojixinxi,
            this.hebinggongchengliangxinxi});
            this.cxTreeListPlus1.CheckLevel = 0;
            this.cxTreeListPlus1.CheckRecursive = false;
            this.cxTreeListPlus1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.sffeiqu,
            this.changdileibie,
            this.suozaidi,
            this.gchlmch,
            this.daochuzhuangtai,
            this.huoqufangshi,
            this.shifouchongji,
            this.jiubanben,
            this.xinbanben});
            this.cxTreeListPlus1.Cursor = System.Windows.Forms.Cursors.Default;
            this.cxTreeListPlus1.DataSource = null;
            this.cxTreeListPlus1.DefaultExpandAll = false;
            this.cxTreeListPlus1.DeleteConfirm = false;
            this.cxTreeListPlus1.DisableRefresh = false;
            this.cxTreeListPlus1.DisplayRowNumber = true;
            this.cxTreeListPlus1.DisplayImageList = null;
            this.cxTreeListPlus1.DisplayStateImageList = null;
            this.cxTreeListPlus1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxTreeListPlus1.KeyFieldName = "";
            this.cxTreeListPlus1.ImmediateUpdate = true;
            this.cxTreeListPlus1.IncrementalSearch = false;
            this.cxTreeListPlus1.IndicatorWidth = 40;
            this.cxTreeListPlus1.IsReadOnly = false;
            this.cxTreeListPlus1.LinkedTreeList = null;
            this.cxTreeListPlus1.Location = new System.Drawing.Point(0, 25);
            this.cxTreeListPlus1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.cxTreeListPlus1.Name = "cxTreeListPlus1";
            this.cxTreeListPlus1.BeginUnboundLoad();
            this.cxTreeListPlus1.AppendNode(new object[9], -1);
            this.cxTreeListPlus1.AppendNode(new object[9], 0);
            this.cxTreeListPlus1.EndUnboundLoad();
            this.cxTreeListPlus1.OnFormatNodeValue = null;
            this.cxTreeListPlus1.OnGetNodeValue = null;
            this.cxTreeListPlus1.OnSetNodeValue = null;
            this.cxTreeListPlus1.OptionsBehavior.AllowExpandOnDblClick = false;
            this.cxTreeListPlus1.OptionsBehavior.AutoPopulateColumns = false;
            this.cxTreeListPlus1.OptionsBehavior.ResizeNodes = false;
            this.cxTreeListPlus1.OptionsBehavior.ShowToolTips = false;
            this.cxTreeListPlus1.OptionsMenu.EnableColumnMenu = false;
            this.cxTreeListPlus1.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
            this.cxTreeListPlus1.OptionsView.ShowHorzLines = false;
            this.cxTreeListPlus1.OptionsView.ShowVertLines = false;
            this.cxTreeListPlus1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckedComboBoxEdit1,
            this.repositoryItemPopupContainerEdit1});
            this.cxTreeListPlus1.RowHeight = 18;
            this.cxTreeListPlus1.Size = new System.Drawing.Size(932, 426);
            this.cxTreeListPlus1.TabIndex = 8;
            this.cxTreeListPlus1.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            this.cxTreeListPlus1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListPlus1_FocusedNodeChanged);
            // 
            // quifeimokuaiyingyongqingkuang
            // 
            this.quifeimokuaiyingyongqingkuang.AppearanceHeader.Options.UseTextOptions = true;
            this.quifeimokuaiyingyongqingkuang.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.quifeimokuaiyingyongqingkuang.Caption = "是否取费";
            this.quifeimokuaiyingyongqingkuang.Columns.Add(this.sffeiqu);
            this.quifeimokuaiyingyongqingkuang.Name = "quifeimokuaiyingyongqingkuang";
            this.quifeimokuaiyingyongqingkuang.Width = 70;
            // 
            // sffeiqu
            // 
            this.sffeiqu.Caption = "是否取费";
            this.sffeiqu.ColumnEdit = this.repositoryItemCheckEdit1;
            this.sffeiqu.FieldName = "ZHIfeiqufei";
            this.sffeiqu.MinWidth = 20;
            this.sffeiqu.Name = "ZHIfeiqufei";
            this.sffeiqu.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Boolean;
            this.sffeiqu.Visible = true;
            this.sffeiqu.VisibleIndex = 0;
            this.sffeiqu.Width = 20;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // xuhao
            // 
            this.xuhao.AppearanceHeader.Options.UseTextOptions = true;
            this.xuhao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.xuhao.Caption = "场地类别";
            this.xuhao.Columns.Add(this.changdileibie);
            this.xuhao.Name = "xuhao";
            this.xuhao.Width = 150;
            // 
            // changdileibie
            // 
            this.changdileibie.Caption = "场地类别";
            this.changdileibie.FieldName = "changdileibie";
            this.changdileibie.Name = "changdileibie";
            this.changdileibie.OptionsColumn.AllowEdit = false;
            this.changdileibie.OptionsColumn.ReadOnly = true;
            this.changdileibie.Visible = true;
            this.changdileibie.VisibleIndex = 1;
            this.changdileibie.Width = 104;
            // 
            // zujiagongzuoqu
            // 
            this.zujiagongzuoqu.AppearanceHeader.Options.UseTextOptions = true;
            this.zujiagongzuoqu.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.zujiagongzuoqu.Caption = "所在地";
            this.zujiagongzuoqu.Columns.Add(this.suozaidi);
            this.zujiagongzuoqu.Name = "zujiagongzuoqu";
            this.zujiagongzuoqu.Width = 181;
            // 
            // suozaidi
            // 
            this.suozaidi.Caption = "所在地";
            this.suozaidi.FieldName = "suozaidi";
            this.suozaidi.Name = "suozaidi";
            this.suozaidi.OptionsColumn.AllowEdit = false;
            this.suozaidi.OptionsColumn.ReadOnly = true;
            this.suozaidi.Visible = true;
            this.suozaidi.VisibleIndex = 2;
            this.suozaidi.Width = 181;
            // 
            // wenjianming
            // 
            this.wenjianming.AppearanceHeader.Options.UseTextOptions = true;
            this.wenjianming.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.wenjianming.Caption = "工程量名称";
            this.wenjianming.Columns.Add(this.gchlmch);
            this.wenjianming.Name = "wenjianming";
            this.wenjianming.Width = 53;
            // 
            // gchlmch
            // 
            this.gchlmch.AppearanceCell.Options.UseTextOptions = true;
            this.gchlmch.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gchlmch.Caption = "工程量名称";
            this.gchlmch.FieldName = "gongchengliangmingcheng";
            this.gchlmch.Name = "gongchengliangmingcheng";
            this.gchlmch.OptionsColumn.AllowEdit = false;
            this.gchlmch.OptionsColumn.ReadOnly = true;
            this.gchlmch.Visible = true;
            this.gchlmch.VisibleIndex = 3;
            this.gchlmch.Width = 48;
            // 
            // excelexportgongchengliangxinxi
            // 
            this.excelexportgongchengliangxinxi.AppearanceHeader.Options.UseTextOptions = true;
            this.excelexportgongchengliangxinxi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.excelexportgongchengliangxinxi.Caption = "导出状态";
            this.excelexportgongchengliangxinxi.Columns.Add(this.daochuzhuangtai);
            this.excelexportgongchengliangxinxi.Name = "excelexportgongchengliangxinxi";
            // 
            // daochuzhuangtai
            // 
            this.daochuzhuangtai.AppearanceHeader.Options.UseTextOptions = true;
            this.daochuzhuangtai.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.daochuzhuangtai.Caption = "导出状态";
            this.daochuzhuangtai.ColumnEdit = this.repositoryItemPopupContainerEdit1;
            this.daochuzhuangtai.FieldName = "ZHIexcelexportgongchengliangbiaoji";
            this.daochuzhuangtai.Name = "ZHIexcelexportgongchengliangbiaoji";
            this.daochuzhuangtai.Visible = true;
            this.daochuzhuangtai.VisibleIndex = 4;
            this.daochuzhuangtai.Width = 322;
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "suozaidi";
            // 
            // gongliaojixinxi
            // 
            this.gongliaojixinxi.AppearanceHeader.Options.UseTextOptions = true;
            this.gongliaojixinxi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gongliaojixinxi.Caption = "工料机信息";
            this.gongliaojixinxi.Columns.Add(this.huoqufangshi);
            this.gongliaojixinxi.Name = "gongliaojixinxi";
            // 
            // huoqufangshi
            // 
            this.huoqufangshi.AppearanceCell.Options.UseTextOptions = true;
            this.huoqufangshi.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.huoqufangshi.AppearanceHeader.Options.UseTextOptions = true;
            this.huoqufangshi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.huoqufangshi.Caption = "获取方式";
            this.huoqufangshi.FieldName = "ZHIgongliaojibanben";
            this.huoqufangshi.Name = "huoqufangshi";
            this.huoqufangshi.OptionsColumn.AllowEdit = false;
            this.huoqufangshi.OptionsColumn.ReadOnly = true;
            this.huoqufangshi.Visible = true;
            this.huoqufangshi.VisibleIndex = 5;
            this.huoqufangshi.Width = 72;
            // 
            // hebinggongchengliangxinxi
            // 
            this.hebinggongchengliangxinxi.AppearanceHeader.Options.UseTextOptions = true;
            this.hebinggongchengliangxinxi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hebinggongchengliangxinxi.Caption = "新版本";
            this.hebinggongchengliangxinxi.Columns.Add(this.xinbanben);
            this.hebinggongchengliangxinxi.Name = "hebinggongchengliangxinxi";
            // 
            // xinbanben
            // 
            this.xinbanben.Caption = "新版本";
            this.xinbanben.ColumnEdit = this.repositoryItemCheckedComboBoxEdit1;
            this.xinbanben.FieldName = "ZHIxinbanben";
            this.xinbanben.Name = "ZHIxinbanben";
            this.xinbanben.Visible = true;
            this.xinbanben.VisibleIndex = 6;
            this.xinbanben.Width = 213;
            // 
            // repositoryItemCheckedComboBoxEdit1
            // 
            this.repositoryItemCheckedComboBoxEdit1.AutoHeight = false;
            this.repositoryItemCheckedComboBoxEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemCheckedComboBoxEdit1.Name = "cl";
            this.repositoryItemCheckedComboBoxEdit1.SeparatorChar = ';';
            this.repositoryItemCheckedComboBoxEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.repositoryItemCheckedComboBoxEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.changdi_CloseUp);
            this.repositoryItemCheckedComboBoxEdit1.EditValueChanged += new System.EventHandler(this.changdi_EditValueChanged);
            // 
            // shifouchongji
            // 
            this.shifouchongji.AppearanceCell.Options.UseTextOptions = true;
            this.shifouchongji.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.shifouchongji.Caption = "是否重计";
            this.shifouchongji.FieldName = "ZHIchongji";
            this.shifouchongji.Name = "ZHIchongji";
            this.shifouchongji.OptionsColumn.AllowEdit = false;
            this.shifouchongji.OptionsColumn.ReadOnly = true;
            this.shifouchongji.Visible = true;
            this.shifouchongji.VisibleIndex = 5;
            this.shifouchongji.Width = 74;
            // 
            // jiubanben
            // 
            this.jiubanben.AppearanceCell.Options.UseTextOptions = true;
            this.jiubanben.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.jiubanben.Caption = "旧版本";
            this.jiubanben.FieldName = "ZHIjiubanben";
            this.jiubanben.Name = "ZHIjiubanben";
            this.jiubanben.OptionsColumn.AllowEdit = false;
            this.jiubanben.OptionsColumn.ReadOnly = true;
            this.jiubanben.Visible = true;
            this.jiubanben.VisibleIndex = 6;
            this.jiubanben.Width = 88;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.qingdan,
            this.danweigongcheng,
            this.saveToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(932, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // qingdan
            // 
            this.qingdan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qingdan.Name = "qingdan";
            this.qingdan.Size = new System.Drawing.Size(74, 22);
            this.qingdan.Text = "单位工程";
            // 
            // danweigongcheng
            // 
            this.danweigongcheng.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.danweigongcheng.Name = "danweigongcheng";
            this.danweigongcheng.Size = new System.Drawing.Size(50, 22);
            this.danweigongcheng.Text = "清单";
            // 
            // treeListBand4
            // 
            this.treeListBand4.Bands.AddRange(new DevExpress.XtraTreeList.Columns.TreeListBand[] {
            this.gongchengliangmingcheng});
            this.treeListBand4.Caption = "是否取费";
            this.treeListBand4.Name = "treeListBand4";
            // 
            // gongchengliangmingcheng
            // 
            this.gongchengliangmingcheng.AppearanceHeader.Options.UseTextOptions = true;
            this.gongchengliangmingcheng.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gongchengliangmingcheng.Caption = "是否取费";
            this.gongchengliangmingcheng.Name = "gongchengliangmingcheng";
            this.gongchengliangmingcheng.Width = 70;
            // 
            // biaoji
            // 
            this.biaoji.Name = "biaoji";
            // 
            // fenbuhuafenyiju
            // 
            this.fenbuhuafenyiju.Name = "fenbu(xiàng)huafenyiju";
            // 
            // yemaxinxi
            // 
            this.yemaxinxi.Name = "yemaxinxi";
            // 
            // index
            // 
            this.index.Name = "index";
            // 
            // zujiaxinxi
            // 
            this.zujiaxinxi.Name = "zujiaxinxi";
            // 
            // dinghengmokuaiyingyongqingkuang
            // 
            this.dinghengmokuaiyingyongqingkuang.Name = "dinghengmokuaiyingyongqingkuang";
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(36, 22);
            this.saveToolStripButton.Text = "保存";
            this.saveToolStripButton.Click += new System.EventHandler(this.保存组价_Click);
            // 
            // 组价存档窗体
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1147, 451);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeView1);
            this.Name = "组价存档窗体";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "组价存档窗体";
            this.Load += new System.EventHandler(this.组价存档窗体_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cxTreeListPlus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckedComboBoxEdit1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private ToolStripRadioButton qingdan;
        private ToolStripRadioButton danweigongcheng;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.Panel panel1;
        private TriStateTreeView treeView1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand xuhao;
        private DevExpress.XtraTreeList.Columns.TreeListBand index;
        private DevExpress.XtraTreeList.Columns.TreeListBand wenjianming;
        private DevExpress.XtraTreeList.Columns.TreeListBand gongchengliangmingcheng;
        private DevExpress.XtraTreeList.Columns.TreeListBand zujiagongzuoqu;
        private DevExpress.XtraTreeList.Columns.TreeListBand quifeimokuaiyingyongqingkuang;
        private DevExpress.XtraTreeList.Columns.TreeListBand hebinggongchengliangxinxi;
        private DevExpress.XtraTreeList.Columns.TreeListBand zujiaxinxi;
        private DevExpress.XtraTreeList.Columns.TreeListBand dinghengmokuaiyingyongqingkuang;
        private DevExpress.XtraTreeList.Columns.TreeListBand excelexportgongchengliangxinxi;
        private DevExpress.XtraTreeList.Columns.TreeListBand biaoji;
        private DevExpress.XtraTreeList.Columns.TreeListBand gongliaojixinxi;
        private DevExpress.XtraTreeList.Columns.TreeListBand fenbuhuafenyiju;
        private DevExpress.XtraTreeList.Columns.TreeListBand yemaxinxi;
        /// <summary>
        /// Cells bind by each column's FieldName. Two empty nodes are seeded unbound, the second a
        /// child of the first.
        /// </summary>
        private cxTreeListPlus cxTreeListPlus1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn sffeiqu;
        private DevExpress.XtraTreeList.Columns.TreeListColumn changdileibie;
        private DevExpress.XtraTreeList.Columns.TreeListColumn suozaidi;
        private DevExpress.XtraTreeList.Columns.TreeListColumn gchlmch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn daochuzhuangtai;
        private DevExpress.XtraTreeList.Columns.TreeListColumn huoqufangshi;
        private DevExpress.XtraTreeList.Columns.TreeListColumn shifouchongji;
        private DevExpress.XtraTreeList.Columns.TreeListColumn jiubanben;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xinbanben;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Checked items are joined into one text value with ';' between them.
        /// </summary>
        private RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
    }
}
