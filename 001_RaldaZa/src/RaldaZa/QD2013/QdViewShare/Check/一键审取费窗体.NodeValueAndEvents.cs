/*
 * Recalculates an FyItem row through 制除重算金额 whenever a cell in the form's tree is edited, then
 * marks the workspace dirty. Also resolves the catalog for the active document and runs the form's
 * lifecycle: Init on load, clearing the stored instance on close, and disposing components.
 */
namespace RaldaZa.QD2013.QdViewShare.Check
{
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;
    using System;
    using System.Windows.Forms;

    public partial class 一键审取费窗体 : Form
    {
        /// <summary>
        /// Each guard returns quietly when the node, column, field name or FyItem tag is missing,
        /// so such edits skip recalculation and leave the workspace's dirty state as it was.
        /// </summary>
        private void OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
            if (e.Column == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(e.Column.FieldName))
            {
                return;
            }
            FyItem fyItem = e.NodeTagAs<FyItem>();
            if (fyItem == null)
            {
                return;
            }
            string fieldName = e.Column.FieldName;
            // The flag is true only for the "开办费" column and false for every other field.
            if (fieldName == "开办费")
            {
                制除重算金额(e, fyItem, true);
            }
            else
            {
                制除重算金额(e, fyItem, false);
            }
            if (this.Workspace != null)
            {
                // Dirty is set after each recalculation, so these edits leave the
                // document marked unsaved.
                this.Workspace.Dirty = true;
            }
        }

        private GcCatalog CurrentCatalog
        {
            get
            {
                GcCatalog catalog = (GcCatalog)this.Workspace.ActiveDocument;
                if (catalog is Fxgc)
                {
                    // An Fxgc is replaced by its parent; if that parent is not a Dwgc, the as cast
                    // yields null.
                    catalog = catalog.Parent as Dwgc;
                }
                return catalog;
            }
        }

        private void 一键审取费窗体_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the stored instance so it no longer refers to this closed form.
            _Instance = null;
        }

        private void 一键审取费窗体_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
