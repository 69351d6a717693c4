/*
 * Provides the design-time editor for an ObjectListView's column collection. It edits the
 * AllColumns list rather than the visible columns, so columns that are currently hidden also
 * appear in the editor. It then rebuilds the visible Columns from the result. New items are
 * created as OLVColumn, and each item's label adds its aspect name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BrightIdeasSoftware.Design
{
    /// <summary>
    /// OLVs the column collection editor.
    /// </summary>
    public class OLVColumnCollectionEditor : CollectionEditor
    {
        #region Overrides

        protected override Type CreateCollectionItemType()
        {
            return typeof(OLVColumn);
        }

        /// <summary>
        /// Edit value on OLvColumnCollection.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (provider == null)
                throw new ArgumentNullException("provider");

            ObjectListView olv = context.Instance as ObjectListView;
            // The full AllColumns list is edited here. The return value of the base call is not
            // used.
            base.EditValue(context, provider, olv.AllColumns);

            // After editing, only the columns that GetFilteredColumns picks for the Details view
            // replace the contents of Columns.
            List<OLVColumn> cols = olv.GetFilteredColumns(View.Details);
            olv.Columns.Clear();
            olv.Columns.AddRange(cols.ToArray());

            return olv.Columns;
        }

        /// <summary>
        /// 返回显示文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override string GetDisplayText(object value)
        {
            OLVColumn col = value as OLVColumn;
            // For example, if the base text is "Name" and AspectName is "FullName", the item reads
            // "Name (FullName)". Null or non-column values fall back to the base text.
            if (col == null || String.IsNullOrEmpty(col.AspectName))
                return base.GetDisplayText(value);
            else
                return String.Format("{0} ({1})", base.GetDisplayText(value), col.AspectName);
        }

        #endregion
    }
}
