using RaldaZa.Framework.Core.Parsers;

using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
#if SECOND_COPY
using static RaldaZa.QD2013.QdViewShare.提取模板项目.主材账本明细窗体;
#endif

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    public partial class 提取模板项目窗体 : Form, RaldaZa.QD2013.QdViewShare.CombineForm.ICombineInterface, IWorkspaceAction, IBaseAction
    {

        /// <summary>
        /// 提取模板项目（包括清单/定额项目）
        /// </summary>
        private List<RaldaZa.QD2013.Model.提取模板项目.PickUpMbItem> _csItemList;

        /// <summary>
        /// 提取位置
        /// </summary>
        private List<TqWz> _tqWzItems;

        /// <summary>
        /// 激活的工程目录对象
        /// </summary>
        private IDocumentWorkspace _tabViewModel;
        /// <summary>
        /// 选择的消息
        /// </summary>
        private Dictionary<PickUpMbItemViewModel, string> _selectedItem;

        /// <summary>
        /// 选择的消息
        /// </summary>
        private Dictionary<PickUpMbItemViewModel, string> _selectedItemByJtcl;

        /// <summary>
        /// 选择的计算项目集合
        /// </summary>
        private List<PickUpMbItem> _selectedCsItemList;

        /// <summary>
        /// 定额工程量/清单量数据项
        /// </summary>
        private XmItem _deItem;
        private readonly bool _showXsColumns;

        private RationNavigationManager _rationNavigationManager;

        /// <summary>
        /// 指令单编号
        /// </summary>
        private string _zldbh;

        private string _selectedValue;
        private bool _isChanged;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ComboBox cbg_tqwz;
        private System.Windows.Forms.Label lbl_tqwz;
        public RaldaZa.UIControl.cxTreeList tlMain;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListBand colIsByJtcl;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandXs1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandXs2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListBand bandXs3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand13;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand14;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand15;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand16;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand17;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand18;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand19;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand20;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand21;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand22;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand23;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand24;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand25;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand26;
        private System.Windows.Forms.Button btn_Del;
        private System.Windows.Forms.Button btn_Add;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;

        /// <summary>
        /// 提取模板项目窗体
        /// </summary>
        /// <param name="workspace">工作区</param>
        /// <param name="csItem">提取模板项目集合</param>
        /// <param name="deItem">验证使用的清单或者工程量项</param>
        /// <param name="isShowXsColumns">是否显示系数列</param>
        public 提取模板项目窗体(IDocumentWorkspace workspace, List<RaldaZa.QD2013.Model.提取模板项目.PickUpMbItem> csItem, RaldaZa.QD2013.Model.XmItem deItem = null, bool isShowXsColumns = false)
        {
            InitializeComponent();
            _tabViewModel = workspace;
            _deItem = deItem;
            _showXsColumns = isShowXsColumns;
            this._selectedCsItemList = csItem;
            // Requires the workspace to have an active catalog. Ration lookups by code go through
            // this manager for the whole life of the form.
            _rationNavigationManager = new RationNavigationManager(workspace.ActiveCatalog.GetRealRation());
        }

        /// <summary>
        /// 根据是否显示系数列设置系数列的可见性
        /// </summary>
        private void SetXsColumnsVisible()
        {
            // The three coefficient bands follow the constructor flag together.
            bandXs1.Visible = _showXsColumns;
            bandXs2.Visible = _showXsColumns;
            bandXs3.Visible = _showXsColumns;
        }

        /// <summary>
        /// 是否验证通过
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Validation always passes.
            return true;
        }

        /// <summary>
        /// 设置添加、删除按钮为不可见
        /// </summary>
        public void SetBtnVisiableEqualZero()
        {
            // Hides both add and delete buttons so the list can't be edited row by row.
            this.btn_Add.Visible = false;
            this.btn_Del.Visible = false;
        }
        /// <summary>
        /// 是否包含项目
        /// </summary>
        /// <param name="csItem">提取模板项目</param>
        /// <param name="deItem">拷贝项目</param>
        /// <returns></returns>
        public bool IsFindItem(List<RaldaZa.QD2013.Model.提取模板项目.PickUpMbItem> csItem, RaldaZa.QD2013.Model.XmItem deItem)
        {
            // This is an exact match of YBH against the comma-separated codes in DebmFw. The
            // per-template loop below uses DeBmUtils.BmInRange instead, so an item can pass here
            // and still match fewer templates there.
            if (csItem.Find(c => c.DebmFw.Split(',').Contains(deItem.YBH)) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 初始化数据源
        /// </summary>
        /// <param name="csItem">提取模板项目</param>
        /// <param name="deItems">清单项集合</param>
        public void Init(List<RaldaZa.QD2013.Model.提取模板项目.PickUpMbItem> csItem, List<XmItem> deItems)
        {
            // The column for the sub-items target is hidden here, although its map is still filled
            // above.
            colIsByJtcl.Visible = false;

            // The IDs 0, 1 and 2 are the combo's ValueMember and stand for resource table,
            // sub-items and measures in that order.
            _tqWzItems = new List<TqWz>();
            _tqWzItems.Add(new TqWz() { ID = 0, Value = "人材机表" });
            _tqWzItems.Add(new TqWz() { ID = 1, Value = "分部分项" });
            _tqWzItems.Add(new TqWz() { ID = 2, Value = "措施项目" });

            _csItemList = csItem;

            var project = _tabViewModel.ActiveCatalog.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(true);
            _selectedItem = new Dictionary<PickUpMbItemViewModel, string>();
            _selectedItemByJtcl = new Dictionary<PickUpMbItemViewModel, string>();
            if (project != null)
                project.GetXmItems(true, true);

            foreach (var item in deItems)
            {
                var deItem = item;
                if (IsFindItem(csItem, deItem))
                {
                    var qdItem = deItem.ParentXm;
                    TreeListNode parent = null;
                    if (qdItem != null)
                    {
                        var xmtz = "";
                        if (qdItem.XmTz.XmTzItems.Count > 0)
                        {
                            xmtz += "项目特征:";
                        }
                        qdItem.XmTz.XmTzItems.ForEach(c => xmtz += "\r\n" + c.Name + ":" + c.Value);

                        var xmnr = "";
                        if (qdItem.GZNRS.GzNrItems.Count > 0)
                        {
                            xmnr += "工作内容:";
                        }
                        qdItem.GZNRS.GzNrItems.ForEach(c => xmnr += "\r\n" + c.Name + ":" + c.Value);

                        var Xmtz = xmtz + "\r\n" + xmnr;

                        //父节点
                        var parentData = new RaldaZa.QD2013.Model.提取模板项目.PickUpMbItemViewModel()
                        {
                            BH = qdItem.BH,
                            MC = qdItem.MC,
                            DW = qdItem.DW,
                            Gcl = qdItem.SL,
                            GclJss = qdItem.SLBDS,
                            Xmtz = Xmtz,
                            Lx = "清单项"
                        };
                        // Bill items that share a parent are grouped under one root node. The
                        // lookup matches column 3 against the parent's BH, so two parents with the
                        // same BH share a node.
                        var parentNode = tlMain.FindNode(c => c.GetValue(3)?.ToString() == parentData.BH);
                        if (parentNode == null)
                        {
                            parent = tlMain.AppendObject((TreeListNode)null, parentData);
                        }
                        else
                        {
                            parent = parentNode;
                        }
                    }


                    // Every template whose range covers this item adds its own child row, so one
                    // bill item can appear several times under the same parent.
                    foreach (var cs in _csItemList)
                    {
                        if (RaldaZa.QD2013.Model.DeBmUtils.BmInRange(deItem.YBH, cs.DebmFw))
                        {
                            // Codes in CsdeBm that resolve to no ration are skipped. The first
                            // resolved one becomes the default template measure, and if none
                            // resolve, this template adds no row.
                            var bhs = cs.CsdeBm.Split(',').ToList();
                            List<XmItem> xmItems = new List<XmItem>();
                            foreach (var bh in bhs)
                            {
                                var ration = _rationNavigationManager.GetRationDataByBh1(bh);
                                if (ration != null)
                                {
                                    var d = RaldaZa.QD2013.Model.DataConvertUtils.Data2DeItem(ration);
                                    xmItems.Add(d);
                                }
                            }
                            var de = xmItems.FirstOrDefault();
                            if (de != null)
                            {
                                var qdData = new RaldaZa.QD2013.Model.提取模板项目.PickUpMbItemViewModel();
                                qdData.deItem = deItem;
                                qdData.BH = deItem.BH;
                                qdData.MC = deItem.MC;
                                qdData.DW = deItem.DW;
                                double gcl = 0;
                                if (deItem != null && deItem.SLBDS != null)
                                {
                                    // A bare "GCL" (any case) takes the parent's quantity
                                    // directly. Otherwise each GCL is replaced by the parent
                                    // quantity before evaluation, e.g. "gcl*2" with parent SL 10
                                    // becomes "10*2" = 20. With no parent, GCL becomes 0.
                                    if (deItem.SLBDS.ToUpper() == "GCL")
                                    {
                                        gcl = qdItem?.SL ?? 0;
                                    }
                                    else
                                    {
                                        string gclStr = "";
                                        if (deItem.SLBDS.ToUpper().Contains("GCL"))
                                        {
                                            gclStr = deItem.SLBDS.ToUpper().Replace("GCL", (deItem.ParentXm?.SL ?? 0).ToStr());
                                        }
                                        else
                                        {
                                            gclStr = deItem.SLBDS;
                                        }
                                        CalcUtils.Calculate(gclStr, out gcl);
                                    }
                                }
                                qdData.Gcl = gcl;
                                qdData.GclJss = deItem.SLBDS;
                                // Identy 0 means no template item has been picked for this row, so
                                // it defaults to "不取" whatever the template type.
                                if (deItem.CsMbItem1Identy == 0)
                                {
                                    qdData.MbBH = de.BH;
                                    qdData.MbDefaultLb = de.MC;
                                    qdData.MbDw = de.DW;
                                    qdData.MbLb = "不取";
                                }
                                else if (cs.Lb == "部位项")
                                {
                                    // The chosen template item is looked up by Identy among all
                                    // items of the current unit project. If it is not found, the
                                    // row falls back to the default measure and "不取".
                                    var deCs = _tabViewModel.ActiveCatalog.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(true)?.GetXmItems(true, true).Find(c => c.Ident == deItem.CsMbItem1Identy);
                                    if (deCs != null)
                                    {
                                        qdData.MbBH = deCs.BH;
                                        qdData.MbDefaultLb = deCs.MC;
                                        qdData.MbDw = deCs.DW;
                                        qdData.MbLb = deCs.MC;
                                        double gclbds = 0;
                                        CalcUtils.Calculate(deCs.SLBDS, out gclbds);
                                        // An expression that evaluates to 0 gives a template
                                        // quantity of 1. Otherwise the evaluated value is used.
                                        if (gclbds == 0)
                                        {
                                            qdData.MbGcl = 1;
                                        }
                                        else
                                        {
                                            qdData.MbGcl = gclbds;
                                        }
                                    }
                                    else
                                    {
                                        qdData.MbBH = de.BH;
                                        qdData.MbDefaultLb = de.MC;
                                        qdData.MbDw = de.DW;
                                        qdData.MbLb = "不取";
                                    }
                                    qdData.Xs = deItem.CsXs;
                                    qdData.DefXs = deItem.CsXs;
                                }
                                else if (cs.Lb == "构件项")
                                {

                                    // Component-type templates read the second picked item and the
                                    // second coefficient, CsXs2. Location-type templates read the
                                    // first pair.
                                    var deCs = _tabViewModel.ActiveCatalog.ReversalParent<RaldaZa.QD2013.Model.Dwgc>(true)?.GetXmItems(true, true).Find(c => c.Ident == deItem.CsMbItem2Identy);
                                    if (deCs != null)
                                    {
                                        qdData.MbBH = deCs?.BH;
                                        qdData.MbDefaultLb = deCs?.MC;
                                        qdData.MbDw = deCs?.DW;
                                        qdData.MbLb = deCs?.MC;
                                        double gclbds = 0;
                                        CalcUtils.Calculate(deCs.SLBDS, out gclbds);
                                        if (gclbds == 0)
                                        {
                                            qdData.MbGcl = 1;
                                        }
                                        else
                                        {
                                            qdData.MbGcl = gclbds;
                                        }
                                    }
                                    else
                                    {
                                        qdData.MbBH = de.BH;
                                        qdData.MbDefaultLb = de.MC;
                                        qdData.MbDw = de.DW;
                                        qdData.MbLb = "不取";
                                    }
                                    qdData.Xs = deItem.CsXs2;
                                    qdData.DefXs = deItem.CsXs2;
                                }
                                qdData.csItem = de;
                                qdData.csItemList = xmItems;
                                qdData.IsMbLbSelected = cs.IsMbLbSelected;

                                //提取系数
                                qdData.MbGcl = qdData.Xs != 0 ? qdData.Xs * qdData.Gcl : qdData.MbGcl;
                                qdData.Gllb = cs.Lb;
                                qdData.Jtwz = new RaldaZa.QD2013.Model.XmItem();
                                qdData.BH = qdData.deItem.BH;
                                // Deduplication depends on how PickUpMbItemViewModel compares as a
                                // dictionary key. The stored target is the item's own JtwzBh,
                                // falling back to the template's CsqdBh when it is null.
                                if (!_selectedItem.ContainsKey(qdData))  //去重验证
                                    _selectedItem.Add(qdData, qdData.deItem.JtwzBh == null ? cs.CsqdBh : qdData.deItem.JtwzBh);

                                // This is a second map for the sub-items location, keyed by the
                                // same row objects.
                                if (!_selectedItemByJtcl.ContainsKey(qdData))  //去重验证
                                    _selectedItemByJtcl.Add(qdData, qdData.deItem.JtwzBhByFbfX);

                                // These values are cleared after the row is stored in both maps.
                                // The maps hold the same object, so they see the cleared values
                                // too.
                                if (qdData.MbLb == "不取")
                                {
                                    qdData.MbBH = null;
                                    qdData.Xs = 0;
                                    qdData.MbDw = null;
                                    qdData.MbGcl = 0;
                                    qdData.Jtwz = null;
                                    qdData.csItem = null;
                                    qdData.MbLb = "不取";
                                }
                                tlMain.AppendObject(parent, qdData);

                                // This runs after the row is appended and changes the object
                                // already shown in the tree.
                                if (!cs.IsMbLbSelected && deItem.CsMbItem1Identy == 0)
                                {
                                    qdData.MbLb = "不取";
                                }

                            }
                        }
                    }
                }
            }
            // Publishes the tree through PickUpTlMain, so other code
            // can reach the filled list.
            PickUpTlMain = this.tlMain;
            tlMain.ExpandAll();
            // The value handlers are attached only after all rows are appended.
            tlMain.OnGetNodeValue += tlMain_GetNodeValue;
            tlMain.OnSetNodeValue += tlMain_SetNodeValue;

            this.cbg_tqwz.DataSource = _tqWzItems;
            this.cbg_tqwz.ValueMember = "ID";
            this.cbg_tqwz.DisplayMember = "Value";
            // Index 1 preselects 分部分项 (sub-items) as the default target.
            this.cbg_tqwz.SelectedIndex = 1;

        }

    }
}
