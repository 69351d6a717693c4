using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Service;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing
{
    public partial class LockingMaterialsForm : Form
    {
        public List<ClHzItem> BandList { get; set; }
        string searchText { get; set; }
        IDocumentWorkspace workspace;
        readonly ClHzHelper chz;
        public bool HzRootCatalog { get; set; }

#if SECOND_COPY
        IContainer components;
#endif
        SplitContainer splitContainer1;
        GroupBox groupBox1;
        Button button1;
        Button button2;
        Button button3;
        Button button4;
        Button button5;
        Button button6;
        Button button7;
        Button button8;
        Panel panel1;
        // the search box is the built designer's one text box
        TextBox tbSearch => textBox;
        Button button9;
        Button button10;
        Button button11;
#if SECOND_COPY
        public cxTreeList gllist;
        TreeListColumn treeListColumn1;
        TreeListColumn treeListColumn2;
        TreeListColumn treeListColumn3;
        TreeListColumn treeListColumn4;
        TreeListColumn treeListColumn5;
        TreeListColumn treeListColumn6;
        TreeListColumn treeListColumn7;
#endif
        RepositoryItemCheckEdit repositoryItemCheckEdit1;
#if SECOND_COPY
        TreeListColumn treeListColumn8;
        TreeListColumn treeListColumn9;
        TreeListBand treeListBand1;
        TreeListBand treeListBand2;
        TreeListBand treeListBand3;
        TreeListBand treeListBand4;
        TreeListBand treeListBand5;
        TreeListBand treeListBand6;
        TreeListBand treeListBand7;
        TreeListBand treeListBand8;
        TreeListBand treeListBand9;
        TreeListBand treeListBand10;
        TreeListBand treeListBand11;
        TreeListBand treeListBand12;
        TreeListBand treeListBand13;
        TreeListBand treeListBand14;
        TreeListBand treeListBand15;
        TreeListBand treeListBand16;
#endif

        public LockingMaterialsForm(IDocumentWorkspace workspace, bool hzRootCatalog = false)
        {
            InitializeComponent();
            chz = new ClHzHelper();
            HzRootCatalog = hzRootCatalog;
            this.workspace = workspace;
            LoadClHzList();
        }
        void tbSearch_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbSearch.Text))
            {
                gllist.Nodes.Clear();
                chz.ClHzList.ForEach(AppendMaterialNode);
            }
            else
                Filter(searchText, tbSearch.Text);
        }
        void SetClHzItemFocusedNodeState(ClHzItem clHzItem)
        {
            // HLed is derived from the records, not kept: an item counts as ticked only when every
            // record in HLRecList is locked. An item with an empty HLRecList comes out ticked,
            // since All is true on an empty list.
            if (clHzItem.HLRecList.All(b => b.Locked))
                clHzItem.HLed = true;
            else
                clHzItem.HLed = false;
            gllist.SetFocusedNode(null, clHzItem);
        }
        void BtSelectAll_Click(object sender, EventArgs e) { BtMultiSelection_Click("SelectAll"); }
        void BtSelectNo_Click(object sender, EventArgs e) { BtMultiSelection_Click("SelectNone"); }
        void BtMultiSelection_Click(string tag)
        {
            bool selected = tag == "SelectAll";
            // This sets HLed only on the top-level nodes now shown, so a text or category filter
            // limits which items are selected or cleared. The records are updated through
            // OnSetNodeValue.
            gllist.Nodes.ForEach(node => node.SetValue("HLed", selected));
            gllist.Refresh();
        }
        void BtOk_Click(object sender, EventArgs e)
        {
            // Only items ticked when OK is pressed are returned. Cancel leaves BandList as the
            // empty list made at load.
            BandList = chz.ClHzList.Where(a => a.HLed).ToList();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        void BtCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        void LoadClHzList()
        {
            // Handlers must be attached before the list is filled, or the first rows would be read
            // with no value provider.
            SetColumns();
            BandList = new List<ClHzItem>();
            // HzRootCatalog picks the whole project instead of the current directory. Items are
            // gathered from all three sources combined by the flags.
            chz.HzAutoDetect(HzRootCatalog ? workspace.Document : workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            chz.ClHzList.ForEach(SetHLRecList);
        }
        void SetColumns()
        {
            gllist.ClearNodes();
            gllist.BeginUpdate();
            try
            {
                // Clearing both handlers before attaching means a repeated call leaves exactly one
                // subscription each, not two.
                gllist.OnGetNodeValue = null;
                gllist.OnSetNodeValue = null;
                gllist.OnGetNodeValue += gllist_OnGetNodeValue;
                gllist.OnSetNodeValue += gllist_OnSetNodeValue;
            }
            finally
            {
                gllist.EndUpdate();
            }
        }
        void gllist_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var item = e.NodeTagAs<ClHzItem>();
            if (item == null) return;
            // Cells are read by reflection, so a column's FieldName must match a public property
            // name on ClHzItem exactly. A name with no matching property shows an empty cell.
            e.Value = item.GetType().GetProperty(e.Column.FieldName)?.GetValue(item, null);
        }
        void gllist_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            var item = e.NodeTagAs<ClHzItem>();
            if (item == null)
                return;
            if (e.Column.FieldName == "HLed")
            {
                // Ticking or unticking a row pushes the same state down to every record of that
                // item, so the row and its records agree until the next redraw recomputes HLed.
                item.HLed = Convert.ToBoolean(e.Value);
                item.HLRecList?.ForEach(a => a.Locked = item.HLed);
            }
        }
        void ExpandAll_Click(object sender, EventArgs e)
        {
            gllist.ExpandAll();
        }
        /// <summary>
        /// With empty text, every item in the category is shown directly. With text, only items
        /// whose Mc contains it (case-sensitive) are gathered, and they are shown after the list is
        /// cleared a second time. A filter value that matches no branch shows an empty list.
        /// </summary>
        void Filter(string filter, string text = "")
        {
            gllist.Nodes.Clear();
            var bandList = new List<ClHzItem>();
            Action<ClHzItem> collect = item =>
            {
                if (string.IsNullOrWhiteSpace(text))
                    SetClHzItemFocusedNodeState(item);
                else if (item.Mc != null && item.Mc.Contains(text))
                    bandList.Add(item);
            };
            if (filter == "All" || string.IsNullOrEmpty(filter))
                chz.ClHzList.ForEach(collect);
            else if (filter == "Type1")
                chz.ClHzList.ForEach(item => { if (item.Lb == "Type1") collect(item); });
            else if (filter == "Type2")
                chz.ClHzList.ForEach(item => { if (item.Lb == "Type2") collect(item); });
            else if (filter == "Type3")
                chz.ClHzList.ForEach(item => { if (item.Lb == "Type3") collect(item); });
            else if (filter == "Type4")
                chz.ClHzList.ForEach(item => { if (item.Lb == "Type4") collect(item); });
            else if (filter == "Type5")
                chz.ClHzList.ForEach(item => { if (item.Lb == "Type5") collect(item); });
            if (!string.IsNullOrWhiteSpace(text))
            {
                gllist.Nodes.Clear();
                bandList.ForEach(a => SetClHzItemFocusedNodeState(a));
            }
            searchText = filter;
            gllist.Refresh();
        }
        void BtAll_Click(object sender, EventArgs e)
        {
            Filter("All", "");
        }
        void BtType1_Click(object sender, EventArgs e)
        {
            Filter("Type1", "");
        }
        void BtType2_Click(object sender, EventArgs e)
        {
            Filter("Type2", "");
        }
        void BtType3_Click(object sender, EventArgs e)
        {
            Filter("Type3", "");
        }
    }
}
