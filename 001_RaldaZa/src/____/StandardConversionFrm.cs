using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using RaldaZa.Framework.Serialization;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using 单步演算引擎;
using 标准换算.Actions;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HsUI;

namespace 标准换算
{
    public partial class StandardConversionFrm:BaseGclExpansionView
    {
        private 单步演算引擎.换算管理集 _换算管理集;
        private PopUIcontroler _bbsj表格操作器;
        private bool _是否已经添加了换算系数列;
        private List<PopUIcontroler> _所有操作器列表;
        private double _主材单价修改值;
        private double _调整后主材价值;
        private bool _isFillMaterialList;
        private bool _isFillMaterialXsList;
        private string _主材部用换算K;
        private List<HsItem> _主材编辑换算表;
        private List<GljXsItem> _涉及到管理集的系数列表;
        private IEnumerable<KdHsItem> 宽度换算文件;
        private CrHsItem 厚度换算文件;
        private List<IEnumerable<TonHsItem>> 主材吨位修改产生的单价文件;
        private StandardConversionBandHelper _bandHelper;
        private bool _是否已经完成GLJ系数文件方向所有连接;
        public StandardConversionViewModel ScViewModel;
        private IContainer components;
        private cxTreeList gclTreeList;
        private Splitter splitter1;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
#if SECOND_COPY
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
#endif
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private cxTreeList GclXsTreeList;
        private ToolTipController toolTipController1;

        internal 单步演算引擎.换算管理集 换算管理集
        {
            get { return _换算管理集; }
            set { _换算管理集 = value; }
        }

        public StandardConversionFrm()
        {
            InitializeComponent();
            InitializeXsTreeList();
            初始化换算数据();
        }

        /// <summary>
        ///返回被选择的项目。
        /// </summary>
        public XmItem SelectItem { 
            get 
            {
                // Returns null when no node has focus; the cast then yields null rather than
                // throwing.
                return Workspace == null ? null : Workspace.Selection.XmFilter.SelectDeItem;
            } 
        }
        
        public override void RefreshData()
        {
            // Both fill flags are cleared first so the material and coefficient lists are rebuilt
            // for the newly focused item instead of being skipped.
            _isFillMaterialList = false;
            _isFillMaterialXsList = false;
            // Must run before the lists are filled and bound, because it replaces the thickness,
            // width and tonnage data they are built from.
            刷新主材换算();
            填充主材列表();
            填充系数列表();
            BandHelper.Band(OperatingMainTreeList, GetHsItems(), 0L, null, true);
            // Copies the item's own DIY values into the coefficient rows before they are bound, so
            // the second tree shows the current item's settings.
            同步系数列表();
            BandHelper.Band(OperatingXsTreeList, _涉及到管理集的系数列表, 0L, null, true);
        }

        public override void RefreshView(bool isOnlyRepaint = false)
        {
            Refresh();
        }

        private bool 是否已经添加了换算系数列
        {
            get
            {
                return _是否已经添加了换算系数列;
            }
            set
            {
                _是否已经添加了换算系数列 = value;
            }
        }

        public void InitBzHsXsItems()///添加基础系数列
        {
            // Guarded by the flag so the base coefficient rows are built only once per window;
            // calling again does not clear user-synced values.
            if (是否已经添加了换算系数列 == false)
            {
                _涉及到管理集的系数列表.Clear();
                foreach (GljXsItem item in 换算管理集.以GlJXS标识类型显示的系数())
                {
                    // Each row is a new object copying Bh, D1Title, IsBuile and Name, so later DIY
                    // changes touch only these rows, not the set's own items.
                    var gljXsItem = new GljXsItem {
                        Subject = (item.Subject), 
                        NR = (item.NR), 
                        IsBuile =
                            (item.IsBuile)
                    };
                    gljXsItem.Name = (item.Name);
                    _涉及到管理集的系数列表.Add(gljXsItem);
                }
                是否已经添加了换算系数列 = true;
            }
        }

        private void 同步系数列表()
        {
            XmItem 当前项目 = SelectItem;
            if (当前项目 != null)
            {
                foreach (var xsitem in _涉及到管理集的系数列表)
                {
                    // Lookup is by Bh; rows with no matching entry in the item's adjustment view
                    // keep whatever DIY they already had.
                    var hsxsitem = 当前项目.GetHsXsItem(xsitem.Subject);
                    if (hsxsitem != null)
                    {
                        xsitem.Xs = hsxsitem.Xs;
                    }
                }
            }
        }

        private void 初始化换算数据()
        {
            ScViewModel = new StandardConversionViewModel();
            换算管理集 = new 单步演算引擎.换算管理集();
            _涉及到管理集的系数列表 = new List<GljXsItem>();
            InitBzHsXsItems();
        }

