/*
 * Material summary document view that shows summary rows in a DevExpress tree list next to a
 * filter TreeView, a tab control of expansion views and a main tool strip. The constructor refuses
 * to build when CanCreateView() returns false; otherwise it creates the controls, wires the
 * double-click, owner-drawn filter nodes and row-indicator callbacks, and then calls InitView.
 * When IsChangeMarkEnabled() is true, each row indicator carries a +, - or * mark and a blue, red
 * or green colour taken from the row item's ShType. Read-only properties expose the selected
 * expansion tab, the checked tool button's tag and the selected filter item to the rest of the
 * view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using RaldaZa.QD2013.材料汇总.Filter;
using HorizontalAlignment = System.Windows.Forms.HorizontalAlignment;
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.QD2013.BLL;
using DevExpress.XtraNavBar;

// ReSharper disable once CheckNamespace

namespace RaldaZa.QD2013.材料汇总
{
    public partial class MaterialSummaryYgForm : BaseDocumentExpansionView, IElementSelector,
        IMaterialSummaryView
    {
        /// <summary>
        /// This is a separate instance from _clhzHelper below, so the two fields do not share one
        /// helper.
        /// </summary>
        private readonly ClHzHelper _clhzConfig=new ClHzHelper();
        private MaterialSummaryYgBandHelper _expandHelper;
        private Dictionary<int, TreeNode> CompleteNodes = new Dictionary<int, TreeNode>();
        private List<TreeListBand> _conditionBands = new List<TreeListBand>();
        private List<TreeListColumn> _conditionColumns = new List<TreeListColumn>();
        private string _filterText = string.Empty;
        private string _filterKey;
        private string _viewKey;
        private ToolStripItem _currentToolItem;
        private bool _isLoading;
        /// <summary>
        /// ActiveExpansionView reads this control's selected page. A page contributes a view only
        /// through its Tag.
        /// </summary>
        private XtraTabControl XtraTabExpansions;
        private ExpansionsBandHelper<XtraTabPage, XtraTabControl, IClhzViewExpansion> _expansionsHelper;
        private readonly List<ToolStripItem> _toolItems = new List<ToolStripItem>();
        private ToolStripComboBox _viewSelector;
        private readonly ClHzHelper _clhzHelper = new ClHzHelper();

        private IContainer components;
        private Panel panelMain;
        public cxTreeList treeListClHz;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private cxSplitter cxSplitter1;
        private TreeView treeViewFilter;
        private SplitContainer splitContainer1;
        private RepositoryItemComboBox repositoryItemComboBox3;
        private NavBarGroup navBarGroup1;
        private NavBarItem navBarItem1;
        private NavBarItem navBarItem2;
        private NavBarGroup navBarGroup2;
        private NavBarItem navBarItem3;
        private NavBarItem navBarItem4;
        private NavBarItem navBarItem5;
        private Panel panel2;
        private Panel panel3;
        private RepositoryItemComboBox repositoryItemComboBox4;
        private ToolStrip toolStripMain;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;

        #region 属性、方法

        private string _selectedFilterText;
        public string SelectedFilterText
        {
            get => _selectedFilterText;
            set => _selectedFilterText = value;
        }

        private string _menuToolTipText;
        public string MenuToolTipText { get=>_menuToolTipText; private set=>_menuToolTipText=value; }
        public cxTreeList OperatingTreeList => treeListClHz;
        /// <summary>
        /// Returns null both when no tab page is selected and when the selected page's Tag does not
        /// implement IBaseExpansionView.
        /// </summary>
        public IBaseExpansionView ActiveExpansionView
        {
            get
            {
                var p = XtraTabExpansions.SelectedTabPage;
                if (p == null)
                {
                    return null;
                }

                if (p.Tag is IBaseExpansionView view)
                {
                    return view;
                }

                return null;
            }
        }

        /// <summary>
        /// Scans toolStripMain in item order and uses the first checked ToolStripButton, so labels
        /// and separators are ignored. Returns null when nothing is checked. A non-string Tag on
        /// the checked button makes the cast throw.
        /// </summary>
        private string CheckedToolTag
        {
            get
            {
                var item = toolStripMain.Items.Cast<ToolStripItem>()
                    .FirstOrDefault(z => z is ToolStripButton button && button.Checked);
                if (item != null)
                {
                    return (string)item.Tag;
                }

                return null;
            }
        }

        /// <summary>
        /// Null when the filter tree has no selected node or when that node's Tag is not a
        /// FilterTreeItem.
        /// </summary>
        internal FilterTreeItem SelectedFilterNode
        {
            get
            {
                var tag = treeViewFilter.SelectedNode?.Tag;
                if (tag is FilterTreeItem item)
                {
                    return item;
                }

                return null;
            }
        }
        #endregion

        public MaterialSummaryYgForm()
        {
            // The check runs before InitializeComponent, so a refused view throws before any
            // control is created.
            if (!CanCreateView())
            {
                throw new Exception("The material summary view cannot be opened.");
            }

            // The three console lines timestamp the start, the end of control creation and the end
            // of InitView, which shows how long each startup phase takes.
            Console.WriteLine(string.Format("MaterialSummaryYgForm starting: {0}", DateTime.Now));
            InitializeComponent();
            Console.WriteLine(string.Format("MaterialSummaryYgForm components created: {0}", DateTime.Now));
            // These handlers can be attached only after InitializeComponent has created the
            // controls. They are in place before InitView runs.
            treeListClHz.DoubleClick += treeListClHz_DoubleClick;
            // DrawNode is raised only in an owner-draw mode. OwnerDrawText lets the handler below
            // draw only the text part of each node.
            treeViewFilter.DrawMode = TreeViewDrawMode.OwnerDrawText;
            treeViewFilter.DrawNode += _treeViewFilter_DrawNode;
            treeListClHz.OnGetIndicatorDrawedString = GetIndicatorText;
            treeListClHz.OnGetIndicatorDrawedColor = GetIndicatorColor;
            InitView();
            Console.WriteLine(string.Format("MaterialSummaryYgForm ready: {0}", DateTime.Now));
        }

        /// <summary>
        /// The colour starts as gray and stays gray when change marking is off, the node is null,
        /// its Tag is not a ClHzItem, or ShType is none of Add, Delete or Change.
        /// </summary>
        private Color GetIndicatorColor(TreeListNode node)
        {
            Color color = Color.Gray;
            if (!IsChangeMarkEnabled() || node == null)
            {
                return color;
            }

            var item = node.Tag as ClHzItem;
            if (item == null)
            {
                return color;
            }

            switch (item.ShType)
            {
                case ShType.Add:
                    color = Color.Blue;
                    break;
                case ShType.Delete:
                    color = Color.Red;
                    break;
                case ShType.Change:
                    color = Color.Green;
                    break;
            }

            return color;
        }

        /// <summary>
        /// Only selected nodes are painted here. Unselected nodes fall back to default drawing
        /// through DrawDefault.
        /// </summary>
        private void _treeViewFilter_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Nodes without their own font use the tree's font, so custom-drawn text matches the
            // default text.
            Font nodeFont = e.Node.NodeFont;
            if (nodeFont == null)
            {
                nodeFont = ((TreeView)sender).Font;
            }

            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                // The highlight fills the node's own bounds, while the text goes into e.Bounds
                // widened by 2 pixels on each side.
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Node.Bounds);
                e.Graphics.DrawString(e.Node.Text, nodeFont, Brushes.Black, Rectangle.Inflate(e.Bounds, 2, 0));
            }
            else
            {
                e.DrawDefault = true;
            }

            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen pen2 = new Pen(Color.Gray))
                {
                    pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    Rectangle bounds = e.Node.Bounds;
                    // GDI+ DrawRectangle covers width+1 by height+1 pixels. Shrinking by one keeps
                    // the dotted focus frame inside the node bounds.
                    bounds.Size = new Size(bounds.Width - 1, bounds.Height - 1);
                    e.Graphics.DrawRectangle(pen2, bounds);
                }
            }
        }

        /// <summary>
        /// Builds the row-indicator label from the node's 1-based visible index. With change
        /// marking off it is the bare number. With marking on, the item's Prefix goes in front of
        /// the number, and an Add, Delete or Change state replaces that with a sign. Example:
        /// visible index 4 gives "5", Prefix "A" gives "A5", and ShType.Add gives "+5".
        /// </summary>
        private string GetIndicatorText(TreeListNode node)
        {
            if (!IsChangeMarkEnabled())
            {
                return (treeListClHz.GetVisibleIndexByNode(node) + 1).ToString();
            }

            if (node == null)
            {
                return "";
            }

            // GetVisibleIndexByNode is zero-based, so one is added to number rows from 1.
            int index = treeListClHz.GetVisibleIndexByNode(node) + 1;
            // The item comes from the node's bound data here, while GetIndicatorColor reads
            // node.Tag.
            var item = node.DataAs<ClHzItem>();
            string text;
            if (item == null || string.IsNullOrEmpty(item.Prefix))
            {
                text = index.ToString();
            }
            else
            {
                text = string.Format("{0}{1}", item.Prefix, index);
            }

            if (item == null)
            {
                return text;
            }

            // A change state returns early with the sign and the bare index, so the prefix never
            // appears on marked rows.
            switch (item.ShType)
            {
                case ShType.Add:
                    return string.Format("+{0}", index);
                case ShType.Delete:
                    return string.Format("-{0}", index);
                case ShType.Change:
                    return string.Format("*{0}", index);
            }

            return text;
        }

        /// <summary>
        /// The layout file path is &lt;StartupPath&gt;\Layout\&lt;tree list name&gt;.xml. When the
        /// tree list has no Name, no path is built and the designer is not shown.
        /// </summary>
        public override void ShowGridLayoutDesigner()
        {
            string text = string.Empty;
            if (!string.IsNullOrEmpty(treeListClHz.Name))
            {
                text = Path.Combine(Application.StartupPath, "Layout", treeListClHz.Name + ".xml");
                treeListClHz.SetLayoutFile(text, true);
                treeListClHz.ShowGridLayoutDesigner(true);
            }
        }
    }
}
