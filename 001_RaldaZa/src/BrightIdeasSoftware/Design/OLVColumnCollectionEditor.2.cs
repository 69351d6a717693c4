using System;
using System.Windows.Forms;
using ST = Sw_UIBaseTools.GetFunction;

namespace BrightIdeasSoftware.Design
{
    #region 列表头编辑器

    /// <summary>
    /// 列表头编辑器
    /// </summary>
    public class OLVColumnCollectionEditor : System.ComponentModel.Design.CollectionEditor
    {
        /// <summary>
        /// Return the type of object that the CollectionEditor will create.
        /// </summary>
        protected override Type CreateCollectionItemType()
        {
            return typeof(OLVColumn);
        }

        /// <summary>
        /// Let the user edit the given value.
        /// </summary>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (provider == null)
                throw new ArgumentNullException("provider");

            // Assumes the edited instance is an ObjectListView; the column lists are read from it
            // directly.
            ObjectListView olv = context.Instance as ObjectListView;
            // Edits AllColumns, not the passed value, so hidden columns appear too; the result
            // from base is not used.
            base.EditValue(context, provider, olv.AllColumns);
            // Rebuilds the visible Columns from AllColumns filtered for Details view, so edits
            // reach the list.
            System.Collections.Generic.List<OLVColumn> cols = olv.GetFilteredColumns(View.Details);
            olv.Columns.Clear();
            olv.Columns.AddRange(cols.ToArray());
            return olv.Columns;
        }

        /// <summary>
        /// Gets the string that should be displayed for the given object.
        /// </summary>
        protected override string GetDisplayText(object value)
        {
            bool useNameForDisplay = value is OLVColumn;
            if (useNameForDisplay)
            {
                OLVColumn col = value as OLVColumn;
                // Columns with no AspectName show only the base text.
                if (col != null && !string.IsNullOrEmpty(col.AspectName))
                    return String.Format("列 '{0}': {1}", base.GetDisplayText(value), col.AspectName);
            }
            return base.GetDisplayText(value);
        }
    }

    #endregion
}
