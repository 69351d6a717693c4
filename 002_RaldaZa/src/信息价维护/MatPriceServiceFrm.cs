/*
 * Drives a Windows Forms screen for browsing and maintaining material information prices stored in
 * .xxj files. Picking an area in CbbArea fills toolStripComboBox1 with the .xxj files found in
 * that area's folder and in the shared 信息价 folder. Picking a file, picking a category node in
 * tvwMat, or pressing Enter in the search box loads data through LoadDataSource, with either a
 * category name and tree level or a search text. Changing the area or the file calls ResetPager
 * and ResetSelection before reloading. CurrentNode carries the highlighted tree node between
 * selection events so its colours can be restored.
 */
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace 信息价维护
{
    public partial class MatPriceServiceFrm : Form
    {
        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private SplitContainer splitContainer1;
        private cxTreeList cxTreeList1;
        private Label label22;
        private TextBox textBox1;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn16;
        private TreeListColumn treeListColumn29;
        private TreeListColumn treeListColumn30;
        private TreeListColumn treeListColumn31;
        private TreeListColumn treeListColumn32;
        private Panel panel3;
        private Panel panel4;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton6;
        private ToolStripComboBox CbbArea;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripButton toolStripButton7;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton10;
        public bool ReadType = true;
        private Dictionary<string, XXJMaterialData> dicDataSource;
        private List<XXJMaterialData> listMatAll = new List<XXJMaterialData>();
        private List<XXJMaterialData> isetList;
        /// <summary>
        /// Node painted with the highlight colours by tvwMat_AfterSelect, kept so the next
        /// selection can repaint it white on black.
        /// </summary>
        private TreeNode CurrentNode;

        private readonly Dictionary<string, string> _dicProvince = new Dictionary<string, string>();
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private ToolStripMenuItem ToolStripButton11;
        private TreeView tvwMat;
        private MaterialNavigationManager _navPannelManager;
        private List<MaterialClass> _matClassList;
        private int Areaid = 0;
        private int Xxjid = 0;
        private int Stblid = 0;
        private int Materialid = 0;

        public static int i;
        private XxjMaterialDataDb xmDb;
        private readonly string _xxjDbName = "xxjprice.db";
        private List<XxjMaterialDataDb> xmdblist = new List<XxjMaterialDataDb>();
        private string _xxjMaterialFolder;
        private Label label20;
        private Label label24;
        private Label label23;
        private Label label21;
        private Panel panel9;
        private ToolStripMenuItem excelLoadSetToolStripMenuItem;
        private TreeListColumn treeListColumn8;
        private ContextMenuStrip cmsMat;
        private ToolStripMenuItem 查看ToolStripMenuItem;
        private ToolStripMenuItem 全国加载材料ToolStripMenuItem;
        private ToolStripMenuItem 本地加载材料ToolStripMenuItem;
        private ToolStripMenuItem 修改本地地址ToolStripMenuItem;
        private ToolStripMenuItem 删除当前材料ToolStripMenuItem;
        private Panel panel10;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton4;
        private TreeListColumn treeListColumn33;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox toolStripTextBox1;

        /// <summary>
        /// InitializeComponent must come first because IniData reads CbbArea and
        /// toolStripComboBox1. IniData makes its first LoadDataSource call before IniEvent assigns
        /// the tree list callbacks and turns on check boxes.
        /// </summary>
        public MatPriceServiceFrm()
        {
            InitializeComponent();
            IniData();
            IniEvent();

            toolStripButton7.SetTooltip("下载当期全国信息价");
        }

        private void IniEvent()
        {
            // Plain assignment replaces any callback the tree list held before, so these two
            // handlers are its only get and set hooks after this call.
            cxTreeList1.OnGetNodeValue = cxTreeList1_OnGetNodeValue;
            cxTreeList1.OnSetNodeValue = cxTreeList1_OnSetNodeValue;
            cxTreeList1.OptionsView.ShowCheckBoxes = true;
        }

        //---------------  省市地区下拉菜单 -------------------------
        private void CbbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadXxjFile detaches the file combo's change handler while it picks a file, so the
            // reset and the unfiltered load are done here explicitly instead.
            LoadXxjFile(CbbArea.Text);
            ResetSelection();
            ResetPager();
            LoadDataSource(null, 0, null);
            UpdateToolButtons();
        }

        private void IniData()
        {
            // Built from the material database path and the information price database path before
            // the tree is initialised.
            _navPannelManager = new MaterialNavigationManager(QdPath.GetMaterialDbPath(), QdPath.GetXXJDbPath());

            InitMaterialTree();

            // 获取全国省份        
            LoadProvinces();

            // Uses whatever text the area combo holds after LoadProvinces. With an empty text, the
            // file combo is only cleared and no file is picked.
            LoadXxjFile(CbbArea.Text);
            UpdateToolButtons();
            ResetPager();
            ResetSelection();
            LoadDataSource(null, 0, null);
        }

        //---------------  treeView  -------------------------
        private void tvwMat_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // On the first selection there is no previous node to clear.
            if (tvwMat.SelectedNode == null) return;

            // Clears the old node's colours before the selection moves; AfterSelect then repaints
            // CurrentNode white on black as well.
            tvwMat.SelectedNode.BackColor = Color.Empty;
            tvwMat.SelectedNode.ForeColor = Color.Black;
        }

        private void tvwMat_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node?.Tag is MaterialClass smc)
            {
                // The node's level is passed with the class name so the load can filter by tree
                // depth; a node without a MaterialClass tag loads nothing here.
                LoadDataSource(smc.Name, e.Node.Level, null);

                // label20 shows the class name, and label24 shows FullPath, the node texts joined
                // by the tree's PathSeparator.
                label20.Text = smc.Name;
                label24.Text = e.Node.FullPath;
            }

            if (CurrentNode != null)
            {
                CurrentNode.BackColor = Color.White;
                CurrentNode.ForeColor = Color.Black;
            }

            if (e.Node == null) return;

            // Example: the newly selected node is painted RGB(51,153,255) with white text, while
            // the previous CurrentNode went back to white with black text just above.
            e.Node.BackColor = Color.FromArgb(51, 153, 255);
            e.Node.ForeColor = Color.White;
            CurrentNode = (TreeNode)e.Node;
        }

        private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter starts a search, and blank or whitespace-only text is ignored, so the
            // current list is left as it is.
            if (e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                return;
            }

            if (this.textBox1.Text.Trim() == string.Empty)
            {
                return;
            }

            string strFindName = this.textBox1.Text.Trim();
            // The search ignores the category by passing a null name and level 0 with the trimmed
            // text; for example, " rebar " searches for "rebar".
            LoadDataSource(null, 0, strFindName);
        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateToolButtons();
            ResetPager();
            ResetSelection();

            // With no tree node selected, or a node without a material class, the new file is
            // loaded unfiltered. Otherwise the selected category is reused with the node's level.
            MaterialClass smc = tvwMat.SelectedNode?.Tag as MaterialClass;
            if (smc == null)
            {
                LoadDataSource(null, 0, null);
                return;
            }

            LoadDataSource(smc.Name, tvwMat.SelectedNode.Level, null);
        }

        private List<InfoPrice> GetXxjFileList(string xxjDir)
        {
            // Area files come first, then the shared files from the 信息价 folder under the system
            // info price path, so combo indexes follow that order.
            List<string> files = Directory.GetFiles(xxjDir, "*.xxj").ToList();
            files.AddRange(Directory.GetFiles(Path.Combine(QdPath.GetSystemInfoPricePath(), "信息价"), "*.xxj").ToList());

            // Each file becomes an InfoPrice whose Name is the file name without extension and
            // whose Specification holds the full path; for example, <area folder>\A.xxj gives Name
            // "A". A file named just ".xxj" has an empty name and is dropped.
            List<InfoPrice> fileList = files
                .Select(f => new { Name = Path.GetFileNameWithoutExtension(f), FilePath = f })
                .Select(x => new InfoPrice { Name = x.Name, Specification = x.FilePath })
                .ToList()
                .Where(x => !string.IsNullOrEmpty(x.Name))
                .ToList();

            if (toolStripComboBox1.ComboBox != null)
            {
                // The binding shows Name and makes SelectedValue the file's full path. The bound
                // order matches fileList, which lets LoadXxjFile select by a fileList index.
                toolStripComboBox1.ComboBox.DataSource = fileList;
                toolStripComboBox1.ComboBox.DisplayMember = "Name";
                toolStripComboBox1.ComboBox.ValueMember = "Specification";
            }

            return fileList;
        }

        public void LoadXxjFile(string area, string defalutPath = null)
        {
            // Detached so that clearing and rebinding the combo and setting SelectedIndex below do
            // not run toolStripComboBox1_SelectedIndexChanged with its reset and reload; callers
            // do that work themselves.
            toolStripComboBox1.SelectedIndexChanged -= toolStripComboBox1_SelectedIndexChanged;

            // WinForms throws if Items is cleared on a bound combo, so a bound list is removed by
            // clearing DataSource, and only an unbound one clears Items.
            if (toolStripComboBox1.ComboBox.DataSource != null)
            {
                toolStripComboBox1.ComboBox.DataSource = null;
            }
            else if (toolStripComboBox1.Items.Count > 0)
            {
                toolStripComboBox1.Items.Clear();
            }

            // With no area, or no folder for that area, the file combo is left empty.
            if (string.IsNullOrEmpty(area)) return;

            string xxjDir = Path.Combine(QdPath.GetSystemInfoPricePath(), area);
            if (!Directory.Exists(xxjDir)) return;

            List<InfoPrice> fileList = GetXxjFileList(xxjDir);

            // defalutPath is a full file path compared against Specification; for example, passing
            // the path of the second file found selects index 1. Without a match the first file is
            // selected, and with no files nothing is.
            if (!string.IsNullOrEmpty(defalutPath) && fileList.Any(p => p.Specification == defalutPath))
            {
                toolStripComboBox1.SelectedIndex = fileList.FindIndex(p => p.Specification == defalutPath);
            }
            else if (fileList.Count > 0)
            {
                toolStripComboBox1.SelectedIndex = 0;
            }

            toolStripComboBox1.SelectedIndexChanged += toolStripComboBox1_SelectedIndexChanged;
        }
    }
}
