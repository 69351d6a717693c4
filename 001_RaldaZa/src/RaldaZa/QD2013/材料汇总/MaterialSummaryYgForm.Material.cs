using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.材料汇总.Filter;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    // The members of the material summary page that its pieces and its commands call and that no
    // piece holds: the designer's controls, the data of the chosen filter node, and the page's
    // commands on the grid's context menu.
    partial class MaterialSummaryYgForm
    {
        private ContextMenuStrip clMenu;
        private TreeListBand bandClHz;

        // The commands of the grid's menu: (text, command). A command that reads the menu text
        // (MenuToolTipText) gets one item per choice: the material categories, the main-material
        // text and the supply method its command compares with.
        private static readonly string[][] MenuCommands =
        {
            new[] { AppString.Str7588, "材料汇总.锁定市场价" },
            new[] { "解除锁定", "材料汇总.锁定市场价" },
            new[] { "批量选h", "材料汇总.批量选择" },
            new[] { "批量取消选择", "材料汇总.批量选择" },
            new[] { "市场价设置", "材料汇总.市场价设置" },
            new[] { "市场价等于预算价", "材料汇总.市场价等于预算价" },
            new[] { "市场价等于信息价", "材料汇总.市场价等于信息价" },
            new[] { "市场价等于含税价", "材料汇总.市场价等于含税价" },
            new[] { "批量设置信息价", "材料汇总.批量设置信息价" },
            new[] { "批量载入信息价", "材料汇总.批量载入信息价" },
            new[] { "批量查看出处", "材料汇总.批量查看出处" },
            new[] { "成本分析", "材料汇总.成本分析" },
            new[] { "查询相关子目", "材料汇总.查询相关子目" },
            new[] { "机械一体化", "材料汇总.机械一体化" },
            new[] { ClUtils.RgClLb, "材料汇总.设置材料类别" },
            new[] { ClUtils.ClClLb, "材料汇总.设置材料类别" },
            new[] { ClUtils.JxClLb, "材料汇总.设置材料类别" },
            new[] { ClUtils.ZcClLb, "材料汇总.设置材料类别" },
            new[] { ClUtils.SbClLb, "材料汇总.设置材料类别" },
            new[] { RaldaZa.Framework.FWText.GetWord(377318), "材料汇总.设置主要材料" },
            new[] { "取消主要材料", "材料汇总.设置主要材料" },
            new[] { RaldaZa.Framework.FWText.GetWord(180640), "材料汇总.设置供应方式" },
        };

        private void InitializeComponent()
        {
            components = new Container();
            panelMain = new Panel { Dock = DockStyle.Fill };
            splitContainer1 = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 140 };
            treeViewFilter = new TreeView { Name = "treeViewFilter", Dock = DockStyle.Fill, HideSelection = false };
            treeListClHz = new cxTreeList { Name = "treeListClHz", Dock = DockStyle.Fill };
            toolStripMain = new ToolStrip();
            toolStripLabel1 = new ToolStripLabel { Visible = false };
            toolStripSeparator1 = new ToolStripSeparator { Visible = false };
            toolStripLabel2 = new ToolStripLabel { Visible = false };
            panel2 = new Panel { Dock = DockStyle.Bottom, Height = 160 };
            panel3 = new Panel();
            cxSplitter1 = new cxSplitter { Dock = DockStyle.Bottom };
            BottomToolStripPanel = new ToolStripPanel();
            TopToolStripPanel = new ToolStripPanel();
            RightToolStripPanel = new ToolStripPanel();
            LeftToolStripPanel = new ToolStripPanel();
            ContentPanel = new ToolStripContentPanel();
            repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            repositoryItemCheckEdit3 = new RepositoryItemCheckEdit();
            repositoryItemCheckEdit4 = new RepositoryItemCheckEdit();
            repositoryItemComboBox1 = new RepositoryItemComboBox();
            repositoryItemComboBox2 = new RepositoryItemComboBox();
            repositoryItemComboBox3 = new RepositoryItemComboBox();
            repositoryItemComboBox4 = new RepositoryItemComboBox();
            repositoryItemDateEdit1 = new RepositoryItemDateEdit();
            repositoryItemTextEdit1 = new RepositoryItemTextEdit();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            navBarGroup1 = new NavBarGroup();
            navBarGroup2 = new NavBarGroup();
            navBarItem1 = new NavBarItem();
            navBarItem2 = new NavBarItem();
            navBarItem3 = new NavBarItem();
            navBarItem4 = new NavBarItem();
            navBarItem5 = new NavBarItem();
            clMenu = new ContextMenuStrip(components);

            bandClHz = treeListClHz.AddBand(null, "工料机");
            foreach (string[] c in new[]
            {
                new[] { "Bh", "编码" }, new[] { "Mc", "名称" }, new[] { "Gg", "规格" }, new[] { "Dw", "单位" }, new[] { "LB", "类别" },
                new[] { "SL", "数量" }, new[] { "JJ", "预算价" }, new[] { "DJ", "市场价" }, new[] { "SHDJ", "含税价" },
                new[] { "XXJ", "信息价" }, new[] { "HJ", "合价" }, new[] { "Remark", "备注" },
            })
                treeListClHz.AddColumn(bandClHz, c[1], "", c[0], false, "默认", -1, true, 0);
            treeListClHz.ContextMenuStrip = clMenu;

            var btnColumnsSetting = new ToolStripButton("列设置");
            btnColumnsSetting.Click += btnColumnsSetting_Click;
            toolStripMain.Items.AddRange(new ToolStripItem[] { btnColumnsSetting, toolStripLabel1, toolStripSeparator1, toolStripLabel2 });

            splitContainer1.Panel1.Controls.Add(treeViewFilter);
            splitContainer1.Panel2.Controls.Add(treeListClHz);
            splitContainer1.Panel2.Controls.Add(toolStripMain);
            panelMain.Controls.Add(splitContainer1);
            panelMain.Controls.Add(cxSplitter1);
            panelMain.Controls.Add(panel2);
            Controls.Add(panelMain);
            Text = "材料汇总";
        }

        // Nothing in the first commit says what else the page's creation rests on.
        private bool CanCreateView()
        {
            return true;
        }

        // The grid's handlers and its context menu of the page's commands.
        private void InitView()
        {
            treeListClHz.CustomNodeCellEdit += treeListClHz_GetCustomNodeCellEdit;
            treeListClHz.NodeCellStyle += treeListClHz_GetCustomNodeCellStyle;
            // The edit checks run when an editor is about to open.
            treeListClHz.ShowingEditor += treeListClHz_ValidatingEditor;
            treeListClHz.KeyDown += treeListClHz_KeyDown;
            treeListClHz.MouseClick += treeListClHz_MouseClick;
            // A focused material refreshes the shown extension tab.
            treeListClHz.FocusedNodeChanged += treeListClHz_BeforeFocusNode;
            // A focused cell of the adjustment-factor column gets the row's own choices.
            treeListClHz.OnQueryCellOptionsValue += treeListClHz_QueryCellOptionsValue;
            repositoryItemComboBox3.Closed += m_comboBoxEdit_Closed;
            repositoryItemComboBox2.EditValueChanged += jgTzXs_EditValueChanged;
            toolStripMain.ItemClicked += btn隐藏列_ItemClick;
            treeViewFilter.AfterSelect += treeViewFilter_AfterSelect;
            foreach (string[] c in MenuCommands)
            {
                var item = new ToolStripMenuItem(c[0]) { Tag = c[1] };
                item.Click += ClMenu_Opened;
                clMenu.Items.Add(item);
            }
            clMenu.Items.Add(new ToolStripSeparator());
            clMenu.Items.Add(new ToolStripMenuItem("全部展开", null, tsmiExpandAll_Click));
            clMenu.Items.Add(new ToolStripMenuItem("全部展开并调整列宽", null, tsmiExpandAllBestFit_Click));
            BandControls(clMenu.Items);
        }

        private void treeViewFilter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            BandData();
            显示调差汇总数据();
        }

        private void treeListClHz_DoubleClick(object sender, EventArgs e)
        {
            if (treeListClHz.FocusedNode?.Tag is ClHzItem)
                InvokeAction("材料汇总.查询相关子目");
        }

        // The change marks (added, deleted, changed rows) are shown in the audit mode.
        private bool IsChangeMarkEnabled()
        {
            return JjCommon.IsShModel;
        }

        private bool IsEnterpriseLabel()
        {
            return AppSetting.开启企业数据;
        }

        private IDocumentWorkspace OpenedDocumentWorkspace => Workspace;

        private void SetItemFontSize(ToolStripItem item, int size)
        {
            item.Font = new Font(SystemFonts.MenuFont.FontFamily, size);
        }

        // The data of the chosen filter node.
        public FilterTreeItem GetDataModel() => SelectedFilterNode;

        private MaterialSummaryYgForm FormHelper => this;

        private FilterTreeItem GetCurrentYgDataModel() => GetDataModel();

        private MaterialSummaryYgForm ViewForm => this;

        private IBaseExpansionView GetCurrentExpansionView() => ActiveExpansionView;

        #region 材料汇总命令用到的

        /// <summary>材料汇总的表格（命令里的名字）</summary>
        public cxTreeList tlMain => treeListClHz;

        /// <summary>为真时只改当前目录的含量，否则改整个工程</summary>
        public bool OnlyCUpdateCurCatalog { get; set; }

        /// <summary>造价助手本次统计的单号</summary>
        public string on { get; set; } = "";

        public List<ClHzItem> LastTimeSelectList { get; set; } = new List<ClHzItem>();

        /// <summary>当前目录汇总出的全部工料机</summary>
        public List<ClHzItem> GetClHzList() => _clhzHelper.ClHzList;

        /// <summary>所选类别下的汇总行</summary>
        public IEnumerable<ClHzItem> GetMainDataSource() => GetDataModel()?.GetClHzList() ?? GetClHzList();

        public List<ClHzItem> GetCheckdItems() => GetMainDataSource().Where(i => i.IsChecked != 0).ToList();

        public List<ClHzItem> GetAllLoadedXxjHzCls() => GetClHzList().Where(i => !string.IsNullOrEmpty(i.XXJ_ID)).ToList();

        public void BandFilterData(Func<Element, bool> func)
        {
            ygBandHelper.Band(treeListClHz, GetMainDataSource().ToList(), 0L, func, true);
        }

        /// <summary>价格改了之后重算各行的合价并重画</summary>
        public void RefreshJgInfo()
        {
            foreach (ClHzItem i in GetClHzList())
                i.HJ = i.DJ * i.SL;
            treeListClHz.Refresh();
        }

        #endregion
    }

    static class MaterialSummaryYgExpansionViews
    {
        // The active expansion page re-reads its data when the chosen row changes.
        public static void TrigValueChanged(this IBaseExpansionView view) => view.RefreshData();
    }
}
