/*
 * Shows imported rows, each a dictionary of field name to text, as a flat preview tree beside two
 * tree lists built from the open document's Fbfx and Cs item lists. The constructor stores the
 * workspace and rows, fills the period selector, then builds YqTree, the preview tree and the
 * region tree, in that order. Every tree is loaded unbound: a node carries its model in its tag,
 * and cell text is computed on demand by the OnGetNodeValue callbacks. Header nodes have a null
 * tag and get their labels from YqTree_OnGetNodeValue, while rootNode keeps the preview models in
 * row order.
 */
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 从EXCEL文件提取工程量窗体 : Form
    {
        /// <summary>
        /// Workspace of the open document; all three trees read their items through
        /// wordkspace.Document.
        /// </summary>
        IDocumentWorkspace wordkspace;
        /// <summary>
        /// Imported rows, enumerated anew on each refreshPrivewGrid call, giving one preview row
        /// per dictionary.
        /// </summary>
        IEnumerable<Dictionary<string, string>> datas;
        /// <summary>
        /// Preview models in the same order as the rows in datas and the preview tree's root nodes;
        /// a new list is made only when refreshPrivewGrid runs with recreated true.
        /// </summary>
        List<XmItemModel> rootNode;
        /// <summary>
        /// A fresh AutoMatchSetting is created for each form instance in the constructor.
        /// </summary>
        AutoMatchSetting setting;

        /// <summary>
        /// Control fields; the tree lists among them get their nodes and value callbacks from the
        /// methods below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbPeriodSelector;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox cbFieldNames;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private RaldaZa.UIControl.cxTreeList YqTree;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private RaldaZa.UIControl.cxTreeList 清单树_区域;
        private RaldaZa.UIControl.cxTreeList PreviewYqTree;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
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
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit21;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit22;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit23;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit24;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit25;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit26;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit27;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit28;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit29;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit30;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit31;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit32;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit33;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit34;

        public 从EXCEL文件提取工程量窗体(IDocumentWorkspace workspace, IEnumerable<Dictionary<string, string>> datas)
        {
            // InitializeComponent must run first, because the combo boxes and tree lists are used
            // right after it.
            InitializeComponent();
            wordkspace = workspace;
            this.datas = datas;
            this.setting = new AutoMatchSetting();
            cbPeriodSelector.Items.AddRange(workspace.Document.PeriosdTable.Select(v => v.PeriosdName).ToArray());
            // A selection is set only when the document has periods, so an empty PeriosdTable
            // leaves the selector with no selected item.
            if (cbPeriodSelector.Items.Count > 0) cbPeriodSelector.SelectedIndex = 0;
            // Requires cbFieldNames to hold at least one item already; index 0 on an empty combo
            // box throws.
            cbFieldNames.SelectedIndex = 0;
            使用原工程清单的节点();
            // The first preview build passes true, so rootNode exists before any later call adds
            // to it.
            refreshPrivewGrid(true);
            refreshNodeArea();
        }


        /// <summary>
        /// Rebuilds YqTree: it clears the tree, attaches the value and focus handlers, then appends
        /// an Fbfx header and a Cs header with null tags. Each document item of the matching part
        /// goes to drag_dropController or create_dropController together with its header.
        /// </summary>
        void 使用原工程清单的节点()
        {
            YqTree.ClearNodes();
            YqTree.BeginUpdate();
            try
            {
                this.YqTree.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(YqTree_OnGetNodeValue);
                YqTree.AfterFocusNode += new NodeEventHandler(YqTree_AfterFocusNode);
            }
            finally
            {
                YqTree.EndUpdate();
            }
            TreeListNode fbfxNode = null;
            TreeListNode csNode = null;

            // Unbound load is closed in finally, so the tree leaves load mode even if a document
            // callback throws.
            YqTree.BeginUnboundLoad();
            try
            {
                // Appended first with a null tag; YqTree_OnGetNodeValue labels it "Fbfx" by Id 0,
                // so it must stay the first node added after ClearNodes.
                fbfxNode = YqTree.AppendNode(null, null);
                wordkspace.Document.ForEachXmItems(v => drag_dropController(fbfxNode, v), XmListType.Fbfx, true, true);
                // Expanded after its items are added, so the whole loaded subtree starts open.
                fbfxNode.ExpandAll();

                // The measures header is the later root row, labelled "Cs"; each header gets the
                // document's top-level items of its part as children.
                csNode = YqTree.AppendNode(null, null);
                wordkspace.Document.ForEachXmItems(v => create_dropController(csNode, v), XmListType.Cs, true, true);
                csNode.ExpandAll();
            }
            finally
            {
                YqTree.EndUnboundLoad();
            }

        }

        /// <summary>
        /// Rebuilds the preview tree from datas. For example, two dictionaries {"Name":"A"} and
        /// {"Name":"B"} give two XmItems, two root nodes and two models in rootNode. With recreated
        /// false, the existing rootNode is kept and the new models are added after its entries.
        /// rootNode must then already exist, which the constructor's call with true ensures.
        /// </summary>
        void refreshPrivewGrid(bool recreated = true)
        {
            PreviewYqTree.ClearNodes();
            PreviewYqTree.BeginUpdate();
            try
            {
                // Plain assignment replaces any earlier callback, so repeated refreshes do not
                // stack handlers.
                this.PreviewYqTree.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(PreviewYqTree_OnGetNodeValue);
            }
            finally
            {
                PreviewYqTree.EndUpdate();
            }
            PreviewYqTree.BeginUnboundLoad();
            try
            {
                if (recreated)
                { rootNode = new List<XmItemModel>(); }

                foreach (Dictionary<string, string> data in datas)
                {
                    XmItem rowModel = new XmItem();
                    foreach (KeyValuePair<string, string> item in data)
                    {
                        // Each value is stored on the item under its dictionary key; preview cells
                        // are later read back through FieldQuery by column FieldName.
                        rowModel.SetXmItemValue(item.Key, item.Value);
                    }
                    var model = new XmItemModel { ValueItems = rowModel };
                    // Every row is appended at root level, so the preview is a flat list with no
                    // nesting.
                    PreviewYqTree.AppendNode(null, model);
                    // Added right after its node, which keeps rootNode index i matching the i-th
                    // preview row.
                    rootNode.Add(model);

                }
            }
            finally
            {
                PreviewYqTree.EndUnboundLoad();
            }
        }


        /// <summary>
        /// Rebuilds 清单树_区域 with the same two null-tag headers as YqTree, but hands items to
        /// drag_dropCreate and create_dropCreate. It reuses YqTree_OnGetNodeValue, so its headers
        /// are labelled the same way, and it attaches no focus handler.
        /// </summary>
        void refreshNodeArea()
        {
            清单树_区域.ClearNodes();
            清单树_区域.BeginUpdate();
            try
            {
                this.清单树_区域.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(YqTree_OnGetNodeValue);
            }
            finally
            {
                清单树_区域.EndUpdate();
            }

            TreeListNode fbfxNode = null;
            TreeListNode csNode = null;
            清单树_区域.BeginUnboundLoad();
            try
            {
                fbfxNode = 清单树_区域.AppendNode(null, null);
                wordkspace.Document.ForEachXmItems(v => drag_dropCreate(fbfxNode, v), XmListType.Fbfx, true, true);
                fbfxNode.ExpandAll();

                // Second root node; not Id 0 but at level 0, so the value callback labels it "Cs".
                csNode = 清单树_区域.AppendNode(null, null);
                wordkspace.Document.ForEachXmItems(v => create_dropCreate(csNode, v), XmListType.Cs, true, true);
                csNode.ExpandAll();
            }
            finally
            {
                清单树_区域.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Supplies preview cell values from the node's XmItemModel tag; nodes without such a tag
        /// keep an empty cell.
        /// </summary>
        void PreviewYqTree_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            XmItemModel itemModel = e.NodeTagAs<XmItemModel>();
            if (itemModel == null)
                return;
            switch (e.Column.FieldName)
            {
                // This single column shows the model's PriceModel instead of a field of the row
                // item.
                case "WorkContent":
                    e.Value = itemModel.PriceModel;
                    break;
                default:
                    // Every other column is looked up by its FieldName on the item built from the
                    // imported row.
                    e.Value = (itemModel.ValueItems.FieldQuery(e.Column.FieldName));
                    break;
            }
        }

        /// <summary>
        /// Item nodes show FieldQuery of their XmItem for any column. Nodes without an XmItem tag
        /// get text only in the Name column, and only when they are headers.
        /// </summary>
        void YqTree_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            XmItem item = e.NodeTagAs<XmItem>();
            if (item != null)
            {
                e.Value = item.FieldQuery(e.Column.FieldName);
                return;
            }
            if (e.Column.FieldName == "Name")
            {
                // Worked case: the first appended header has Id 0 and shows "Fbfx"; the second
                // header is also at Level 0 but has a later Id, so it shows "Cs". A tagless node
                // below level 0 gets no value.
                if (e.Node.Id == 0)
                    e.Value = "Fbfx";
                else if (e.Node.Level == 0)
                    e.Value = "Cs";
            }
        }

    }
}
