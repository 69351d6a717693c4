/*
 * Handles cell editing and display for ZGCL material rows in a tree-list price band. A price edit
 * writes the value onto the row, copies it to every item in the form's GlCBRZyClItems list when
 * the row is associated, then refreshes that list. The associated column shows as text, and other
 * fields fall back to the base helper.
 */
using System;
using System.Collections.Generic;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions
{
    public class ZgjMaterialBnadHelper : ElementListBandHelper<BaseClExpansionForm>
    {
        private const string PriceFieldName = "PriceField";
        private const string AssociatedFieldName = "AssociatedField";
        private const string AssociatedText = "Associated";
        private const string NotAssociatedText = "NotAssociated";

        private readonly IDocumentWorkspace _workspace;

        public ZgjMaterialBnadHelper(BaseClExpansionForm view) : base(view) { }

        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            // Nothing sets this to true, so every path returns false.
            bool isCalculate = false;
            var item = e.Node.DataAs<ZGCL>();
            if (item == null)
            {
                return isCalculate;
            }

            ZGJClTableForm form = null;
            if (View != null)
            {
                // The price branch below relies on View being a ZGJClTableForm, since it reads and
                // refreshes the form's list.
                form = View as ZGJClTableForm;
            }

            if (e.Element == null)
            {
                return isCalculate;
            }

            if (e.FieldName == PriceFieldName)
            {
                item.DJ = Convert.ToDouble(e.Value);
                List<ClHzItem> items = form.GlCBRZyClItems;
                if (item.IsAssociated)
                {
                    // An associated row pushes its price onto each listed item, so editing it to
                    // 30 sets every item's DJ to 30.
                    items.ForEach(i => i.DJ = item.DJ);
                }

                // The listed items are refreshed for the edited field even when the row is not
                // associated.
                View.UpdateHlValue(items, new List<string> { e.FieldName });
                form.RefeshGlList(null);
            }

            return isCalculate;
        }

        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            object result = null;
            var cl = element as ZGCL;
            if (cl == null)
            {
                // Non-ZGCL elements get null here and never reach the base lookup.
                return cl;
            }

            if (fieldname == AssociatedFieldName)
            {
                result = cl.IsAssociated ? AssociatedText : NotAssociatedText;
            }

            if (result != null)
            {
                return result;
            }

            // Every field other than the associated one is resolved by the base helper.
            return base.GetNodeValueExtand(element, fieldname, defvalue, cellstate, band);
        }
    }
}
