/*
 * Supplies the cell edit and display logic for the main-material price tree. SetNodeValueExtand
 * handles edits to a ZYCL row. A link-type edit sets the GLLB enum and refreshes the form's list
 * for that type. A price edit copies the new DJ onto each linked item and pushes the change
 * through the view. GetNodeValueExtand swaps in display text for a few fields and otherwise defers
 * to the base helper.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions
{
    public class ZyclPriceBandHelper : ElementListBandHelper<BaseClExpansionForm>
    {
        private readonly IDocumentWorkspace workspace_;

        public ZyclPriceBandHelper(BaseClExpansionForm view) : base(view) { }

        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            // Stays false except when the ZyCbrClID field is edited.
            var _gc = false;

            var item = e.Node.DataAs<ZYCL>();
            if (item == null)
                return _gc;

            NewZyClPriceTableFrom _ClHzXGForm = null;
            if (View is NewZyClPriceTableFrom _view)
                _ClHzXGForm = _view;
            if (e.Element == null)
                return _gc;

            var _value = e.Value.ToStr();
            var _f = e.FieldName;
            // The cell value is compared against member names, so each link type is picked by the
            // text the editor returns.
            if (_f == nameof(ZYCL.LinkNameStr))
            {
                if (_value == nameof(ZYCL.ShowGLLBText))
                    item.GLLB = GLLB.NotAssociate;
                else if (_value == nameof(ZYCL.ZYCLGLLBNew))
                    item.GLLB = GLLB.AssociateNumber;
                else if (_value == nameof(ZYCL.ZYCLXGLLB))
                    item.GLLB = GLLB.AssociatePrice;
                else if (_value == nameof(ZYCL.AssociateState))
                    item.GLLB = GLLB.AllAssociate;
                // An unmatched value leaves GLLB unchanged, but the list is still refreshed with
                // the current type.
                _ClHzXGForm.RefeshDataByGlType(item.GLLB);
                return _gc;
            }
            if (_f == nameof(ZYCL.DJ))
            {
                item.DJ = Convert.ToDouble(e.Value);
                List<ClHzItem> _glclItems = _ClHzXGForm.GlCBRZyClItems;
                // Each linked item takes the same price and is marked selected before the view
                // update runs.
                _glclItems.ForEach(i =>
                {
                    i.DJ = item.DJ;
                    i.Selected = true;
                });
                View.UpdateHlValue(_glclItems, new List<string> { e.FieldName });
                // The linked list is refreshed only after UpdateHlValue has applied the new
                // prices.
                _ClHzXGForm.RefeshGlList(null);
            }
            else if (_f == nameof(ZYCL.ZyCbrClID))
                _gc = true;

            return _gc;
        }

        public override bool SetNodeValueExtand(Element element, string fieldname, object val) => base.SetNodeValueExtand(element, fieldname, val);

        public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
        {
            object retValue = null;
            var item = element as ZYCL;
            if (item == null)
                return retValue;

            switch (fieldname)
            {
                case nameof(ZYCL.LinkNameStr):
                    {
                        // Shows the text for the current link type instead of the stored string.
                        retValue = item.GLLB.GetGCLBText();
                    }
                    break;

                case nameof(ZYCL.JZText):
                    {
                        // Yields "编码" for associated rows and "序号" for others.
                        retValue = item.IsAssociated ? "编码" : "序号";
                    }
                    break;

                case nameof(ClHzBaseItem.JZ):
                    {
                        // JZ shows blank when B is zero; otherwise retValue stays null and the
                        // base value is used.
                        if (item.B == 0)
                            retValue = string.Empty;
                    }
                    break;

                default:
                    break;
            }
            // A null here means no case applied, so the base helper supplies the value.
            if (retValue != null)
                return retValue;

            return base.GetNodeValueExtand(element, fieldname, defvalue, cellstate, band);
        }
    }

    /// <summary>
    /// Common base for the price-table actions, binding each one to a BaseClExpansionForm view.
    /// </summary>
    public abstract class ZyclPriceViewAction : DocumentViewExpansionAction<BaseClExpansionForm>
    {
        public ZyclPriceViewAction(BaseClExpansionForm view) : base(view) { }
    }
}
