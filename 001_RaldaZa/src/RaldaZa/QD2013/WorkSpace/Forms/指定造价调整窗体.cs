/*
 * A dialog for adjusting a document's cost toward a target amount. Init reads the element
 * accuracy, attaches value callbacks to both tree lists, fills treeList2 with adjustable catalog
 * rows and treeList1 with a price view through AdjustPriceHelper, then shows the document total as
 * both base and target. An edit in treeList2 passes through Event_OnSetNodeValue. It stores a
 * rounded target on the edited row that is no higher than its original price, re-sums each
 * ancestor's target from its children, and copies the document-level total into the target box.
 * WorkSpace must be assigned before Init runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using VELMENEX.Framework.UIBase;
using RaldaZa.QD2013.QDBusiness.统一调价;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDBusiness.自动调价;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 指定造价调整窗体 : Form
    {
        /// <summary>
        /// Decimal places for the element, set in Init. Used to round entered prices and recomputed
        /// parent sums.
        /// </summary>
        public int Digits { get; set; }
        /// <summary>
        /// Built from Digits. For example, Digits 2 gives "{0:F2}", so 1234.5 is shown as
        /// "1234.50".
        /// </summary>
        public string Format { get; set; }
        public string FormText { get; set; }

        private bool Loaded { get; set; }

        /// <summary>
        /// Binds the data for both tree lists and is reused for the lifetime of the form.
        /// </summary>
        readonly private AdjustPriceHelper adjustPrice = new AdjustPriceHelper();
        /// <summary>
        /// Init reads WorkSpace.Document when binding both trees and filling the base total, so
        /// this must be set first.
        /// </summary>
        public IDocumentWorkspace WorkSpace;

        private static OneKeyResult oneKeyResult;

        private IContainer components;
        private Panel panel1;
        private Label label1;
        private TextBoxEx txt_target;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBoxEx txt_base;
        private Label label5;
        private Label label6;
        private TextBoxEx textBoxEx3;
        private Panel panel2;
        private SplitContainer splitContainer1;
        private GroupBox groupBox1;
        private Button button1;
        private CheckBox checkBox1;
        private CheckBox chk_fanwei;
        private CheckBox chk_exFeeRateRange;
        private CheckBox chk_fromInput;
        private GroupBox groupBox2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private cxTreeList treeList1;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Label label7;
        private Label label8;
        private TreeListBand treeListBand1;
        private TreeListBand treeListBand2;
        private TreeListBand treeListBand3;
        private TreeListBand treeListBand4;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private TreeListBand treeListBand5;
        private TreeListBand treeListBand6;
        private TreeListBand treeListBand7;
        private TreeListBand treeListBand8;
        private TabControl tabControl2;
        private TabPage tabPage2;
        private TreeListBand treeListBand9;
        private TreeListBand treeListBand10;
        private TreeListBand treeListBand11;
        private TreeListBand treeListBand12;
        private cxTreeList treeList2;
        private TreeListColumn treeListColumn5;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private TreeListColumn treeListColumn6;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private CheckBox checkBox5;
        private CheckBox checkBox6;

        public 指定造价调整窗体()
        {
            InitializeComponent();
        }
        
        public void Init()
        {
            Digits = ProjectCalcAccuracyHelper.GetElementAccuracy("", "", "", GcCalcWsRule.Current.WsGczj);
            Format = string.Concat("{0:F", Digits, "}");

            // Runs before the helper binding calls so the value callbacks are already attached
            // when the trees are filled.
            BindTreeEvents();

            adjustPrice.BandCatalog(this.treeList2, WorkSpace.Document, true);

            adjustPrice.BandPriveViewTable(this.treeList1, WorkSpace.Document,null,false);
            this.treeList1.GetCustomNodeCellStyle += CellStyleHandler.Instance.OnCustomNodeCellStyle;

            InitSettingTable();

            // The base box shows the document total JE in the accuracy format. The target box
            // starts with the same text.
            this.txt_base.Text = string.Format(Format, WorkSpace.Document.JE);
            this.txt_target.Text = this.txt_base.Text;
            this.Text = (FormText);
        }

        /// <summary>
        /// Sets the default option state. chk_exFeeRateRange is forced on and disabled, so the user
        /// cannot clear it.
        /// </summary>
        public void InitSettingTable()
        {
            this.chk_fromInput.Checked = true;
            this.chk_exFeeRateRange.Checked = true;
            this.chk_exFeeRateRange.Enabled = false;
            this.chk_fanwei.Checked = true;

            // Only direct children of each group box are scanned, so a NumericUpDown nested inside
            // another container keeps its own maximum.
            foreach (object item2 in this.groupBox1.Controls)
            {
                if (item2 is NumericUpDown) { (item2 as NumericUpDown).Maximum = 1m; }
            }
            foreach (object item2 in this.groupBox2.Controls)
            {
                if (item2 is NumericUpDown) { (item2 as NumericUpDown).Maximum = 1m; }
            }
        }

        /// <summary>
        /// Both trees are cleared, and their callback properties are reassigned rather than added
        /// to. Calling this again therefore replaces the earlier handlers instead of stacking them.
        /// </summary>
        private void BindTreeEvents()
        {
            treeList1.BeginUpdate();
            treeList1.ClearNodes();
            treeList2.BeginUpdate();
            treeList2.ClearNodes();
            // The try/finally pairs each BeginUpdate with an EndUpdate, so both trees are unlocked
            // even if an assignment throws.
            try
            {
                treeList1.OnGetNodeValue = null;
                treeList2.OnGetNodeValue = null;
                treeList2.OnSetNodeValue = null;
                treeList2.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(Event_OnGetNodeValue);
                treeList2.OnSetNodeValue = new EventHandler<SetNodeValueEventArgs>(Event_OnSetNodeValue);
                treeList1.OnGetNodeValue = new EventHandler<GetNodeValueEventArgs>(Event_OnGetNodeValue_model);
            }
            finally
            {
                treeList2.EndUpdate();
                treeList1.EndUpdate();
            }
        }

        /// <summary>
        /// Supplies treeList2 cell values by asking the node's AdjustPriceCatalog for the column's
        /// field name. Nodes tagged with anything else get no value.
        /// </summary>
        void Event_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            AdjustPriceCatalog c = e.NodeTagAs<AdjustPriceCatalog>();
            if (c != null)
            {
                e.SetValue(c.GetValue(e.Column.FieldName));
                object value;
                if ((value = e.Value) is double)
                {
                    double d = (double)value;
                    Math.Round(d, ProjectCalcAccuracyHelper.GetElementAccuracy("", "", "", GcCalcWsRule.Current.WsGczj)).ToString();
                }
            }
        }

        /// <summary>
        /// Handles edits in treeList2. A row whose TzSelect is false is refused with a message and
        /// keeps its price.
        /// </summary>
        void Event_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            AdjustPriceCatalog c = e.NodeTagAs<AdjustPriceCatalog>();
            if (c == null)
                return;

            string fieldName = e.Column.FieldName;
            if (fieldName != "")
                return;

            if (!c.TzSelect)
            {
                MessageBox.Show("", "");
                return;
            }

            // Unparsable input becomes 0, which passes the BeforePrice check and is stored as a zero
            // fee.
            double d = VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToDouble(e.Value.ToString(), 0d);
            d = Math.Round(d, Digits);
            // An item may only be lowered: an amount above its original cost is rejected and c.TargetPrice
            // is left unchanged.
            if (c.BeforePrice < d)
            {
                MessageBox.Show("", "");
                return;
            }

            c.TargetPrice = d;
            // When the edited row is the document itself, its new target goes straight into the
            // target box and no ancestors need updating.
            if (c.catalog is Document)
            {
                this.txt_target.Text = string.Format(Format, c.TargetPrice);
            }
            else
            {
                // Walks upward and sets each parent's target to the rounded sum of its children's
                // targets. For example, children at 100.126 and 50 with Digits 2 give the parent
                // 150.13, and the grandparent then sums that value with its siblings. The walk
                // stops at the root or at a node whose Tag is not an AdjustPriceCatalog.
                TreeListNode parent = e.Node.ParentNode;
                AdjustPriceCatalog parentCatalog;
                while (parent != null && (parentCatalog = parent.Tag as AdjustPriceCatalog) != null)
                {
                    double newrr = 0.0;
                    foreach (TreeListNode item in parent.Nodes)
                    {
                        // Child nodes tagged with other types add nothing to the parent's sum.
                        AdjustPriceCatalog child;
                        if ((child = item.Tag as AdjustPriceCatalog) != null)
                        {
                            newrr += child.TargetPrice;
                        }
                    }
                    parentCatalog.TargetPrice = Math.Round(newrr, Digits);
                    // The document row may sit at any level of the walk, so the target box is
                    // updated whenever it is reached.
                    if (parentCatalog.catalog is Document)
                    {
                        this.txt_target.Text = string.Format(Format, parentCatalog.TargetPrice);
                    }
                    parent = parent.ParentNode;
                }
            }
            treeList2.RefreshNode(e.Node);
        }

        /// <summary>
        /// Recursively sets TzSelect to the given flag on every descendant of node, depth-first,
        /// but not on node itself. Every descendant must carry an AdjustPriceCatalog tag, because
        /// the cast result is used without a null check.
        /// </summary>
        void SetCheckBox(DevExpress.XtraTreeList.Nodes.TreeListNode node, bool selelcted)
        {
            System.Action<DevExpress.XtraTreeList.Nodes.TreeListNodes> action = null;
            action = (nodes) => { foreach (TreeListNode item in nodes) { (item.Tag as AdjustPriceCatalog).TzSelect = selelcted; action(item.Nodes);} };            
            action(node.Nodes);
        }

        /// <summary>
        /// Supplies treeList1 cell values from the node's AdjustPriceModel by column field name.
        /// Other tags leave the cell unset.
        /// </summary>
        void Event_OnGetNodeValue_model(object sender, GetNodeValueEventArgs e)
        {
            AdjustPriceModel c = e.NodeTagAs<AdjustPriceModel>();
            if (c != null)
            {
                e.SetValue(c.GetValue(e.Column.FieldName));
            }
        }
    }
}
