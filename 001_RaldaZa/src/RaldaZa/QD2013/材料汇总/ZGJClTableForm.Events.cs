/*
 * Reacts to tree-list events on a material summary form: double-clicking a cell shows that
 * column's field name in a message box, and cell styling colors one column pink for changed ZGCL
 * rows and blue for the rest. Disposal releases the form's components before the base class.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Windows.Forms;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using RaldaZa.Utility;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    ///  材料汇总表
    /// </summary>
    public partial class ZGJClTableForm : BaseClExpansionForm, IZyclPriceView
    {
        private void treeListCbrClHz_MouseDoubleClick(object sender, EventArgs e)
        {
            // Converts the screen mouse position to tree-list coordinates so the hit test uses the
            // point where the double-click landed.
            var hitInfo = treeListCbrClHz.CalcHitInfo(treeListCbrClHz.PointToClient(Control.MousePosition));
            // Double-clicks on headers, empty space or any other non-cell area do nothing.
            if (hitInfo.HitInfoType != HitInfoType.Cell)
            {
                return;
            }
            MessageBox.Show(hitInfo.Column.FieldName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247498));
        }

        private void treeListCbrClHz_GetCustomNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            if (e.Appearance == null)
            {
                return;
            }
            // Nodes whose bound data is not a ZGCL keep the default styling.
            var node = e.Node.DataAs<ZGCL>();
            if (node == null)
            {
                return;
            }
            // Only the column with this field name is recolored.
            if (e.Column.FieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(483168))
            {
                if (node.IsChanged)
                {
                    e.Appearance.BackColor = CxColor.GetPinkColor();
                }
                else
                {
                    e.Appearance.BackColor = CxColor.GetBlueColor();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose designer created no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
