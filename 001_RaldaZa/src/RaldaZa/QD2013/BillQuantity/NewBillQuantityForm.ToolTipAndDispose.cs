using DevExpress.Utils;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        internal string GetRationSelection()
        {
            return cboRationSelector.Text;
        }

        /// <summary>
        /// Defaults to hidden, while the override below defaults to shown. A call without an
        /// argument therefore differs depending on which method is called.
        /// </summary>
        public void SetControlVisiableState(bool isVisiable = false)
        {
            mailMenuItem.Visible = isVisiable;
        }

        public override void SetControlsVisiableState(bool isVisiable = true)
        {
            SetControlVisiableState(isVisiable);
        }

        /// <summary>
        /// Supplies a tooltip only over an item-tree cell whose name or unit differs from the
        /// item's standard entry. Leaving e.Info unset shows no tooltip.
        /// </summary>
#if SECOND_COPY
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != tlItems)
            {
                return;
            }

            TreeListHitInfo hitInfo = tlItems.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo == null || hitInfo.Column == null || hitInfo.Node == null)
            {
                return;
            }

            XmItem item = hitInfo.Node.DataAs<XmItem>();
            if (item == null || item.StandardItem == null)
            {
                return;
            }

            string fieldName = hitInfo.Column.FieldName;
            if (fieldName == ResourceStrings.ResourceStrings.GetString(166950))
            {
                var standardName = item.StandardItem == null ? null : item.StandardItem.Name;
                // A standard item with a null name compares as an empty string, so an item with an
                // empty name shows no tooltip. An item with a null name still differs from the
                // empty string and gets one.
                if (item.Name != (standardName ?? ""))
                {
                    string text = string.Concat(ResourceStrings.ResourceStrings.GetString(505132), standardName, ResourceStrings.ResourceStrings.GetString(505142), item.Name);
                    e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), text);
                }
            }
            else if (fieldName == ResourceStrings.ResourceStrings.GetString(504668))
            {
                var standardUnit = item.StandardItem == null ? null : item.StandardItem.Unit;
                // Same null-to-empty rule as the name check, applied to the unit.
                if (item.Unit != (standardUnit ?? ""))
                {
                    string text = string.Concat(ResourceStrings.ResourceStrings.GetString(505132), standardUnit, ResourceStrings.ResourceStrings.GetString(505142), item.Unit);
                    e.Info = new ToolTipControlInfo(new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null), text);
                }
            }
        }
#endif

        protected override void Dispose(bool disposing)
        {
            // Frees only the designer-created components container, and only when disposing
            // explicitly.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
