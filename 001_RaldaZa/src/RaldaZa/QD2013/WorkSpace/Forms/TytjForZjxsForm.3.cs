using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.ManagementForm.XPFrames;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.统一调价;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using RaldaZa.Voucher;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013.WorkSpace.Forms {
    public partial class TytjForZjxsForm : Form {

        /// <summary>
        /// Rebuilds the adjustment maps from the checked tree nodes and writes them into the rate
        /// items. When apply is false the values are still written and the project recalculated, so
        /// the preview reflects the adjusted prices.
        /// </summary>
        private void RefreshAdjustResult(bool apply = false) {
            syXLG6u2oLu = new Dictionary<long, double>();
            var catalogList = new List<GcCatalog>();
            var selectedCatalogs = new List<AdjustPriceCatalog>();
            var hlDic = new Dictionary<HLItem, double>();
            var djDic = new Dictionary<HLItem, double>();
            GcCatalog selectedDocument = null;

            Action<TreeListNodes> loop = null;
            // The lambda refers to itself through loop, so the recursive walk over child nodes
            // needs the variable declared as null first.
            loop = nodes => CollectSelectedCatalogs(nodes, loop, selectedCatalogs, ref selectedDocument);
            loop(SPgLITWJebS.Nodes);

            Action<HLItem, decimal> djAction = (hl, price) => AddAdjustValue(djDic, hl, price);
            Action<HLItem, decimal> action = (hl, value) => AddAdjustValue(hlDic, hl, value);

            List<HLItem> list = new List<HLItem>();
            foreach (var selected in selectedCatalogs) {
                foreach (HLItem hl in selected.catalog.GetHlItems(XmListType.Fbfx | XmListType.Cs, true, true)) {
                    // A rate item reached from more than one selected catalog is adjusted only
                    // once, so its value is not collected twice.
                    if (list.Contains(hl)) continue;
                    list.Add(hl);
                }
            }
            // All unit price adjustments are gathered before any quantity adjustment, and both
            // maps are filled before any value is written.
            list.ForEach(hl => AdjustItemPrice(hl, djAction));
            list.ForEach(hl => AdjustItemQuantity(hl, action));

            // With nothing to adjust, no value is written and no recalculation runs, but the
            // preview table is still rebound.
            if (hlDic.Any() || djDic.Any()) {
                var calcHelper = new ProjectCalcHelper();
                if (apply) {
                    // Writes made inside this scope are recorded for undo. The totals are
                    // collected inside it, right after the first recalculation.
                    using (new AutoReCallMementoMonitor()) {
                        if (djDic.Any()) {
                            foreach (var item in djDic) {
                                HLItem hl = item.Key;
                                double value = item.Value;
                                // Items whose price already equals the target are skipped, so they
                                // get no price adjustment entry.
                                if (value == hl.Dj) continue;
                                hl.SetAdjustValue(AdjustValueType.单价, value);
                            }
                        }
                        if (hlDic.Any()) {
                            foreach (var item in hlDic) {
                                HLItem hl = item.Key;
                                double value = item.Value;
                                hl.SetAdjustValue(AdjustValueType.数量, value);
                            }
                        }
                        calcHelper.Calc(this.WorkSpace.Document, new CalcParams { ShowProgress = false, IsRetainPriceDecompose = !this.IsClearPriceDecompose() });
                        ((GcCatalog)this.WorkSpace.Document).ForEachCatalogs<GcCatalog>(catalog => CollectAppliedTotal(catalog, catalogList), true, true);
                    }
                    // The project is recalculated again after the undo scope closes.
                    calcHelper.Calc(this.WorkSpace.Document, new CalcParams { ShowProgress = false, IsRetainPriceDecompose = !this.IsClearPriceDecompose() });
                }
                else {
                    if (djDic.Any()) {
                        foreach (var item in djDic) {
                            HLItem hl = item.Key;
                            double value = item.Value;
                            if (value == hl.Dj) continue;
                            hl.SetAdjustValue(AdjustValueType.单价, value);
                        }
                    }
                    if (hlDic.Any()) {
                        foreach (var item in hlDic) {
                            HLItem hl = item.Key;
                            double value = item.Value;
                            hl.SetAdjustValue(AdjustValueType.数量, value);
                        }
                    }
                    calcHelper.Calc(this.WorkSpace.Document, new CalcParams { ShowProgress = false, IsRetainPriceDecompose = !this.IsClearPriceDecompose() });
                    ((GcCatalog)this.WorkSpace.Document).ForEachCatalogs<GcCatalog>(catalog => CollectPreviewTotal(catalog, catalogList), true, true);
                }
            }

            // Binds the before/after preview from syXLG6u2oLu, which is reset at the start of
            // every call.
            aujLG0vd4gb.BandPriveViewTable(ufHLIXguk8T, (Document)this.WorkSpace.Document, syXLG6u2oLu, true);
        }

        private AccuracyRule AccuracySetting {
            get { return (AccuracyRule)FindAccuracyRule(LoadAccuracyRules(), "ZaosXcxbKF", "bHdv12JhrZ", "hiklFTll67"); }
        }

        private double GetAccuracyDefault(string a) {
            // An unknown rule name yields 0 rather than an error.
            var nf = AccuracySetting.AccuracyRules.FirstOrDefault(rule => rule.Name == a);
            if (nf == null)
                return 0d;

            return nf.DefaultValue;
        }

        private void OnExportExcelClick(object a, EventArgs b) {
            aujLG0vd4gb.ExportExcel(AppWorkspace);
        }

        private void OnDynamicBuildClick(object a, EventArgs b) {
            aujLG0vd4gb.DynamicBuild(this.WorkSpace);
        }

        private void OnTreeCustomNodeCellStyle(object a, GetCustomNodeCellStyleEventArgs b) {
            if (b.Node == null) return;
            if (b.Appearance == null) return;
            var model = b.Node.DataAs<AdjustPriceModel>();
            if (model == null) return;
            if (b.Column.FieldName != "税率") return;
            var diff = model.DiffValue;
            // The exact comparison with zero means any nonzero difference turns the tax rate cell
            // red.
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
            action.Invoke(SPgLITWJebS.Nodes.Cast<TreeListNode>().ToList());
            // Returns false and shows a prompt when no catalog was checked, so the caller can stop
            // before adjusting.
            if (SRpLG2MDpd0.Count != 0) {
                return true;
            }
            MessageBox.Show("正在加载实时工作区工程列表", "提示");
            return false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && T0ILGGlT39L != null) {
                T0ILGGlT39L.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
