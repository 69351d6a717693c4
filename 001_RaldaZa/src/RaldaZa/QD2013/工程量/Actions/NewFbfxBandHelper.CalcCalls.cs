using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework;

using RaldaZa.Framework.Core.Parsers;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class NewFbfxBandHelper : ElementListBandHelper<RaldaZa.QD2013.BillQuantity.BillQuantityForm>
    {
        // 第二份：已建的是 CsGsHelper.GetCsGs（措施公式）与 Derived_Actions/工程量系数调整New.cs 的 GetDWBS（单位倍数）
#if SECOND_COPY
        private string ResolveCalcFormula(XmItem item)
        {
            // A formula already set is kept; otherwise the first CsGs entry whose key matches the
            // item supplies one.
            if (!gaTcDXeUFd2Ne70RXl3d(MqQT6Feic0rMS3QQ7fxD(item)))
            {
                foreach (CsGs csGs in CsGsHelper.CsGsList)
                {
                    if (vvAQH7eipJaNtuiWKdGU(l6S51keiKpAkgG4hcH8X(item), Xfn1xFeiS0wrgiFYMsNE(csGs)))
                    {
                        vGsQmweUVFCnjJckyrc1(item, SIN2WHei08g5b2XfahCq(csGs));
                        return (string)MqQT6Feic0rMS3QQ7fxD(item);
                    }
                }
            }
            // If there is still no formula, a fixed default is written so the item is never
            // returned without one.
            if (IsNullOrEmptyString(MqQT6Feic0rMS3QQ7fxD(item)))
            {
                vGsQmweUVFCnjJckyrc1(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180592));
            }
            return (string)MqQT6Feic0rMS3QQ7fxD(item);
        }

        private double GetUnitFactor(string unit)
        {
            // An empty unit means no scaling.
            if (IsNullOrEmptyString(unit))
            {
                return 1d;
            }
            double factor = 1d;
            // Group 1 of the regex match on the unit text is read as a number, e.g. a unit whose
            // number parses to 100 gives a factor of 100.
            string value = (string)J0CdHQeti2gGpnnfyac5(XeSoCSetnIFhCUatK5yn(grxqqWet9G1NiiUYwT19(EKrHbmetU0OnQUfZy6mf(new Regex(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235186)), unit)), 1));
            if (!IsNullOrEmptyString(value))
            {
                factor = Yvf75ZeUJtjAXX1G29ob(value);
            }
            // A zero factor is replaced by 1 so callers that divide by it never divide by zero.
            if (factor == 0d)
            {
                factor = 1d;
            }
            return factor;
        }
#endif

        private RaldaZa.QD2013.Model.XmItem GetFocusedXmItem()
        {
            RaldaZa.QD2013.Model.XmItem current = null;
            RaldaZa.UIControl.cxTreeListPlus cx = GetOperatingTreeList(this) as RaldaZa.UIControl.cxTreeListPlus;
            if (cx != null)
            {
                object node = GetFocusedNode(cx);
                if (node != null)
                    current = ((TreeListNode)node).DataAs<RaldaZa.QD2013.Model.XmItem>();
            }
            // A focused row that is not a Dex item is returned as is; for a Dex item the related
            // node's item is returned instead.
            if (current == null || !IsDexItem(current))
                return current;

            RaldaZa.UIControl.cxTreeListPlus treeList = GetOperatingTreeList(this) as RaldaZa.UIControl.cxTreeListPlus;
            if (treeList == null)
                return null;
            object focusedNode = GetFocusedNode(treeList);
            if (focusedNode == null)
                return null;
            object relatedNode = GetParentNode(focusedNode);
            if (relatedNode == null)
                return null;
            return ((TreeListNode)relatedNode).DataAs<RaldaZa.QD2013.Model.XmItem>();
        }

        // 第二份：已建的是 Derived_Actions/工程量系数调整New.cs 的 UpdateMeasureItems（绑定清单数量）与 右键菜单窗体/强制修改综合单价.cs 的 FenTan/DeFenTan（签证定额）；SyncBoundQuantities 的另一版在 FbfxBandHelper.4.cs
