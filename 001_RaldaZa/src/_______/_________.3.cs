/*
 * Decides whether the form's tree list may open a cell editor, allowing it only for columns whose
 * field name is in a fixed list, and releases the designer components when the form is disposed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.QdViewShare.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Repository;
using Microsoft.CSharp.RuntimeBinder;
using rRichTextBox.Common;

namespace 暂列金额明细表
{
    public partial class 暂列金额明细表窗体 : BaseQtFyExpansionView, ISysVarPopup, IBaseFeeFormExpansion
    {
        private void treeList_ShowingEditor(object sender, CancelEventArgs e)
        {
            TreeList treeList = sender as TreeList;
            // A sender that is not a TreeList returns early, leaving e.Cancel as the caller set
            // it.
            if (treeList == null)
            {
                return;
            }
            bool cancel = false;
            // The editor is cancelled unless the focused column's field name matches one of the
            // names in this array.
            if (!new string[] { "", "" }.Contains(treeList.FocusedColumn.FieldName))
            {
                cancel = true;
            }
            e.Cancel = cancel;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
