/*
 * Shows the ZyclPriceTable of the active catalog in treeListCbrClHz and lets the user rebuild its
 * quantity links. Init stores the workspace, runs the base setup, fills comboBoxPz, expands the
 * tree, prepares a data source and then calls RefreshData, which binds the table only when the
 * active catalog is a Dwgc. The manual refresh handler has _clhz rebuild its summary list from
 * three item sources and writes HlDb values for the rows that qualify. It then shows an
 * AutomaticGl dialog and, on OK, writes the chosen items back and rebinds the tree. The tree's
 * layout is saved after the layout designer closes and when the view is torn down.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, IZyclPriceView
    {
        /// <summary>
        /// Backing field for ZyclMode; btnSDSX_Click hands this value to the AutomaticGl dialog it
        /// creates.
        /// </summary>
        private ZyclMode _ZyclMode;

        private AdjustmentMode _mode;


        /// <summary>
        /// Summary helper; btnSDSX_Click has it fill ClHzList through HzAutoDetect, then filters
        /// that list and passes it to the dialog.
        /// </summary>
        private readonly ClHzHelper _clhz;

        /// <summary>
        /// Set by Init; RefreshData and btnSDSX_Click read its ActiveCatalog, so Init has to run
        /// before either of them.
        /// </summary>
        private IDocumentWorkspace workspace;
        private System.Collections.Generic.List<RaldaZa.QD2013.Model.工具类.ClHz.ClHzItem> _glItmTemp;
        public System.Collections.Generic.List<ClHzItem> GlCBRZyClItems;

        public RaldaZa.QD2013.Model.ZyclMode ZyclMode
        {
            get
            {
                return this._ZyclMode;
            }
            set
            {
                this._ZyclMode = value;
            }
        }
        
        public RaldaZa.QD2013.Model.AdjustmentMode Mode
        {
            get
            {
                return this._mode;
            }
            set
            {
                this._mode = value;
            }
        }

        /// <summary>
        /// 获取树节点绑定数据
        /// </summary>
        public ZYCL CurrentNodeData
        {
            // Reads the data bound to the focused node as a ZYCL; when no node is focused it
            // returns a new ZYCL instead of null.
            get
            {
                var node = treeListCbrClHz.FocusedNode;

                if (node != null)
                {
                    return node.DataAs<ZYCL>();
                }
                return new ZYCL();
            }

        }
        
        /// <summary>
        /// 重写获取操作的treeListCbrClHz对象
        /// </summary>
        public override RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            get
            {
                // Base-class operations that work on OperatingTreeList act on treeListCbrClHz
                // through this override.
                return treeListCbrClHz;
            }
        }

        private IContainer components;
        private TreeView materialTreeView;
        private Panel panel1;
        private Splitter splitter1;
        private Panel panel2;
        private Panel dgv_MainPanel;
        private TreeListBand treeListColumnbandXH;
        private TreeListBand treeListbandCLBM;
        private TreeListBand treeListbandCLMC;
        private TreeListBand treeListbandGGXH;
        private TreeListBand treeListbandDW;
        private TreeListBand treeListbandDJ;
        private TreeListBand treeListbandSL;
        private TreeListBand treeListbandDEJS;
        private TreeListBand treeListbandHJ;
        private TreeListBand treeListbandSFDB;
        private TreeListBand treeListbandDeclutChia;
        private TreeListBand treeListbandCLDM;
        private TreeListBand treeListbandCSBZ;
        private TreeListBand treeListbandCSDM;
        private TreeListBand treeListbandSFZY;
        private TreeListBand treeListbandGG;
        private TreeListBand treeListbandBZ;
        private TreeListBand treeListbandCD;
        private TreeListBand treeListbandPP;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 新增ToolStripMenuItem;
        private ToolStripMenuItem 删除ToolStripMenuItem;
        private ToolStripMenuItem 对应调差材料删除ToolStripMenuItem;
        private ToolStripMenuItem 批量删除ToolStripMenuItem;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel panel5;
        private Panel panel6;
        private Button btn_CbrClHzStatistics;
        private Button btn_Document;
        private Label lable_Dqsz;
        private TextBox textBoxDqsz;
        private Label label2;
        private TabPage tabPage2;
        private Panel panel3;
        private ComboBox comboBoxPz;
        private Button btnAppCsClHzToCbrClHz;
        public cxTreeList treeListCbrClHz;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxFL;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxCBZGCL;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxDJ;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxCLLY;
        private ToolStripMenuItem 插入ToolStripMenuItem;
        private TreeListBand treeListColumnbandXu;
        private TreeListBand treeListColumnbandDate;
        private TreeListBand treeListbandQF;
        private TreeListBand treeListbandSB;
        private TreeListBand treeListbandQyGcl;
        private TreeListBand treeListbandClje;
        private TreeListBand treeListbandjzgj;
        private TreeListBand treeListbandQdzjje;
        private TreeListBand treeListbandZjfhf;
        private TreeListBand treeListbandSczt;
        private TreeListBand treeListbandJO;
        private TreeListBand treeListbandCjZt;
        private TreeListBand treeListbandZsl;
        private TreeListBand treeListbandJcZt;
        private TreeListBand treeListbandSl;
        private TreeListBand treeListbandSys;
        private TreeListBand treeListbandZHz;
        private TreeListBand treeListbandQyzc;
        private TreeListBand treeListbandQyzgj;
        private TreeListBand treeListbandQyzxg;
        private TreeListBand treeListbandZz;
        private TreeListBand treeListbandZgj;
        private TreeListBand treeListbandQzxg;
        private TreeListBand treeListbandSysj;
        private TreeListBand treeListbandJcclhj;
        private TreeListBand treeListbandQdzjhj;
        private TreeListBand treeListbandJocjhj;
        private TreeListBand treeListbandYsQdzcl;
        private TreeListBand treeListbandQfzj;
        private TreeListBand treeListbandSbzjf;
        private TreeListBand treeListbandYsClfhf;
        private TreeListBand treeListbandZsclF;
        private TreeListBand treeListbandJcClf;
        private TreeListBand treeListbandClf;
        private TreeListBand treeListbandYsCls;
        private TreeListBand treeListbandYsClSl;
        private TreeListBand treeListbandYsJcClf;
        private TreeListBand treeListbandYzckf;
        private TreeListBand treeListbandYsQdzClf;
        private ToolStripMenuItem copyToolStripMenuItem1;
        public cxTreeList gllist;
        private TreeListBand treeListColumnbandBH;
        private TreeListColumn treeListColumnHL;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private TreeListBand gcLBand;
        private TreeListColumn gcxh;
        private TreeListBand GCLLBand;
        private TreeListBand bandBgcl;
        private TreeListColumn bgcl;
        private TreeListBand bandGglbh;
        private TreeListColumn GlBH;
        private TreeListBand GlLBand;
        private TreeListBand bandDWHL;
        private TreeListColumn DWHL;
        private TreeListBand Glftbl1;
        private TreeListBand bandGlSl;
        private TreeListColumn Gl;
        private TreeListBand GlJebl;
        private TreeListBand yjbandYsGl;
        private TreeListColumn YsGlf;
        private TreeListBand yjbandYsBzfQfzj;
        private TreeListBand yjbangYsgl;
        private TreeListColumn YsZyClf_;
        private TreeListBand GlJebl1;
        private TreeListColumn YsGlhj;
        private TreeListBand YsbandZyClf;
        private TreeListBand bandTsGl;
        private TreeListColumn TsGl;
        private TreeListBand bandYsZcf;
        private TreeListColumn YsZcf;
        private TreeListBand bandYsSbf;
        private TreeListColumn YsSbf;
        private TreeListBand yjbandcZtYsGl;
        public cxTreeList glDetaillist;
        private TreeListBand sjbandSjQDE;
        private TreeListColumn ItemCode;
        private TreeListBand bandGcJEYs;
        private TreeListBand bandItemName;
        private TreeListColumn itemName;
        private TreeListBand bandGc;
        private TreeListColumn GcMc;
        private TreeListBand bandGcDelRatio;
        private TreeListBand bandYjxxxy;
        private TreeListColumn yjxxxy;
        private TreeListBand gcLBand1;
        private TreeListBand bandGcsl;
        private TreeListColumn Gcsl;
        private TreeListBand GCLLBand1;
        private TreeListColumn unitValue;
        private TreeListBand bandGcHlbl;
        private TreeListBand bandHlGC;
        private TreeListColumn HlGC;
        private TreeListBand bandSLGl;
        private TreeListBand bandGlSlgl;
        private TreeListColumn SLGL;
        private TreeListBand bandGlsljjhhl;
        private TreeListColumn Glsljjhhl;
        private TreeListBand GlftbwRatio;
        private TreeListBand bandGcCLDwHL;
        private TreeListColumn Glhl;
        private TreeListBand bandGcCLftblf;
        private TreeListColumn SLGC;
        private TreeListBand GlLBand1;
        private TreeListColumn WGCLZyClshl;
        private TreeListBand BandGcClftbwf;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdituseit5;
        private ComboBox comboBox1;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Init(IDocumentWorkspace workspace)
        {
            // The field is assigned before base.Init and before RefreshData, which reads
            // workspace.ActiveCatalog and would fail on an unassigned field.
            this.workspace = workspace;
            base.Init(workspace);
            this.setComboboxPz(workspace);

            var flBool = this.treeListCbrClHz.LayoutName;

            // The tree is expanded before the data source is prepared and the rows are bound.
            this.treeListCbrClHz.ExpandAll();
            this.InitializeDataSource3();
            // Binds the current table so the view shows data as soon as Init returns.
            this.RefreshData();

        }

        public override void ShowGridLayoutDesigner()
        {
            // When LayoutName is null or empty, the designer is opened with this empty path.
            string layoutPath = "";
            if (!String.IsNullOrEmpty(this.treeListCbrClHz.LayoutName))
            {
                // Path.Combine ignores the empty segments, so the result is the startup folder
                // joined with the layout name; a LayoutName of "A" gives StartupPath\A.
                layoutPath = Path.Combine(Application.StartupPath, "", this.treeListCbrClHz.LayoutName + "");
            }
            this.treeListCbrClHz.ShowLayoutDesigner(layoutPath, false);
            // Saves the layout right after the designer closes so that changes made in it are
            // kept.
            this.treeListCbrClHz.SaveLayout(false);
        }

        public override void Notify(ViewNotifyState state)
        {
            switch (state)
            {
                // Only ViewUninit is handled: the tree layout is saved as the view goes away, and
                // every other state is ignored.
                case ViewNotifyState.ViewUninit:
                    this.treeListCbrClHz.SaveLayout(false);
                    break;
            }
        }

        public override void BandActions()
        {
            // Passes the context menu's items to the base BandControls so they are wired to the
            // base-class actions.
            BandControls(this.contextMenuStrip1.Items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            // Only a Dwgc catalog has a ZyclPriceTable; for any other catalog the tree keeps
            // whatever it showed before.
            if (this.workspace.ActiveCatalog is Dwgc)
            {
                ZyClPriceTable data = (this.workspace.ActiveCatalog as Dwgc).ZyclPriceTable;
                // ReBand receives the table first, and BandHelper.Band then binds it to
                // treeListCbrClHz with the arguments 0L, null and true.
                this.ReBand(data);
                BandHelper.Band(this.treeListCbrClHz, data, 0L, null,true);
            }
        }

        private void treeListCbrClHzClHz_NodeChanged(object sender, EventArgs e)
        {
            // Asks for confirmation in a dialog with empty text; OK runs SetBHOnly, and Cancel
            // leaves the node unchanged.
            if (MessageBox.Show("", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                this.SetBHOnly();
            }
        }

       /// <summary>
       /// 显示材料汇总
       /// </summary>
        private void btn_CbrClHzStatistics_Click(object sender, EventArgs e)
        {
            // The current text of textBoxDqsz is passed unchanged to RefreshGlList; nothing checks
            // or parses it here.
            this.RefreshGlList(textBoxDqsz.Text);

        }

        /// <summary>
        /// 手动刷新
        /// </summary>
        private void btnSDSX_Click(object sender, EventArgs e)
        {
            // Rebuilds the summary over the combined Fbfx, Csxm and Lxxm sources; the last two
            // arguments are passed as true. The outcome is read from ClHzList below.
            _clhz.HzAutoDetect(this.workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);

            // Keeps only items whose GLSL and GLFTBL are both above zero; an item with GLSL 5 and
            // GLFTBL 0 is left out.
            var data = _clhz.ClHzList.Where(p => p.GLSL>0&&p.GLFTBL>0).ToList();
            // Sets ShowToFrom on each kept item before any values are written.
            data.ForEach(p => p.ShowToFrom = true);
            if (data.Any())
            {
                // HlDb values are written only when at least one item passed the filter; an empty
                // list skips the update.
                this.UpdateHlValue(data, new List<string> { HlDb });
            }

            // The dialog is built with the current ZyclMode, and the finally block disposes it
            // whether or not ShowDialog returns OK.
            var form = new AutomaticGl(ZyclMode);
            try
            {
                //清单材料
                form.ClHzItems = _clhz.ClHzList;
                // The as-cast result is dereferenced directly, so this step expects the active
                // catalog to be a Dwgc; the table is copied into a list for the dialog.
                form.ZyList = (this.Workspace.ActiveCatalog as Dwgc).ZyclPriceTable.ToList();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Items the user confirmed in the dialog; they get both HlDb and
                    // CalculationAmount written.
                    var glItems = form.AutGlItms;
                    //确认工料计算 
                    if (glItems.Any())
                    {
                        // Writes two keys here, while the pre-dialog pass writes only HlDb.
                        UpdateHlValue(glItems, new List<string> { HlDb, CalculationAmount });
                    }
                    // Rebinds after any OK, even when no items were confirmed, so the tree shows
                    // the state after the dialog.
                    this.RefreshData();
                }
            }
            finally
            {
                // Disposes the dialog that was created before the try block.
                if (form != null)
                    form.Dispose();
            }

        }

        /// <summary>
        /// 定位行到指定素材
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void GoTofocus(RaldaZa.QD2013.Model.Element element)
        {
            // Scans every node and compares the string of its BarCode value with element.BarCode,
            // taking the first match; the cost grows with the number of nodes.
            var item = this.treeListCbrClHz.GetNodeList().FirstOrDefault(c => c.GetValue(BaseUIDataKey.BarCode).ToString() == element.BarCode);

            if (item != null)
            {
                // Focus moves only when a match is found; otherwise the focused node stays as it
                // was.
                this.treeListCbrClHz.FocusedNode = item;
            }
        }
    }
}
