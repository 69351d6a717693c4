/*
 * Handles cell edits, focus changes, a feature button and tab clicks for a tree list of XmItem
 * nodes that pairs IsQd items with IsDe children. SetNodeValueEvent branches on the edited column.
 * It recomputes Gcl by evaluating SlExp and dividing by GetQuantityFactor of the unit, and pushes
 * quantity changes from an IsQd item down to its children. Every path through it ends by
 * refreshing the tree. Focus changes pass the code of an IsQd item, either the node itself or its
 * parent node, to SetCurrentCode.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.BaseNavigation {
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom {

        // 编辑当前节点
        private void SetNodeValueEvent(object sender, SetNodeValueEventArgs e) {

            // If the node's tag is not an XmItem or no column was edited, the view is only
            // refreshed and nothing changes.
            XmItem rootxmItem = e.NodeTagAs<XmItem>();

            if (rootxmItem == null || e.Column == null) {
                cxTreeList1.RefreshDataSource();
                return;
            }

            // saveParentNode stays null for items that are neither IsQd nor IsDe, so the
            // quantity-column branch below does nothing for them.
            XmItem saveParentNode = null;

            if (rootxmItem.IsQd) {
                saveParentNode = rootxmItem;
                // For an IsQd item, each child node whose item is IsDe is appended to Children, so
                // the cascade loop further down reaches it.
                foreach (TreeListNode item in e.Node.Nodes) {
                    XmItem childItem = item.Tag as XmItem;
                    if (childItem.IsDe && saveParentNode != null) {
                        saveParentNode.Children.Add(childItem);
                    }
                }
            } else if (rootxmItem.IsDe) {
                saveParentNode = rootxmItem;
            }

            // Key text that, when found in an uppercased SlExp, is replaced by the parent's Gcl
            // before the expression is evaluated.
            string billQuantityKey = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(236298);
            string fieldName = e.Column.FieldName;
            string value = Convert.ToString(e.Value);

            // Unit column: the new unit is stored and Gcl is recomputed with that unit's factor.
            if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704)) {

                rootxmItem.Unit = value;

                if (rootxmItem.SlExp != null) {
                    double totalVa = 0;
                    // Gcl is the expression result divided by this factor; for example, a result
                    // of 500 with a factor of 100 gives Gcl 5.
                    double unitFactor = GetQuantityFactor(value);

                    // Substitution happens only for a non-IsQd item under an IsQd parent; SlExp
                    // "KEY*2" with parent Gcl 10 evaluates "10*2", giving 20 before division.
                    if (rootxmItem.SlExp.ToUpper().Contains(billQuantityKey) && !rootxmItem.IsQd && rootxmItem.Parent.IsQd) {
                        CalcUtils.Calculate(rootxmItem.SlExp.ToUpper().Replace(billQuantityKey, rootxmItem.Parent.Gcl.ToString()), out totalVa, false);
                    } else {
                        CalcUtils.Calculate(rootxmItem.SlExp, out totalVa, false);
                    }

                    rootxmItem.Gcl = totalVa / unitFactor;
                }

                // Marks the item as changed since its last save.
                rootxmItem.IsSaved = false;

            } else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286)
                || fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337050)) {

                // The two quantity columns act only on IsQd or IsDe items, which are the ones with
                // saveParentNode set.
                if (saveParentNode != null) {

                    saveParentNode.GetPropertyValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286), 0d);
                    rootxmItem.QuantityText = value;
                    saveParentNode.SetCalced(false, true);

                    // Children with the same unit copy the quantity text. Children whose SlExp
                    // references the key get Gcl recomputed from the parent's Gcl, and their text
                    // is overwritten with that result.
                    if (rootxmItem.IsQd) {
                        foreach (XmItem xmItem1 in rootxmItem.Children) {

                            if (xmItem1.Unit == rootxmItem.Unit) {
                                xmItem1.QuantityText = rootxmItem.QuantityText;
                            }

                            double unitFactor = GetQuantityFactor(xmItem1.Unit);

                            if (xmItem1.SlExp != null && xmItem1.SlExp.ToUpper().Contains(billQuantityKey)) {
                                double calcValue = 0;
                                CalcUtils.Calculate(xmItem1.SlExp.ToUpper().Replace(billQuantityKey, xmItem1.Parent.Gcl.ToString()), out calcValue, false);
                                xmItem1.Gcl = calcValue / unitFactor;
                                xmItem1.QuantityText = Convert.ToString(xmItem1.Gcl);
                            }

                            xmItem1.SetCalced(false, true);
                        }
                    }

                    // Stores the raw entered value, then recomputes Gcl from SlExp in the same way
                    // as the unit branch.
                    if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337050)) {

                        rootxmItem.SetPropertyValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337050), e.Value);

                        double unitFactor = GetQuantityFactor(rootxmItem.Unit);
                        double totalVa = 0;

                        if (rootxmItem.SlExp != null && rootxmItem.SlExp.ToUpper().Contains(billQuantityKey) && !rootxmItem.IsQd && rootxmItem.Parent.IsQd) {
                            CalcUtils.Calculate(rootxmItem.SlExp.ToUpper().Replace(billQuantityKey, rootxmItem.Parent.Gcl.ToString()), out totalVa, false);
                            rootxmItem.Gcl = totalVa / unitFactor;
                        } else if (rootxmItem.SlExp != null) {
                            CalcUtils.Calculate(rootxmItem.SlExp, out totalVa, false);
                            rootxmItem.Gcl = totalVa / unitFactor;
                        } else {
                            rootxmItem.Gcl = Convert.ToDouble(rootxmItem.SlExp) / unitFactor;
                        }

                    } else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286)) {

                        double unitFactor = GetQuantityFactor(rootxmItem.Unit);
                        // The old Gcl is kept in PreviousQuantity before the property is
                        // overwritten.
                        rootxmItem.PreviousQuantity = Convert.ToString(rootxmItem.Gcl);

                        if (!string.IsNullOrEmpty(value)) {
                            // The entered value is divided by the unit factor, so 300 with factor
                            // 100 stores 3; an empty value leaves the property untouched.
                            double quantity = Convert.ToDouble(e.Value) / unitFactor;
                            saveParentNode.SetPropertyValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286), quantity);
                            rootxmItem.SetCalced(false, true);

                            if (rootxmItem.Children != null) {
                                // Children are notified only after the owning item has its new
                                // quantity.
                                rootxmItem.Children.ForEach(OnParentQuantityChanged);
                            }
                        }

                    } else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254560)) {

                        rootxmItem.SetCalced(false, true);

                        if (rootxmItem.Children != null) {
                            rootxmItem.Children.ForEach(OnParentValueChanged);
                        }
                    }

                    // Items with an XmHzType get ZJFS set to HjFs directly; otherwise an IsDe item
                    // sets it on its parent.
                    if (rootxmItem.XmHzType != XmHzType.None) {
                        rootxmItem.ZJFS = XmZjfs.HjFs;
                    } else if (rootxmItem.IsDe && rootxmItem.Parent != null) {
                        rootxmItem.Parent.ZJFS = XmZjfs.HjFs;
                    }
                }

            } else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337030)) {

                // Feature column: the edited text goes into XmTz.
                rootxmItem.XmTz.Text = value;
            }

            // Refreshes so the grid shows any recomputed values.
            cxTreeList1.RefreshDataSource();
        }

        /// <summary>
        /// Uses the code of an IsQd item itself, or the code of a non-IsQd item's parent node; it
        /// stops if there is no parent node or the tag is not an XmItem.
        /// </summary>
        private void trlistMoreRation_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            if (cxTreeList1.FocusedNode == null)
                return;
            XmItem rowXmItem = e.Node.Tag as XmItem;
            if (rowXmItem == null)
                return;

            if (rowXmItem.IsQd) {
                SetCurrentCode(rowXmItem.Code);
                return;
            }

            TreeListNode node = e.Node.ParentNode;
            if (node == null)
                return;

            XmItem parentItem = node.Tag as XmItem;

            if (parentItem == null)
                return;

            SetCurrentCode(parentItem.Code);
        }

        private void btnFx_Click(object sender, EventArgs e) {
            // Acts only when the feature column is focused and the focused item is IsQd.
            if (cxTreeList1.FocusedColumn.FieldName != HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337030))
                return;

            XmItem xl = cxTreeList1.FocusedNode.Tag as XmItem;

            if (xl != null && xl.IsQd) {
                ShowWorkFeatures();
            }
        }

        private void ShowWorkFeatures() {
            // The dialog is configured for batch use with the focused item, batchListing and
            // Workspace; Init runs before ShowDialog, which blocks until the dialog closes.
            WorkFeaturesFrm workFeaturesFrm = new WorkFeaturesFrm();
            workFeaturesFrm.TopLevel = true;
            workFeaturesFrm.MaximizeBox = false;
            workFeaturesFrm.MinimizeBox = false;
            workFeaturesFrm.StartPosition = FormStartPosition.CenterScreen;
            workFeaturesFrm.Text = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278154);
            workFeaturesFrm.Width = 600;
            workFeaturesFrm.TopMost = true;
            workFeaturesFrm.BatchListing = batchListing;
            workFeaturesFrm.BatchCallQdItem = cxTreeList1.FocusedNode.Tag as XmItem;
            workFeaturesFrm.Workspace = Workspace;
            workFeaturesFrm.IsBatchCall = true;
            workFeaturesFrm.Init(Workspace);
            workFeaturesFrm.ShowDialog();
            // Refreshes after the modal dialog returns, so edits made there show in the tree.
            cxTreeList1.RefreshDataSource();
        }

        private void tileTabPage_Click(object sender, EventArgs e) {

            // Cleared first so that pages are not added again on repeated clicks.
            tabDataDetail.TabPages.Clear();

            // When the document's runtime type name matches the looked-up name, only the first
            // page passing IsDefaultTabPage is added; otherwise each page goes through
            // AddTabPageBySelection.
            if (Workspace.Document.GetType().Name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(229958)) {
                TabPage tb = System.Linq.Enumerable.FirstOrDefault(tabPages, IsDefaultTabPage);
                tabDataDetail.TabPages.Add(tb);
            } else {
                tabPages.ForEach(AddTabPageBySelection);
            }
        }
    }
}
