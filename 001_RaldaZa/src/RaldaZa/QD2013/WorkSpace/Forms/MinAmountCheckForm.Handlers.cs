/*
 * Handles events for a form that shows a tree list. Cells in the "ch3" column are painted red when
 * their value is "是" and their node carries GkItemTag data. The OK button returns OK, the close
 * button closes the form, and disposal releases the designer components.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    //主材超额度检测窗口
    public partial class MinAmountCheckForm : Form
    {
        private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Nodes whose data is not a GkItemTag keep the default appearance.
            if (e.Node.DataAs<GkItemTag>() == null)
            {
                return;
            }
            if (e.Column == null || !string.Equals(e.Column.Name, "ch3"))
            {
                return;
            }
            // A null cell value gives null text, which never equals "是", so empty cells stay
            // uncolored.
            string text = e.CellValue != null ? e.CellValue.ToString() : null;
            if (!string.Equals(text, "是"))
            {
                return;
            }
            e.Appearance.ForeColor = Color.Red;
        }

        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes it and returns OK to the ShowDialog
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        
        protected override void Dispose(bool disposing)
        {
            // components is null when no designer components were created, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