#if SECOND_COPY
        #region 选择清单行，右键菜单--要求更改清单数量--同步更新与该清单有绑定关系的相应清单数量

        /// <summary>
        /// 选择清单行，右键菜单--要求更改清单数量--同步更新与该清单有绑定关系的相应清单数量
        /// </summary>
        /// <param name="element"></param>
        /// <param name="oldQuantity"></param>
        /// <param name="mementos"></param>
        private static void SyncBoundQuantities(object element, double oldQuantity, List<IMemento> mementos)
        {
            // With quantity-price linkage on, SlValue is the quantity divided by the configured
            // factor for this unit. If the unit has no configured value, SlValue is left
            // unchanged.
            if (QDCommon.AppSetting.ConfigRw.ValueAs<bool>("量价联动配置") && !string.IsNullOrEmpty(((XmItem)element).DW)){
                Nullable<double> ino = QDCommon.AutoConversionConfig.GetValue(((XmItem)element).DW);
                if (ino.HasValue)
                {
                    ((XmItem)element).SlValue = ((XmItem)element).SL / (ino ?? 0);
                }
            }
            if (((XmItem)element).IsQdDeZx())
            {
                // An old quantity of zero has no ratio to scale by, so children are filled in
                // directly from the item instead of proportionally.
                if (oldQuantity.IsEqZero())
                {
                    if (QDCommon.AppSetting.EnterParentGclWhileChildGcl)
                    {
                        // A children-from-parent pass copies the item's quantity and JSS into each
                        // selected child, then converts units where a factor is configured.
                        foreach (XmItem item in ((XmItem)element).XmItems.Where(djw.qwl.qxn))
                        {
                            mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                            item.SlValue = ((XmItem)element).SL;
                            item.JSS = ((XmItem)element).JSS;

                            // A child without a quantity formula gets "0" so it is never left
                            // blank.
                            if (!item.SLBDS.IsNotNullOrEmpty())
                            {
                                item.SLBDS = "0";
                            }

                            item.SetCalcState(false);

                            // The converted value overwrites the plain copy made above; the second
                            // memento records that further change.
                            if (QDCommon.AppSetting.UnitConversion && QDCommon.UnitConversionConfig.GetValue(((XmItem)element).DW, item.DW, out double xt))
                            {
                                mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));

                                item.SlValue = ((XmItem)element).SL * xt;

                                // The factor is shown in JSS only when it differs from 1, so
                                // same-unit copies keep the plain formula.
                                if (!string.IsNullOrEmpty(((XmItem)element).JSS) && Math.Abs(xt - 1) > 0.0001)
                                {
                                    item.JSS = "(" + ((XmItem)element).JSS + ")*" + xt;
                                }

                                item.SetCalcState(false);
                            }
                        }
                    }
                }
                else
                {
                    foreach (XmItem qz in ((XmItem)element).XmItems)
                    {
                        if (!qz.SL.IsEqZero() && QDCommon.AppSetting.ProportionUpdateGcl && ((XmItem)element).ZJFS != XmZjfs.DjFs)
                        {
                            mementos.Add(qz.GenerateMemento(MementoKind.ChangedPropValue));
                            // Proportional update: each nonzero child keeps its share of the item,
                            // e.g. item 20 to 30 with child 8 gives 30 / 20 * 8 = 12. Children at
                            // zero are left to the unit-conversion branch instead.
                            qz.SlValue = ((XmItem)element).SL / oldQuantity * qz.SL;
                            qz.SLBDS = (((XmItem)element).SL/oldQuantity * qz.SL).ToStr();
                            // The ratio is appended to the item's JSS so the child's formula shows
                            // how its quantity was derived.
                            if(!String.IsNullOrEmpty(qz.JSS)&&Math.Abs(((XmItem)element).SL / oldQuantity) > 0.00001)
                            {qz.JSS = "(" + ((XmItem)element).JSS + ")*" + (((XmItem)element).SL / oldQuantity); }
                            qz.SetCalcState(false);
                        }
                        else if (QDCommon.AppSetting.UnitConversion && QDCommon.UnitConversionConfig.GetValue(((XmItem)element).DW, qz.DW, out double xt))
                        {
                            mementos.Add(qz.GenerateMemento(MementoKind.ChangedPropValue));
                            if (qz.SLBDS != null)
                            {
                                // Formulas that already reference "sl" are left as they are; only
                                // literal formulas are rewrapped and multiplied by the quantity
                                // ratio.
                                if (!qz.SLBDS.ToLower().Contains("sl"))
                                {
                                    // A zero new quantity clears the formula rather than writing a
                                    // multiplier of zero into it.
                                    if (((XmItem)element).SL.IsEqZero())
                                    {
                                        qz.SLBDS = "";
                                    }
                                    else
                                    {
                                        // Example: formula "5" with the item going from 4 to 6
                                        // becomes "(5)*1.5", which evaluates to 7.5 before the
                                        // unit factor is applied.
                                        qz.SLBDS = "(" + qz.SLBDS + ")*" + (((XmItem)element).SL / oldQuantity);
                                    }

                                    double SL = 0;
                                    //计算表达式       
                                    CalcUtils.Calculate(qz.SLBDS, out SL, false);
                                    //工程量值 = 表达式计算值 * 转换系数  
                                    qz.SlValue =  SL * xt;
                                }

                                else
                                {
                                    qz.SLBDS = qz.SLBDS.ToStr();
                                }
                            }
                            if(!String.IsNullOrEmpty(((XmItem)element).JSS)&&Math.Abs(xt-1)>0.0001)
                            {
                                qz.JSS = "(" + ((XmItem)element).JSS + ")*"+ xt;
                            }

                            qz.SetCalcState(false);
                        }
                    }
                }
            }
            else if (QDCommon.AppSetting.EnterChildGclWhileParentGcl && ((XmItem)element).OwnerAs<XmList>().Count == 1)
            {
                XmItem fdfxItem = ((XmItem)element).ParentAs<XmItem>();
                mementos.Add(fdfxItem.GenerateMemento(MementoKind.ChangedPropValue));
                // With no previous quantity there is no ratio, so the parent takes the child's
                // quantity outright.
                if (oldQuantity.IsEqZero())
                {
                    fdfxItem.SlValue = ((XmItem)element).SL;
                    if (!string.IsNullOrEmpty(((XmItem)element).JSS))
                        fdfxItem.JSS = ((XmItem)element).JSS;
                }
                else
                {
                    // Scales the parent by the same ratio the child changed by, e.g. child 10 to
                    // 15 with parent 40 gives 15 / 10 * 40 = 60.
                    fdfxItem.SlValue = ((XmItem)element).SL / oldQuantity * fdfxItem.SL;
                    if (String.IsNullOrEmpty(fdfxItem.JSS)&&Math.Abs(((XmItem)element).SL / oldQuantity)>0.00001)
                        fdfxItem.JSS = ((XmItem)element).JSS + "*" + (((XmItem)element).SL / oldQuantity);
                }
            }
        }
        #endregion
        #region 当某工程子目时，子目下绑定的清单数量需做相应变化

        /// <summary>
        /// 按子目设置的系数更新绑定清单的数量
        /// </summary>
        /// <param name="items"></param>
        /// <param name="item"></param>
        /// <param name="expression"></param>
        private void UpdateLinkedItems(List<XmItem> items, XmItem item, string expression)
        {
            dkk context = new dkk();
            context.xm = item;
            XmItem d = items.FirstOrDefault(context.qym), e = items.FirstOrDefault(context.qyn);

            double xx = 0.0, cc;
            // An empty expression leaves xx at 0, so linked items with a nonzero coefficient are
            // set to zero.
            if (!string.IsNullOrEmpty(expression))
            {
                CalcUtils.Calculate(expression, out xx, false);
            }
            cc = 0.0;
            if (d != null)
            {
                cc = GetUnitFactor(d.DW);
                // A zero coefficient means that link is not in use, so its item is left untouched.
                if (item.CsXs != 0)
                {
                    // SL is stored in the linked item's own unit, so the coefficient product is
                    // divided by the unit factor; SLBDS keeps the undivided product. Example: xx =
                    // 5, CsXs = 2, unit factor 10 gives SL 1 and SLBDS "10".
                    d.SL = xx * item.CsXs / cc;
                    d.SLBDS = (xx * item.CsXs).ToString();
                    d.SetCalced(false, true);
                }
            }
            if (e != null && item.CsXs2 != 0)
            {
                cc = GetUnitFactor(e.DW);
                e.SL = (xx * item.CsXs2) / cc ;
                e.SLBDS = (xx * item.CsXs2).ToString();
                e.SetCalced(false, true);
            }
            
        }
        #endregion
        #region 计算签证定额
        private void CalcQzDj(XmItem item, QzzhdjSetting setting)
        {
            dkl context = new dkl();
            context.setting = setting;
            context._calctor = new ProjectCalcHelper();
            context.result = (RetrunQzDj)uZPrqUeiwZ2GifBfaMpJ(item, context.setting, jBjjD0eiDARJa2Jl6HIq(context._calctor, item));
            // Child items are priced only when a result was produced for this item.
            if (context.result != null)
            {
                item.XmItems.ForEach(context.qyo);
            }
        }
        #endregion
