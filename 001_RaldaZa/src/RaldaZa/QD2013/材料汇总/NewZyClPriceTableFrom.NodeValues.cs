/*
 * Bridges a material-summary tree list and the main-material price record being edited
 * (CurrentNodeData). Cell reads and writes go through column tags on ClHzItem rows. Ticking a row
 * links it to the current record, and may open a dialog to split a combined item or set a
 * replacement price before prices and quantities are pushed back through UpdateHlValue. The
 * adjustment-mode combo box switches both the mode and the grid layout. RefeshDataByGlType resets
 * or recomputes the current record for a chosen link type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{

    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, 主要材料价格表.IZyclPriceView
    {
        private void treeListCbrClHz_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            // Nodes whose tag is not a ClHzItem get no value, so the cell stays empty.
            var clhz = e.NodeTagAs<ClHzItem>();
            if (clhz != null)
            {
                // The column tag holds the item's field name, so one handler serves every column.
                e.Value = clhz.GetValue(e.Column.Tag);
            }
        }

        private void treeListCbrClHz_SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            var clhz = e.NodeTagAs<ClHzItem>();
            if (clhz == null)
            {
                return;
            }

            var fieldName = (string)e.Column.Tag;
            // An empty remark is ignored rather than stored, so a remark cannot be cleared from
            // this cell.
            if (fieldName == "备注")
            {
                if (!string.IsNullOrEmpty(Convert.ToString(e.Value)))
                {
                    clhz.备注 = Convert.ToString(e.Value);
                }
                return;
            }
            // Only the remark and check-box columns are writable here; other columns are silently
            // skipped.
            if (fieldName != "IsChecked")
            {
                return;
            }

            bool keepChecked = true;
            if (!string.IsNullOrEmpty(Convert.ToString(e.Value)))
            {
                clhz.IsChecked = Convert.ToBoolean(e.Value) ? 1 : 0;
            }
            if (clhz.IsChecked == 1)
            {
                // The item records which price record it is linked to, so unticking it removes the
                // link.
                clhz.AssoCcZyclview = CurrentNodeData.Id;
            }
            else
            {
                clhz.AssoCcZyclview = null;
            }

            string gllx = "";
            var selectedItems = new List<ClHzItem>();
            // This query is deferred, so it is evaluated when it is used below and sees the check
            // states at that moment, including any changes made in between.
            var otherItems = GlCBRZyClItems.Where(item => item.IsChecked == 1 && item != clhz);
            // The link is treated as a combination when a ticked item, or the item being ticked,
            // shares the current record's code.
            if (GlCBRZyClItems.Any(item => item.IsChecked == 1 && item.Code == CurrentNodeData.Code) || CurrentNodeData.Code == clhz.Code)
            {
                gllx = "组合";
            }

            if (clhz.IsChecked == 1)
            {
                double dj;
                if (gllx == "组合")
                {
                    using (var log = new RaldaZa.QD2013.材料汇总.主要材料价格表.Forms.DwHsForm())
                    {
                        var hzitems = new List<ClHzItem>();
                        hzitems.AddRange(GlCBRZyClItems);
                        hzitems.Add(clhz);
                        // The dialog only gets ticked items. The item being ticked is added
                        // because it may not yet be in GlCBRZyClItems.
                        log.clHzItems = hzitems.Where(item => item.IsChecked == 1).ToList();
                        log.ApplyData(CurrentNodeData);
                        log.LoadData();
                        if (log.ShowDialog() == DialogResult.OK)
                        {
                            selectedItems = log.ZhxsHzItems;
                        }
                    }
                }

                // Any other ticked item turns the link into a replacement, which overrides the
                // combination label. After a combination dialog, both steps can run in turn.
                if (GlCBRZyClItems.Any(item => item.IsChecked == 1 && item != clhz))
                {
                    gllx = "替换";
                }

                dj = clhz.单价;
                if (gllx == "替换")
                {
                    using (var log = new RaldaZa.QD2013.材料汇总.主要材料价格表.Forms.GlSetForm())
                    {
                        if (log.ShowDialog() == DialogResult.OK)
                        {
                            dj = log.单价;
                            if (selectedItems.Any())
                            {
                                selectedItems.ForEach(item => item.单价 = dj);
                                if (otherItems.Any())
                                {
                                    otherItems.ForEach(item => item.单价 = dj);
                                    selectedItems.AddRange(otherItems);
                                }
                                // After a combination, the split items and the other ticked items
                                // all take the new price before content and type are recalculated.
                                UpdateHlValue(selectedItems, new List<string>() { "Hl", "Type" });
                            }
                            else
                            {
                                // Without split items, the ticked item joins the linked list and
                                // every linked item takes the same price.
                                GlCBRZyClItems.Add(clhz);
                                GlCBRZyClItems.ForEach(item => item.单价 = dj);
                                UpdateHlValue(GlCBRZyClItems, new List<string>() { "Hl" });
                            }
                        }
                        else
                        {
                            // Cancelling the price dialog undoes the tick below.
                            keepChecked = false;
                        }
                    }
                }
                else
                {
                    // With no replacement, the record simply takes the ticked item's own price.
                    CurrentNodeData.单价 = dj;
                }
            }

            if (!keepChecked)
            {
                // Sets the check state back to the opposite of the requested value. For example, a
                // requested true becomes 0 again.
                clhz.IsChecked = Convert.ToBoolean(e.Value) ? 0 : 1;
                return;
            }

            clhz.IsGl = clhz.IsChecked == 1;
            if (clhz.单价 == CurrentNodeData.单价)
            {
                // A matching price means a one-to-one link, so the ratio is set to 1.
                clhz.比例 = 1;
            }
            UpdateHlValue(new List<ClHzItem>() { clhz }, new List<string>() { "单价", "合价", "Type" });
            RefeshGDetaillList();
            RefeshHzList(null);
            treeListCbrClHz.RefreshDataSource();
        }

        private void AdjustmentModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (workspace == null)
            {
                return;
            }

            // The chosen mode is stored on the active catalog, so it persists beyond this form.
            var dwgc = workspace.ActiveCatalog as Dwgc;
            // Index 0 selects the information-difference method; any other index selects the
            // price-index method. Each mode also has its own saved grid layout.
            if (comboBoxPz.SelectedIndex == 0)
            {
                Mode = AdjustmentMode.造价信息差额调整法;
                treeListCbrClHz.LayoutName = "造价信息差额调整法";
            }
            else
            {
                Mode = AdjustmentMode.价格指数调整法;
                treeListCbrClHz.LayoutName = "价格指数调整法";
            }
            dwgc.AdjustmentMode = Mode;

            treeListCbrClHz.Refresh();
            Refresh();
        }

        public void RefeshDataByGlType(GLLB gLLB)
        {
            // The first linked item is captured before the switch, because the not-associated
            // branch replaces the list.
            ClHzItem selectItem = GlCBRZyClItems.FirstOrDefault();

            switch (gLLB)
            {
                case GLLB.NotAssociate:
                    // Rebuilds the linked list from the temporary items that belong to the current
                    // record, then zeroes their prices.
                    GlCBRZyClItems = _glItmTemp.Where(IsCurrentZyclItem).ToList();
                    GlCBRZyClItems.ForEach(item => item.单价 = 0);
                    UpdateHlValue(GlCBRZyClItems, new List<string>() { "单价", "合价" });
                    if (this.Mode == AdjustmentMode.造价信息差额调整法)
                    {
                        // The record's price is only cleared in the information-difference mode.
                        CurrentNodeData.单价 = 0;
                    }
                    CurrentNodeData.Sl = 0;
                    CurrentNodeData.IsGl = false;
                    gllist.Nodes.Clear();
                    glDetaillist.Nodes.Clear();
                    _glItmTemp.ForEach(ResetGlItem);
                    glDetaillist.RefreshDataSource();
                    break;
                case GLLB.AssociatePrice:
                    // The record takes the first linked item's price, or 0 when nothing is linked.
                    double dj = 0;
                    if (selectItem != null)
                    {
                        dj = selectItem.单价;
                    }
                    CurrentNodeData.单价 = dj;
                    CurrentNodeData.Sl = 0;
                    CurrentNodeData.Glbh = "";
                    CurrentNodeData.Glsm = "";
                    // Under the default mode the link name and link quantity are cleared.
                    // Otherwise the first item's name is copied.
                    if (this.Mode == default(AdjustmentMode))
                    {
                        CurrentNodeData.Glmc = "";
                        CurrentNodeData.Glsl = 0;
                    }
                    else if (selectItem != null)
                    {
                        CurrentNodeData.Glmc = selectItem.Mc;
                    }
                    break;
                case GLLB.AssociateNumber:
                    double sl = 0;
                    // The record quantity is the sum of the linked items' contents. For example,
                    // contents of 2.5 and 1.5 give a quantity of 4.
                    GlCBRZyClItems.ForEach(item => sl += item.Hl);
                    CurrentNodeData.Sl = sl;
                    CurrentNodeData.Glbh = "";
                    CurrentNodeData.Glsm = "";
                    if (this.Mode == default(AdjustmentMode))
                    {
                        CurrentNodeData.Glmc = "";
                    }
                    else if (selectItem != null)
                    {
                        CurrentNodeData.Glmc = selectItem.Mc;
                    }
                    break;
                default:
                    break;
            }

            treeListCbrClHz.RefreshDataSource();
        }
    }
}
