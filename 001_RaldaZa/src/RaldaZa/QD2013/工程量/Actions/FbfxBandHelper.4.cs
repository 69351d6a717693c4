/*
 * Turns quantity text into a numeric multiplier, and pushes a changed bill item quantity down to
 * its child items or up to its single-child parent. Each child or parent change is first
 * snapshotted into the caller's memento list, then its quantity and calculation-formula text are
 * rewritten, and it is marked for recalculation. Which path runs depends on the item's kind, on
 * whether the previous quantity was zero, and on several application settings.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare.用户补充数据导航;
using RaldaZa.QD2013.SearchV2;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class FbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
        /// <summary>
        /// Never returns zero: empty text, text without a captured number, or a parsed zero all
        /// give 1, so the result can be used safely as a multiplier or divisor.
        /// </summary>
        private double ParseQuantityText(string text)
        {
            if (IsTextEmpty(text))
            {
                return 1;
            }
            double result = 1;
            // Only the first capture group is read; when nothing is captured its value is empty
            // and the default of 1 stands.
            string value = new Regex("QUANTITY_PATTERN").Match(text).Groups[1].Value;
            if (!IsTextEmpty(value))
            {
                result = ParseDoubleText(value);
            }
            if (result == 0)
            {
                result = 1;
            }
            return result;
        }

        /// <summary>
        /// nodeRowSl is the item's quantity before the edit, and it is compared with the item's new
        /// SL to get the scaling ratio. Every mutated item is snapshotted into _mementos before it
        /// is changed.
        /// </summary>
        private static void PropagateItemQuantity(object element, double nodeRowSl, List<IMemento> _mementos)
        {
            XmItem xmItem = (XmItem)element;
            double listingData;
            double listingData2;
            if (AppSetting.ConfigRw.ValueAs<bool>("清单定额自动计算单价合计"))
            {
                if (!string.IsNullOrEmpty(xmItem.DW))
                {
                    double? value = AutoConversionConfig.GetValue(xmItem.DW);
                    if (value.HasValue)
                    {
                        // Divides the quantity by the conversion factor configured for the item's
                        // unit. Units with no configured factor are left unchanged.
                        xmItem.SlValue = xmItem.SL / value.GetValueOrDefault();
                    }
                }
            }
            if (xmItem.IsQdDeZx())
            {
                // A zero previous quantity gives no ratio, so children are set from the parent's
                // quantity directly instead of being scaled.
                if (nodeRowSl.IsEqZero())
                {
                    if (AppSetting.EnterParentGclWhileChildGcl)
                    {
                        foreach (XmItem item2 in xmItem.XmItems.Where(x =>
                          x.IsQdx()))
                        {
                            _mementos.Add(item2.GenerateMemento(MementoKind.ChangedPropValue));
                            item2.SlValue = xmItem.SL;
                            item2.JSS = xmItem.JSS;
                            item2.SetCalcState(false);
                            // When a unit conversion factor exists between parent and child units,
                            // it overrides the plain copy. For example, parent SL 5 with factor
                            // 1000 gives the child 5000 and formula text "JSS*1000". The suffix is
                            // skipped when the factor is about 1.
                            if ((AppSetting.UnitConversion)
                                && UnitConversionConfig.GetValue(xmItem.DW, item2.DW, out listingData2))
                            {
                                _mementos.Add(item2.GenerateMemento(MementoKind.ChangedPropValue));
                                item2.SlValue = xmItem.SL*listingData2;
                                if (!string.IsNullOrEmpty(xmItem.JSS) && Math.Abs(listingData2 - 1) > 0.0001)
                                {
                                    item2.JSS = xmItem.JSS + "*" + listingData2;
                                }
                                item2.SetCalcState(false);
                            }
                        }
                    }
                }
                else
                {
                    foreach (XmItem item3 in xmItem.XmItems)
                    {
                        // Children with a quantity keep their proportion to the parent. For
                        // example, the previous quantity is 10, the new SL is 20 and the child SL
                        // is 3, so the child becomes 6 and its formula gets "*2". Parents whose
                        // ZJFS is DjFs are excluded from this scaling.
                        if (!item3.SL.IsEqZero() && AppSetting.ProportionUpdateGcl && xmItem.ZJFS != XmZjfs.DjFs)
                        {
                            _mementos.Add(item3.GenerateMemento(MementoKind.ChangedPropValue));
                            item3.SlValue = (xmItem.SL/nodeRowSl)*item3.SL;
                            if (!string.IsNullOrEmpty(item3.JSS) && Math.Abs(xmItem.SL/nodeRowSl) > 0.00001)
                            {
                                item3.JSS = item3.JSS + "*" + xmItem.SL/nodeRowSl;
                            }
                            item3.SetCalcState(false);
                        }
                        else if ((AppSetting.UnitConversion)
                                 && UnitConversionConfig.GetValue(xmItem.DW, item3.DW, out listingData))
                        {
                            _mementos.Add(item3.GenerateMemento(MementoKind.ChangedPropValue));
                            item3.SlValue = xmItem.SL*listingData;
                            if (!string.IsNullOrEmpty(xmItem.JSS) && Math.Abs(listingData - 1) > 0.0001)
                            {
                                item3.JSS = xmItem.JSS + "*" + listingData;
                            }
                            item3.SetCalcState(false);
                        }
                    }
                }
            }
            else if (AppSetting.EnterChildGclWhileParentGcl && xmItem.OwnerAs<XmList>().Count == 1)
            {
                XmItem xmItem2 = xmItem.ParentAs<XmItem>();
                _mementos.Add(xmItem2.GenerateMemento(MementoKind.ChangedPropValue));
                if (nodeRowSl.IsEqZero())
                {
                    xmItem2.SlValue = xmItem.SL;
                    if (!string.IsNullOrEmpty(xmItem.JSS))
                    {
                        xmItem2.JSS = xmItem.JSS;
                    }
                }
                else
                {
                    // The parent is scaled by the same new-to-old ratio as the child. Formula text
                    // is only written when the parent has none.
                    xmItem2.SlValue = (xmItem.SL/nodeRowSl)*xmItem2.SL;
                    if (string.IsNullOrEmpty(xmItem2.JSS) && Math.Abs(xmItem.SL/nodeRowSl) > 0.00001)
                    {
                        xmItem2.JSS = xmItem.JSS + "*" + xmItem.SL/nodeRowSl;
                    }
                }
            }
        }
    }
}
