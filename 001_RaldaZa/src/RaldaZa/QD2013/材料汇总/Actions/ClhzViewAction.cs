/*
 * Abstract base for actions on the material-summary view. It exposes the view's tree list, the
 * focused and selected summary items and the full summary list, and passes filtering and node
 * focusing on to the view. Its update methods first find or create a matching material through the
 * document's CljgHelper. They then copy that material's BH onto matching HL items, in either the
 * active catalog or the whole document depending on OnlyCUpdateCurCatalog. Most members return
 * null, empty or false, or do nothing, when View or its Workspace is null.
 */
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总.Actions {
    public abstract class ClhzViewAction : DocumentViewExpansionAction<MaterialSummaryYgForm> {
        public MaterialNavigationManager Manager;
        protected ClhzViewAction(MaterialSummaryYgForm view) : base(view) { }
        public cxTreeList OperatingTreeList {
            get {
                if (View == null) return null;
                return this.View.OperatingTreeList;
            }
        }
        public string MenuToolTipText {
            get {
                if (View == null) return "";
                return View.MenuToolTipText;
            }
        }

        /// <summary>
        /// Reads OperatingTreeList without a null check, so this throws when View is null; returns
        /// null when the focused node's Tag is not a ClHzItem.
        /// </summary>
        public ClHzItem SelectItem {
            get {

                if (this.OperatingTreeList.FocusedNode == null) return null;
                if (this.OperatingTreeList.FocusedNode.Tag is ClHzItem) {
                    return (ClHzItem)this.OperatingTreeList.FocusedNode.Tag;
                }
                return null;
            }
        }

        public List<ClHzItem> ClHzList {
            get {
                if (this.View != null) {
                    return this.View.GetClHzList();

                }
                else {
                    return null;
                }
            }
        }
        /// <summary>
        /// Keeps only selected nodes whose Tag is a ClHzItem, so the list can be shorter than the
        /// selection or empty; like SelectItem, it assumes OperatingTreeList is not null.
        /// </summary>
        public List<ClHzItem> SelectedList {
            get {
                var list = new List<ClHzItem>();
                foreach (TreeListNode item in this.OperatingTreeList.Selection) {
                    var value = item.Tag as ClHzItem;
                    if (value != null) {
                        list.Add(value);
                    }
                }
                return list;
            }
        }
        public void BandFilterData(Func<RaldaZa.QD2013.Model.Element, bool> func) {
            if (View != null) {
                View.BandFilterData(func);
            }
        }

        /// <summary>
        /// Throws instead of returning, so callers stop before touching a missing tree list.
        /// </summary>
        public void CheckTreeList() {
            if (this.OperatingTreeList == null) {
                throw new ArgumentNullException("OperatingTreeList");
            }
        }

        public void FocuseThisNode(TreeListNode node) {
            if (this.OperatingTreeList != null) {
                this.OperatingTreeList.LocateNode(node);
            }
        }
        /// <summary>
        /// Returns true only if doFunc returned true for at least one HL item whose McDwGgDj hash
        /// equals the item's. The item's own BH is set to the found material's BH whether or not
        /// any HL item changed.
        /// </summary>
        public bool UpdateHlValue(ClHzItem item, Func<HLItem, bool> doFunc) {
            if (View == null) return false;
            if (this.View.Workspace == null) return false;

            bool ret = false;

            var findItem = this.View.Workspace.Document.GetHelpers().CljgHelper.FindAndNewMaterial(item, true, false);
            GcCatalog catalog;
            if (this.View.OnlyCUpdateCurCatalog) {
                catalog = View.Workspace.ActiveCatalog;
            }
            else {
                catalog = View.Workspace.Document;
            }
            string code1 = item.GetHashCode(ClHashType.McDwGgDj);
            catalog.ForEachHlItems(h => {
                string code2 = h.GetHashCode(ClHashType.McDwGgDj);
                if (code1 == code2) {
                    // The memento is taken before doFunc runs so that undo restores the pre-change
                    // values. It is only sent to the monitor when doFunc reports a change and
                    // monitoring is enabled.
                    IMemento mt = null;
                    if (MementoMonitorVistor.IsEnable()) {
                        mt = h.GenerateMemento(MementoKind.ChangedPropValue);
                    }
                    if (doFunc(h)) {
                        h.BH = findItem.BH;
                        if (mt != null) {
                            MementoMonitorVistor.Notify(() => {
                                return mt;
                            });
                        }
                        h.SetCalcState(false);
                        ret = true;
                    }
                }
            }, true, true);
            item.BH = findItem.BH;
            return ret;
        }
        /// <summary>
        /// Unlike UpdateHlValue, this reaches only the HL items linked through item.HLRecList, not
        /// every catalog item with the same hash. It notifies the monitor without checking
        /// IsEnable.
        /// </summary>
        public void BcBm(ClHzItem item) {
            if (this.View == null) return;
            if (this.View.Workspace == null) return;
            var clItem=(GcClItem)this.View.Workspace.Document.GetHelpers().CljgHelper.FindAndNewMaterial(item, false, true);
            //这里需记录额外记录历史，因为可能会引起人工计算修改
            MementoMonitorVistor.Notify(() => {
                return item.GenerateMemento(MementoKind.ChangedPropValue);
            });
            item.BH = clItem.BH;
            // Each linked HL item gets the item's new BH and has its calc state reset.
            foreach (var hl in item.HLRecList) {
                //这里需记录额外记录历史，因为可能会引起人工计算修改
                MementoMonitorVistor.Notify(() => {
                    return hl.HlItem.GenerateMemento(MementoKind.ChangedPropValue);
                });
                hl.HlItem.BH = item.BH;
                hl.HlItem.SetCalcState(false);
            }
        }
        /// <summary>
        /// Recalculates ShDj from ZZSL on every summary item first, then on every HL item in the
        /// same catalog scope that UpdateHlValue uses.
        /// </summary>
        public void UpdateHlShdj() {
            if (View == null) return;
            if (View.Workspace == null) return;
            foreach (var cl in ClHzList) {
                cl.ReCalcShDjByZZSL();
            }
            GcCatalog catalog;
            if (View.OnlyCUpdateCurCatalog) {
                catalog = View.Workspace.ActiveCatalog;
            }
            else {
                catalog = View.Workspace.Document;
            }
            catalog.ForEachHlItems(h => {
                h.ReCalcShDjByZZSL();
            }, true, true);

        }

    }

}
