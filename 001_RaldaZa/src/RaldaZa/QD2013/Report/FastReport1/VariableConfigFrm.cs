/*
 * Shows two XML files from the FastReport system folder in a two-tab window and lets the user edit
 * them. The first tab lists the PrepareCalc.xml items as Var/Exp rows. The second tab shows the
 * VariableConfig.xml rules above that file's own Var/Exp items. Each tree reads and writes its
 * cells through get/set callbacks keyed on the column FieldName. Every write updates the item,
 * changes its backing XElement and saves the whole document to vsrcPath, which follows the
 * selected tab. A right-click menu on the last clicked tree inserts, appends or deletes the
 * focused element, saves the file, and for insert and append rebuilds every tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.Analyze;
using RaldaZa.QD2013.QDCommon;
using DevExpress.Utils;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public class VariableConfigFrm : Form
    {
        #region 常量
        /// <summary>
        /// Joined with QdPath.GetSystemFastReportPath() in LoadData to form dataSrcPath, the file
        /// shown on the first tab.
        /// </summary>
        private const string PrepareCalcFileName = "PrepareCalc.xml";
        private const string ConfigFileName = "VariableConfig.xml";
        /// <summary>
        /// Used both as a tab caption and as the value tabControl_SelectedIndexChanged compares
        /// against, so the two stay in step only while the captions come from these constants.
        /// </summary>
        private const string TabPrepareText = "Data preparation";
        private const string TabConfigText = "Variable configuration";
        /// <summary>
        /// The Var attribute given to elements created by Insert or Append in any tree except
        /// treeRule.
        /// </summary>
        private const string NewVariableValue = "NewVar";
        /// <summary>
        /// Shared by the Ljsd column definition and the case labels in both rule callbacks, so
        /// renaming it keeps all three in step.
        /// </summary>
        private const string LjsdColumnField = "Ljsd";
        private const string FixedColumnCaption = "No.";
        private const string TreeSkinName = "DevExpress Style";
        #endregion

        #region 字段
        private string dataSrcPath;

        /// <summary>
        /// Set on every mouse click in any of the three trees; the Insert, Append and Delete
        /// handlers act on this tree's focused node.
        /// </summary>
        private TreeList ActiveTreeList;

        private string configPath;
        /// <summary>
        /// The file every save writes to: dataSrcPath at start, then whichever path belongs to the
        /// selected tab.
        /// </summary>
        private string vsrcPath;

        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage tabPagePrepare;
        private TabPage tabPageConfig;
        private SplitContainer splitContainer;
        private RaldaZa.UIControl.cxTreeList treePrepare;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrepareVar;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colPrepareExp;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem menuInsert;
        private ToolStripMenuItem menuDelete;
        private RaldaZa.UIControl.cxTreeList treeConfigPrepare;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConfigVar;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colConfigExp;
        private ToolStripMenuItem menuAppend;
        private RaldaZa.UIControl.cxTreeList treeRule;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRuleGroup;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRuleName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRuleVar;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRuleMatch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRuleDw;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colRuleLjsd;
        #endregion

        #region ctor
        public VariableConfigFrm()
        {
            InitializeComponent();
            LoadData();
            // Must follow LoadData, because dataSrcPath is only assigned inside it; set earlier,
            // vsrcPath would be null.
            vsrcPath = dataSrcPath;
        }
        #endregion

        #region methods
        /** 加载数据准备结果与变量配置 */
        private void LoadData()
        {
            /** 自定义单击事件 */
            treePrepare.MouseClick += TreeList_MouseClick;
            treeConfigPrepare.MouseClick += TreeList_MouseClick;
            treeRule.MouseClick += TreeList_MouseClick;

            // The trees are emptied first because Insert and Append call LoadData again, and the
            // rows would otherwise be added twice.
            treePrepare.Nodes.Clear();
            treeConfigPrepare.Nodes.Clear();
            treeRule.Nodes.Clear();

            dataSrcPath = Path.Combine(QdPath.GetSystemFastReportPath(), PrepareCalcFileName);
            if (File.Exists(dataSrcPath))
            {
                // The Prepare tree gets its rows and cell callbacks only when the file exists;
                // otherwise it stays empty and has no callbacks.
                new AnalzeConfig(dataSrcPath).PrepareCalcItems.ForEach(AddPrepareItem);
                treePrepare.OnGetNodeValue = PrepareGetNodeValue;
                treePrepare.OnSetNodeValue = PrepareSetNodeValue;
            }

            configPath = Path.Combine(QdPath.GetSystemFastReportPath(), ConfigFileName);
            //配置文件未选时处理
            if (!File.Exists(configPath))
                return;
            // One parse of the config file feeds both lower trees: PrepareCalcItems go to
            // treeConfigPrepare and GsRuleList goes to treeRule.
            var config = new AnalzeConfig(this.configPath);
            var p = config.PrepareCalcItems;
            var g = config.GsRuleList;
            p.ForEach(AddConfigPrepareItem);
            g.ForEach(AddRuleItem);

            treeConfigPrepare.OnGetNodeValue = PrepareGetNodeValue;
            treeConfigPrepare.OnSetNodeValue = PrepareSetNodeValue;
            treeRule.OnGetNodeValue = RuleGetNodeValue;
            treeRule.OnSetNodeValue = RuleSetNodeValue;
        }

        /// <summary>
        /// Copies an edited rule cell into the GsRule property chosen by the column FieldName. It
        /// then writes the same value as an attribute of that name on the item's element and saves.
        /// For example, typing "A" in the Group column sets item.Group = "A" and kscGroup="A" on
        /// the element, then saves the root to vsrcPath.
        /// </summary>
        private void RuleSetNodeValue(object a, UIControl.SetNodeValueEventArgs e)
        {
            var c = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
            if (e.Node == null || c == null)
            {
                return;
            }

            {
                var item = e.NodeTagAs<GsRule>();
                if (item == null)
                {
                    return;
                }
                string exp = c.FieldName;
                switch (exp) 
                {
                    case "kscGroup":
                        item.Group = e.Val.ToStr();
                    break;
                    case "kscName":
                        item.Name = e.Val.ToStr();
                    break;
                    case "kscVar":
                        item.Var = e.Val.ToStr(); 
                    break;
                    case "kscMatch":
                        item.Match = e.Val.ToStr();
                    break;
                    case "kscDW":
                        item.Dw = e.Val.ToStr();
                    break;
                    case LjsdColumnField:
                        item.Ljsd = e.Val.ToStr();
                    break;
                }

                // The switch has no default case, so any non-null field name reaches
                // SetAttributeValue, which needs a name.
                if (c.FieldName == null)
                {
                    return;
                }
                var element = item.Element as XElement;
                if (element != null)
                    element.SetAttributeValue(c.FieldName, e.Val);

                // The topmost ancestor is saved so the whole document is written back, not just
                // the edited element.
                var root = GetRoot(item.Element as XElement);
                if (root != null)
                    root.Save(vsrcPath);
            }
        }

        /// <summary>
        /// The reverse of RuleSetNodeValue: fills e.Val from the GsRule property matching the
        /// column FieldName. An unmatched field name leaves e.Val unchanged.
        /// </summary>
        private void RuleGetNodeValue(object a, UIControl.GetNodeValueEventArgs e)
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn c = null;
            {
                c = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
            }
            var node = e.Node as TreeListNode;
            var tag = node != null ? node.Tag : null;
            if (tag == null || c == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(c.FieldName))
            {
                return;
            }
            {
                var item = e.NodeTagAs<GsRule>();
                if (item == null)
                {
                    return;
                }
                string exp = c.FieldName;

                switch (exp) 
                {
                    case "kscGroup":
                        e.Val = item.Group;
                    break;
                    case "kscName":
                        e.Val = item.Name;
                    break;
                    case "kscVar":
                        e.Val = item.Var;
                    break;
                    case "kscMatch":
                        e.Val = item.Match;
                    break;
                    case "kscDW":
                        e.Val = item.Dw;
                    break;
                    case LjsdColumnField:
                        e.Val = item.Ljsd;
                    break;
                }
            }
        }

        /** 右键弹出菜单 */
        private void TreeList_MouseClick(object a, MouseEventArgs b)
        {
            // Assigned before the button test, so a left click also selects which tree the menu
            // commands will use.
            ActiveTreeList = a as TreeList;

            /** 右键 */
            if (!b.Button.IsRight())
            {
                return;
            }

            if (ActiveTreeList != null)
            {
                // Closes any open cell editor before the menu appears, so the menu command does
                // not run while a cell is still being edited.
                ActiveTreeList.CloseEditor();
            }
            contextMenu.Show(ActiveTreeList, b.Location);
        }

        /// <summary>
        /// Handles only the Var and Exp columns, writing each to the item and to the attribute of
        /// the same name. Any other field returns before saving, so no file write happens.
        /// </summary>
        private void PrepareSetNodeValue(object a, UIControl.SetNodeValueEventArgs e)
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn c = null;
            {
                c = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
            }
            if (e.Node == null || c == null)
            {
                return;
            }

            {
                var item = e.NodeTagAs<PrepareCalcItem>();
                if (item == null)
                {
                    return;
                }

                var exp = c.FieldName;
                switch (exp) 
                {
                    case "Var":
                        item.Var = e.Val.ToStr();
                        if ((item.Element as XElement) != null)
                            (item.Element as XElement).SetAttributeValue("Var", e.Val);
                    break;
                    case "Exp":
                        item.Exp = e.Val.ToStr();
                        if ((item.Element as XElement) != null)
                            (item.Element as XElement).SetAttributeValue("Exp", e.Val);
                    break;
                    default:
                        return;
                }

                var root = FindRootForSave(item);
                if (root != null)
                    root.Save(vsrcPath);
            }
        }

        /// <summary>
        /// Finds the document root for a PrepareCalcItem through its element; returns null when the
        /// item has no XElement.
        /// </summary>
        private XElement FindRootForSave(PrepareCalcItem item)
        {
            return GetRoot(item.Element as XElement);
        }

        /// <summary>
        /// Walks Parent links up to the top element. For Item → Items → Root it returns Root; a
        /// detached element returns itself; null returns null.
        /// </summary>
        private XElement GetRoot(XElement a)
        {
            if (a == null)
            {
                /** 当前值为空 */
                return null;
            }
            if (a.Parent != null)
            {
                /** 递归 */
                return GetRoot(a.Parent);
            }
            return a;
        }

        /// <summary>
        /// Supplies the Var or Exp text of the node's PrepareCalcItem. It returns early when the
        /// node has no tag, no column or an empty field name.
        /// </summary>
        private void PrepareGetNodeValue(object a, UIControl.GetNodeValueEventArgs e)
        {
            var c = (DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column;
            var node = e.Node as TreeListNode;
            var tag = node != null ? node.Tag : null;
            if (tag == null || c == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(c.FieldName))
            {
                return;
            }

            var item = e.NodeTagAs<PrepareCalcItem>();
            if (item == null)
            {
                return;
            }
            switch (c.FieldName)
            {
                case "Var":
                    e.Val = item.Var;
                break;
                case "Exp":
                    e.Val = item.Exp;
                break;
            }
        }

        /** 在当前节点前插入 */
        private void menuInsert_Click(object a, EventArgs b)
        {
            XElement value = null;
            // The focused row is first tried as a PrepareCalcItem and then as a GsRule, so one
            // handler serves all three trees.
            var prepareItem = ActiveTreeList != null ? ActiveTreeList.FocusedNode.DataAs<PrepareCalcItem>() : null;
            if (prepareItem != null)
                value = prepareItem.Element as XElement;
            if (value == null)
            {
                var focusedItem = ActiveTreeList != null ? ActiveTreeList.FocusedNode.DataAs<GsRule>() : null;
                value = focusedItem != null ? focusedItem.Element as XElement : null;
            }

            var root = GetRoot(value);
            XName orgName = value?.Name ?? "";
            var item = new XElement(orgName);
            // Rule elements are created without attributes; Var/Exp elements start with
            // Var=NewVariableValue.
            if (ActiveTreeList != treeRule)
                item.SetAttributeValue("Var", NewVariableValue);
            if (value != null)
                value.AddBeforeSelf(item);

            if (root != null)
            {
                root.Save(vsrcPath);
            }
            // Both files are reloaded from disk so the new element shows up as a row in the right
            // place.
            LoadData();
        }

        /** 删除当前节点 */
        private void menuDelete_Click(object a, EventArgs b)
        {
            // Removes the focused element from its XML, saves, and then removes only the matching
            // tree row instead of reloading.
            XElement value = null;
            var prepareItem = ActiveTreeList != null ? ActiveTreeList.FocusedNode.DataAs<PrepareCalcItem>() : null;
            if (prepareItem != null)
                value = prepareItem.Element as XElement;
            if (value == null)
            {
                var focusedItem = ActiveTreeList != null ? ActiveTreeList.FocusedNode.DataAs<GsRule>() : null;
                value = focusedItem != null ? focusedItem.Element as XElement : null;
            }

            // The root is taken before Remove, because a removed element has no parent and GetRoot
            // would then return only the element itself.
            var root = GetRoot(value);
            if (value != null)
                value.Remove();
            if (root != null)
            {
                root.Save(vsrcPath);
            }

            if (ActiveTreeList != null && ActiveTreeList.FocusedNode != null)
            {
                ActiveTreeList.FocusedNode.Remove();
            }
        }

        /** 在末尾追加节点 */
        private void menuAppend_Click(object a, EventArgs b)
        {
            // Adds a new element with the focused element's name as the last child of that
            // element's parent, which puts it at the end of the same list. If the focused element
            // has no parent, nothing is added, but the file is still saved and reloaded.
            XElement value = null;
            var prepareItem = ActiveTreeList != null ? ActiveTreeList.FocusedNode.DataAs<PrepareCalcItem>() : null;
            if (prepareItem != null)
                value = prepareItem.Element as XElement;
            if (value == null)
            {
                var focusedItem = ActiveTreeList != null ? ActiveTreeList.FocusedNode.DataAs<GsRule>() : null;
                value = focusedItem != null ? focusedItem.Element as XElement : null;
            }

            var root = GetRoot(value);
            XName orgName = value?.Name ?? "";
            var item = new XElement(orgName);
            if (ActiveTreeList != treeRule)
                item.SetAttributeValue("Var", NewVariableValue);
            if (value != null)
            {
                var parent = value.Parent;
                if (parent != null)
                    parent.Add(item);
            }

            if (root != null)
            {
                root.Save(vsrcPath);
            }
            LoadData();
        }

        /** 切换页签时同步保存路径 */
        private void tabControl_SelectedIndexChanged(object a, EventArgs b)
        {
            // Picks the save path by comparing the selected tab's caption; a caption matching
            // neither constant leaves vsrcPath unchanged.
            var text = tabControl.SelectedTab.Text;
            if (text == TabPrepareText)
            {
                vsrcPath = dataSrcPath;
            }
            else if (text == TabConfigText)
            {
                vsrcPath = configPath;
            }
        }

        /** 添加数据准备结果 */
        private void AddPrepareItem(RaldaZa.QD2013.Model.Analyze.PrepareCalcItem item)
        {
            // Called once for each item read in LoadData and adds it to treePrepare with a null
            // parent.
            treePrepare.AppendObject(null, item);
        }

        /** 添加数据准备 */
        private void AddConfigPrepareItem(RaldaZa.QD2013.Model.Analyze.PrepareCalcItem item)
        {
            treeConfigPrepare.AppendObject(null, item);
        }

        /** 添加变量配置 */
        private void AddRuleItem(RaldaZa.QD2013.Model.Analyze.GsRule item)
        {
            treeRule.AppendObject(null, item);
        }

        /// <summary>
        /// Disposes the designer component container, which owns contextMenu, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Builds the tabs, the split panel, the three trees and the menu. Each column's FieldName
        /// set here is the key that the get/set callbacks switch on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePrepare = new System.Windows.Forms.TabPage();
            this.treePrepare = new RaldaZa.UIControl.cxTreeList();
            this.colPrepareVar = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrepareExp = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treeRule = new RaldaZa.UIControl.cxTreeList();
            this.colRuleGroup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRuleName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRuleVar = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRuleMatch = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRuleDw = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colRuleLjsd = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeConfigPrepare = new RaldaZa.UIControl.cxTreeList();
            this.colConfigVar = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colConfigExp = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppend = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl.SuspendLayout();
            this.tabPagePrepare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePrepare)).BeginInit();
            this.tabPageConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeRule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeConfigPrepare)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPagePrepare);
            this.tabControl.Controls.Add(this.tabPageConfig);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(797, 564);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPagePrepare
            // 
            this.tabPagePrepare.Controls.Add(this.treePrepare);
            this.tabPagePrepare.Location = new System.Drawing.Point(4, 22);
            this.tabPagePrepare.Name = "tabPagePrepare";
            this.tabPagePrepare.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePrepare.Size = new System.Drawing.Size(789, 538);
            this.tabPagePrepare.TabIndex = 0;
            this.tabPagePrepare.Text = TabPrepareText;
            this.tabPagePrepare.UseVisualStyleBackColor = true;
            // 
            // treePrepare
            // 
            this.treePrepare.AllowAutoBestFitRows = false;
            this.treePrepare.AllowCustomDrawColumnHeader = false;
            this.treePrepare.AllowCustomDrawIndicatorImage = false;
            this.treePrepare.AllowCustomDrawIndicatorText = true;
            this.treePrepare.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treePrepare.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treePrepare.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treePrepare.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treePrepare.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treePrepare.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treePrepare.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treePrepare.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treePrepare.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.treePrepare.Appearance.HorzLine.Options.UseBackColor = true;
            this.treePrepare.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treePrepare.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.treePrepare.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treePrepare.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treePrepare.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.treePrepare.Appearance.VertLine.Options.UseBackColor = true;
            this.treePrepare.BandPanelRowHeight = 18;
            this.treePrepare.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treePrepare.ChangeEditStateOnColHeaderClick = false;
            this.treePrepare.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPrepareVar,
            this.colPrepareExp});
            this.treePrepare.Cursor = System.Windows.Forms.Cursors.Default;
            this.treePrepare.CustomColorDictionary = null;
            this.treePrepare.CustomCursorOfColumnButton = false;
            this.treePrepare.CustomCursorOfRowIndicator = false;
            this.treePrepare.CustomDrawTreeLine = false;
            this.treePrepare.CustomNodeIndicator = true;
            this.treePrepare.DataSourcePlus = null;
            this.treePrepare.DecimalsColumns = null;
            this.treePrepare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePrepare.FixedColCaption = FixedColumnCaption;
            this.treePrepare.FixedNodeCellLine = true;
            this.treePrepare.HideButtonWhenEmptyItems = false;
            this.treePrepare.IndicatorWidth = 45;
            this.treePrepare.KeepAutoControlColumnVisible = false;
            this.treePrepare.LayoutName = null;
            this.treePrepare.Location = new System.Drawing.Point(3, 3);
            this.treePrepare.LookAndFeel.SkinName = TreeSkinName;
            this.treePrepare.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treePrepare.Name = "treePrepare";
            this.treePrepare.OnCustomDoubleClick = null;
            this.treePrepare.OnGetNodeValue = null;
            this.treePrepare.OnSetNodeValue = null;
            this.treePrepare.OptionsMenu.EnableColumnMenu = false;
            this.treePrepare.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treePrepare.OptionsSelection.KeepSelectedOnClick = false;
            this.treePrepare.OptionsSelection.MultiSelect = true;
            this.treePrepare.OptionsSelection.UseIndicatorForSelection = true;
            this.treePrepare.OptionsView.AutoWidth = false;
            this.treePrepare.OptionsView.ShowFirstLines = false;
            this.treePrepare.OptionsView.ShowRoot = false;
            this.treePrepare.RowHeight = 18;
            this.treePrepare.Size = new System.Drawing.Size(783, 532);
            this.treePrepare.TabIndex = 22;
            // 
            // colPrepareVar
            // 
            this.colPrepareVar.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrepareVar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrepareVar.Caption = "Variable name";
            this.colPrepareVar.FieldName = "Var";
            this.colPrepareVar.Name = "colPrepareVar";
            this.colPrepareVar.OptionsColumn.AllowSort = false;
            this.colPrepareVar.Visible = true;
            this.colPrepareVar.VisibleIndex = 0;
            this.colPrepareVar.Width = 235;
            // 
            // colPrepareExp
            // 
            this.colPrepareExp.AppearanceHeader.Options.UseTextOptions = true;
            this.colPrepareExp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPrepareExp.Caption = "Expression";
            this.colPrepareExp.FieldName = "Exp";
            this.colPrepareExp.Name = "colPrepareExp";
            this.colPrepareExp.OptionsColumn.AllowSort = false;
            this.colPrepareExp.Visible = true;
            this.colPrepareExp.VisibleIndex = 1;
            this.colPrepareExp.Width = 268;
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.splitContainer);
            this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageConfig.Size = new System.Drawing.Size(789, 538);
            this.tabPageConfig.TabIndex = 1;
            this.tabPageConfig.Text = TabConfigText;
            this.tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 3);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.treeRule);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.treeConfigPrepare);
            this.splitContainer.Size = new System.Drawing.Size(783, 532);
            this.splitContainer.SplitterDistance = 265;
            this.splitContainer.TabIndex = 0;
            // 
            // treeRule
            // 
            this.treeRule.AllowAutoBestFitRows = false;
            this.treeRule.AllowCustomDrawColumnHeader = false;
            this.treeRule.AllowCustomDrawIndicatorImage = false;
            this.treeRule.AllowCustomDrawIndicatorText = true;
            this.treeRule.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeRule.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treeRule.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeRule.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeRule.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeRule.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treeRule.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeRule.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeRule.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.treeRule.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeRule.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeRule.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.treeRule.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeRule.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeRule.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.treeRule.Appearance.VertLine.Options.UseBackColor = true;
            this.treeRule.BandPanelRowHeight = 18;
            this.treeRule.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeRule.ChangeEditStateOnColHeaderClick = false;
            this.treeRule.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colRuleGroup,
            this.colRuleName,
            this.colRuleVar,
            this.colRuleMatch,
            this.colRuleDw,
            this.colRuleLjsd});
            this.treeRule.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeRule.CustomColorDictionary = null;
            this.treeRule.CustomCursorOfColumnButton = false;
            this.treeRule.CustomCursorOfRowIndicator = false;
            this.treeRule.CustomDrawTreeLine = false;
            this.treeRule.CustomNodeIndicator = true;
            this.treeRule.DataSourcePlus = null;
            this.treeRule.DecimalsColumns = null;
            this.treeRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeRule.FixedColCaption = FixedColumnCaption;
            this.treeRule.FixedNodeCellLine = true;
            this.treeRule.HideButtonWhenEmptyItems = false;
            this.treeRule.IndicatorWidth = 45;
            this.treeRule.KeepAutoControlColumnVisible = false;
            this.treeRule.LayoutName = null;
            this.treeRule.Location = new System.Drawing.Point(0, 0);
            this.treeRule.LookAndFeel.SkinName = TreeSkinName;
            this.treeRule.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeRule.Name = "treeRule";
            this.treeRule.OnCustomDoubleClick = null;
            this.treeRule.OnGetNodeValue = null;
            this.treeRule.OnSetNodeValue = null;
            this.treeRule.OptionsMenu.EnableColumnMenu = false;
            this.treeRule.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeRule.OptionsSelection.KeepSelectedOnClick = false;
            this.treeRule.OptionsSelection.MultiSelect = true;
            this.treeRule.OptionsSelection.UseIndicatorForSelection = true;
            this.treeRule.OptionsView.AutoWidth = false;
            this.treeRule.OptionsView.ShowFirstLines = false;
            this.treeRule.OptionsView.ShowRoot = false;
            this.treeRule.RowHeight = 18;
            this.treeRule.Size = new System.Drawing.Size(783, 265);
            this.treeRule.TabIndex = 24;
            // 
            // colRuleGroup
            // 
            this.colRuleGroup.AppearanceHeader.Options.UseTextOptions = true;
            this.colRuleGroup.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRuleGroup.Caption = "Group";
            this.colRuleGroup.FieldName = "kscGroup";
            this.colRuleGroup.Name = "colRuleGroup";
            this.colRuleGroup.OptionsColumn.AllowSort = false;
            this.colRuleGroup.Visible = true;
            this.colRuleGroup.VisibleIndex = 0;
            this.colRuleGroup.Width = 112;
            // 
            // colRuleName
            // 
            this.colRuleName.AppearanceHeader.Options.UseTextOptions = true;
            this.colRuleName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRuleName.Caption = "Variable name";
            this.colRuleName.FieldName = "kscName";
            this.colRuleName.Name = "colRuleName";
            this.colRuleName.OptionsColumn.AllowSort = false;
            this.colRuleName.Visible = true;
            this.colRuleName.VisibleIndex = 1;
            this.colRuleName.Width = 123;
            // 
            // colRuleVar
            // 
            this.colRuleVar.AppearanceHeader.Options.UseTextOptions = true;
            this.colRuleVar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRuleVar.Caption = "Variable";
            this.colRuleVar.FieldName = "kscVar";
            this.colRuleVar.Name = "colRuleVar";
            this.colRuleVar.OptionsColumn.AllowSort = false;
            this.colRuleVar.Visible = true;
            this.colRuleVar.VisibleIndex = 2;
            this.colRuleVar.Width = 86;
            // 
            // colRuleMatch
            // 
            this.colRuleMatch.AppearanceHeader.Options.UseTextOptions = true;
            this.colRuleMatch.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRuleMatch.Caption = "Match";
            this.colRuleMatch.FieldName = "kscMatch";
            this.colRuleMatch.Name = "colRuleMatch";
            this.colRuleMatch.OptionsColumn.AllowSort = false;
            this.colRuleMatch.Visible = true;
            this.colRuleMatch.VisibleIndex = 3;
            this.colRuleMatch.Width = 205;
            // 
            // colRuleDw
            // 
            this.colRuleDw.AppearanceHeader.Options.UseTextOptions = true;
            this.colRuleDw.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRuleDw.Caption = "Unit";
            this.colRuleDw.FieldName = "kscDW";
            this.colRuleDw.Name = "colRuleDw";
            this.colRuleDw.OptionsColumn.AllowSort = false;
            this.colRuleDw.Visible = true;
            this.colRuleDw.VisibleIndex = 4;
            // 
            // colRuleLjsd
            // 
            this.colRuleLjsd.AppearanceHeader.Options.UseTextOptions = true;
            this.colRuleLjsd.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRuleLjsd.Caption = "Ljsd";
            this.colRuleLjsd.FieldName = LjsdColumnField;
            this.colRuleLjsd.Name = "colRuleLjsd";
            this.colRuleLjsd.OptionsColumn.AllowSort = false;
            this.colRuleLjsd.Visible = true;
            this.colRuleLjsd.VisibleIndex = 5;
            this.colRuleLjsd.Width = 76;
            // 
            // treeConfigPrepare
            // 
            this.treeConfigPrepare.AllowAutoBestFitRows = false;
            this.treeConfigPrepare.AllowCustomDrawColumnHeader = false;
            this.treeConfigPrepare.AllowCustomDrawIndicatorImage = false;
            this.treeConfigPrepare.AllowCustomDrawIndicatorText = true;
            this.treeConfigPrepare.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeConfigPrepare.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.treeConfigPrepare.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeConfigPrepare.Appearance.FocusedRow.Options.UseForeColor = true;
            this.treeConfigPrepare.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeConfigPrepare.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.treeConfigPrepare.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeConfigPrepare.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.treeConfigPrepare.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.treeConfigPrepare.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeConfigPrepare.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.treeConfigPrepare.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.treeConfigPrepare.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeConfigPrepare.Appearance.SelectedRow.Options.UseForeColor = true;
            this.treeConfigPrepare.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.treeConfigPrepare.Appearance.VertLine.Options.UseBackColor = true;
            this.treeConfigPrepare.BandPanelRowHeight = 18;
            this.treeConfigPrepare.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeConfigPrepare.ChangeEditStateOnColHeaderClick = false;
            this.treeConfigPrepare.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colConfigVar,
            this.colConfigExp});
            this.treeConfigPrepare.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeConfigPrepare.CustomColorDictionary = null;
            this.treeConfigPrepare.CustomCursorOfColumnButton = false;
            this.treeConfigPrepare.CustomCursorOfRowIndicator = false;
            this.treeConfigPrepare.CustomDrawTreeLine = false;
            this.treeConfigPrepare.CustomNodeIndicator = true;
            this.treeConfigPrepare.DataSourcePlus = null;
            this.treeConfigPrepare.DecimalsColumns = null;
            this.treeConfigPrepare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeConfigPrepare.FixedColCaption = FixedColumnCaption;
            this.treeConfigPrepare.FixedNodeCellLine = true;
            this.treeConfigPrepare.HideButtonWhenEmptyItems = false;
            this.treeConfigPrepare.IndicatorWidth = 45;
            this.treeConfigPrepare.KeepAutoControlColumnVisible = false;
            this.treeConfigPrepare.LayoutName = null;
            this.treeConfigPrepare.Location = new System.Drawing.Point(0, 0);
            this.treeConfigPrepare.LookAndFeel.SkinName = TreeSkinName;
            this.treeConfigPrepare.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeConfigPrepare.Name = "treeConfigPrepare";
            this.treeConfigPrepare.OnCustomDoubleClick = null;
            this.treeConfigPrepare.OnGetNodeValue = null;
            this.treeConfigPrepare.OnSetNodeValue = null;
            this.treeConfigPrepare.OptionsMenu.EnableColumnMenu = false;
            this.treeConfigPrepare.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeConfigPrepare.OptionsSelection.KeepSelectedOnClick = false;
            this.treeConfigPrepare.OptionsSelection.MultiSelect = true;
            this.treeConfigPrepare.OptionsSelection.UseIndicatorForSelection = true;
            this.treeConfigPrepare.OptionsView.AutoWidth = false;
            this.treeConfigPrepare.OptionsView.ShowFirstLines = false;
            this.treeConfigPrepare.OptionsView.ShowRoot = false;
            this.treeConfigPrepare.RowHeight = 18;
            this.treeConfigPrepare.Size = new System.Drawing.Size(783, 263);
            this.treeConfigPrepare.TabIndex = 23;
            // 
            // colConfigVar
            // 
            this.colConfigVar.AppearanceHeader.Options.UseTextOptions = true;
            this.colConfigVar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colConfigVar.Caption = "Variable name";
            this.colConfigVar.FieldName = "Var";
            this.colConfigVar.Name = "colConfigVar";
            this.colConfigVar.OptionsColumn.AllowSort = false;
            this.colConfigVar.Visible = true;
            this.colConfigVar.VisibleIndex = 0;
            this.colConfigVar.Width = 235;
            // 
            // colConfigExp
            // 
            this.colConfigExp.AppearanceHeader.Options.UseTextOptions = true;
            this.colConfigExp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colConfigExp.Caption = "Expression";
            this.colConfigExp.FieldName = "Exp";
            this.colConfigExp.Name = "colConfigExp";
            this.colConfigExp.OptionsColumn.AllowSort = false;
            this.colConfigExp.Visible = true;
            this.colConfigExp.VisibleIndex = 1;
            this.colConfigExp.Width = 268;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInsert,
            this.menuAppend,
            this.menuDelete});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(101, 70);
            // 
            // menuInsert
            // 
            this.menuInsert.Name = "menuInsert";
            this.menuInsert.Size = new System.Drawing.Size(100, 22);
            this.menuInsert.Text = "Insert";
            this.menuInsert.Click += new System.EventHandler(this.menuInsert_Click);
            // 
            // menuAppend
            // 
            this.menuAppend.Name = "menuAppend";
            this.menuAppend.Size = new System.Drawing.Size(100, 22);
            this.menuAppend.Text = "Append";
            this.menuAppend.Click += new System.EventHandler(this.menuAppend_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(100, 22);
            this.menuDelete.Text = "Delete";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // VariableConfigFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 564);
            this.Controls.Add(this.tabControl);
            this.Name = "VariableConfigFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Variable configuration";
            this.tabControl.ResumeLayout(false);
            this.tabPagePrepare.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treePrepare)).EndInit();
            this.tabPageConfig.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeRule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeConfigPrepare)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
