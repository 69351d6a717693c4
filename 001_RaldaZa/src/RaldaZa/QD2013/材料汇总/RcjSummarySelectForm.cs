/*
 * A selection dialog that gathers material summary items from the workspace's active catalog and
 * shows them in a banded tree list. The user narrows the list with option buttons, filter commands
 * or the search box. On OK the checked items are converted into either contractor material rows or
 * supplied material rows, depending on the mode given at construction. Tree cells are not bound to
 * data: the grid calls back into this form to read and write each node's values.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Helper;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.材料汇总.Helper;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class RcjSummarySelectForm : Form
    {
        /// <summary>
        /// Holds the summary produced by HzAutoDetect; ClHzItems reads its list, so items are only
        /// available after InitData has run.
        /// </summary>
        readonly ClHzHelper _chDataContainer;
        /// <summary>
        /// Converts the selected summary items into ZYCL or ZGCL rows when OK is pressed.
        /// </summary>
        readonly ZyClPriceHelper _zyClPriceHelper;
        IDocumentWorkspace _workspace;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        // the search box is the built designer's filter text box
        private TextBox txt_SearchKy => filterTextBox;
        public cxTreeList gllist;
        private TreeListBand treeListBand1;
        private TreeListColumn treeListColumn1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private TreeListBand treeListBand2;
        private TreeListColumn treeListColumn2;
        private TreeListBand treeListBand3;
        private TreeListBand treeListBand4;
        private TreeListColumn treeListColumn3;
        private TreeListBand treeListBand5;
        private TreeListColumn treeListColumn4;
        private TreeListBand treeListBand6;
        private TreeListBand treeListBand7;
        private TreeListColumn treeListColumn5;
        private TreeListBand treeListBand8;
        private TreeListBand treeListBand9;
        private TreeListColumn treeListColumn6;
        private TreeListBand treeListBand10;
        private TreeListBand treeListBand11;
        private TreeListColumn treeListColumn7;
        private TreeListBand treeListBand12;
        private TreeListBand treeListBand13;
        private TreeListColumn treeListColumn8;
        private TreeListBand treeListBand14;
        private TreeListColumn treeListColumn9;
        private TreeListBand treeListBand15;
        private TreeListBand treeListBand16;
        private TreeListColumn treeListColumn10;
        private TreeListBand treeListBand17;
        private TreeListColumn treeListColumn11;
        private TreeListBand treeListBand18;
        private TreeListColumn treeListColumn12;
        private TreeListBand treeListBand19;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private Button btn_Ok;
        private Button btn_Cancel;
        private Panel panel3;
        private GroupBox groupBox1;
        private CheckBox checkBox6;

        /// <summary>
        /// 模式
        /// </summary>
        public ZyclMode zyclMode { get; set; }
        /// <summary>
        /// 存本人专用列表
        /// </summary>
        public List<ZYCL> CbrZyclList { get; set; }
        /// <summary>
        /// 存专业材料列表
        /// </summary>
        public List<ZYCL> ZyList { get; set; }
        /// <summary>
        /// 存供材列表
        /// </summary>
        public List<ZGCL> ZgClList { get; set; }
        /// <summary>
        /// 退场材料
        /// </summary>
        public List<ZGCL> ReturnZgList { get; set; }
        /// <summary>
        /// 存列(波段)
        /// </summary>
        public List<ClHzItem> BandList { get; set; }
        /// <summary>
        /// 存联系列(波段)
        /// </summary>
        public List<ClHzItem> GlItems { get; set; }

        /// <summary>
        /// Reads through to the helper on every access, so it always reflects the latest detection
        /// rather than a copy taken at construction.
        /// </summary>
        private ClHzItemList ClHzItems
        {
            get { return _chDataContainer.ClHzList; }
        }

        public RcjSummarySelectForm(IDocumentWorkspace workspace,ZyclMode mode)
        {
            // The helpers are created before InitData is called, because InitData uses
            // _chDataContainer and OkButtonClick uses _zyClPriceHelper.
            _chDataContainer = new ClHzHelper();
            _zyClPriceHelper = new ZyClPriceHelper();
            // Must run before InitData, which touches gllist and radioButton1.
            InitializeComponent();
            _workspace = workspace;
            // Both catalog tables are copied into new lists with ToList, so changes to these lists
            // do not alter the catalog tables themselves.
            CbrZyclList = (_workspace.ActiveCatalog as Model.Dwgc).ZyclPriceTable.ToList();
            ZgClList = (_workspace.ActiveCatalog as Model.Dwgc).ZgclTable.ToList();
            // The mode is stored before InitData, so everything InitData calls already sees it,
            // and OkButtonClick later uses it to pick the output list.
            this.zyclMode = mode;
            InitData();
        }
        void InitData()
        {
            // The output lists start empty, so a caller that reads them after Cancel gets empty
            // lists rather than null.
            ZyList = new List<ZYCL>();
            ReturnZgList = new List<ZGCL>();
            GlItems = new List<ClHzItem>();
            // The value callbacks are attached before any data is detected or shown, so nodes
            // added by RefreshData can display their values.
            InitTreeList();
            // The three source flags are combined with bitwise OR into a single argument.
            _chDataContainer.HzAutoDetect(_workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            InitOption();
            RefreshData();
            // This is set last, after the data is loaded, so any CheckedChanged handler attached
            // to the option buttons works on populated items.
            this.radioButton1.Checked = true;
        }
        void FilterItem1Click(object a, EventArgs b)
        {
            ApplyFilter("Filter1");
        }
        void FilterItem2Click(object a, EventArgs b)
        {
            ApplyFilter("Filter2");
        }
        void FilterItem3Click(object a, EventArgs b)
        {
            ApplyFilter("Filter3");
        }
        void FilterItem4Click(object a, EventArgs b)
        {
            ApplyFilter("Filter4");
        }
        void FilterItem5Click(object a, EventArgs b)
        {
            ApplyFilter("Filter5");
        }
        void TxtSearchKyTextChanged(object a, EventArgs b)
        {
            // An empty search box rebuilds the tree from every band item through RestoreBandItem
            // and skips RefreshData.
            if (string.IsNullOrEmpty(txt_SearchKy.Text))
            {
                gllist.Nodes.Clear();
                BandList.ForEach(RestoreBandItem);
                return;
            }
            RefreshData();
        }
        void RadioButtonCheckedChanged(object a, EventArgs b)
        {
            // Only RadioButton senders are handled, because the handler reads the button's Text.
            if (!(a is RadioButton))
            {
                return;
            }
            RadioButton radioButton = a as RadioButton;
            gllist.Nodes.Clear();
            // The option is chosen by the button's caption text, so renaming a caption changes the
            // branch taken. Any caption other than the first two falls into the last branch.
            if (string.Equals(radioButton.Text, "Option1"))
            {
                BandList.ForEach(ShowBandItem);
            }
            else if (string.Equals(radioButton.Text, "Option2"))
            {
                BandList.Where(IsMatchedBandItem).ForEach(ShowMatchedBandItem);
            }
            else
            {
                BandList.Where(IsOtherBandItem).ForEach(ShowOtherBandItem);
            }
            // The nodes are rebuilt first and the grid is refreshed once at the end.
            gllist.RefreshDataSource();
        }
        void ExpandMenuItemClick(object a, EventArgs b)
        {
            gllist.ExpandAll();
        }
        /// <summary>
        /// 初始化材料数据
        /// </summary>
        void InitTreeList()
        {
            gllist.ClearNodes();
            // BeginUpdate and EndUpdate sit in try/finally so the update lock is released even if
            // attaching the callbacks throws.
            gllist.BeginUpdate();
            try
            {
                gllist.OnGetNodeValue = null;
                gllist.OnSetNodeValue = null;
                // Plain assignment rather than += leaves exactly one handler for each callback.
                gllist.OnGetNodeValue = GetNodeValue;
                gllist.OnSetNodeValue = SetNodeValue;
            }
            finally
            {
                gllist.EndUpdate();
            }
        }
        void GetNodeValue(object obj, UIControl.GetNodeValueEventArgs e)
        {
            // Nodes whose tag is not a ClHzItem are left with whatever value the grid already has.
            ClHzItem item = e.NodeTagAs<ClHzItem>();
            if (item == null)
            {
                return;
            }
            // The column caption is the key. For example, a column captioned Pysl shows whatever
            // TryGetDisplayText returns for Pysl on the node's item.
            e.Value = item.TryGetDisplayText(e.Column.Caption);
        }
        void SetNodeValue(object obj, UIControl.SetNodeValueEventArgs e)
        {
            ClHzItem item = e.NodeTagAs<ClHzItem>();
            if (item == null)
            {
                return;
            }
            string Caption = (string)e.Column.Caption;
            // Only the Pysl column is written back; edits in any other column are discarded.
            // Convert.ToBoolean turns a null value into false, and it throws on a string that is
            // not a boolean.
            if (string.Equals(Caption, "Pysl"))
            {
                item.Pysl = Convert.ToBoolean(e.Value);
            }
        }
        void OkButtonClick(object a, EventArgs b)
        {
            // The selection is taken from the whole summary, not from the nodes currently shown,
            // so items hidden by a filter can still be included.
            List<ClHzItem> selectedItems = ClHzItems.Where(IsSelectedItem).ToList();
            List<ClHzItem> glItems = new List<ClHzItem>();
            if (zyclMode == ZyclMode.承包人主要材料表)
            {
                // The out parameter replaces the list created above. In this mode only ZyList is
                // replaced, and ReturnZgList stays empty.
                ZyList = _zyClPriceHelper.ConvetToZyCl(selectedItems, out glItems, null);
            }
            else
            {
                ReturnZgList = _zyClPriceHelper.ConvetToZgCl(selectedItems, out glItems, null);
            }
            GlItems = glItems;
            // Setting DialogResult closes the form when it is shown with ShowDialog and returns OK
            // to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        void CancelButtonClick(object a, EventArgs b)
        {
            // Nothing is converted here, so ZyList, ReturnZgList and GlItems keep the empty lists
            // from InitData.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
