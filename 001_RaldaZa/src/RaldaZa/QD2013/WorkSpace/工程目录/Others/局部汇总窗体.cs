using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.工程目录;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    /// <summary>
    /// 局部汇总窗体
    /// </summary>
    public partial class 局部汇总窗体 : Form
    {
        /// <summary>
        /// The unit project passed in by the caller. The summary itself works on _dwgcCopy and the
        /// other copies below.
        /// </summary>
        private Dwgc _dwgc;
        /// <summary>
        /// Catalog record matched to the workspace document ID and the unit name. The constructors
        /// create it when it is missing.
        /// </summary>
        private GcCatalog _gcCatalog;
        /// <summary>
        /// Copy of the workspace document, taken once in the constructor so the form has its own
        /// instance apart from the open workspace.
        /// </summary>
        private Document _documentCopy;
        /// <summary>
        /// Copy of the unit's current document. Depending on the constructor, it comes from
        /// _dwgc.CurrentDocument or from the document the caller passes in.
        /// </summary>
        private Document _currentDocumentCopy;
        private Dwgc _dwgcCopy;
        private IDocumentWorkspace _documentWorkspace;
        private Dwgc _workingDwgc;
        /// <summary>
        /// Readonly, so each constructor must assign it before anything else can throw.
        /// </summary>
        private readonly Model.工具类.ClHz.ClHzHelper _clHzHelper;
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private ListView listView1;
        private ImageList imageList1;
        private Panel panel4;
        private Label label1;
        private Panel panel5;
        private Label label2;
        private Button button1;
        private Button button2;
        public RaldaZa.UIControl.cxTreeList tlFbfx;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemComboBox repositoryItemComboBox2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private RepositoryItemComboBox repositoryItemComboBox3;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private RepositoryItemComboBox repositoryItemComboBox4;
        private TabControl tabControl2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        public RaldaZa.UIControl.cxTreeList tlDjcsf;
        private TreeListColumn treeListColumn1;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private TreeListColumn treeListColumn2;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private TreeListColumn treeListColumn3;
        private RepositoryItemComboBox repositoryItemComboBox5;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private RepositoryItemComboBox repositoryItemComboBox6;
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;
        private TreeListColumn treeListColumn7;
        private RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private RepositoryItemComboBox repositoryItemComboBox7;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;
        private RepositoryItemCheckEdit repositoryItemCheckEdit8;
        private RepositoryItemComboBox repositoryItemComboBox8;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private Button button3;
        public RaldaZa.UIControl.cxTreeList tlZjcsf;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private TreeListColumn treeListColumn10;
        private TreeListColumn treeListColumn11;
        private TreeListColumn treeListColumn12;
        private TreeListColumn treeListColumn13;
        private TreeListColumn treeListColumn14;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private TreeListColumn treeListColumn15;
        private TreeListColumn treeListColumn16;
        private RepositoryItemComboBox repositoryItemComboBox9;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        public RaldaZa.UIControl.cxTreeList tlQtxm;
        private TreeListColumn treeListColumn17;
        private TreeListColumn treeListColumn18;
        private TreeListColumn treeListColumn19;
        private TreeListColumn treeListColumn20;
        private TreeListColumn treeListColumn21;
        private TreeListColumn treeListColumn22;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private TreeListColumn treeListColumn23;
        private TreeListColumn treeListColumn24;
        private TreeListColumn treeListColumn25;
        private RepositoryItemCheckEdit repositoryItemCheckEdit9;
        private TreeListColumn treeListColumn26;
        private RepositoryItemComboBox repositoryItemComboBox10;
        private RepositoryItemComboBox repositoryItemComboBox11;
        private Panel panel6;
        private Button button4;
        private Label label3;
        private Button button5;
        private Button button6;
        private Panel panel7;
        private Panel panel8;
        private ListView listView2;
        private Panel panel9;
        private Label label4;
        private TabControl tabControl3;
        private TabPage tabPage7;
        private TabPage tabPage8;
        public RaldaZa.UIControl.cxTreeList tlFyhz;
        private TreeListColumn treeListColumn27;
        private TreeListColumn treeListColumn28;
        private TreeListColumn treeListColumn29;
        private TreeListColumn treeListColumn30;
        private TreeListColumn treeListColumn31;
        private TreeListColumn treeListColumn32;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;
        private TreeListColumn treeListColumn33;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private TreeListColumn treeListColumn34;
        private TreeListColumn treeListColumn35;
        private RepositoryItemCheckEdit repositoryItemCheckEdit10;
        private RepositoryItemComboBox repositoryItemComboBox12;
        private RepositoryItemMemoEdit repositoryItemMemoEdit3;
        public RaldaZa.UIControl.cxTreeList tlRcjhz;
        private RepositoryItemCheckEdit repositoryItemCheckEdit11;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private RepositoryItemComboBox repositoryItemComboBox13;
        private RepositoryItemCheckEdit repositoryItemCheckEdit12;
        private RepositoryItemComboBox repositoryItemComboBox14;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit4;
        private RepositoryItemComboBox repositoryItemComboBox15;
        private TreeListColumn treeListColumn36;
        private TreeListColumn treeListColumn37;
        private TreeListColumn treeListColumn38;
        private TreeListColumn treeListColumn39;
        private TreeListColumn treeListColumn40;
        private TreeListColumn treeListColumn41;
        private TreeListColumn treeListColumn42;
        private TreeListColumn treeListColumn43;
        private TreeListColumn treeListColumn44;
        private TreeListColumn treeListColumn45;
        private TreeListColumn treeListColumn46;
        private TreeListColumn treeListColumn47;
        private TreeListColumn treeListColumn48;
        private TreeListColumn treeListColumn49;
        private TreeListColumn treeListColumn50;
        private TreeListColumn treeListColumn51;
        private RepositoryItemCheckEdit repositoryItemCheckEdit13;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private RepositoryItemTextEdit repositoryItemTextEdit8;
        private TreeListBand treeListBand1;
        private TreeListColumn treeListColumn52;
        private RepositoryItemCheckEdit repositoryItemCheckEdit14;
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
        private TreeListColumn treeListColumn53;
        private RepositoryItemCheckEdit repositoryItemCheckEdit15;
        private TreeListBand treeListBand14;
        private TreeListColumn treeListColumn54;
        private RepositoryItemCheckEdit repositoryItemCheckEdit16;
        private TreeListBand treeListBand15;
        private TreeListBand treeListBand16;
        private TreeListBand treeListBand17;
        private TreeListBand treeListBand18;
        private TreeListBand treeListBand19;
        private TreeListBand treeListBand20;
        private TreeListBand treeListBand21;
        private TreeListBand treeListBand22;
        private TreeListBand treeListBand23;
        private TreeListBand treeListBand24;
        private TreeListBand treeListBand25;
        private TreeListBand treeListBand26;
        private TreeListBand treeListBand27;
        private TreeListBand treeListBand28;
        private TreeListBand treeListBand29;
        private TreeListBand treeListBand30;
        private TreeListBand treeListBand31;
        private TreeListBand treeListBand32;
        private TreeListBand treeListBand33;
        private TreeListBand treeListBand34;
        private TreeListBand treeListBand35;
        private TreeListBand treeListBand36;
        private TreeListBand treeListBand37;
        private TreeListBand treeListBand38;
        private TreeListBand treeListBand39;
        private RepositoryItemTextEdit repositoryItemTextEdit9;
        private RepositoryItemTextEdit repositoryItemTextEdit10;
        private RepositoryItemTextEdit repositoryItemTextEdit11;
        private RepositoryItemTextEdit repositoryItemTextEdit12;
        private TreeListColumn treeListColumn55;
        private TreeListColumn treeListColumn56;
        private TreeListColumn treeListColumn57;
        private TreeListColumn treeListColumn58;
        private TreeListColumn treeListColumn59;
        private TreeListColumn treeListColumn60;
        private TreeListColumn treeListColumn61;
        private TreeListColumn treeListColumn62;
        private TreeListColumn treeListColumn63;
        private TreeListColumn treeListColumn64;
        private TreeListColumn treeListColumn65;
        private TreeListColumn treeListColumn66;
        private TreeListColumn treeListColumn67;
        private TreeListColumn treeListColumn68;
        private TreeListColumn treeListColumn69;
        private TreeListColumn treeListColumn70;
        private TreeListColumn treeListColumn71;
        private TreeListColumn treeListColumn72;
        private TreeListColumn treeListColumn73;
        private TreeListColumn treeListColumn74;
        private TreeListColumn treeListColumn75;
        private TreeListColumn treeListColumn76;
        private TreeListColumn treeListColumn77;
        private TreeListColumn treeListColumn78;
        private TreeListColumn treeListColumn79;
        private TreeListColumn treeListColumn80;
        private TreeListColumn treeListColumn81;
        private TreeListColumn treeListColumn82;
        private TreeListColumn treeListColumn83;
        private TreeListColumn treeListColumn84;
        private TreeListColumn treeListColumn85;
        private TreeListColumn treeListColumn86;
        private TreeListColumn treeListColumn87;
        private RepositoryItemTextEdit repositoryItemTextEdit13;
        private RepositoryItemTextEdit repositoryItemTextEdit14;
        private RepositoryItemTextEdit repositoryItemTextEdit15;
        private RepositoryItemTextEdit repositoryItemTextEdit16;
        private RepositoryItemTextEdit repositoryItemTextEdit17;
        private RepositoryItemTextEdit repositoryItemTextEdit18;
        private RepositoryItemTextEdit repositoryItemTextEdit19;
        private RepositoryItemTextEdit repositoryItemTextEdit20;
        private RepositoryItemTextEdit repositoryItemTextEdit21;
        private RepositoryItemTextEdit repositoryItemTextEdit22;
        private RepositoryItemTextEdit repositoryItemTextEdit23;
        private RepositoryItemTextEdit repositoryItemTextEdit24;
        private RepositoryItemTextEdit repositoryItemTextEdit25;
        private RepositoryItemTextEdit repositoryItemTextEdit26;
        private RepositoryItemTextEdit repositoryItemTextEdit27;
        private RepositoryItemTextEdit repositoryItemTextEdit28;
        private RepositoryItemTextEdit repositoryItemTextEdit29;
        private RepositoryItemTextEdit repositoryItemTextEdit30;
        private TreeListBand treeListBand40;
        private TreeListBand treeListBand41;
        private TreeListBand treeListBand42;
        private TreeListBand treeListBand43;
        private TreeListBand treeListBand44;
        private TreeListBand treeListBand45;
        private TreeListBand treeListBand46;
        private TreeListBand treeListBand47;
        private TreeListBand treeListBand48;
        private TreeListBand treeListBand49;
        private TreeListBand treeListBand50;
        private TreeListBand treeListBand51;
        private TreeListBand treeListBand52;
        private TreeListBand treeListBand53;
        private TreeListBand treeListBand54;
        private TreeListBand treeListBand55;
        private TreeListBand treeListBand56;
        private TreeListBand treeListBand57;
        private TreeListBand treeListBand58;
        private TreeListBand treeListBand59;
        private TreeListBand treeListBand60;
        private TreeListBand treeListBand61;
        private TreeListBand treeListBand62;
        private TreeListBand treeListBand63;
        private TreeListBand treeListBand64;
        private TreeListBand treeListBand65;
        private TreeListBand treeListBand66;
        private TreeListBand treeListBand67;
        private TreeListBand treeListBand68;
        private TreeListBand treeListBand69;
        private TreeListBand treeListBand70;
        private TreeListBand treeListBand71;
        private TreeListBand treeListBand72;
        private TreeListBand treeListBand73;
        private TreeListBand treeListBand74;
        private TreeListBand treeListBand75;
        private TreeListBand treeListBand76;
        private TreeListBand treeListBand77;
        private TreeListBand treeListBand78;
        private TreeListBand treeListBand79;
        private TreeListBand treeListBand80;
        private TreeListBand treeListBand81;
        private TreeListBand treeListBand82;
        private TreeListBand treeListBand83;
        private TreeListBand treeListBand84;
        private TreeListBand treeListBand85;
        private TreeListBand treeListBand86;
        private TreeListBand treeListBand87;
        private TreeListBand treeListBand88;
        private TreeListBand treeListBand89;
        private TreeListBand treeListBand90;
        private TreeListBand treeListBand91;
        private TreeListBand treeListBand92;
        private TreeListBand treeListBand93;
        private TreeListBand treeListBand94;
        private TreeListBand treeListBand95;
        private TreeListBand treeListBand96;
        private TreeListBand treeListBand97;
        private TreeListBand treeListBand98;
        private TreeListBand treeListBand99;
        private TreeListBand treeListBand100;
        private TreeListBand treeListBand101;
        private TreeListBand treeListBand102;
        private TreeListBand treeListBand103;
        private TreeListBand treeListBand104;
        private TreeListBand treeListBand105;
        private TreeListColumn treeListColumn88;
        private TreeListBand treeListBand106;
        private TreeListBand treeListBand107;
        private TreeListBand treeListBand108;
        private TreeListBand treeListBand109;
        private TreeListBand treeListBand110;
        private TreeListBand treeListBand111;
        private TreeListBand treeListBand112;
        private TreeListBand treeListBand113;
        private TreeListBand treeListBand114;
        private TreeListBand treeListBand115;
        private TreeListBand treeListBand116;
        private TreeListBand treeListBand117;
        private TreeListBand treeListBand118;
        private TreeListBand treeListBand119;
        private TreeListBand treeListBand120;
        private TreeListBand treeListBand121;
        private TreeListBand treeListBand122;
        private TreeListBand treeListBand123;
        private TreeListBand treeListBand124;
        private TreeListBand treeListBand125;
        private TreeListBand treeListBand126;
        private TreeListBand treeListBand127;
        private TreeListBand treeListBand128;
        private TreeListBand treeListBand129;
        private TreeListBand treeListBand130;

        /// <summary>
        /// Win32 SendMessage, declared for direct window messages to controls. The return value is
        /// the raw message result.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

#if SECOND_COPY // the constructors of another version; the command creates the form through the constructor in 局部汇总窗体.Pages.cs
        /// <summary>
        /// 构造函数
        /// </summary>
        public 局部汇总窗体()
        {
            // Any failure during setup is shown to the user and swallowed, so the constructor
            // never throws. The form can still come back only partly built.
            try
            {
                // Assigned first so the readonly helper is set even when InitializeComponent or
                // later steps fail.
                _clHzHelper = new Model.工具类.ClHz.ClHzHelper();
                InitializeComponent();
                // Must run after InitializeComponent, because it works on controls that
                // InitializeComponent creates.
                this.UIControl();

                // The form opens as an MDI child of the main window. Program.frm must already
                // exist at this point.
                this.MdiParent = Program.frm;
                // The same six tree grids are passed in every constructor. A grid added to the
                // form also has to be added to each of these lists.
                CxUIControl.SetTreeListControl(new cxTreeList[]
                    {
                        this.tlFbfx,
                        this.tlDjcsf,
                        this.tlZjcsf,
                        this.tlQtxm,
                        this.tlFyhz,
                        this.tlRcjhz
                    });
            }
            catch (Exception ex)
            {
                // The message text is the same in all three constructors, so it does not show
                // which constructor failed.
                MessageBox.Show(@"分部分项构造函数错误：" + ex.Message, ErrManager.TipTitle);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitname">单位工程名称</param>
        /// <param name="gclx">工程类型</param>
        public 局部汇总窗体(Dwgc ddwgc,string unitname, string gclx, IDocumentWorkspace idw)
        {
            // Same rule as the parameterless constructor: failures are reported in a message box
            // and not rethrown.
            try
            {
                _clHzHelper = new Model.工具类.ClHz.ClHzHelper();
                _documentWorkspace = idw;
                _dwgc = ddwgc;
                // The catalog lookup runs before InitializeComponent. If it throws, the form has
                // no controls at all.
                var bl = new BLL.GcCatalogService();
                // The key is the workspace document ID together with the unit name. The same unit
                // name under another document gets its own record.
                GcCatalog temp = bl.GetDataBySelfIDAndCodeName(idw.Document.Id, unitname);
                // Missing record: create one with only SelfID and Code set, then store it.
                if (temp == null)
                {
                    temp = new GcCatalog();
                    temp.SelfID = idw.Document.Id;
                    temp.Code = unitname;
                    bl.Add(temp);
                    // Read back after Add so _gcCatalog is the record the service returns, not the
                    // local object. If this lookup still finds nothing, _gcCatalog is null.
                    temp = bl.GetDataBySelfIDAndCodeName(idw.Document.Id,unitname);
                }
                _gcCatalog = temp;
                // Control creation comes after the catalog step. It comes before the copies, so a
                // failed copy leaves the controls built but the copy fields null.
                InitializeComponent();
                this.UIControl();
                // Copies are taken after the controls exist. Editing them in the grids leaves the
                // workspace's own objects untouched.
                _documentCopy = this._documentWorkspace.Document.Copy();
                // In this constructor the current document comes from the unit project itself.
                _currentDocumentCopy = this._dwgc.CurrentDocument.Copy();
                // The unit project is copied last. An exception in an earlier copy leaves
                // _dwgcCopy null.
                _dwgcCopy = this._dwgc.Copy();

                // Set after the copies, so a copy failure leaves the form without an MDI parent.
                this.MdiParent = Program.frm;
                CxUIControl.SetTreeListControl(new cxTreeList[]
                    {
                        this.tlFbfx,
                        this.tlDjcsf,
                        this.tlZjcsf,
                        this.tlQtxm,
                        this.tlFyhz,
                        this.tlRcjhz
                    });

                // Title format is type - unit - document. For example, gclx "建筑" with unit "A" and
                // document "P1" gives "建筑 - A - P1". It is only set when every earlier step
                // succeeded.
                this.Text = gclx + " - " + unitname + " - " + _documentWorkspace.Document.Name;
            }
            catch (Exception ex)
            {
                // On failure the title keeps the designer default.
                MessageBox.Show(@"分部分项构造函数错误：" + ex.Message, ErrManager.TipTitle);
            }

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="unitname">单位工程名称</param>
        /// <param name="gclx">工程类型</param>
        public 局部汇总窗体(Dwgc ddwgc, string unitname, string gclx, IDocumentWorkspace idw,Document CurrentTblDocument)
        {
            // Same order and error handling as the four-argument constructor. Only the source of
            // the current document differs.
            try
            {
                _clHzHelper = new Model.工具类.ClHz.ClHzHelper();
                _documentWorkspace = idw;
                _dwgc = ddwgc;
                var bl = new BLL.GcCatalogService();
                // Same lookup key: the workspace document ID plus the unit name.
                GcCatalog temp = bl.GetDataBySelfIDAndCodeName(idw.Document.Id, unitname);
                if (temp == null)
                {
                    temp = new GcCatalog();
                    temp.SelfID = idw.Document.Id;
                    temp.Code = unitname;
                    // Create-then-reread, as in the other overload. Two forms opened for the same
                    // unit can both reach this point before either record is stored.
                    bl.Add(temp);
                    temp = bl.GetDataBySelfIDAndCodeName(idw.Document.Id, unitname);
                }
                _gcCatalog = temp;
                // Controls are created after the catalog step, as in the other overloads.
                InitializeComponent();
                this.UIControl();
                _documentCopy = this._documentWorkspace.Document.Copy();
                // The current document comes from CurrentTblDocument, not from
                // _dwgc.CurrentDocument. A null argument throws here, and the error is shown by
                // the catch below.
                _currentDocumentCopy = CurrentTblDocument.Copy();
                // The unit project is still copied from _dwgc, even when the current document was
                // supplied separately.
                _dwgcCopy = this._dwgc.Copy();

                // The MDI parent is set only when all copies succeeded.
                this.MdiParent = Program.frm;
                CxUIControl.SetTreeListControl(new cxTreeList[]
                    {
                        this.tlFbfx,
                        this.tlDjcsf,
                        this.tlZjcsf,
                        this.tlQtxm,
                        this.tlFyhz,
                        this.tlRcjhz
                    });

                // Same title format as the other overload: type - unit - document name.
                this.Text = gclx + " - " + unitname + " - " + _documentWorkspace.Document.Name;
            }
            catch (Exception ex)
            {
                // Same message text as the other constructors. The form is still returned to the
                // caller, possibly only partly set up.
                MessageBox.Show(@"分部分项构造函数错误：" + ex.Message, ErrManager.TipTitle);
            }

        }
#endif
    }
}
