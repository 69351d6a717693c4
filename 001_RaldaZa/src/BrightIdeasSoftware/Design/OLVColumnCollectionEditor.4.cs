/*
 * A design-time collection editor for an ObjectListView's columns: the dialog edits the complete
 * AllColumns list rather than only the visible Columns. When the dialog closes, the visible
 * Columns are rebuilt from that list. New entries are created as OLVColumn, and each entry's label
 * shows its AspectName next to the usual text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BrightIdeasSoftware.Design {
    /// <summary>
    /// This class provides a UITypeEditor for the
    /// Columns property of an ObjectListView.
    /// </summary>
    public class OLVColumnCollectionEditor : CollectionEditor {

        protected override Type CreateCollectionItemType() {
            return typeof(OLVColumn);
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if (context == null) throw new ArgumentNullException("context");
            if (provider == null) throw new ArgumentNullException("provider");
            ObjectListView olv = context.Instance as ObjectListView;

            // Editing AllColumns keeps columns that are not currently displayed reachable in the
            // dialog; the return value of the base call is discarded.
            base.EditValue(context, provider, olv.AllColumns);

            // Columns is cleared before the columns GetFilteredColumns returns for View.Details
            // are added back, so the visible set matches the edited list without duplicates.
            var filteredColumns = olv.GetFilteredColumns(View.Details);
            olv.Columns.Clear();
            olv.Columns.AddRange(filteredColumns.ToArray());
            return olv.Columns;
        }

        protected override string GetDisplayText(object value) {
            var column = value as OLVColumn;
            // If the base text were "Name" and AspectName were "FullName", the entry would read
            // "Name (FullName)".
            if (column != null && !String.IsNullOrEmpty(column.AspectName))
                return String.Format("{0} ({1})", base.GetDisplayText(value), column.AspectName);
            return base.GetDisplayText(value);
        }
    }
}
