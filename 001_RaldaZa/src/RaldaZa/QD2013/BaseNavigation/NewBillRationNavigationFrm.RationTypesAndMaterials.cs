/*
 * Fills the ration and material panes for the chosen category and custom-paints the category
 * tree's selected node. GetSubRationData reads a class key from the category tree's selected node
 * and loads that class's ration rows into RationTree. It then calls LoadRationData, which shows
 * the focused ration's materials in tlMaterial, sorted by Idx. tlMaterial_GetNodeValue supplies
 * each material cell by column field name. The draw handler and GetFullTextBounds handle
 * highlight, tooltip image and focus outline.
 */
using System;
using 总承包服务费;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.BaseNavigation
{
    public partial class NewBillRationNavigationFrm : BaseNavigationViewFrom
    {
        #region 事件控制

        #region 定额数据

        private void GetSubRationData(TreeNode node)
        {
            string nodeClass;
            if (node == null)
                return;
            // The class key comes from the selected node's Tag, not from the node argument: a
            // DataRow Tag gives its QdRationClass column, and any other Tag gives its string form.
            if (treeView1.SelectedNode.Tag is DataRow)
                nodeClass = (treeView1.SelectedNode.Tag as DataRow)[DataBaseColumnName.QdRationClass].ToString();
            else
                nodeClass = treeView1.SelectedNode.Tag.ToString();
            rationDataTable = specialtyRationManager.GetRationData(nodeClass);
            // Clearing RationTree first keeps rows of an earlier category from staying mixed with
            // the new ones.
            RationTree.Nodes.Clear();
            foreach (DataRow row in rationDataTable.Rows)
                RationTree.AppendObject(null, row);
            // The materials pane follows RationTree's focused node after the reload, so it is
            // refreshed here rather than left showing the previous ration.
            LoadRationData();
        }

        #endregion

        #region 自绘树节点 

        /// <summary>
        /// 自绘树节点提示图片
        /// </summary>
        private Bitmap TooltipImage
        {
            get { return (Bitmap)Properties.Resources.Tooltip; }
        }

        /// <summary>
        /// 自绘树节点提示信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtv_RationType_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Font toopFont;
            // The tooltip image is drawn only when the node being painted is the selected node at
            // level 1 or deeper. It sits 30 pixels left of the node's bounds, so root nodes never
            // get it.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level >= 1 && treeView1.SelectedNode == e.Node)
            {
                if (TooltipImage != null)
                    e.Graphics.DrawImage(TooltipImage, e.Bounds.X - 30, e.Bounds.Y); //绘制图像 
            }

            // A selected node is painted fully by hand, with a highlight fill and highlight text,
            // and default drawing is turned off. Other nodes fall back to default drawing.
            if ((e.State & TreeNodeStates.Selected) != 0)
            {
                StringFormat stringFormat = new StringFormat();
                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                stringFormat.Trimming = StringTrimming.None;
                // The node's own font wins over the tree's font, so custom-font nodes keep their
                // look when highlighted.
                if (e.Node.NodeFont != null)
                    toopFont = e.Node.NodeFont;
                else
                    toopFont = ((TreeView)sender).Font;
                // Passing -1 returns the node bounds unchanged, so the highlight covers exactly
                // the node's area.
                e.Graphics.FillRectangle(SystemBrushes.Highlight, GetFullTextBounds(e.Node, -1f));
                e.Graphics.DrawString(e.Node.Text, toopFont, SystemBrushes.HighlightText, e.Bounds, stringFormat);
                e.DrawDefault = false;
            }
            else
            {
                e.DrawDefault = true;
            }

            // The focus outline is drawn after the text in both branches. The rectangle shrinks by
            // one pixel so its right and bottom edges stay inside the node bounds.
            if ((e.State & TreeNodeStates.Focused) != 0)
            {
                using (Pen dotPen = new Pen(Color.Black))
                {
                    dotPen.DashStyle = DashStyle.Dot;
                    Rectangle rect = e.Node.Bounds;
                    rect.Size = new Size(rect.Width - 1, rect.Height - 1);
                    e.Graphics.DrawRectangle(dotPen, rect);
                }
            }
        }

        /// <summary>
        /// 调整节点提示信息大小
        /// </summary>
        /// <param name="node"></param>
        /// <param name="width">0 时加宽 15，-1 时为节点原始区域</param>
        /// <returns></returns>
        private Rectangle GetFullTextBounds(TreeNode node, float width = 0)
        {
            // For a node 80 pixels wide, width 0 gives 95, width -1 gives 80, and width 120 gives
            // a 120-pixel rectangle. X, Y and height always stay those of the node.
            Rectangle rect = node.Bounds;
            if (width == 0)
                return new Rectangle(rect.X, rect.Y, rect.Width + 15, rect.Height);
            if (width == -1)
                return rect;
            return new Rectangle(rect.X, rect.Y, (int)width, rect.Height);
        }


        #endregion

        #region 定额材料

        private void LoadRationData()
        {
            TreeListNode focusedNode;
            string ration;
            List<IMaterialData> listMater;
            Action<IMaterialData, TreeListNode> addLinkMaterialNode;
            // With no focused ration there is nothing to show, and the material list is left as it
            // was.
            focusedNode = RationTree.FocusedNode;
            if (focusedNode == null)
                return;
            // The focused node's Tag must be a DataRow whose ID converts to an integer. Otherwise
            // this line or the conversion below throws.
            ration = (focusedNode.Tag as DataRow)["ID"].ToString();
            listMater = specialtyRationManager.GetRationData(Convert.ToInt32(ration)).Materials;
            addLinkMaterialNode = AppendMaterialNode;
            SortMaterial(listMater);
            // BeginUpdate/EndUpdate in try/finally keeps tlMaterial from repainting per node. It
            // also ensures painting resumes even if clearing or appending throws.
            tlMaterial.BeginUpdate();
            try
            {
                tlMaterial.Nodes.Clear();
                // Each material is appended with a null second argument, in the Idx order set by
                // SortMaterial.
                foreach (IMaterialData material in listMater)
                    addLinkMaterialNode(material, null);
            }
            finally
            {
                tlMaterial.EndUpdate();
            }
        }

        /// <summary>
        /// 断言是否是定额材料（不包括取定材料）
        /// </summary>
        /// <returns></returns>
        private bool AssertRationCategory(IMaterialData material)
        {
            // A null material, or FilterRationMaterial being off, always counts as a ration
            // material. Only the four listed LB categories return false.
            if (material == null)
                return true;
            if (!SystemSetting.FilterRationMaterial)
                return true;
            if (material.LB == "取定材料")
                return false;
            if (material.LB == "对外加工定额材料")
                return false;
            if (material.LB == "装配式组合组价")
                return false;
            if (material.LB == "对外加工商品混凝土")
                return false;
            return true;
        }

        //封住所有材料顺序，方便查看
        private int AssertRatioOrder(string mColumn)
        {
            return RaldaZa.WELRILIN.Model.CLLBHelper.GetMatTypeOrder(mColumn);
        }

        /// <summary>
        /// 对材料进行排序
        /// </summary>
        /// <param name="materialList"></param>
        private void SortMaterial(List<IMaterialData> materialList)
        {
            if (materialList == null)
                return;
            // The list is rebuilt in place so the caller's own list reference sees the new order.
            // OrderBy is stable, so equal Idx values keep their original relative order.
            List<IMaterialData> tempMate = materialList.OrderBy(p => p.Idx).ToList();
            materialList.Clear();
            materialList.AddRange(tempMate);
        }

        private void tlMaterial_GetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            TreeListColumn treeColum;
            CMaterialData material;
            string colName;
            treeColum = e.Column;
            // Missing node, tag, column or field name leaves e.Value untouched, as does a tag that
            // is not a CMaterialData.
            if (e.Node == null || e.Node.Tag == null)
                return;
            if (treeColum == null)
                return;
            if (string.IsNullOrEmpty(treeColum.FieldName))
                return;
            material = e.NodeTagAs<CMaterialData>();
            if (material == null)
                return;
            colName = treeColum.FieldName;
            // The column's FieldName picks the material property shown. A name that matches no
            // case leaves e.Value unchanged.
            switch (colName)
            {
                case "D3gUWG759ZSr08U6yYr":
                    e.Value = material.MC;
                    break;
                case "4K7UWGAcH5vTkxE36Mz":
                    e.Value = material.GG;
                    break;
                case "hJRUWGvcS9kEghnMhDs":
                    e.Value = material.SL;
                    break;
                case "NMeUWGrLyg8adJR81ki":
                    e.Value = material.DW;
                    break;
                case "DREUWGBm5AmvNsCLPCN":
                    e.Value = material.DJ;
                    break;
                case "0yuIwpNW3kR":
                    e.Value = material.LB;
                    break;
                case "MaterialCode":
                    e.Value = material.BH;
                    break;
            }
        }
        #endregion End

        #endregion

    }
}
