/*
 * Sets up a window that shows the workspace document's price-adjustment catalog and a detail table
 * of prices, both filled through one AdjustPriceHelper. Callers set WorkSpace and FormText, call
 * Init, and then call ShowView to open the form on its own or docked inside another control. Init
 * recalculates the project, attaches value callbacks to the two tree lists, binds both lists from
 * the document, and then resets the input boxes. The locking-materials button opens a modal dialog
 * and keeps the material list it returns in _oldBandItemList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.统一调价;


using DataTable = System.Data.DataTable;

namespace RaldaZa.QD2013.WorkSpace.Forms {
    public partial class TytjForZjxsForm : Form {
        #region 静态方法或者字段
        /// <summary>
        /// Init uses this workspace's calculator and document, so it must be set before Init is
        /// called.
        /// </summary>
        public IDocumentWorkspace WorkSpace { get; set; }
        public IAppWorkspace AppWorkspace { get; set; }
        /// <summary>
        /// Init copies this into the window caption as its last step.
        /// </summary>
        public string FormText { get; set; }

        public bool BoolAdjustPrice { get; set; }
        /// <summary>
        /// Created once in the constructor and used in Init to bind both the catalog tree and the
        /// price detail table.
        /// </summary>
        private readonly AdjustPriceHelper _adjustPrice;
        //保存上次的锁定材料列表
        private List<ClHzItem> _oldBandItemList;
        private List<ClHzItem> _newBandItemList;
        private List<GcCatalog> catalogList = new List<GcCatalog>();
        bool buttonEnabled = false;
        private Dictionary<long, double > dictVolume = new Dictionary<long, double>();

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TreeListBand treeListBand1;
        private TreeListBand treeListBand2;
        private TreeListBand treeListBand3;
        private TreeListBand treeListBand4;
        private TreeListBand treeListBand5;
        private TreeListBand treeListBand6;
        private TreeListBand treeListBand7;
        private TreeListBand treeListBand8;
        private TreeListBand treeListBand9;
        private TreeListBand treeListBand10;
        private TreeListBand treeListBand11;
        private TreeListBand treeListBand12;
        private TreeListBand treeListBand13;
        private TreeListBand treeListBand14;
        private TreeListBand treeListBand15;
        private TreeListBand treeListBand16;
        private TreeListBand treeListBand17;
        private TreeListBand treeListBand18;
        private TreeListBand treeListBand19;
        private TreeListBand treeListBand20;
        private TreeListBand treeListBand21;
        private TreeListBand treeListBand22;
        private TreeListColumn treeListColumn1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private TreeListColumn treeListColumn2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private Panel panel2;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Label label5;
        private Label label6;
        private SplitContainer splitContainer1;
        private cxTreeList catalogTreeList;
        private TreeListColumn treeListColumn3;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private TreeListColumn treeListColumn4;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private cxTreeList priceTreeList;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private TabControl tabControl2;
        private TabPage tabPage2;
        private GroupBox groupBox1;
        private Button button6;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private GroupBox groupBox2;
        private Label label7;
        private Label label8;
        private Label label9;
        private NumericUpDown numericUpDown1;
        private Label label10;
        private Label label11;
        private TabPage tabPage3;
        private GroupBox groupBox3;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private Button button7;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private GroupBox groupBox4;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        #endregion

        #region 构造函数
        /// <summary>
        /// Creates the helper and the two material lists before InitializeComponent, so the fields
        /// hold objects from the start and are not null.
        /// </summary>
        public TytjForZjxsForm() {
            _adjustPrice = new AdjustPriceHelper();
            _oldBandItemList = new List<ClHzItem>();
            _newBandItemList = new List<ClHzItem>();
            InitializeComponent();
        }
        #endregion

        #region 静态方法
        /// <summary>
        /// Can be called again, and each call recalculates, rebinds and resets every input to its
        /// default value.
        /// </summary>
        public void Init() {

            // The project calculation runs first, so the catalog and price tables bound below are
            // filled from the document after that calculation.
            WorkSpace.Calcer.Calc(CalcType.Project, false);
            InitControls();
            _adjustPrice.BandCatalog(treeListItems, WorkSpace.Document, true);
            _adjustPrice.BandPriveViewTable(treeListDetail, WorkSpace.Document, null, false);
            // This runs after binding, so the default inputs are set whatever the tables now hold.
            InitSettingTable();

            Text = FormText;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 统一树界面设置ShowView
        /// </summary>
        /// <param name="control"></param>
        public void ShowView(Control control)
        {
            // With no host control, the form opens as an ordinary window and keeps its border and
            // top-level state.
            if (control == null)
            {
                Show();
                return;
            }
            Visible = true;
            // A WinForms Form must stop being top-level before it can be added to another
            // control's Controls collection. Adding it while it is still top-level throws an
            // exception, so this line must come before Controls.Add.
            TopLevel = false;
            Dock = DockStyle.Fill;
            FormBorderStyle = FormBorderStyle.None;
            control.Controls.Add(this);
            // Raises the form above any sibling controls that the host already holds, so it is not
            // hidden behind them.
            BringToFront();
        }
        /// <summary>
        /// 锁定材料按钮的触发函数
        /// </summary>
        private void BtnLockingMaterials_Click(object sender, EventArgs e)
        {
            // The dialog gets this form's workspace. The using block disposes it after BandList
            // has been read.
            using (Forms.UnifiedPricing.LockingMaterialsForm form = new Forms.UnifiedPricing.LockingMaterialsForm(WorkSpace, false))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // The saved list is replaced only when the user confirms with OK. Cancelling
                    // or closing the dialog keeps the earlier list.
                    _oldBandItemList = form.BandList;
                }
            }
        }

   
        /// <summary>
        /// 初始化界面其他控件
        /// </summary>
        private void InitControls() {

            // Both lists are initialized and frozen before their callbacks change. This stops
            // repainting while the handlers are swapped.
            treeListDetail.Initialize();
            treeListDetail.BeginUpdate();
            treeListItems.Initialize();
            treeListItems.BeginUpdate();
            try {
                // Old callbacks are cleared before new ones are attached. The catalog list gets
                // both a read callback and a write callback, while the detail list gets only a
                // read callback.
                treeListDetail.OnGetNodeValue = null;
                treeListItems.OnGetNodeValue = null;
                treeListItems.OnSetNodeValue = null;
                treeListItems.OnGetNodeValue = CatalogTreeList_GetNodeValue;
                treeListItems.OnSetNodeValue = cxTreeList1_SetNodeValue;
                treeListDetail.OnGetNodeValue = cxTreeList1_GetNodeValue;
            } finally {
                // EndUpdate sits in finally, so neither list stays frozen if a callback assignment
                // throws. The lists are released in the reverse order from how they were frozen.
                treeListItems.EndUpdate();
                treeListDetail.EndUpdate();
            }
        }

        /// <summary>
        /// 取调价目录节点的单元值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CatalogTreeList_GetNodeValue(object sender, GetNodeValueEventArgs e) {
            // Nodes whose tag is not an AdjustPriceCatalog return early and leave the cell's value
            // unset.
            AdjustPriceCatalog cata = e.NodeTagAs<AdjustPriceCatalog>();
            if (cata == null)
            {
                return;
            }
            // The column's FieldName picks which property of the catalog is shown. Each column
            // therefore reads its own value from the same catalog object.
            e.Value = cata.GetValue(e.Column.FieldName);
        }

        /// <summary>
        /// 初始化设置
        /// </summary>
        public void InitSettingTable() {
            // Every amount box starts at "0", so no adjustment amount is filled in until the user
            // types one.
            textBoxFirst1.Text = "0";
            textBoxFirst2.Text = "0";
            textBoxFirst3.Text = "0";
            textBoxFirst4.Text = "0";
            textBoxSecond1.Text = "0";
            textBoxSecond2.Text = "0";
            textBoxSecond4.Text = "0";
            textBoxSecond3.Text = "0";
            textBoxSecond5.Text = "0";

            checkBoxFirst1.Checked = true;
            checkBoxFirst2.Checked = true;
            // This option is checked and then disabled, so the user cannot turn it off.
            checkBoxFirst2.Enabled = false;
            checkBoxFirst3.Checked = true;
            checkBoxSecond1.Checked = true;
            checkBoxSecond5.Checked = true;
            checkBoxSecond6.Checked = true;

            // Any NumericUpDown in groupBoxSecondValues or groupBoxFirstValues is reset to 1, so a coefficient of 1
            // leaves prices unchanged. Only direct children are reset; a spinner nested inside
            // another container in these groups keeps its value.
            foreach (Control control in this.groupBoxSecondValues.Controls) {
                // The type test skips labels and other controls, so the cast on the next line
                // always yields a spinner and never null.
                if (!(control is NumericUpDown)) continue;
                (control as NumericUpDown).Value = decimal.One;
            }

            foreach (Control control in this.groupBoxFirstValues.Controls) {
                if (!(control is NumericUpDown)) continue;
                (control as NumericUpDown).Value = decimal.One;
            }
        }
        #endregion
    }
}
