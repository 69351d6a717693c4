using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace BrightIdeasSoftware.Design
{
    /// <summary>
    /// This editor provides the user experience when editing the columns of an ObjectListView
    /// inside the VSIDE.
    /// </summary>
    public class OLVColumnCollectionEditor : CollectionEditor
    {
        public OLVColumnCollectionEditor(Type t) : base(t) { }

        /// <summary>
        /// Create the type of column we display
        /// </summary>
        /// <returns></returns>
        override protected Type CreateCollectionItemType() {
            return typeof(OLVColumn);
        }

        /// <summary>
        /// Edit the given value
        /// </summary>
        /// <param name="context"></param>
        /// <param name="provider"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <remarks>
        /// This method is called when the user clicks on the ellipsis on the column editor.
        /// The editor works on all the columns of the control. Afterwards the visible columns
        /// of the control are rebuilt from the columns that are shown in details view.
        /// </remarks>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (provider == null)
                throw new ArgumentNullException("provider");

            ObjectListView olv = context.Instance as ObjectListView;
            // The edit runs on AllColumns rather than on the value passed in, so columns that are
            // currently hidden can be edited too.
            base.EditValue(context, provider, olv.AllColumns);

            // Columns is rebuilt from the edited set, keeping only those shown in details view;
            // clearing first stops columns from appearing twice.
            List<OLVColumn> columns = olv.GetFilteredColumns(View.Details);
            olv.Columns.Clear();
            olv.Columns.AddRange(columns.ToArray());

            return olv.Columns;
        }

        /// <summary>
        /// This method is called when the name of the column should be displayed in the 
        /// collection editor tab and in the properties panel
        /// </summary>
        /// <remarks>When the column has an AspectName, it is shown together with the
        /// default text.</remarks>
        /// <param name="value"></param>
        /// <returns></returns>
        override protected String GetDisplayText(Object value) {
            OLVColumn column = value as OLVColumn;
            // With base text "Price" and AspectName "UnitCost", the editor shows "(Price)
            // UnitCost". A null or empty AspectName, or a value that is not an OLVColumn, shows
            // only the base text.
            return column != null && !String.IsNullOrEmpty(column.AspectName)
                ? String.Format("({0}) {1}", base.GetDisplayText(value), column.AspectName)
                : base.GetDisplayText(value);
        }
    }
}
