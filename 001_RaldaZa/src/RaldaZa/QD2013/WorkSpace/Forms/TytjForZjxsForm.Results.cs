/*
 * Gathers the checked catalogs from the item tree, works out target unit prices and quantities for
 * their list items, writes those targets into the items, recalculates the document and binds the
 * per-catalog amounts to the detail tree. RefreshAdjustResult drives this through helpers that
 * fill two dictionaries keyed by item, and it stores the amounts in syXLG6u2oLu. The other
 * handlers delegate backups to _adjustPrice, colour one column of the result tree, and load the
 * checked catalogs into SRpLG2MDpd0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.统一调价;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDBusiness.自动调价;

namespace RaldaZa.QD2013.WorkSpace.Forms {
    public partial class TytjForZjxsForm : Form {

        /// <summary>
        /// syXLG6u2oLu is replaced at the start of each call, so amounts from an earlier refresh
        /// never remain. Both branches apply the same changes; apply only wraps them in a
        /// GenAndSetMementoMonitor scope and runs one more Calc after that scope ends.
        /// </summary>
        private void RefreshAdjustResult(bool apply = false) {
            syXLG6u2oLu = new Dictionary<long, double>();
            var catalogList = new List<GcCatalog>();
            var selectedCatalogs = new List<AdjustPriceCatalog>();
            var hlDic = new Dictionary<HLItem, double>();
            var djDic = new Dictionary<HLItem, double>();
            AdjustPriceCatalog selectedDocument = null;

            CollectSelectedCatalogs(treeListItems.Nodes, catalogList, selectedCatalogs, ref selectedDocument);

            Action<HLItem, decimal> djAction = (hl, price) => AddDjValue(djDic, hl, price);
            Action<HLItem, decimal> action = (hl, value) => AddHlValue(hlDic, hl, value);

            List<HLItem> list = new List<HLItem>();
            foreach (var selected in selectedCatalogs) {
                foreach (HLItem hl in selected.catalog.GetHlItems(XmListType.Fbfx | XmListType.Cs, true, true)) {
                    // An item reached through several selected catalogs is processed once.
                    // List.Contains is a linear search, so this loop slows quadratically as the
                    // item count grows.
                    if (list.Contains(hl)) continue;
                    list.Add(hl);
                }
            }
            // Unit prices are collected for every item before any quantity is adjusted, so price
            // collection sees the quantities as they were.
            list.ForEach(hl => CollectHlItem(hl, djAction));
            list.ForEach(hl => AdjustItemQuantity(hl, action));

            // When neither dictionary has entries, nothing is adjusted or recalculated.
            // syXLG6u2oLu stays empty but is still bound at the end.
            if (hlDic.Any() || djDic.Any()) {
                var calcHelper = new ProjectCalcHelper();
                if (apply) {
                    using (new GenAndSetMementoMonitor()) {
                        if (djDic.Any()) {
                            foreach (var item in djDic) {
                                HLItem hl = item.Key;
                                double value = item.Value;
                                // An item is skipped only when its target price exactly equals its
                                // current Dj, so unchanged prices make no adjustment call.
                                // Quantities below are written without this check.
                                if (value == hl.Dj) continue;
                                hl.AdjustValueTo(AdjustValueType.单价, value);
                            }
                        }
                        if (hlDic.Any()) {
                            foreach (var item in hlDic) {
                                HLItem hl = item.Key;
                                double value = item.Value;
                                hl.AdjustValueTo(AdjustValueType.数量, value);
                            }
                        }
                        // The document is recalculated before catalog amounts are summed, so
                        // AddCatalogJe reads updated values. Price decomposition is kept unless
                        // IsClearPriceDecompose returns true.
                        calcHelper.Calc(this.WorkSpace.Document, new CalcParams { ShowProgress = false, IsRetainPriceDecompose = !this.IsClearPriceDecompose() });
                        ((GcCatalog)this.WorkSpace.Document).ForEachCatalogs<GcCatalog>(catalog => AddCatalogJe(syXLG6u2oLu, catalog), true, true);
                    }
                    // This recalculation runs after the monitor scope has been disposed.
                    calcHelper.Calc(this.WorkSpace.Document, new CalcParams { ShowProgress = false, IsRetainPriceDecompose = !this.IsClearPriceDecompose() });
                }
                else {
                    if (djDic.Any()) {
                        foreach (var item in djDic) {
                            HLItem hl = item.Key;
                            double value = item.Value;
                            if (value == hl.Dj) continue;
                            hl.AdjustValueTo(AdjustValueType.单价, value);
                        }
                    }
                    if (hlDic.Any()) {
                        foreach (var item in hlDic) {
                            HLItem hl = item.Key;
                            double value = item.Value;
                            hl.AdjustValueTo(AdjustValueType.数量, value);
                        }
                    }
                    calcHelper.Calc(this.WorkSpace.Document, new CalcParams { ShowProgress = false, IsRetainPriceDecompose = !this.IsClearPriceDecompose() });
                    ((GcCatalog)this.WorkSpace.Document).ForEachCatalogs<GcCatalog>(catalog => AddCatalogJe(syXLG6u2oLu, catalog), true, true);
                }
            }

            _adjustPrice.BandPriveViewTable(treeListDetail, (Document)this.WorkSpace.Document, syXLG6u2oLu, true);
        }

        private AccuracyRule AccuracySetting {
            // A new rule object is built on every read, so each GetAccuracyDefault call rebuilds
            // it.
            get { return (AccuracyRule)GetAccuracyRule(GetAccuracySetting(), "ZaosXcxbKF", "bHdv12JhrZ", "hiklFTll67"); }
        }

        private double GetAccuracyDefault(string a) {
            // The first rule whose name matches exactly is used. An unknown name yields 0, for
            // example "X" with no such rule returns 0d.
            var nf = AccuracySetting.AccuracyRules.FirstOrDefault(rule => rule.Name == a);
            if (nf == null)
                return 0d;

            return nf.DefaultValue;
        }

        /// <summary>
        /// Only calls _adjustPrice.OpenBackUpFile with AppWorkspace; nothing else is exported here.
        /// </summary>
        private void OnExportExcelClick(object a, EventArgs b) {
            _adjustPrice.OpenBackUpFile(AppWorkspace);
        }

        /// <summary>
        /// Only calls _adjustPrice.BackUpFile with the current workspace.
        /// </summary>
        private void OnDynamicBuildClick(object a, EventArgs b) {
            _adjustPrice.BackUpFile(this.WorkSpace);
        }

        private void OnTreeCustomNodeCellStyle(object a, GetCustomNodeCellStyleEventArgs b) {
            if (b.Node == null) return;
            if (b.Appearance == null) return;
            var model = b.Node.Tag as AdjustPriceModel;
            if (model == null) return;
            // Only cells in the 税率 column are restyled. They turn black when the row's TzPrice is
            // exactly 0 and red otherwise, for example red for 0.01.
            if (b.Column.FieldName != "税率") return;
            var diff = model.TzPrice;
            if (diff.Equals(0d)) {
                b.Appearance.ForeColor = Color.Black;
            }
            else {
                b.Appearance.ForeColor = Color.Red;
            }
        }

        private bool LoadSelectedCatalogs() {
            SRpLG2MDpd0 = new List<GcCatalog>();
            var action = new Action<List<TreeListNode>>(AddCheckedCatalogs);
            // The root nodes are copied into a list before AddCheckedCatalogs fills SRpLG2MDpd0.
            action.Invoke(treeListItems.Nodes.Cast<TreeListNode>().ToList());
            // Returns true if at least one catalog was collected. Otherwise a message box is shown
            // and false is returned.
            if (SRpLG2MDpd0.Count != 0) {
                return true;
            }
            MessageBox.Show("正在加载实时工作区工程列表", "提示");
            return false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
