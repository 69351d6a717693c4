/*
 * Shows and edits the ZgclTable of the active Dwgc in the main tree list, treeListCbrClHz. It also
 * runs an automatic calculation of 工料 items. Init stores the workspace, sets the mode to 暂估价主要材料表,
 * loads the saved tree layout and sets up the view. RefreshData rebuilds the bands and then binds
 * the table. The 自动计算工料 menu handler runs clHzHelper detection and shows the AutomaticGl dialog.
 * When the dialog returns OK, it stores the returned items and refreshes the lists, bands and
 * tree. The tree layout is saved after the layout designer is used and when the view is
 * uninitialised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using RaldaZa.QD2013.Model;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.QD2013.材料汇总.主要材料价格表.Forms;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class ZGJClTableForm : BaseClExpansionForm, IZyclPriceView
    {
        #region 字段属性与构造函数

        /// <summary>
        /// Backing field for ZyclMode. Init sets it to 暂估价主要材料表, and the auto-calculation handler
        /// passes it to the AutomaticGl constructor.
        /// </summary>
        private ZyclMode zyclmodel;

        public ZyclMode ZyclMode
        {
            get { return zyclmodel; }
            set { zyclmodel = value; }
        }
        /// <summary>
        /// Backing field for Mode. It is only read and written through the Mode property in this
        /// code.
        /// </summary>
        private AdjustmentMode mode;
        //得到调差方式
        public AdjustmentMode Mode { get { return this.mode; } set { this.mode = value; } }
        /// <summary>
        /// Returns the data of the focused node as a ZGCL. When no node is focused it returns a
        /// newly created ZGCL rather than null. That new instance belongs to no node in the tree,
        /// so changes made to it do not reach the table.
        /// </summary>
        public ZGCL CurrentNodeData
        {
            get
            {
                var curNode = treeListCbrClHz.FocusedNode;
                if (curNode != null)
                    return curNode.DataAs<ZGCL>();
                return new ZGCL();
            }
        }

        /// <summary>
        /// Hands the base form the main tree list, so the shared operations of BaseClExpansionForm
        /// act on treeListCbrClHz.
        /// </summary>
        public override cxTreeList OperatingTreeList
        {
            get { return treeListCbrClHz; }
        }

        /// <summary>
        /// Readonly helper used by the auto-calculation handler. HzAutoDetect fills its ClHzList,
        /// and that list is then filtered and passed to the dialog.
        /// </summary>
        private readonly ClHzHelper clHzHelper;
        /// <summary>
        /// Set in Init. RefreshData and the auto-calculation handler read ActiveCatalog through
        /// this field. The handler also reads ActiveCatalog through the Workspace property.
        /// </summary>
        private IDocumentWorkspace workspace;
        /// <summary>
        /// Holds the item list returned by the last AutomaticGl dialog that closed with OK. Each OK
        /// replaces it, even with an empty list, and it is then passed to RefeshGlList.
        /// </summary>
        private List<ClHzItem> autoGlItems;
        public List<ClHzItem> GlCBRZyClItems;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand14;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand15;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand16;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand17;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand18;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand19;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_QDT;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button cxButton3;
        private System.Windows.Forms.Button cxButton4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Main tree list. OperatingTreeList, CurrentNodeData, layout saving, binding and GoTofocus
        /// all work on this control.
        /// </summary>
        public cxTreeList treeListCbrClHz;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand20;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand21;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand22;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand23;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand24;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand25;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand26;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand27;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand28;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand29;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand30;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand31;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand32;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand33;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand34;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand35;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand36;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand37;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand38;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand39;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand40;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand41;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand42;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand43;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand44;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand45;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand46;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand47;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand48;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand49;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand50;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand51;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand52;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand53;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand54;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand55;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand56;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand57;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand58;
        public cxTreeList gllist;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        public cxTreeList glDetaillist;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn25;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand59;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand60;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand61;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand62;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand63;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand64;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand65;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand66;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand67;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand68;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand69;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand70;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand71;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand72;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand73;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand74;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand75;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand76;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand77;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand78;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand79;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand80;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand81;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand82;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand83;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand84;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand85;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand86;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand87;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand88;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand89;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand90;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand91;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand92;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand93;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand94;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand95;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand96;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand97;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 自动计算工料ToolStripMenuItem;
        #endregion

        #region 控件事件

        /// <summary>
        /// 刷新工料数据
        /// </summary>
        private void cxButton4_Click(object sender, EventArgs e)
        {
            // Passes the current text of textBox1 unchanged, so an empty box passes an empty
            // string.
            RefreshGlList(textBox1.Text);
        }

        /// <summary>
        /// Runs the steps in a fixed order. Detection fills clHzHelper.ClHzList, and calculable
        /// items are corrected before the dialog reads that list. Results are applied only when the
        /// dialog returns OK.
        /// </summary>
        private void 自动计算工料ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //1.自动计算工料
            clHzHelper.HzAutoDetect(workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);

            //2.获取可计取的项目
            List<ClHzItem> aglitem = clHzHelper.ClHzList.Where(it => it.IsCalculable).ToList();
            // skipGlBHGZ becomes false only when cxsm equals "分部小计". For example, an item with
            // cxsm "分部小计" gets false, and an item with any other cxsm, including null, gets true.
            aglitem.ForEach(it => it.skipGlBHGZ = it.cxsm != "分部小计");//分部小计必须计算
            // Skips the correction when no item is calculable, so UpdateHlValue is never called
            // with an empty list here.
            if (aglitem.Any())
                UpdateHlValue(aglitem, new List<string>() { "定额编号" });
            // The using block disposes the dialog once it closes, whatever the result.
            using (AutomaticGl f = new AutomaticGl(ZyclMode))
            {
                //3.弹窗
                f.ClHzItems = clHzHelper.ClHzList;
                // The active catalog must be a Dwgc here, because the as cast yields null for any
                // other type and reading ZgclTable from it would throw. ToList hands the dialog a
                // separate list of the table's items. The dialog's ClHzItems on the line above
                // gets the whole ClHzList, not only the calculable items.
                f.ZgList = (this.Workspace.ActiveCatalog as Dwgc).ZgclTable.ToList();
                // Any result other than OK leaves autoGlItems, the lists and the bands unchanged.
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    //4.获取自动计算的明细
                    var curGLItem = f.AutGlItms;
                    // Corrects the returned items with two keys ("定额编号" and "汇总类别名称") instead of
                    // the single key used for the calculable items before the dialog.
                    if (curGLItem.Any())
                    {
                        //5.数据修正
                        UpdateHlValue(curGLItem, new List<string>() { "定额编号", "汇总类别名称" });
                    }
                    // Assigned even when the returned list is empty, so an empty result clears the
                    // previous one.
                    autoGlItems = curGLItem;
                    //6.刷新数据
                    RefeshGlList(autoGlItems);
                    //7.刷新数据表
                    RefeshGDetaillList();
                    //8.重排band
                    ReBand((this.Workspace.ActiveCatalog as Dwgc).ZgclTable);
                    //9.刷新数据
                    treeListCbrClHz.RefreshDataSource();
                }
            }
        }
        #endregion

        #region 页面事件

        /// <summary>
        /// 初始化页面
        /// </summary>
        /// <param name="workspace"></param>
        public override void Init(IDocumentWorkspace workspace)
        {
            // The field is set before base.Init runs, and ZyclMode is set before the layout is
            // loaded and InitView is called.
            this.workspace = workspace;
            base.Init(workspace);
            ZyclMode = ZyclMode.暂估价主要材料表;
            treeListCbrClHz.LoadLayout();
            this.InitView();
            // 支持格式刷
            this.InitFormatPainter();
        }

        /// <summary>
        /// 显示GridLayout设计器
        /// </summary>
        public override void ShowGridLayoutDesigner()
        {
            // Stays an empty string when the tree has no LayoutName, and that empty string is
            // passed to the designer as is.
            string layoutname = "";
            if (!string.IsNullOrEmpty(treeListCbrClHz.LayoutName))
            {
                // LayoutName is used as a format string, with "主要材料表" filling its {0}. For
                // example, a LayoutName of "{0}布局" gives LayoutPrefix + "输出：主要材料表布局".
                layoutname = GlobalSettings.LayoutPrefix + "输出：" + string.Format(treeListCbrClHz.LayoutName, "主要材料表");
            }
            treeListCbrClHz.ShowLayoutDesigner(layoutname, false);
            // Saves the tree layout once the designer call returns.
            treeListCbrClHz.SaveLayout(false);
        }

        /// <summary>
        /// 通知页面状态信息
        /// </summary>
        /// <param name="state"></param>
        public override void Notify(ViewNotifyState state)
        {
            // Only ViewUninit is handled. Every other notification state is ignored.
            if (state == ViewNotifyState.ViewUninit)
            {
                treeListCbrClHz.SaveLayout(false);
            }
        }

        /// <summary>
        /// 管理菜单
        /// </summary>
        public override void BandActions()
        {
            // Passes the items of the context menu contextMenuStrip_QDT to BandControls.
            this.BandControls(contextMenuStrip_QDT.Items);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // For any catalog that is not a Dwgc, the tree is left as it was.
            if (workspace.ActiveCatalog is Dwgc)
            {
                ZGClTable table = (workspace.ActiveCatalog as Dwgc).ZgclTable;
                // The bands are rebuilt from the table before the data is bound to the tree.
                ReBand(table);
                ZgBandHelper.Band(treeListCbrClHz, table, 0L, null, true);
            }
        }
        #endregion

        #region 定位

        public override void GoTofocus(Element element)
        {
            // Scans every node in order and takes the first whose ZGCL data compares equal with ==
            // to the given element. If none matches, the focus does not change.
            TreeListNode tn = treeListCbrClHz.GetNodeList().FirstOrDefault(n => n.DataAs<ZGCL>() == element);
            if (tn != null)
            {
                treeListCbrClHz.SetFocusedNode(tn);
            }
        }
        #endregion
    }
}
