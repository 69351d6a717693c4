/*
 * Handles the association between summarized material items and the currently selected
 * main-material row, along with the display that follows from it. Cell edits in the detail tree
 * set or clear an item's link to CurrentNodeData. They then recompute the row's linked quantity
 * (Djexp), its FoldFlag and its link fields through RefeshHzList, and refresh the trees.
 * RefeshDataByGlType resets or recomputes the row when the association type changes. ReBand
 * rebuilds Djexp and FoldFlag for every row from a fresh summary, and the custom draw handler
 * colours the bh cell by FoldFlag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// 主要材料价格表界面
    /// </summary>
    public partial class ZGJClTableForm : BaseClExpansionForm, RaldaZa.QD2013.材料汇总.主要材料价格表.IZyclPriceView
    {
        #region 改变编号
        /// <summary>
        /// Applies a cell edit in the detail tree to its ClHzItem tag; only the bz and IsGl columns
        /// have any effect, and rows without a ClHzItem tag are ignored.
        /// </summary>
        private void GlDetaillist_SetNodeValue(object a, SetNodeValueEventArgs b)
        {
            const string BzColumn = "bz";
            const string GlColumn = "IsGl";
            var c = b.NodeTagAs<ClHzItem>();
            if (c == null)
            {
                return;
            }
            var d = b.Column.FieldName;
            if (d == BzColumn)
            {
                // An empty value keeps the existing remark instead of clearing it.
                if (string.IsNullOrEmpty(Convert.ToString(b.Value)))
                {
                    return;
                }
                c.bz = Convert.ToString(b.Value);
                return;
            }
            if (d != GlColumn)
            {
                return;
            }
            // An empty value leaves IsGl unchanged, but the link fields below are still recomputed
            // from its current value.
            if (!string.IsNullOrEmpty(Convert.ToString(b.Value)))
            {
                c.IsGl = Convert.ToBoolean(b.Value);
            }
            if (c.IsGl)
            {
                c.glbh = CurrentNodeData.bh;
            }
            else
            {
                c.glbh = null;
            }
            //单位不一致时不能关联
            if (CurrentNodeData.dw != c.dw && c.IsGl)
            {
                MessageBox.Show("单位不一致，不能关联该材料！", "提示");
                c.IsGl = false;
                c.glbh = null;
                return;
            }
            if (c.IsGl)
            {
                c.IsGlPrice = true;
            }
            else
            {
                c.IsGlPrice = false;
            }
            // A linked item takes the current row's difference amount; unlinking restores the
            // item's own OriginZjxChae.
            if (c.IsGl)
            {
                if (CurrentNodeData.ZjxChae != c.ZjxChae)
                {
                    c.ZjxChae = CurrentNodeData.ZjxChae;
                }
            }
            else
            {
                c.ZjxChae = c.OriginZjxChae;
            }
            // Recalculation must run before the refreshes so that the recomputed Djexp and the
            // redrawn trees reflect the new link state.
            UpdateHlValue(new List<ClHzItem>() { c }, new List<string>() { "根据:S%ToD:", "当地:S%ToD:", "信息价:S%ToD:" });
            RefeshGDetaillList();
            RefeshHzList();
            treeListCbrClHz.RefreshDataSource();
        }

        /// <summary>
        /// 刷新关联类型显示
        /// </summary>
        /// <param name="gLLB"></param>
        public void RefeshDataByGlType(GLLB gLLB)
        {
            // Unlinking collects the items tied to the current row, clears their marks, zeroes the
            // row's quantity and fold state, and empties both trees.
            if (gLLB == GLLB.NotAssociate)
            {
                GlCBRZyClItems = glClHzItems.Where(IsGlItemOfCurrentNode).ToList();
                GlCBRZyClItems.ForEach(ClearGlItemMark);
                UpdateHlValue(GlCBRZyClItems, new List<string>() { "根据:S%ToD:", "当地:S%ToD:" });
                if (Mode == AdjustmentMode.造价信息差额调整法)
                {
                    // ZjxChae is zeroed only in the information-price difference mode; other modes
                    // keep it.
                    CurrentNodeData.ZjxChae = 0;
                }
                CurrentNodeData.Djexp = 0;
                CurrentNodeData.FoldFlag = false;
                gllist.Nodes.Clear();
                glDetaillist.Nodes.Clear();
                glClHzItems.ForEach(RefreshGlItemState);
                glDetaillist.RefreshDataSource();
            }
            else if (gLLB == GLLB.AssociatePrice)
            {
                // Price association copies the difference from the first linked item, or uses 0
                // when none is linked.
                var first = GlCBRZyClItems.FirstOrDefault();
                CurrentNodeData.ZjxChae = first != null ? first.ZjxChae : 0;
                CurrentNodeData.Djexp = 0;
                CurrentNodeData.GlClmc = "";
                CurrentNodeData.glbh = "";
                CurrentNodeData.GlDesc = "无";
                // GlDw is cleared only when Mode equals the enum's default value.
                if (Mode == default(AdjustmentMode))
                {
                    CurrentNodeData.GlDw = "";
                }
            }
            else if (gLLB == GLLB.AssociateNumber)
            {
                var sl = 0.0;
                // This sums Sl over the items in the list whose IsGl flag is set.
                GlCBRZyClItems.ForEach(m => { if (m.IsGl) sl += m.Sl; });
                // For example, linked items with Sl 2.5 and 1.0 plus an unlinked item with Sl 4
                // give Djexp 3.5.
                CurrentNodeData.Djexp = sl;
                CurrentNodeData.GlClmc = "";
                CurrentNodeData.glbh = "";
                CurrentNodeData.GlDesc = "无";
                if (Mode == default(AdjustmentMode))
                {
                    CurrentNodeData.GlDw = "";
                }
            }
            treeListCbrClHz.RefreshDataSource();
        }

        #endregion

        #region 刷新


        /// <summary>
        /// 刷新HZ列表框
        /// </summary>
        public void RefeshHzList()
        {
            // Recomputes the current row's link summary from GlCBRZyClItems.
            var a = GlCBRZyClItems;
            if (!a.Any())
            {
                // With no items the row is reset but the document is not marked modified.
                CurrentNodeData.Djexp = 0;
                CurrentNodeData.FoldFlag = false;
                return;
            }
            var b = 0.0;
            // Name, number and unit come from the first item even when that item is not linked.
            var e = (string)a[0].clmc;
            var d = (string)a[0].bh;
            var f = (string)a[0].dw;

            foreach (var item in a)
            {
                if (!item.IsGl)
                {
                    continue;
                }
                b += item.Sl;
            }
            CurrentNodeData.Djexp = b;
            CurrentNodeData.GlClmc = e;
            CurrentNodeData.glbh = d;
            CurrentNodeData.GlDw = f;
            // FoldFlag becomes true whenever the list is non-empty, even if no item is linked and
            // the sum is 0.
            CurrentNodeData.FoldFlag = true;
            workspace.Document.Modified = true;
        }

        #endregion

        #region 显示处理
        /// <summary>
        /// 重新汇总关联数据
        /// </summary>
        public void ReBand(ZGClTable table)
        {
            if (!table.Any())
            {
                gllist.Nodes.Clear();
                glDetaillist.Nodes.Clear();
                return;
            }
            // Re-runs the summary over the three project sources before matching, so ClHzList
            // reflects the active catalog.
            clHzHelper.HzAutoDetect(workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            for (var i = 0; i < table.Count; i++)
            {
                var sl = 0.0;
                // Unlike RefeshHzList, this sums every item whose glbh matches, without checking
                // IsGl; for example, matches with Sl 3 and 4 give Djexp 7 and FoldFlag true.
                var xmbsitems = clHzHelper.ClHzList.Where(m => m.glbh == table[i].bh).ToList();
                if (xmbsitems.Any())
                {
                    table[i].FoldFlag = true;
                }
                else
                {
                    table[i].FoldFlag = false;
                }
                xmbsitems.ForEach(m =>
                {
                    sl += m.Sl;
                });
                table[i].Djexp = sl;
            }
        }

        #endregion

        #region 附加
        /// <summary>
        /// 自定义编号单元格绘制
        /// </summary>
        private void TreeListCbrClHz_CustomDrawNodeCell(object a, CustomDrawNodeCellEventArgs b)
        {
            if (b.Column.FieldName != "bh")
            {
                return;
            }
            // The default drawing stays visible when the tag is not a ZGCL or the bounds are
            // empty.
            b.DefaultDraw();
            var asd = b.Node.Tag as ZGCL;
            if (asd == null)
            {
                return;
            }
            var bounds = b.Bounds;
            if (bounds.IsEmpty)
            {
                return;
            }
            Color nodecolor = SystemColors.Window;
            // Painting the window colour over the default drawing lets the text be redrawn in the
            // fold colour, blue for linked rows and black otherwise.
            b.Cache.FillRectangle(nodecolor, b.Bounds);
            Brush brush;
            if (asd.FoldFlag)
            {
                brush = Brushes.Blue;
            }
            else
            {
                brush = Brushes.Black;
            }
            b.Cache.DrawString(string.Concat("|{0}|  | | {1}|", b.CellText), b.Appearance.Font, brush, b.Bounds, b.Appearance.GetStringFormat());
            // Marking the event handled stops the tree from drawing the cell again over this
            // output.
            b.Handled = true;
        }

        #endregion
    }
}