#endif
        #region 清单中的工料机汇总
        /// <summary>
        /// 选择清单或者定额进行数据的汇总
        /// </summary>
        /// <param name="hlItem"></param>
        private void SumHlItem(RaldaZa.QD2013.Model.HLItem hlItem)
        {
            // Items without a value here are skipped, since there is nothing to look up in the
            // material list.
            if (IsNullOrEmptyString(GetClBh(hlItem)))
            {
                return;
            }
            GcClItem clItem = (GcClItem)FindAndNewMaterial(GetCljgHelper(GetDocumentHelpers(GetDocument(Workspace))), hlItem, false, false);
            // Only items that match an entry in the project material list are updated.
            if (clItem != null)
            {
                SetClBh(hlItem, GetClBh(clItem));
                ClearCalcState(hlItem);
            }
        }

        #endregion

        internal static void InitRuntime()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }

        internal static object GetWorkspace(object view)
        {
            return ((BaseExpansionView)view).Workspace;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object GetRationName(object form)
        {
            return ((RaldaZa.QD2013.BillQuantity.BillQuantityForm)form).RationName;
        }

        internal static object GetDocument(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Document;
        }

        internal static object GetGcInfo(object document)
        {
            return ((RaldaZa.QD2013.Model.Document)document).GcInfo;
        }

        internal static object GetListing(object gcInfo)
        {
            return ((RaldaZa.QD2013.Model.GcInfo)gcInfo).Listing;
        }

        internal static bool GetRefreshData(object helper)
        {
            return ((ElementListBandHelper)helper).RefreshData;
        }

        internal static object GetOperatingTreeList(object helper)
        {
            return ((ElementListBandHelper)helper).OperatingTreeList;
        }

        internal static RaldaZa.UIControl.TreeCellState GetCellState(object treeList)
        {
            return ((RaldaZa.UIControl.cxTreeList)treeList).CellState;
        }

        internal static void SetCellState(object treeList, RaldaZa.UIControl.TreeCellState state)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CellState = state;
        }

        internal static void RefreshExpansionView(object view, bool value)
        {
            ((BaseExpansionView)view).RefreshView(value);
        }

        internal static void SetRefreshData(object helper, bool value)
        {
            ((ElementListBandHelper)helper).RefreshData = value;
        }

        internal static void RepaintHelperView(object helper)
        {
            ((ElementListBandHelper)helper).RepaintView();
        }

        internal static bool StringIn(object value, object values)
        {
            return RaldaZa.Framework.Extension.StringExtension.In((string)value, (string[])values);
        }

        internal static bool IsGsxjItem(object item)
        {
            return ((RaldaZa.QD2013.Model.XmItem)item).IsGsxj();
        }

        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static bool IsShModel()
        {
            return RaldaZa.QD2013.QDCommon.JjCommon.IsShModel;
        }

        internal static bool IsQdxItem(object item)
        {
            return ((RaldaZa.QD2013.Model.XmItem)item).IsQdx();
        }

        internal static object GetXmItems(object item)
        {
            return ((RaldaZa.QD2013.Model.XmItem)item).XmItems;
        }

        internal static object GetHlItems(object item)
        {
            return ((RaldaZa.QD2013.Model.XmItem)item).HLItems;
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        internal static bool IsDexItem(object item)
        {
            return ((RaldaZa.QD2013.Model.XmItem)item).IsDex();
        }

        internal static void MarkShTypeCalced(object element, bool calced, bool value)
        {
            ((RaldaZa.QD2013.Model.Element)element).SetShTypeCalced(calced, value);
        }

        internal static object GetCalcer(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Calcer;
        }

        internal static void CalcElementWith(object calcer, object element, bool value)
        {
            ((ICalcer)calcer).CalcElement((RaldaZa.QD2013.Model.Element)element, value);
        }

        internal static void RefreshWorkspaceNodes(object workspace)
        {
            ((IDocumentWorkspace)workspace).RefreshNodes();
        }

        internal static void MarkCalced(object element, bool calced, bool value)
        {
            ((RaldaZa.QD2013.Model.Element)element).SetCalced(calced, value);
        }
    }
}
