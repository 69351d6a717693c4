/*
 * Runs the minimum-fee amount check dialog: it reads the current fee items and calculator results
 * into three tree lists (minimum amounts, maximum amounts and an editable range list) and writes
 * user edits back into the project before recalculating. Province flags from InitProperty decide
 * where values are stored and which rule class checks them. An edit in the range list goes through
 * EleNode_SetNodeValue, which stores it in the shared _item1.._item5 fields, pushes all five into
 * the fee items and calculation variables, recalculates, refreshes the maximum settings and runs
 * the province rule check. EleNode_GetNodeValue supplies the computed cells. For history-bill
 * projects, the push button first fires events that switch off configuration flags and then reruns
 * the same calculations.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.PublicInterface.Enums;
using RaldaZa.QD2013.Logic.Combiner;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.VectorCalcer;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    /// <summary>
    /// 取费最低金额检查
    /// </summary>
    public partial class MinAmountCheckForm : Form
    {
        /// <summary>
        /// Only builds the designer controls; the province flags and the calculator stay unset
        /// until InitProperty runs through InitUI or RefreshData.
        /// </summary>
        internal MinAmountCheckForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 项目
        /// </summary>
        IDocument Project
        {
            // Resolved on every access, so each read follows whatever document the workspace holds
            // at that moment.
            get { return this.DocumentWorkspace.Document; }
        }

        /// <summary>
        /// 计算器
        /// </summary>
        ICalcer _calcer;

        /// <summary>
        /// Each event starts with an empty delegate, so btn_tsxr_Click can raise it without a null
        /// check even when RefreshData has attached no handler.
        /// </summary>
        public event EventHandler BindingSource_UseParentChildElmFlag = delegate { };

        public event EventHandler BindingSource_UseFixedFormula = delegate { };

        public event EventHandler BindingSource_UseAccurateFloat = delegate { };

        public event EventHandler BindingSource_ApplyGclGfJe = delegate { };

        /// <summary>
        /// 是否为甘肃省
        /// </summary>
        bool isGs { get; set; } = false;

        /// <summary>
        /// 是否为甘肃省二次费率取费文件
        /// </summary>
        bool isGs2 { get; set; } = false;

        /// <summary>
        /// 香港相关文件
        /// </summary>
        bool isHK { get; set; } = false;

        /// <summary>
        /// 初始化属性
        /// </summary>
        void InitProperty()
        {
            // Province flags are worked out first because later steps branch on isGs and isGs2.
            this.isGs = this.Project.ConfigData.Provice_Name == AppSetting.CurProvince.GanSu;
            if (isGs)
            {
                // Only Gansu projects read the province configuration file; the first "rule"
                // element under its root decides whether it is the second-rate settings variant.
                string fil = QdPath.GetProvinceConfigFile(this.Project.ConfigData.ConfigName, AppSetting.CurProvince.GanSu);
                XElement xe = XElement.Load(fil);
                var xe2 = xe.XPathSelectElement("rule");//如果refType为空，表示是设置文件
                // A missing or empty refType attribute marks the file as a settings file, which
                // sets isGs2; any other value clears it.
                this.isGs2 = string.IsNullOrEmpty(xe2.AttribAsString("refType"));
            }
            else
            {
                this.isGs2 = false;
            }

            // Both the current and the historical-bill Hong Kong provinces count as Hong Kong,
            // which switches CalcMinValues to building per-row results.
            this.isHK = Project.ConfigData.Provice_Name == AppSetting.CurProvince.HongKong || Project.ConfigData.Provice_Name == AppSetting.CurProvince.HongKongHisBill;

            // The as-cast leaves _calcer null when the workspace calculator does not implement
            // ICalcer.
            this._calcer = DocumentWorkspace.Calcer as ICalcer;
        }

        private void InitUI()
        {
            this.InitProperty();

            // Gansu second-rate files have no editable settings page, so that tab is removed
            // before the dialog is shown.
            if (this.isGs2)
            {
                this.tabControl.TabPages.Remove(this.tbPageSetting);
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void RefreshData()
        {
            // This early recalculation uses the isGs2 value from the previous InitProperty call;
            // the flags are refreshed again just below.
            if (this.isGs2)
            {
                this._calcer.CalcProject(false);
            }
            this.LoadFilter();

            this.InitProperty();

            #region 结算验证
            // Each call attaches one more handler per event. A handler only clears its
            // configuration flag and repaints the amount tree, so handlers attached more than once
            // just repeat that effect.
            if (this.Project.ConfigData.ProjectType == (int)GCLX.HistoriesBill)
            {
                this.BindingSource_UseParentChildElmFlag += (sender, e) => { this.Project.ConfigData.UseParentChildElmFlag = false; this.treeList_je.Refresh(); };
                this.BindingSource_UseFixedFormula += (sender, e) => { this.Project.ConfigData.UseFixedFormula = false; this.treeList_je.Refresh(); };
                this.BindingSource_UseAccurateFloat += (sender, e) => { this.Project.ConfigData.UseAccurateFloat = false; this.treeList_je.Refresh(); };
            }
            #endregion

            // Recalculates before the three trees are filled, so the totals they read from the
            // calculator are current.
            this._calcer.CalcProject(false);

            // The minimum tree must be filled first because it sets _item1.._item3, which the
            // range tree's value getters return.
            this.RefreshMinJeData();
            this.RefreshMaxJeData();
            this.RefreshRangeData();
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 组装最小值合计值
        /// </summary>
        void RefreshMinJeData()
        {
            //查找层号，编号为"1"的那一层，得到“合计”的计划值和“未经审定的暂估价为结算款”的实际施工值
            _item1 = 0;
            _item2 = 0;
            _item3 = 0;

            // First throws if no fee item has Xh "1", so the project must contain the total row.
            var gkHj = this.Project.GetGkItems().Where(x => x.Xh == "1").First();

            _item1 = gkHj.ZbBl + 0;

            // Only the first "2.1" item is used because the loop breaks after it; with none,
            // _item2 and _item3 stay 0.
            for (int i = 0; i < this.Project.GetGkItems().Count; i++)
            {
                var t1 = this.Project.GetGkItems()[i];
                if (t1.Xh == "2.1")
                {
                    _item2 = t1.ZbBl + 0;

                    // Gansu keeps the unapproved provisional price on the item itself; other
                    // provinces keep it in the sub-element manager under a code built from the
                    // item's ZbBl and Xh.
                    string clbj = (this.isGs) ? t1.Clbj : this.Project.SubGkElementManager.GetDouble(this.Project.SubGkElementManager.GetSubGkCode(t1.ZbBl, t1.Xh), "Clbj");

                    // A text that cannot be parsed makes TryParse set _item3 to 0 instead of
                    // throwing.
                    double.TryParse(clbj, out _item3);

                    break;
                }
            }
            // The amount tree is rebuilt from scratch with a single root node holding the three
            // values.
            this.treeList_je.Nodes.Clear();
            this.treeList_je.AppendObject(null, new TreeListNodeData(this.isHK, _item1, _item2, _item3));
            this.treeList_je.ExpandAll();
        }

        /// <summary>
        /// 组装最大值合计值
        /// </summary>
        void RefreshMaxJeData()
        {
            TreeListData tds = new TreeListData();
            // The maximum tree is seeded from current calculator results for "1", "Total" and
            // "BuildingPriceFund", not from the stored items.
            tds.Add(new TreeListNodeData(this.isHK, GetCalcValue("1"), GetCalcValue("Total"), GetCalcValue("BuildingPriceFund")));
            this.treeList_maxje.Nodes.Clear();
            this.treeList_maxje.AppendObject(null, tds);
            this.treeList_maxje.ExpandAll();
        }

        /// <summary>
        /// 组装取值范围数据
        /// </summary>
        void RefreshRangeData()
        {
            TreeListData tds = new TreeListData();
            // The range list starts with the default node set for the province; its cells are
            // filled on demand by EleNode_GetNodeValue.
            tds.Add(new TreeListNodeData(this.isHK));
            this.treeList_range.Nodes.Clear();
            this.treeList_range.AppendObject(null, tds);
            this.treeList_range.ExpandAll();
        }

        /// <summary>
        /// 计算最小值
        /// </summary>
        void CalcMinValues(double item1, double item2, double item3, double item4, double item5, bool isIncProjectTypeRelated = true)
        {
            // Writes the five range values back into the project, recalculates, then either
            // rebuilds the maximum tree (Hong Kong) or caches three totals for GetJeValue.
            _result = false;

            ICalcTree iCalcTree = this.DocumentWorkspace.CalcTree;
            // The calculation tree is initialised before any values are set, so the rows and root
            // looked up below exist.
            iCalcTree.InitCalc();

            //gkItems中有合计的项
            var gkHj = this.Project.GetGkItems().Where(x => x.Xh == "1").First();

            gkHj.ZbBl = item1;

            // Unlike RefreshMinJeData this loop does not break, so every item with Xh "2.1"
            // receives the same values.
            for (int i = 0; i < this.Project.GetGkItems().Count; i++)
            {
                var t1 = this.Project.GetGkItems()[i];
                if (t1.Xh == "2.1")
                {
                    //合计的行
                    t1.ZbBl = item2;

                    // ZbBl is assigned before this step, so the sub-element code is built from the
                    // new item2 value.
                    if (isGs)
                        t1.Clbj = item3 + "";
                    else
                        this.Project.SubGkElementManager.SetDouble(this.Project.SubGkElementManager.GetSubGkCode(t1.ZbBl, t1.Xh), "Clbj", item3 + "");

                    // Second-rate Gansu files keep ClbjTAXFEE on the row found by the key
                    // "ZbBl#Xh"; all other cases set it on the root row.
                    if (this.isGs2)
                    {
                        var t_row = iCalcTree.GetRowFromHsh(t1.ZbBl + "#" + t1.Xh);
                        objVarResolver.SetValue(t_row, "ClbjTAXFEE", item3 + "");
                    }
                    else
                    {
                        //其他省规则 sysCode：ClbjTAXFEE 未经审定的暂估价
                        objVarResolver.SetValue(iCalcTree.RootTrh, "ClbjTAXFEE", item3 + "");
                    }

                    // item4 and item5 always go to the root row, whatever the province.
                    objVarResolver.SetValue(iCalcTree.RootTrh, "ZTFHTZJ", item4 + "");
                    objVarResolver.SetValue(iCalcTree.RootTrh, "QUOTEDPRICEFREE", item5 + "");
                }
            }

            // The range editor passes true here; the push button passes false.
            _calcer.CalcProject(isIncProjectTypeRelated);

            // Hong Kong projects get one row per calculation-tree row that shows children when
            // collapsed, which replaces the data bound to the maximum tree.
            if (this.isHK)
            {
                Console.WriteLine("最小值计算完成");
                TreeListData tds = new TreeListData();
                ProgressForm form = new ProgressForm("最小值整定数据载入");
                iCalcTree.Iterator((TreeRow trowCalc, GkItemTag carryFunTag) =>
                {
                    form.OnStatus("正在处理第【" + trowCalc.Xh + "】行![Total:" + iCalcTree.Rows.Count.ToString() + "]");
                    // double.Parse throws on any non-numeric calculator result, which stops the
                    // iteration.
                    if (trowCalc.IsShowChildIfNotExpanded)
                    {
                        var je1 = double.Parse(trowCalc.CarryFunction.CalcValue("Total"));
                        var je2 = double.Parse(trowCalc.CarryFunction.CalcValue("BuildingPriceFund"));
                        var je3 = double.Parse(trowCalc.CarryFunction.CalcValue("QUOTEDPRICE"));
                        var je4 = double.Parse(trowCalc.CarryFunction.CalcValue("ASSESSMENTFEE"));
                        var je5 = double.Parse(trowCalc.CarryFunction.CalcValue("TAXFEE"));
                        // Provisional-price rows read the Clbj-prefixed variables instead of the
                        // plain ones.
                        if (trowCalc.IsClbjRow)
                        {
                            je2 = double.Parse(trowCalc.CarryFunction.CalcValue("ClbjTAXFEE"));
                            je3 = double.Parse(trowCalc.CarryFunction.CalcValue("ClbjQUOTEDPRICE"));
                            je4 = double.Parse(trowCalc.CarryFunction.CalcValue("ClbjASSESSMENTFEE"));
                            je5 = double.Parse(trowCalc.CarryFunction.CalcValue("ClbjTAXFEE"));
                        }

                        // When the entered provisional price equals the assessment fee, the quoted
                        // price is taken as that same value.
                        if (item3 == je4)
                        {
                            je3 = item3;
                        }

                        double d1 = Math.Round(je1, 2);
                        double d2 = Math.Round(je2, 2);
                        // Example: je2 = 1000, je4 = 50 and je3 = 500 give 1000 × 1.1 = 1100, and
                        // je5 = 9 then gives v2 = 99. These are doubles, so a zero je3 yields
                        // Infinity or NaN rather than an exception.
                        double v1 = Math.Round(je2 * (1 + je4 / je3), 2); //建筑安装工程费
                        double v2 = Math.Round(v1 * je5 / 100, 2); //专项税额

                        tds.Add(new TreeListNodeData(trowCalc.Xh, trowCalc.Name_, trowCalc.Unit, trowCalc.ElementNames["Engtemp"], trowCalc.Rcf, trowCalc.Rgf, trowCalc.Rjf + "", trowCalc.Cljf, trowCalc.Cjf, trowCalc.Zcf + "", trowCalc.Jxf, trowCalc.Glf, trowCalc.Glf_ZXQE, trowCalc.Ljf, trowCalc.Yjf_ZXQE, trowCalc.Hjf, trowCalc.Phjljf + "", trowCalc.Cljbj, trowCalc.Sgf, trowCalc.Jrjbj, trowCalc.Tzf + "", trowCalc.Tzyf, trowCalc.Qczjf + "", trowCalc.BqZxQe, trowCalc.Jcf, trowCalc.Jdf, trowCalc.Jjf + "", trowCalc.Sf, trowCalc.Sbf, trowCalc.Qyf, trowCalc.Jgf, trowCalc.Gcf,
                            je1 + "", je2 + "", je3 + "", je4 + "", je5 + "", d1 + "", d2 + "", v1 + "", v2 + ""));
                    }
                });
                form.OnCompleted();
                this.treeList_maxje.Nodes.Clear();
                this.BindData(tds, this.tlSourceMaxJe, this.treeList_maxje);
                this.treeList_maxje.ExpandAll();
            }
            else
            {
                // These cached totals are read only by GetJeValue; until this branch runs they
                // stay 0.
                _item6 = GetCalcValue("1");
                _item7 = GetCalcValue("Total");
                _item8 = GetCalcValue("BuildingPriceFund");
            }
        }

        /// <summary>
        /// 设置最大值值
        /// </summary>
        void CalcMaxJeSetting()
        {
            // Unbound-load brackets batch all tag changes so the range tree repaints once at
            // EndUnboundLoad.
            this.treeList_range.BeginUnboundLoad();

            for (int i = 0; i < this.treeList_range.Nodes.Count; i++)
            {
                var nd = this.treeList_range.Nodes[i];
                // The provisional-price node gets ZbBl fixed at 1 and MaxJe set to maxZbBl times
                // _item3, where maxZbBl comes from GetMaxZbBl for this node.
                if ((nd.Tag as GkItemTag).Xh.ToString() == TreeListNodeData.Clbj)
                {
                    (nd.Tag as GkItemTag).Mc = "0";
                    (nd.Tag as GkItemTag).ZbBl = 1;
                    var maxZbBl = GetMaxZbBl(nd.Tag as GkItemTag, nd);
                    (nd.Tag as GkItemTag).MaxJe = maxZbBl * _item3;

                    for (int j = 0; j < nd.Nodes.Count; j++)
                    {
                        var nd2 = nd.Nodes[j];
                        if ((nd2.Tag as GkItemTag).Xh.ToString() == TreeListNodeData.QUOTEDPRICE)
                        {
                            // The node value is read once before ZbBl is assigned; per the
                            // existing note, only this order makes the assignment trigger a
                            // recalculation.
                            nd2.GetValue("Total");//先算一边,再设置才会引发重算
                            (nd2.Tag as GkItemTag).ZbBl = maxZbBl;
                            if (this.isGs2)
                            {
                                // For second-rate Gansu files the node is evaluated again and
                                // maxZbBl is re-read from the tag, so later quoted-price children
                                // get the recalculated ratio.
                                nd2.GetValue(TreeListNodeData.QUOTEDPRICE);
                                maxZbBl = double.Parse((nd2.Tag as GkItemTag).ZbBl.ToStr());
                            }
                        }

                        if ((nd2.Tag as GkItemTag).Xh.ToString() == TreeListNodeData.ASSESSMENTFEE)
                        {
                            nd2.GetValue("ASSESSMENTFEE");//先算一边,再设置才会引发重算
                            (nd2.Tag as GkItemTag).Je = (nd2.Tag as GkItemTag).MaxJe;
                        }
                    }
                }
                else
                {
                    (nd.Tag as GkItemTag).Mc = "0";
                    // Every other node takes the same value for both ZbBl and MaxJe: one of
                    // _item1.._item5 for the five known keys, else the node's own minimum ratio.
                    var value = GetMaxZbBl(nd.Tag as GkItemTag, nd);
                    (nd.Tag as GkItemTag).ZbBl = value + 0;
                    (nd.Tag as GkItemTag).MaxJe = value + 0;
                }

            }
            this.treeList_range.EndUnboundLoad();

            // The project is recalculated after the batch so the maximum tree shows the new
            // results.
            this._calcer.CalcProject(false);
            this.treeList_maxje.Refresh();
        }
        #region 检验

        /// <summary>
        /// Supplies the range tree's computed cells. xh is read before any branch because some
        /// branches replace e.Val, which holds the node's GkItemTag on entry, with a plain number.
        /// </summary>
        private void EleNode_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var xh = (e.Val as GkItemTag).Xh.ToString();

            // For the quoted-price node the range is written into the tag and the tag stays as the
            // cell value; the provisional-price node keeps its tag unchanged.
            if (e.Column.FieldName == TreeListNodeData.ColumnRange)
            {
                switch (xh)
                {
                    case TreeListNodeData.QUOTEDPRICE:
                        (e.Val as GkItemTag).Range = GetZbBlValue((e.Val as GkItemTag).Xh, e.Node);
                        break;
                    case TreeListNodeData.Clbj:
                        break;
                    default:
                        e.Val = GetZbBlValue((e.Val as GkItemTag).Xh, e.Node);
                        break;
                }
            }

            if (e.Column.FieldName == TreeListNodeData.ColumnZBBL)
            {
                switch (xh)
                {
                    case TreeListNodeData.QUOTEDPRICE:
                        (e.Val as GkItemTag).ZbBl = GetZbBlValue((e.Val as GkItemTag).Xh, e.Node);
                        break;
                    default:
                        e.Val = GetZbBlValue((e.Val as GkItemTag).Xh, e.Node);
                        break;
                }
            }

            // The provisional-price amount always shows the stored _item3; other keys come from
            // GetJeValue, whose totals are filled by CalcMinValues.
            if (e.Column.FieldName == TreeListNodeData.ColumnJE)
            {
                switch (xh)
                {
                    case TreeListNodeData.Clbj:
                        e.Val = _item3 + 0;
                        break;
                    default:
                        e.Val = GetJeValue((e.Val as GkItemTag).Xh, e.Node);
                        break;
                }
            }

            if (e.Column.FieldName == TreeListNodeData.ColumnMinJe)
            {
                switch (xh)
                {
                    case TreeListNodeData.BuildingPriceFund:
                        // The calculator is queried with a different variable-name case depending
                        // on isGs2.
                        var valBuildingPriceFund = this.isGs2 ? "BuildingPriceFund" : "BUILDINGPRICEFUND";
                        (e.Val as GkItemTag).MinJe = GetCalcValue(valBuildingPriceFund);
                        break;
                    default:
                        // Other nodes build the formula from the node's "Code" in second-rate
                        // files, otherwise from its Chinese code name followed by its code type.
                        var code3 = this.isGs2 ? e.Node.GetValue("Code") : e.Node.GetValue(CoaC.CodeCNName);
                        var type3 = this.isGs2 ? "" : e.Node.GetValue(CoaC.CodeTypeName);
                        e.Val = GetCalcValue(code3.ToStr() + type3.ToStr());
                        break;
                }
            }

            if (e.Column.FieldName == TreeListNodeData.ColumnMaxJe)
            {
                //甘肃二次费率

                if (isGs2)
                {
                    // In second-rate files the provisional-price cell shows _item3 as text, the
                    // price-fund cell falls back to MinJe while MaxJe is still empty, and other
                    // nodes keep their tag.
                    switch (xh)
                    {
                        case "Clbj":
                            e.Val = _item3 + "";
                            break;
                        case TreeListNodeData.BuildingPriceFund:
                            if (string.IsNullOrEmpty((e.Val as GkItemTag).MaxJe.ToStr()))
                                e.Val = (e.Val as GkItemTag).MinJe;//为计算前可能是空
                            break;
                        default:
                            break;
                    }
                }
                else
                    e.Val = (e.Val as GkItemTag).MaxJe;
            }

            //更新MinJe
            if (Convert.ToDouble((this.treeList_je.GetNodeList()[0].Tag as GkItemTag).Je) == 0)
            {
                // Runs on any cell read while the amount tree's root amount is zero, so the first
                // such read fills the root and its first child from the calculator.
                this.treeList_je.BeginUnboundLoad();
                (this.treeList_je.Nodes[0].Tag as GkItemTag).Je = GetCalcValue(CoaC.Total);
                (this.treeList_je.Nodes[0].Nodes[0].Tag as GkItemTag).Je = GetCalcValue("BuildingPriceFund");
                this.treeList_je.EndUnboundLoad();
                this.treeList_je.Refresh();
            }
        }

        /// <summary>
        /// Shared state: _item1.._item5 hold the five range inputs (set by RefreshMinJeData and
        /// SetValue), and _item6.._item8 hold totals cached by CalcMinValues for GetJeValue.
        /// </summary>
        double _item1 = 0;
        double _item2 = 0;
        double _item3 = 0;
        double _item4 = 0;
        double _item5 = 0;
        double _item6 = 0;
        double _item7 = 0;
        double _item8 = 0;

        /// <summary>
        /// Set by the last rule check; CalcMinValues resets it to false.
        /// </summary>
        bool _result = false;

        /// <summary>
        /// 设置取值范围的设置数据
        /// </summary>
        private void EleNode_SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            // Order matters: the edit is stored first, then pushed into the project, then the
            // amount tree and maximum settings are rebuilt before the rule check reads the items.
            SetValue(e.Val, e.Node);

            this.CalcMinValues(_item1, _item2, _item3, _item4, _item5);//计算最小值

            this.SetMaxAndMinJeValue();

            this.CalcMaxJeSetting();//根据规则，不同情况下的计算

            // Gansu second-rate files are checked through the workspace's min-amount interface;
            // other Gansu files and all other provinces are checked against the fee item
            // collection.
            if (isGs)
            {
                //二次甘肃二次费率
                if (isGs2)
                    _result = new QdMinGkZdrule_gs2().Check(this.DocumentWorkspace, GetGkItemsForMin());
                else
                    _result = new QdMinGkZdrule_gs().Check(this.DocumentWorkspace, GetGkItems());
            }
            else
            {
                _result = new QdMinGkZdrule().Check(this.DocumentWorkspace, GetGkItems());
            }

            // Only a passing check stores the edited value in the workspace Tag.
            if (_result)//给BindSource赋值，方便后面所有和这个计算有关的内容都相应发生变化
                this.DocumentWorkspace.Tag = e.Val;

            // Whatever the check result, the amount tree is refreshed from the latest calculator
            // totals.
            this.treeList_je.BeginUnboundLoad();
            (this.treeList_je.Nodes[0].Tag as GkItemTag).Je = GetCalcValue(CoaC.Total);
            (this.treeList_je.Nodes[0].Nodes[0].Tag as GkItemTag).Je = GetCalcValue("BuildingPriceFund");
            this.treeList_je.EndUnboundLoad();
            this.treeList_je.Refresh();
        }

        /// <summary>
        /// Maps the edited node's key to one of _item1.._item5; keys outside the five are ignored.
        /// </summary>
        void SetValue(object eval, TreeListNode eNode)
        {
            switch ((eval as GkItemTag).Xh.ToString())
            {
                case TreeListNodeData.One:
                    // ZbBl is parsed as text, so an empty or non-numeric value throws
                    // FormatException.
                    _item1 = double.Parse((eval as GkItemTag).ZbBl.ToStr());
                    break;
                case TreeListNodeData.BuildingPriceFund:
                    _item2 = double.Parse((eval as GkItemTag).ZbBl.ToStr());
                    break;
                case TreeListNodeData.Clbj:
                    _item3 = double.Parse((eval as GkItemTag).ZbBl.ToStr());
                    break;
                case TreeListNodeData.One_All:
                    _item4 = double.Parse((eval as GkItemTag).ZbBl.ToStr());
                    break;
                case TreeListNodeData.One_All1:
                    _item5 = double.Parse((eval as GkItemTag).ZbBl.ToStr());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rewrites the amount tree's root and first child after a recalculation.
        /// </summary>
        void SetMaxAndMinJeValue()
        {
            this.treeList_je.BeginUnboundLoad();

            // The equal and changed cases assign in the same way, by province.
            if ((this.treeList_je.Nodes[0].Tag as GkItemTag).Je == (this.treeList_maxje.Nodes[0].Tag as GkItemTag).Je)
            {
                //合计值相等
                switch (this.Project.Province)
                {
                    // HeBei, HeNan and NingXia show the entered values _item1 and _item2 directly.
                    case RaldaZa.QD2013.WorkSpace.Provincue.HeBei:
                    case RaldaZa.QD2013.WorkSpace.Provincue.HeNan:
                    case RaldaZa.QD2013.WorkSpace.Provincue.NingXia:
                        (this.treeList_je.Nodes[0].Tag as GkItemTag).Je = _item1;
                        (this.treeList_je.Nodes[0].Nodes[0].Tag as GkItemTag).Je = _item2;
                        break;
                    // Other provinces show freshly calculated values for "1" and
                    // "BuildingPriceFund".
                    default:
                        (this.treeList_je.Nodes[0].Tag as GkItemTag).Je =
                        GetCalcValue("1");
                        (this.treeList_je.Nodes[0].Nodes[0].Tag as GkItemTag).Je =
                        GetCalcValue("BuildingPriceFund");
                        break;
                }
            }
            else
            {
                //已发生改变
                switch (this.Project.Province)
                {
                    case RaldaZa.QD2013.WorkSpace.Provincue.HeBei:
                    case RaldaZa.QD2013.WorkSpace.Provincue.HeNan:
                    case RaldaZa.QD2013.WorkSpace.Provincue.NingXia:
                        (this.treeList_je.Nodes[0].Tag as GkItemTag).Je = _item1;
                        (this.treeList_je.Nodes[0].Nodes[0].Tag as GkItemTag).Je = _item2;
                        break;
                    default:
                        (this.treeList_je.Nodes[0].Tag as GkItemTag).Je =
                        GetCalcValue("1");
                        (this.treeList_je.Nodes[0].Nodes[0].Tag as GkItemTag).Je =
                        GetCalcValue("BuildingPriceFund");
                        break;
                }
            }

            this.treeList_je.EndUnboundLoad();
        }
        #endregion

        #region 取值，方法等其他工具

        /// <summary>
        /// 取值GetValue 名
        /// </summary>
        /// <returns></returns>
        double GetMaxZbBl(GkItemTag item, TreeListNode nd)
        {
            // Returns the stored input for the five known keys; any other node uses its own
            // minimum ratio.
            switch (item.Xh.ToString())
            {
                case TreeListNodeData.One:
                    return _item1;
                case TreeListNodeData.BuildingPriceFund:
                    return _item2;
                case TreeListNodeData.Clbj:
                    return _item3;
                case TreeListNodeData.One_All:
                    return _item4;
                case TreeListNodeData.One_All1:
                    return _item5;
                default:
                    return nd.GetMinZbBl() + 0;
            }
        }

        /// <summary>
        /// Every calculator lookup in this form goes through here and is converted to double.
        /// </summary>
        double GetCalcValue(string formula)
        {
            var r = this._calcer.CalcValue(formula);
            return Convert.ToDouble(r);
        }

        /// <summary>
        /// 获取IDocumentWorkspaceWithMintAmountCheck类型
        /// </summary>
        /// <returns></returns>
        IDocumentWorkspaceWithMintAmountCheck GetGkItemsForMin()
        {
            // The as-cast returns null when the workspace does not implement this interface.
            var r = this.DocumentWorkspace as IDocumentWorkspaceWithMintAmountCheck;
            return r;
        }

        /// <summary>
        /// 获取GkItemCollection类型
        /// </summary>
        /// <returns></returns>
        GkItemCollection<GkItem> GetGkItems()
        {
            // Returns null when the workspace's items are not this collection type.
            var r = this.DocumentWorkspace.GetGkItems() as GkItemCollection<GkItem>;
            return r;
        }

        /// <summary>
        /// 获取子目的序号值
        /// </summary>
        /// <param name="coachName"></param>
        /// <param name="nd"></param>
        /// <returns></returns>
        double GetZbBlValue(string coachName, TreeListNode nd)
        {
            // Same mapping as GetMaxZbBl, used for the range and ratio columns.
            switch (coachName)
            {
                case TreeListNodeData.One:
                    return _item1 + 0;
                case TreeListNodeData.BuildingPriceFund:
                    return _item2 + 0;
                case TreeListNodeData.Clbj:
                    return _item3 + 0;
                case TreeListNodeData.One_All:
                    return _item4 + 0;
                case TreeListNodeData.One_All1:
                    return _item5 + 0;
                default:
                    return nd.GetMinZbBl() + 0;
            }
        }

        /// <summary>
        /// 获取费用的总金额
        /// </summary>
        /// <param name="coachName"></param>
        /// <param name="nd"></param>
        /// <returns></returns>
        double GetJeValue(string coachName, TreeListNode nd)
        {
            // Example: key One returns _item6, the total cached for "1"; One_All returns the
            // "Total" result; BuildingPriceFund returns the price-fund result.
            switch (coachName)
            {
                case TreeListNodeData.One:
                    return _item6 + 0;
                case TreeListNodeData.BuildingPriceFund:
                    return _item8 + 0;
                case TreeListNodeData.One_All://总价
                    return _item7 + 0;
                default:
                    return nd.GetMinZbBl() + 0;
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        void BindData(TreeListData tds, BindingSource tlSource, TreeList treeList)
        {
            // The existing list is cleared only when the binding source has a current position;
            // ResetBindings(true) then tells bound controls that the list schema may have changed
            // as well as its items.
            if (tlSource.Position >= 0)
                (tlSource.DataSource as TreeListData).Clear();

            (tlSource.DataSource as TreeListData).AddRange(tds);
            tlSource.ResetBindings(true);
        }

        /// <summary>
        /// 将List(GkItemTag)
        /// 转换成属性为:
        /// </summary>
        /// <param name="tds"></param>
        /// <returns></returns>
        List<string> CovToNameList(TreeListData tds)
        {
            // Each entry becomes "SbMc[Xh#Mc]"; for example SbMc "A", Xh "1" and Mc "0" give
            // "A[1#0]".
            List<string> r = new List<string>();
            for (int i = 0; i < tds.Count; i++)
            {
                var tag = tds[i];
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("{0}[{1}]", tag.SbMc, tag.Xh + "#" + tag.Mc);
                r.Add(sb.ToString());
            }

            return r;

        }
        #endregion

        #region 筛选

        /// <summary>
        /// 筛选
        /// </summary>
        void LoadFilter()
        {
            switch (this.Project.ConfigData.ProjectType)
            {
                case (int)GCLX.HistoriesBill:
                    {
                        break;
                    }
                case (int)GCLX.BaseStandardBill:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// 推送
        /// </summary>
        private void btn_tsxr_Click(object sender, EventArgs e)
        {
            // Only history-bill projects do anything here, and those are the projects whose events
            // RefreshData subscribes.
            switch (this.Project.ConfigData.ProjectType)
            {
                case (int)GCLX.HistoriesBill:
                    {
                        // The first option switches off the parent-child flag and the fixed
                        // formula, and also the parent-child row-function flag.
                        if (this.rbn_cb1.Checked == true)
                        {
                            #region 结算验证&勾选
                            this.BindingSource_UseParentChildElmFlag(null, new EventArgs());
                            this.BindingSource_UseFixedFormula(null, new EventArgs());
                            #endregion
                            //同步关闭父子级受修改
                            this.Project.ConfigData.UseParentChildElmFlag_RowFunctionAdditional = false;
                        }

                        // The second option only switches off the parent-child flag.
                        if (this.rbn_cb2.Checked == true)
                        {
                            #region 结算验证&勾选
                            this.BindingSource_UseParentChildElmFlag(null, new EventArgs());
                            #endregion
                        }

                        // The third option switches off all three flags plus the parent-child
                        // row-function flag; each option is tested on its own.
                        if (this.rbn_cb3.Checked == true)
                        {
                            #region 结算验证&勾选
                            this.BindingSource_UseParentChildElmFlag(null, new EventArgs());
                            this.BindingSource_UseFixedFormula(null, new EventArgs());
                            this.BindingSource_UseAccurateFloat(null, new EventArgs());
                            #endregion
                            //同步关闭父子级受修改
                            this.Project.ConfigData.UseParentChildElmFlag_RowFunctionAdditional = false;
                        }

                        // Recalculates without project-type related steps and then rebuilds the
                        // maximum settings, the same order as an edit in the range list.
                        this.CalcMinValues(_item1, _item2, _item3, _item4, _item5, false);//计算最小值
                        this.CalcMaxJeSetting();//计算最大值

                        // The rule check runs only when the check box is ticked; otherwise the
                        // project is just recalculated.
                        if (this.Is_select_check.Checked == true)
                        {
                            // Second-rate Gansu files use the variant of the check that does not
                            // consider some conditions; the other cases match the range editor.
                            if (isGs)
                            {
                                //二次甘肃二次费率
                                if (isGs2)
                                    _result = new QdMinGkZdrule_gs2().Check_NotConsider(this.DocumentWorkspace, GetGkItemsForMin());
                                else
                                    _result = new QdMinGkZdrule_gs().Check(this.DocumentWorkspace, GetGkItems());
                            }
                            else
                            {
                                _result = new QdMinGkZdrule().Check(this.DocumentWorkspace, GetGkItems());

                            }

                            // A passing check clears the workspace Tag, unlike the range editor,
                            // which stores the edited value.
                            if (_result)//给BindSource赋值，方便后面所有和这个计算有关的内容都相应发生变化
                                this.DocumentWorkspace.Tag = null;

                            this.treeList_je.BeginUnboundLoad();
                            (this.treeList_je.Nodes[0].Tag as GkItemTag).Je = GetCalcValue(CoaC.Total);
                            (this.treeList_je.Nodes[0].Nodes[0].Tag as GkItemTag).Je = GetCalcValue("BuildingPriceFund");
                            this.treeList_je.EndUnboundLoad();
                            this.treeList_je.Refresh();

                            // Second-rate Gansu files are recalculated again and the active sheet
                            // is repainted so it shows the new amounts.
                            if (this.isGs2)
                            {
                                this._calcer.CalcProject(false);
                                this.Project.ActiveSheet.Refresh();
                            }
                        }
                        else
                        {
                            // Without a check the project is still recalculated so the cleared
                            // flags take effect.
                            this._calcer.CalcProject(false);
                        }

                        break;
                    }
                default:
                    break;
            }

        }
        #endregion
    }
}
