/*
 * Adds three design-time verbs to the tree list designer: open the custom header designer
 * ("自定义表头"), export the current header layout ("导出当前表头布局") and import a header layout
 * ("导入当前表头布局"). Each handler acts only when the designed TreeList is a cxTreeList and passes the
 * work to CxTreeListUtils. The file dialogs are disposed in finally blocks, even when the utility
 * call throws.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Design;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// cxTreeListDesigner
    /// </summary>
    /// <seealso cref="DevExpress.XtraTreeList.Design.TreeListDesigner" />
    public class cxTreeListDesigner : TreeListDesigner
    {
        /// <summary>
        /// Creates the designer verbs.
        /// </summary>
        /// <returns>DesignerVerbCollection.</returns>
        protected override DesignerVerbCollection CreateDesignerVerbs()
        {
            // The base verbs are kept, and the three custom verbs follow them in this order.
            var collection = base.CreateDesignerVerbs();
            collection.Add(new DesignerVerb("自定义表头", RunLayoutDesignerClick));
            collection.Add(new DesignerVerb("导出当前表头布局", SaveLayoutClick));
            collection.Add(new DesignerVerb("导入当前表头布局", RestoreLayoutClick));
            return collection;
        }

        /// <summary>
        /// Runs the layout designer click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void RunLayoutDesignerClick(object sender, EventArgs e)
        {
            // For any other tree list type, the verb does nothing.
            if (TreeList is cxTreeList)
            {
                CxTreeListUtils.RunLayoutDesigner(TreeList as cxTreeList, "", false);
            }
        }

        private void SaveLayoutClick(object sender, EventArgs e)
        {
            SaveFileDialog sfd = null;
            try
            {
                // Returning before the dialog is created leaves sfd null, so the finally block
                // skips Dispose.
                if (!(TreeList is cxTreeList)) return;
                sfd = new SaveFileDialog();
                // Cancelling writes nothing, and with no filter set any file name is accepted.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    CxTreeListUtils.SaveLayout(TreeList as cxTreeList, sfd.FileName);
                }
            }
            finally
            {
                if (sfd != null)
                    sfd.Dispose();
            }
        }

        private void RestoreLayoutClick(object sender, EventArgs e)
        {
            OpenFileDialog ofd = null;
            try
            {
                if (!(TreeList is cxTreeList)) return;
                ofd = new OpenFileDialog();
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is passed unchanged, and any exception from the restore
                    // reaches the caller after the dialog is disposed.
                    CxTreeListUtils.RestoreLayout(TreeList as cxTreeList, ofd.FileName);
                }
            }
            finally
            {
                if (ofd != null)
                    ofd.Dispose();
            }
        }
    }
}