        private void 设置厚度换算文件(XmItem 当前项目)
        {
            string key = 当前项目.Bh;
            // When the set matches by name, the item's Mc is the key instead of Bh; an empty key
            // leaves the current thickness data unchanged.
            if (厚度换算管理集.IsMatchByName)
            {
                key = 当前项目.Mc;
            }
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (厚度换算管理集.HsItems.ContainsKey(key))
            {
                // A copy is taken so edits in this window do not alter the shared entry in the
                // set.
                当前厚度换算文件 = DeepCopyByReflection.Copy<CrHsItem>(厚度换算管理集.HsItems[key]);
            }
            else
            {
                当前厚度换算文件 = null;
            }
        }

        /// <summary>
        /// 设置材料吨位
        /// </summary>
        private void 设置材料吨位(XmItem 当前项目)
        {
            // Width data and a fresh tonnage price list are set for every item, so items without
            // tonnage conversion end with an empty price list.
            当前宽度换算文件 = 宽度换算管理集.GetMatchedItems(当前项目.Bh, 当前项目.Mc, "");
            当前吨位单价文件 = new List<IEnumerable<TonHsItem>>();
            if (!当前项目.HaveTon())
            {
                return;
            }
            _所有操作器列表 = new List<PopUIcontroler>();
            List<HLItem> 单价 = 获取主材列表(当前项目);
            // The name list is reset only until it has been filled once; after that the loop adds
            // nothing to it.
            if (!当前项目.TongHsMaterialNameListInitialized)
            {
                当前项目.TongHsMaterialNameList = new List<string>();
            }
            // One editor row is built per material, and one blank name per material is added on
            // the first fill, so the name list has the same count as the material list.
            for (int i = 0; i < 单价.Count; i++)
            {
                HLItem item = 单价[i];
                _bbsj表格操作器 = new PopUIcontroler(GclXsTreeList);
                _bbsj表格操作器.Init(Workspace, ScViewModel);
                _bbsj表格操作器.CurHlMc = item.MC;
                _bbsj表格操作器.CurHlGg = string.IsNullOrEmpty(item.GG) ? "" : item.GG.Trim();
                _bbsj表格操作器.MatchName = item.MC.Trim();
                _所有操作器列表.Add(_bbsj表格操作器);

                TonHsHelper tonHsHelp;
                // Materials flagged IsTjx draw their price entries from the stranded-wire set; all
                // others draw from the electrolytic-copper set.
                if (item.IsTjx)
                {
                    tonHsHelp = 铜绞线吨位换算管理集;
                }
                else
                {
                    tonHsHelp = 电解铜吨位换算管理集;
                }
                string clk = GetChangeJSString(item);
                if (!string.IsNullOrEmpty(clk))
                {
                    string tonKey = 获取吨位键(clk, tonHsHelp);
                    if (!string.IsNullOrEmpty(tonKey))
                    {
                        // Only entries whose Clk equals the material's key are kept; a material
                        // with no key or no tonnage adds no entry, so this list can be shorter
                        // than the material list.
                        当前吨位单价文件.Add(tonHsHelp.GetHsItems(tonKey).FindAll(tonItem => tonItem.Clk == clk));
                    }
                }
                if (!当前项目.TongHsMaterialNameListInitialized)
                {
                    当前项目.TongHsMaterialNameList.Add("");
                }
            }
            当前项目.TongHsMaterialNameListInitialized = true;
        }

        private string GetChangeJSString(HLItem item)
        {
            // A null item or an empty ChgTonOfClk falls back to the default coefficient key.
            string result = 缺省换算系数;
            if (item == null)
            {
                return result;
            }
            string clk = item.ChgTonOfClk;
            if (string.IsNullOrEmpty(clk))
            {
                return result;
            }
            result = clk;
            return result;
        }

        private string 获取吨位键(string clk, TonHsHelper tonHsHelp)
        {
            string tonKey = "";
            if (string.IsNullOrEmpty(clk))
            {
                return tonKey;
            }
            // The tonnage is looked up in the set the material draws its price entries from; an
            // empty result means no price entry is added.
            TonHsItem tonItem = tonHsHelp.Items.FirstOrDefault(item => item.Clk == clk);
            if (tonItem == null)
            {
                return tonKey;
            }
            tonKey = tonItem.Ton;
            return tonKey;
        }

        private void 刷新主材换算()
        {
            XmItem 当前项目 = SelectItem;
            if (当前项目 != null)
            {
                设置厚度换算文件(当前项目);
                设置材料吨位(当前项目);
            }
        }

        public double DeDjDisPlayValue
        {
            get { return _主材单价修改值; }
            set { _主材单价修改值 = value; }
        }

        public double DeDjDisPlayValue2
        {
            get { return _调整后主材价值; }
            set { _调整后主材价值 = value; }
        }

        public string HsNr2
        {
            get { return _主材部用换算K; }
            set { _主材部用换算K = value; }
        }

    }
}
