using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.统一调价;
using RaldaZa.QD2013.Tools;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDBusiness.自动调价;
using RaldaZa.QD2013.WorkSpace.Forms.UnifiedPricing;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class TytjForZjxsForm : Form
    {
        #region Properties

        private bool loading
        {
            get { return wNvLGOxyBBo; }
            set { wNvLGOxyBBo = value; }
        }

        #endregion

        #region Event Handlers

        #region Form Events
        #region Catalog Tree Events

        private void cxTreeList1_SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            #region [Doc - Function:cxTreeList1_SetNodeValue]
            /* ====================================
             * 功能：树表的SetValue事件。
             * 描述：勾选“选择”列时同步子节点和父节点的选中状态。
             * ==================================== */
            #endregion
            var catalog = e.NodeTagAs<AdjustPriceCatalog>();
            var colnm = e.NodeValueAs<string>();

            // Only the "选择" (select) column drives check state; edits to any other column are
            // ignored here.
            if (catalog == null || colnm != "选择") return;
            catalog.TzSelect = Convert.ToBoolean(e.NodeNewValue);
            // A fresh list per edit gathers the unit projects (Dwgc) touched by this one change,
            // starting with the edited node if it is one.
            SRpLG2MDpd0 = new List<GcCatalog>();
            if (catalog.catalog is Dwgc)
            {
                SRpLG2MDpd0.Add(catalog.catalog);
            }
            // Children are updated before parents so that the parent's state is derived from
            // children that already hold the new value.
            _adjustPrice.CheckAllChildNodes((TreeListNode)e.Node, catalog.TzSelect, SRpLG2MDpd0);
            _adjustPrice.CheckParentNode((TreeListNode)e.Node, SRpLG2MDpd0);
            // The data source is refreshed so that the cascaded check marks show up in the tree.
            treeListItems.RefreshDataSource();
        }

        private void cxTreeList1_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            #region [Doc - Function:cxTreeList1_GetNodeValue]
            /* ====================================
             * 功能：树表的GetValue事件。
             * ==================================== */
            #endregion
            var catalog = e.NodeTagAs<AdjustPriceModel>();

            if (catalog == null) return;
            // The column name is used as the property name on the bound model.
            e.SetNodeNewValue(catalog.GetValue(e.NodeValueAs<string>()));
        }
        #endregion
        #region CheckNode Events

        private void cxButtonEx1_Click(object sender, EventArgs e)
        {
            treeListItems.CheckAllNodes();
        }

        private void cbtnLockingMaterials_Click(object sender, EventArgs e)
        {
            using (var selector = new LockingMaterialsForm(WorkSpace, false))
            {
                if (selector.ShowDialog() == DialogResult.OK)
                {
                    koVLGPFctns = selector.BandList;
                }
            }
        }
        #endregion

        private void cbtnCancel_Click(object sender, EventArgs e)
        {
            #region [Doc - Function:cbtnCancel_Click]
            /* ====================================
             * 功能：取消按钮。
             * 描述：已同步过数据时重新计价。
             * ==================================== */
            #endregion
            if (loading)
            {
                // A recalculation is needed only when Apply already wrote prices into the project;
                // otherwise the project is unchanged and cancelling does nothing more.
                this.WorkSpace.Calcer.Calc(CalcType.Project, false);
            }
            DialogResult = DialogResult.Cancel;
        }

        private void cbtnApply_Click(object sender, EventArgs e)
        {
            var doc = WorkSpace.ActiveObject as Document;
            if (doc == null) return;
            if (!ValidateInput()) return;
            SyncData(doc, true);
        }

        private void cbtnOK_Click(object sender, EventArgs e)
        {
            #region [Doc - Function:cbtnOk_Click]
            /* ====================================
             * 功能：确定按钮事件。
             * ==================================== */
            #endregion
            var doc = WorkSpace.ActiveObject as Document;
            if (doc == null) return;
            if (!ValidateInput()) return;
            using (var updateForm = new UpdateForm())
            {
                if (updateForm.ShowDialog() == DialogResult.OK)
                {
                    // If a backup was requested and it fails, the prices are not written, but the
                    // dialog still closes with OK.
                    if (!updateForm.IsBackup || _adjustPrice.BackUpFile(WorkSpace))
                    {
                        SyncData(doc, false);
                    }
                    DialogResult = DialogResult.OK;
                }
            }
        }

        #endregion

        #endregion

        #region Methods

        private void SyncData(Document doc, bool isprice = false)
        {
            #region [Doc - Function:SyncData]
            /* ====================================
             * 功能：同步数据。
             * ==================================== */
            #endregion
            RefreshAdjustResult(!isprice);
            // This is set after Decode so that Cancel knows the project was already modified and
            // recalculates it.
            loading = true;
        }

