/*
 * Builds a navigation view over a catalog tree, a listing tree (BillTree) and ration and material
 * lists. Init loads catalog rows from _ListingNavigationManager into tempDataTable and rebuilds
 * tvProject from them through ReCurSeveProject. It then selects the first catalog node, loads that
 * node's listing rows into BillTree, and hands the first listing node to GetNextBillChildNodes. If
 * there are no listing rows, it empties tlRationList instead. After that,
 * treeView_Project_AfterSelect reloads listings only when the user picks a catalog node with the
 * mouse or keyboard. tempDataTable is the state shared by Init and ReCurSeveProject, so it must be
 * filled before the recursion starts.
 */
using System;
using RaldaZa.QD2013.TemplateCenter;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;

using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using System.Data;
using RaldaZa.QD2013;


namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        private string _ImportDataFlag;
        /// <summary>
        /// Created with a null argument when the form is built. Init uses it for two things:
        /// catalog rows through GetCatalogData(null) and listing rows through GetListingData with a
        /// catalog node's ID.
        /// </summary>
        private ListingNavigationManager _ListingNavigationManager = new ListingNavigationManager(null);

        /// <summary>
        /// Snapshot of tabDataDetail's pages, taken before Init removes any of them, so a page can
        /// be put back afterwards. Init appends to it without clearing, so a second Init call adds
        /// every page again.
        /// </summary>
        public List<TabPage> tabPages = new List<TabPage>();

        public List<TabPage> qdTabPages = new List<TabPage>();

        /// <summary>
        /// Catalog rows read through their DefaultView by ReCurSeveProject, using the ID, ParentID,
        /// Name and Code columns. Init assigns it before the first recursive call.
        /// </summary>
        private DataTable tempDataTable;
        /// <summary>
        /// Listing rows for the selected catalog node. Each row becomes a root node of BillTree.
        /// </summary>
        private DataTable billDataTable;
        private DataTable _ChildDataTable;
        private InvokeDataActionKind _InvokeDataActionKind;
        private ListingGuideManager _ListingGuideManager;
        private string _BillCode;
        private string _RationCode;
        private RationNavigationManager _RationNavigationManager;
        private int _CurrentIndex;
        private IDocumentWorkspace _DocumentWorkspace;
        private List<TreeListNode> _SelectedNodes;
        private string _ChapterCode;
        private string _RationBookName;
        private string _SpecialtyName;
        private DataTable _RationDataTable;
        private DataTable _MaterialDataTable;
        private List<TreeNodeData> _TreeNodeDatas = new List<TreeNodeData>();
        private bool _IsLoading;
        private bool _OpenBillRation;
        private RationNavigationManager _FilterRationNavigationManager;
        private bool _IsInitialized;

        private List<XmItem> _XmList;
        public List<XmItem> XmList
        {
            get { return _XmList; }
            set { _XmList = value; }
        }

        /// <summary>项目调用模式，</summary>
        private CallModel _CallModel = new CallModel();
        /// <summary>项目调用模式，</summary>
        public CallModel CallModel
        {
            get { return _CallModel; }
            set { _CallModel = value; }
        }

        /// <summary>
        /// 清单定额列表
        /// </summary>
        private List<RationData> _RationDatas;
        /// <summary>
        /// 清单定额列表
        /// </summary>
        public List<RationData> RationDatas
        {
            get { return _RationDatas; }
            set { _RationDatas = value; }
        }

        /// <summary>
        /// 当前选中的单位工程
        /// </summary>
        private XmItem _SelectItem;
        /// <summary>
        /// 当前选中的单位工程
        /// </summary>
        public XmItem SelectItem
        {
            get { return _SelectItem; }
            set { _SelectItem = value; }
        }

        /// <summary>
        /// 初始化,(构造函数中不能调用 虚函数)
        /// </summary>
        public override void Init()
        {

            // Each Init call replaces XmList and RationDatas with new empty lists, so anything
            // assigned to them before Init is dropped.
            XmList = new List<XmItem>();

            RationDatas = new List<RationData>();

            // Setting index 0 throws ArgumentOutOfRangeException if cbProject has no items, so the
            // combo box must already hold at least one entry. The same holds for tabQDData and its
            // pages on the next line.
            cbProject.SelectedIndex = 0;

            tabQDData.SelectedIndex = 0;
            // Suspends repainting while tvProject is rebuilt. The matching EndUpdate sits in the
            // finally block, so an exception during loading does not leave the tree frozen.
            tvProject.BeginUpdate();

            try
            {
                //初始化专业
                _SpecialtyName = SpecialtyName;

                // Copies the pages before the branch below clears tabDataDetail. Without this
                // copy, tabPageRationEquipment could not be found and put back.
                foreach (TabPage page in this.tabDataDetail.TabPages)
                {
                    tabPages.Add(page);
                }
                // The comparison uses the simple runtime type name of the workspace document, not
                // its full name. When the names match, tabQDData loses its first page and
                // tabDataDetail keeps only the equipment page.
                if (Workspace.Document.GetType().Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229958))
                {
                    tabQDData.TabPages.RemoveAt(0);
                    tabDataDetail.TabPages.Clear();
                    var tabPage = tabPages.FirstOrDefault(t => t.Equals(this.tabPageRationEquipment));
                    tabDataDetail.TabPages.Add(tabPage);
                }
                //绑定专业工程的TreeView
                this.tempDataTable = _ListingNavigationManager.GetCatalogData(null);
                tvProject.Nodes.Clear();
                if (tempDataTable != null && tempDataTable.Rows.Count > 0)
                {
                    // An empty bh makes the root call pick the rows whose ParentID is null. Every
                    // deeper level is then filled by the recursion.
                    ReCurSeveProject(tvProject.Nodes, "");
                    var firstNode = tvProject.Nodes[0];
                    firstNode.Expand();
                    // Setting SelectedNode in code raises AfterSelect with TreeViewAction.Unknown,
                    // which treeView_Project_AfterSelect ignores. That is why the listing tree for
                    // this first node is bound explicitly just below.
                    tvProject.SelectedNode = tvProject.Nodes[0];
                    tvProject.Focus();

                    //绑定清单树
                    this.billDataTable = _ListingNavigationManager.GetListingData((tvProject.Nodes[0]).Tag.ToString());

                    BillTree.Nodes.Clear();

                    // Each DataRow is appended with a null parent, so every listing row becomes a
                    // root node of BillTree. The table is not checked for null before its Rows are
                    // read.
                    foreach (DataRow row in this.billDataTable.Rows)
                    {
                        BillTree.AppendNode(null, row);
                    }

                    if (BillTree.Nodes.Count > 0)
                    {
                        // Only the first root listing node is passed on, with the flag set to
                        // true. Other roots are left for later user selection.
                        GetNextBillChildNodes(BillTree.Nodes[0], true);
                    }
                    else
                    {
                        // When the catalog node has no listings, the ration list is emptied and
                        // refreshed so it does not keep showing rows from earlier content.
                        tlRationList.Nodes.Clear();
                        tlRationList.RefreshDataSource();
                    }

                    //绑定清单树上分部分项的“项目特征”的combobox绑定器
                    initGridCombox();
                    //绑定清单树上分部分项的“单位”下拉框的绑定
                    initGridComboxForUnit();

                    // Runs only when catalog rows were found, after both combo box binders have
                    // been set up.
                    RefreshData();

                }

                InitData();

                // These handlers are assigned with =, not added with +=, so each replaces whatever
                // delegate the property held before.
                this.OnChangeSpecialtyNameHandler = new System.EventHandler<EventArgs<string>>(ChangeSpecialtyName);
                // Becomes true only when Init gets past all the loading above. An exception
                // earlier leaves it false, although EndUpdate still runs.
                _OpenBillRation = true;
                tlMaterial.OnGetNodeValue = new System.EventHandler<RaldaZa.UIControl.GetNodeValueEventArgs>(tlMaterial_GetNodeValue);
                this.BillTree.OnGetNodeValue = new System.EventHandler<GetNodeValueEventArgs>(tree_GetNodeValue);
                // BillTree and RationTree share the same tree_GetNodeValue callback, while
                // tlMaterial has its own.
                this.RationTree.OnGetNodeValue = new System.EventHandler<GetNodeValueEventArgs>(tree_GetNodeValue);
            }
            finally
            {
                tvProject.EndUpdate();
            }
        }

        /// <summary>
        /// 递归显示子节点
        /// </summary>
        private void ReCurSeveProject(TreeNodeCollection theNodes, string bh)
        {
            // Works through the table's shared DefaultView. The RowFilter set here decides which
            // rows the enumerator below yields for the current level.
            DataView dv = tempDataTable.DefaultView;
            TreeNode imNode;
            if (string.IsNullOrEmpty(bh))
            {
                dv.RowFilter = "ParentID is null";
            }
            else
            {
                // Single quotes in the ID are doubled so the value stays one string literal in the
                // filter expression. For example, bh "a'b" becomes the filter ParentID='a''b'.
                dv.RowFilter = String.Format("{0}='{1}'", "ParentID", bh.Replace("'", "''"));
            }
            IEnumerator imRows = dv.GetEnumerator();
            while (imRows.MoveNext())
            {
                DataRowView dr = (DataRowView)imRows.Current;
                imNode = new TreeNode();

                // Text shows the Name column, Name stores Code, and Tag stores ID. Child rows are
                // matched against this Tag, and Init passes it to GetListingData.
                imNode.Text = (dr["Name"]).ToString();
                imNode.Name = (dr["Code"]).ToString();
                imNode.Tag = (dr["ID"]).ToString();
                theNodes.Add(imNode);
                // Recursion depth follows the depth of the catalog hierarchy. Rows whose ParentID
                // values form a cycle would recurse until the stack overflows.
                ReCurSeveProject(imNode.Nodes, imNode.Tag.ToString());
            }
        }

        private void treeView_Project_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each flag is tested on its own with a mask, so a selection counts if either the
            // mouse or the keyboard bit is set. Selections made in code arrive as Unknown and do
            // not reload the listings.
            if ((e.Action & TreeViewAction.ByMouse) == TreeViewAction.ByMouse
                || (e.Action & TreeViewAction.ByKeyboard) == TreeViewAction.ByKeyboard)
            {
                TreeView treeView = (TreeView)sender;
                // Passes the node that is now selected, which is the one the user just picked.
                LoadBillList(treeView.SelectedNode);
            }
        }

        /// <summary>
        /// The fields from here down are the form's controls. Of these, Init and the handlers above
        /// use tvProject, BillTree, RationTree, tlMaterial, tlRationList, tabQDData, tabDataDetail,
        /// tabPageRationEquipment and cbProject.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabQDData;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TabControl tabDataDetail;
        private System.Windows.Forms.TabPage tabPage3;
        private RaldaZa.UIControl.cxTreeList tlRationList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.TabPage tabPageRationEquipment;
        /// <summary>
        /// Public, so other code can reach the material list. Init sets its OnGetNodeValue to
        /// tlMaterial_GetNodeValue.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList tlMaterial;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private System.Windows.Forms.Panel panel9;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.ComboBox cbProject;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private System.Windows.Forms.Panel panel10;
        private RaldaZa.UIControl.cxTreeList cxTreeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TreeView treeView1;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn25;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn26;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn27;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn28;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn29;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// The catalog tree. Each node's Tag holds its row ID, which is the key both for the node's
        /// children and for its listing rows.
        /// </summary>
        private System.Windows.Forms.TreeView tvProject;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// The listing tree, public and shared with callers outside this form. Init refills it with
        /// one root node per listing row of the selected catalog node.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList BillTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn30;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn31;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn32;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand14;
        /// <summary>
        /// Public like BillTree, and it uses the same tree_GetNodeValue callback for node values.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList RationTree;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn33;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn34;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn35;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand18;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand19;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn36;
    }
}
