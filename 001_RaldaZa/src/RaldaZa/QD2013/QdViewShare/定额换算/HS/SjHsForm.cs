/*
 * A settings dialog whose constructor stores the workspace, reads one text property of the active
 * document into _gzfx, and then runs InitForm. InitForm hooks the tree list callbacks, takes a
 * cache, builds the helper and the lists it needs, and sets a rounding digit count. It then
 * decides which adjustment columns of tlAdjustItems are shown, in what order, and what text
 * richTextBox1 carries. That choice depends on the product code, the edition flags and _gzfx, so
 * _gzfx has to be assigned before InitForm runs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter.DataCache;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    /// <summary>
    ///     设计换算窗口
    /// </summary>
    public partial class SjHsForm : Form
    {
        #region 字段、属性、构造方法

        private readonly IDocumentWorkspace _workspace;
        private ClkCache _clkCache;
        private List<SjHsMaterial> _gridData;
        private List<SjHsItem> _hsData;
        private List<string> _hsLbs;
        private List<string> _hsLbs5;
        private bool _isEditing;
        private List<string> _lbtjs;
        private SjHsHelper _sjHsHelper;
        private IEnumerable<XmItem> _xms;
        private int _xsqws;

        private GenAndSetMementoMonitor _memMonitor;
        private string _gcflType;

        /// <summary>
        /// Set once in the constructor and never null there. It falls back to an empty string when
        /// there is no active document or the property is not a string.
        /// </summary>
        private string _gzfx;

        private System.ComponentModel.IContainer components;
        public cxTreeList tlAdjustItems;
        private TreeListColumn colAdjust0;
        private TreeListColumn colAdjust1;
        private TreeListColumn colAdjust2;
        private TreeListColumn colAdjust3;
        private TreeListColumn colAdjust4;
        private TreeListColumn colAdjust5;
        private TreeListColumn colAdjust6;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Button button1;
        private Button button2;
        private TreeListColumn colAdjust8;
        private TreeListColumn colAdjust9;
        private TreeListColumn colAdjust10;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private GalleryDropDown galleryDropDown1;
        private PopupContainerControl popupContainerControl1;
        private DataGridView dataGridView1;
        private TreeView treeView1;
        private DataGridViewTextBoxColumn dgvColumn1;
        private DataGridViewTextBoxColumn dgvColumn2;
        private DataGridViewTextBoxColumn dgvColumn3;
        private DataGridViewTextBoxColumn dgvColumn4;
        private DataGridViewTextBoxColumn dgvColumn5;
        private RichTextBox richTextBox1;
        private TreeListColumn colAdjust7;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;

        public SjHsForm(IDocumentWorkspace workspace)
        {
            InitializeComponent();

            _workspace = workspace;
            // The "as string ?? """ step turns a missing value or one of another type into an
            // empty string, so the comparisons in InitForm never see null.
            _gzfx = _workspace.ActiveDocument == null
                ? ""
                : _workspace.ActiveDocument.QdViewContent.GetProp(DocDal.TagGzfx) as string ?? "";
            // This runs after _gzfx is assigned because the edition branches in InitForm read it.
            InitForm();
        }
        #endregion

        private void InitForm()
        {
            // Both delegates are attached before any lists are loaded, so the tree list has its
            // value callbacks in place from the start.
            tlAdjustItems.OnGetNodeValue = DemoData;
            tlAdjustItems.OnSetNodeValue = tlAdjustItems_SetNodeValueEvent;

            _clkCache = DataCenterCache.DefRcj;
            InitSjHsHelper();
            // GetLbtjs is called on _sjHsHelper, so the helper initialisation on the line above
            // has to come first.
            _lbtjs = _sjHsHelper.GetLbtjs();
            InitHsLbs();
            // With automatic generation off, the grid shows only the designer columns dgvColumn1
            // to dgvColumn5, whatever properties the bound data has.
            dataGridView1.AutoGenerateColumns = false;
            // In custom mode the count is read through TheApp.ReadIniInt, with
            // TheApp.CalcWsRule.WsHlhj passed as its last argument. Otherwise it is fixed at 5.
            _xsqws = TheApp.UseCustomWs
                ? TheApp.ReadIniInt("", "", "", TheApp.CalcWsRule.WsHlhj)
                : 5;

            // Only the first matching branch of this chain runs. Each branch shows a set of
            // columns and assigns their left-to-right VisibleIndex. Columns a branch does not
            // touch keep their designer settings, and if no branch matches, the layout is left as
            // designed.
            if (TheApp.ProductCode == "")
            {
                colAdjust2.Visible = true;
                colAdjust3.Visible = true;
                colAdjust4.Visible = true;
                colAdjust5.Visible = true;
                colAdjust6.Visible = true;
                colAdjust0.VisibleIndex = 0;
                colAdjust1.VisibleIndex = 1;
                colAdjust2.VisibleIndex = 2;
                colAdjust3.VisibleIndex = 3;
                colAdjust4.VisibleIndex = 4;
                colAdjust5.VisibleIndex = 5;
                colAdjust6.VisibleIndex = 6;
            }
            else if (TheApp.ProductCode == "")
            {
                colAdjust2.Visible = true;
                colAdjust0.VisibleIndex = 0;
                colAdjust1.VisibleIndex = 1;
                colAdjust2.VisibleIndex = 2;
            }
            else if (TheApp.ProductCode == "")
            {
                colAdjust8.Visible = true;
                colAdjust9.Visible = true;
                colAdjust0.VisibleIndex = 0;
                colAdjust1.VisibleIndex = 1;
                colAdjust8.VisibleIndex = 2;
                colAdjust9.VisibleIndex = 3;
            }
            else if (TheApp.ProductCode == "")
            {
                colAdjust10.Visible = true;
                colAdjust9.Visible = true;
                colAdjust0.VisibleIndex = 0;
                colAdjust0.VisibleIndex = 1;
                colAdjust10.VisibleIndex = 2;
                colAdjust9.VisibleIndex = 3;
                richTextBox1.Text = "";
            }
            else if (TheApp.IsStandardEdition)
            {
                // The standard edition shows columns 0, 1, 7 and 5 at positions 0 to 3. The fifth
                // column depends on _gzfx.
                colAdjust0.Visible = true;
                colAdjust1.Visible = true;
                colAdjust7.Visible = true;
                colAdjust5.Visible = true;
                colAdjust0.VisibleIndex = 0;
                colAdjust1.VisibleIndex = 1;
                colAdjust7.VisibleIndex = 2;
                colAdjust5.VisibleIndex = 3;
                // The first match puts colAdjust8 at position 4. The second hides colAdjust5 and
                // shows colAdjust10 without setting its index. Any other value places colAdjust10
                // at position 4.
                if (_gzfx == "")
                {
                    colAdjust8.Visible = true;
                    colAdjust8.VisibleIndex = 4;
                }
                else if (_gzfx == "")
                {
                    colAdjust5.Visible = false;
                    colAdjust10.Visible = true;
                }
                else
                {
                    colAdjust10.Visible = true;
                    colAdjust10.VisibleIndex = 4;
                }

                // Only the first matching value sets the text. If none matches, richTextBox1 keeps
                // its current text.
                var gzfx = _gzfx;
                if (gzfx == "")
                    richTextBox1.Text = "";
                else if (gzfx == "")
                    richTextBox1.Text = "";
                else if (gzfx == "")
                    richTextBox1.Text = "";
                else if (gzfx == "")
                    richTextBox1.Text = "";
                else if (gzfx == "")
                    richTextBox1.Text = "";
                else if (gzfx == "")
                    richTextBox1.Text = "";
            }
            else if (TheApp.IsCustomEdition && TheApp.ModuleCode == "")
            {
                // This branch uses the same four-column base layout as the standard edition. It
                // differs in two ways: its second _gzfx case leaves colAdjust5 visible, and it
                // sets the text once, without regard to _gzfx.
                colAdjust0.Visible = true;
                colAdjust1.Visible = true;
                colAdjust7.Visible = true;
                colAdjust5.Visible = true;
                colAdjust0.VisibleIndex = 0;
                colAdjust1.VisibleIndex = 1;
                colAdjust7.VisibleIndex = 2;
                colAdjust5.VisibleIndex = 3;
                if (_gzfx == "")
                {
                    colAdjust8.Visible = true;
                    colAdjust8.VisibleIndex = 4;
                }
                else if (_gzfx == "")
                {
                    colAdjust10.Visible = true;
                }
                else
                {
                    colAdjust10.Visible = true;
                    colAdjust10.VisibleIndex = 4;
                }
                richTextBox1.Text = "";
            }
        }
    }
}
