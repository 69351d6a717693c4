/*
 * Keeps the main material price form in step with the material summary data and draws its tree
 * cells by association state. RefeshHzList folds a list of summary items into the shared
 * CurrentNodeData, and ReBand re-runs summary detection on the workspace's active catalog before
 * matching each table entry to summary items by number. The draw and style handlers colour cells
 * blue or black, and light blue or lavender, from each row's IsAssociated flag. Click handlers
 * open a lookup for a material number or reload every material into the summary tree.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013. 材料汇总.主要材料价格表;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
#endregion
namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    ///     窗体类
    /// </summary>
    public partial class NewZyClPriceTableFrom : BaseClExpansionForm,
            IZyclPriceView
    {
        /// <summary>
        ///     重新刷新汇总列表数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefeshHzList(List<ClHzItem> dataList = null)
        {
            // With no argument, the method works on the form's GlCBRZyClItems list.
            if (dataList == null)
                dataList = GlCBRZyClItems;

            // A non-empty list marks the node associated; an empty one clears the quantity and
            // number list but leaves price, origin, maker, note and supply mode as they were.
            if (dataList.Any())
            {
                CurrentNodeData.GLLB = (GLLB.AllAssociate);


                double sl = 0;
                double unitOrg = 0;
                var materialNumbers = "";
                var clcd = "";
                var clcj = "";
                // Maker, origin, note and supply mode come from the first item even when that item
                // is not selected.
                clcj = dataList[0].ClCj;
                clcd = dataList[0].ClCd;
                var bz = dataList[0].BZ;
                var gyfs = dataList[0].Gyfs;
                // Quantity is summed over selected items, but unitOrg is overwritten each time, so
                // it ends as the converted price of the last selected item. For example, DJ 10
                // with Zhxs 0 gives 10, and with Zhxs 2.5 gives 25.
                foreach (var item in dataList)
                {
                    if (item.Selected)
                    {
                        sl += item.SL;
                        if (item.Zhxs == 0)
                            unitOrg = item.DJ*1;
                        else
                            unitOrg = item.DJ*item.Zhxs;
                        // Numbers are joined with commas in list order, e.g. "A1,A2".
                        materialNumbers = String.IsNullOrEmpty(materialNumbers) ? item.BH : materialNumbers + "," + item.BH;
                    }
                }
                // If nothing is selected, DJ and SL become 0 and the number list is empty, yet
                // IsAssociated is still set to true.
                CurrentNodeData.DJ = unitOrg;
                CurrentNodeData.SL = sl;
                CurrentNodeData.AssociatedMaBH = materialNumbers;
                CurrentNodeData.ClCj = clcj;
                CurrentNodeData.ClCd = clcd;
                CurrentNodeData.BZ = bz;
                CurrentNodeData.Gyfs = gyfs;
                CurrentNodeData.IsAssociated = true;

                // B is SHTBHJ divided by the catalog total, rounded to two places away from zero,
                // e.g. 125 / 1000 = 0.125 becomes 0.13.
                var jeNumber = workspace.ActiveCatalog.JE;
                CurrentNodeData.B = Math.Round((CurrentNodeData.SHTBHJ/jeNumber), 2,
                        MidpointRounding.AwayFromZero);
            }
            else
            {
                CurrentNodeData.GLLB = (GLLB.NotAssociate);
                CurrentNodeData.SL = 0;
                CurrentNodeData.AssociatedMaBH = "";
                CurrentNodeData.IsAssociated = false;
            }
        }

        /// <summary>
        ///     显示数据从新绑定数据
        /// </summary>
        /// <param name="table">主要材料数据源</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReBand(ZyClPriceTable table)
        {
            // An empty table clears both lists and skips summary detection.
            if (!table.Any())
            {
                gllist.ClearNodes();
                glDetaillist.ClearNodes();
                return;
            }

            //1.5.2 更新最新关联数据
            _clhz.HzAutoDetect(workspace.ActiveCatalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            //2 获取汇总数据
            var clhzList = _clhz.ClHzList;
            //3 绑定汇总列表显示模型
            Action<ZYCL, List<ClHzItem>> action = QueryPriceMethod;
            //遍历资源材料模型
            foreach (var zycl in table)
            {
                // String.Equals compares the numbers ordinally and case-sensitively, so only exact
                // BH matches are linked.
                var list = clhzList.Where(c => String.Equals(c.BH, zycl.BH)).ToList();
                if (list.Any())
                {
                    // Each matched item goes through AddOrgClItemAction before QueryPriceMethod
                    // gets the whole match list.
                    list.ForEach(AddOrgClItemAction);
                    action(zycl, list);
                }
                else
                {
                    // Entries with no summary match are set to the not-associated state.
                    zycl.SetState(false);
                }
            }
        }

        /// <summary>
        ///     treelist自定义绘制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">绘制参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void focus_point_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Drawing errors are logged, not rethrown, so one bad cell does not break painting of
            // the tree.
            try
            {
                if (e.Column == null)
                    return;
                // The subtotal column keeps the control's default drawing.
                if (e.Column.Caption == "小计")
                    return;
                if (e.Column.Caption != "小计" && e.Node.Tag != null)
                {
                    var clData = e.Node.Tag as ZYCL;
                    if (clData == null)
                        return;
                    // Empty bounds or a missing cache leave the cell to default drawing.
                    var bounds = e.Bounds;
                    if (bounds.IsEmpty)
                        return;
                    var backColor = Color.White;
                    if (e.Cache == null)
                        return;

                    //第一步绘制背景
                    e.Cache.FillRectangle(backColor, e.Bounds);

                    //第二步按关联状态绘制文字
                    var textBrush = clData.IsAssociated ? Brushes.Blue : Brushes.Black;
                    // The cell value is drawn with the cell's own font and string format over a
                    // white fill.
                    e.Cache.DrawString(string.Format("{0}", e.CellValue), e.Appearance.Font, textBrush, e.Bounds,
                            e.Appearance.GetStringFormat());

                    // Marking the event handled stops the control from drawing over the custom
                    // output.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                RaldaZa.Framework.Core.LogHelper.LogError("NewZyClPriceTableFrom绘制Treelist控件表格出错原因e.Node={0}  rowdata={1}{2}",
                        new object[] {e.Node, e.Node == null ? "无法读取" : e.Node.Tag, ex.Message});
            }
        }

        /// <summary>
        ///     自定义绘制节点单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void focus_point_GetCustomNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Rows whose node data is not a ZYCL keep the default style.
            if (e.Node == null || e.Appearance == null)
                return;
            var cljsData = e.Node.DataAs<ZYCL>(); /*获取单元格对应的行数据*/
            if (cljsData == null || e.Column == null)
                return;
            // Associated rows get a light blue back colour and others lavender; the subtotal
            // column is left unchanged.
            if (e.Column.Caption != "小计")
            {
                /*按关联状态设置底色*/
                if (cljsData.IsAssociated)
                    e.Appearance.BackColor = Color.FromArgb(0xD6, 0xeb, 0xff);
                else
                    e.Appearance.BackColor = Color.FromArgb(230, 230, 250);
            }
        }

        /// <summary>
        ///     点击工料机事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">事件参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void treeListCbrClHz_Click(object sender, EventArgs e)
        {
            // The mouse position is turned into tree client coordinates so the hit test matches
            // the clicked cell.
            var node =
                    treeListCbrClHz.CalcHitInfo(
                            treeListCbrClHz.PointToClient(Control.MousePosition));
            if (node.HitInfoType != HitInfoType.Cell)
                return;
            // Only a click on a cell in the BH column opens the lookup action.
            if (node.Column.FieldName == "BH")
            {
                this.PerformAction(new 主要材料价格表.Actions.Derived_Actions.FindDeAction(this));
            }
        }

        /// <summary>
        ///     添加全部材料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e "></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAllCl_Click(object sender, EventArgs e)
        {
            /*判断工程编号*/
            if (workspace != null)
            {
                // The active catalog is cast to Dwgc, and the tree is cleared before the whole
                // price table is added again.
                var clhzList = (workspace.ActiveCatalog as Dwgc).ZyclPriceTable.ToList();
                treeListCbrClHz.ClearNodes();
                // Index 0 of the combo box adds entries with XJKZMethod; any other index uses
                // XJKZFMethod.
                if (comboBox1.SelectedIndex == 0)
                    clhzList.ForEach(XJKZMethod);
                else
                    clhzList.ForEach(XJKZFMethod);
            }
        }

        /// <summary>
        ///     释放资源
        /// </summary>
        /// <param name="disposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base class
            // then releases its own resources.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