#if SECOND_COPY
        private void CalcCatalog()
        {
            #region [Doc - Function:CalcCatalog]
            /* ====================================
             * 功能：造价书计算。
             * 描述：给选中项赋单价，重新计价。
             * ==================================== */ 
            #endregion
            var selectedCatalogs = new List<AdjustPriceCatalog>();
            Document selectedDocument = null;
            // The lambda is declared as null first so that its body can call itself recursively.
            Action<TreeListNodes> loop = null;
            loop = nodes =>
            {
                foreach (TreeListNode node in nodes)
                {
                    var catalog = node.Tag as AdjustPriceCatalog;
                    // A checked node is collected, and its subtree is still walked, so checked
                    // descendants are included too.
                    if (catalog != null && catalog.IsChecked) selectedCatalogs.Add(catalog);
                    loop(node.Nodes);
                }
            };
            loop(treeListItems.Nodes);

            var HlDic = new Dictionary<HLItem, double>();
            var djAction = new Action<HLItem, decimal>((hl, num) =>
            {
                // Dictionary.Add throws if the same HLItem is reported twice, so each item must
                // yield at most one price.
                HlDic.Add(hl, (double)(num));
            });
            var action = new Action<HLItem, decimal, string>((hl, num, str) =>
            {
                HlDic.Add(hl, (double)(num));
            });

            var modeList = new List<HLItem>();
            foreach (var item in selectedCatalogs.SelectMany(x =>
                ((GcCatalog)x.RefGcItem).GetHlItems(XmListType.Fbfx | XmListType.Cs, true, true)))
            {
                // An item can sit under several selected catalogs. Deduplicating here means each
                // item is decoded once, for example two catalogs sharing one item give a single
                // entry.
                if (!modeList.Contains(item)) modeList.Add(item);
            }

            var adjustItems = new List<TargetValueAdjustItem>();
            modeList.ForEach(hl =>
            {
                // A null locked-material list means nothing is locked.
                var bandList = koVLGPFctns ?? new List<ClHzItem>();
                var jcData = bandList.FirstOrDefault(z => z.Name == "基础单价");
                var jsgfData = bandList.FirstOrDefault(z => z.Name == "技术工费");
                var jxfData = bandList.FirstOrDefault(z => z.Name == "机械费");
                var jscxfData = bandList.FirstOrDefault(z => z.Name == "技术构成费");
                var cbsfDAta = bandList.FirstOrDefault(z => z.Name == "承包费");
                var rgfData = bandList.FirstOrDefault(z => z.Name == "人工费");
                var gjcData = bandList.FirstOrDefault(z => z.Name == "工具费");
                // Every locked band whose name is not one of the seven named cost bands above is
                // passed on as a material entry.
                var clDatas = bandList.Where(z => z.Name != "基础单价"&&z.Name != "技术工费" &&z.Name != "机械费"&&z.Name != "技术构成费"&&z.Name != "承包费"&&z.Name != "人工费"&&z.Name != "工具费").ToList();
                TYTJHelper.Decode(selectedDocument, hl, jcData, jsgfData, jxfData, jscxfData, rgfData, gjcData, clDatas, cbsfDAta, adjustItems, action, djAction);
            });

            if (HlDic.Any())
            {
                var newDict = new Dictionary<long, double>();
                var dict = new Dictionary<long, double>();
                var calcHelper = new ProjectCalcHelper();
                // The price writes and the first recalculation run inside the memento monitor. The
                // measure-item (Cs) values captured there go into newDict.
                using (new AutoReCallMementoMonitor())
                {
                    // 遍历要进行二次计价的项
                    foreach (var item in HlDic)
                    {
                        var info = item.Key;
                        var value = item.Value;
                        // The target unit price is written here; the recalculations below
                        // propagate it to the totals.
                        info.SetProperty(AdjustValueType.单价, value);
                    }
                    // Memento calculation is on only when catalogs that are not adjusted are
                    // hidden.
                    calcHelper.ResetAll(WorkSpace.ActiveObject, new CalcParams(){ShowProgress = false, MemontoCalc = !ShowNotAdjustCatalog});
                    ((GcCatalog)WorkSpace.ActiveObject).ForEachCatalogs<GcCatalog>(x =>
                    {
                        x.GetHlItems(XmListType.Cs, true, true).ToList().ForEach(y =>
                        {
                            // The indexer overwrites rather than adds, so an item reached through
                            // more than one catalog keeps its last value.
                            newDict[y.Id] = y.CsValue;
                        });
                    }, true, true);
                }
                // The second recalculation runs outside the monitor; its measure-item values are
                // collected separately in dict.
                calcHelper.ResetAll(WorkSpace.ActiveObject, new CalcParams(){ShowProgress = false, MemontoCalc = !ShowNotAdjustCatalog});
                ((GcCatalog)WorkSpace.ActiveObject).ForEachCatalogs<GcCatalog>(x =>
                {
                    x.GetHlItems(XmListType.Cs, true, true).ToList().ForEach(y =>
                    {
                        dict[y.Id] = y.CsValue;
                    });
                }, true, true);
            }
            // Every collected item is refreshed, even when no price was produced, so the display
            // matches the current data.
            modeList.ForEach(hl => hl.RefreshData());
        }

#endif
        #endregion
    }
}
