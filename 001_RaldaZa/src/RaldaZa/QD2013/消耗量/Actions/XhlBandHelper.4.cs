/*
 * Routes an edited property value to the handler for that property, picked by the name in
 * e.PropName, and reports whether the name was handled. Most cases call SelectLbIfEditmode and
 * then update HlInfo, or the elements linked to it, with the new value. Some cases generate a
 * memento of the change before making it. Names with no case leave the result false.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.QD2013.Model;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace RaldaZa.QD2013.消耗量.Actions
{
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            bool result = false;
            switch (e.PropName)
            {
                // All six name columns share one handler: they only call SelectLbIfEditmode and
                // count as handled, with no value written here.
                case "组成人工名称":
                case "组成材料名称":
                case "组成机械名称":
                case "组成主材名称":
                case "组成辅材名称_未用":
                case "组成设备名称_未用":
                    SelectLbIfEditmode(e, true);
                    result = true;
                    break;
                case "定额编号":
                    {
                        result = true;
                        try
                        {
                            // The memento is generated before the cascade changes anything, so it
                            // records the state from before the edit.
                            MementoMonitorVistor.Notify(() => this.HlInfo.GenAndSetMemento(e, MementoKind.ChangedPropValue));
                            ElementBLL.ChangePropCascade(ViewElementTree, e.ValueAs<string>(), HlInfoDeDm, e.PropName);
                            ElementBLL.ClearVayOrAddunit_ifValayEmpty_cascaded(HlInfo);

                            // The change is copied to the selected item's own HL items only when
                            // that item is an HLItem whose reversal parent is a Dwgc; any other
                            // selection, or none, skips this step.
                            var item = View.MinorForm.ConsumeCompositionValuedTabpage.SelectedElement3 as HLItem;
                            if (item != null && item.ReversalParent<Element, GcCatalog>() is Dwgc)
                                item.GetHlItems(true, true).ForEach(hl =>
                                {
                                    ElementBLL.ChangePropCascade(hl, e.PropName, e.ValueAs<string>());
                                    ElementBLL.ClearVayOrAddunit_ifValayEmpty_cascaded(hl);
                                });
                        }
                        catch (Exception ex)
                        {
                            // On any exception the whole memento list is cleared, including the
                            // entry made above, and the cancellation alert shows the exception
                            // text.
                            ViewElementTree.MementoList.Clear();
                            Alert.AlertOfCancelled(ex.ToString());
                        }
                        // This runs after the try block, so it happens whether the change
                        // succeeded or failed.
                        SelectLbIfEditmode(e, true);
                        break;
                    }
                case "组成_MC":
                    {
                        result = true;
                        // The memento is generated inside the monitor's initializer, so it exists
                        // before the parent-name change and the added entry run within the using
                        // block.
                        using (new GenAndSetMementoMonitor { HlInfo.GenAndSetMemento(e, MementoKind.ChangedPropValue) })
                        {
                            (PerformAction((x) => { this.HlInfo.ChangeParentName(e.ValueAs<string>(), View.MainForm.CurElement, (string)e.NewValue); return null; })as IRuner).PerformAction(x => this.HlInfo.GenAndSetMemento(GlobalObject.GetOneKjMingXi(this.HlInfo, HsType.SdXs, "1", e.ValueAs<string>(), ""), MementoKind.Add));
                        }
                    }
                    break;
                case "暂估价输入":
                    SelectLbIfEditmode(e, true);
                    // The value is read as a double here, unlike most cases, which read it as a
                    // string.
                    ValueChnagedAction(HlInfo, e.ValueAs<double>());
                    result = true;
                    break;
                case "特征值":
                    FormularManager(View, e);
                    result = true;
                    break;
                case "取费厚度":
                    {
                        SelectLbIfEditmode(e, true);
                        double cfhdValue = 0;
                        XsTzFs xstzfsValue;
                        // The text is split into a thickness number and an XsTzFs mode, and both
                        // are passed on together; cfhdValue starts at 0 before the call.
                        NulableValueConvert(e.ValueAs<string>(), out cfhdValue, out xstzfsValue);
                        FormularChange2(HlInfo, cfhdValue, xstzfsValue);
                        result = true;
                    }
                    break;
                case "取费系数_未用":
                    SelectLbIfEditmode(e, true);
                    ChangedClField(HlInfo, e.PropName, e.ValueAs<string>());
                    result = true;
                    break;
                case "子工料项_MC":
                    {
                        SelectLbIfEditmode(e, true);
                        // A null value becomes the text "NULL"; otherwise all spaces are removed,
                        // so "A B" becomes "AB".
                        string mc3 = "NULL";
                        if (e.ValueAs<string>() != null)
                            mc3 = e.ValueAs<string>().Replace(" ", "");
                        this.HlInfo.SpecialMC(mc3);
                        result = true;
                        break;
                    }
                case "成本单价":
                    {
                        SelectLbIfEditmode(e, true);
                        // The first ancestor TDElementList whose LBName matches HICN is taken as
                        // the unit price, and its Price is recomputed from "@B3" with the stored
                        // 成本单价 attribute.
                        TDUnitPrice upChanged = HlInfo.ReversalParents<Element, TDElementList>(true).FirstOrDefault(x => x.LBName == LBNameEnum.HICN.GetString()) as TDUnitPrice;
                        upChanged.Price = EvaluationManager.GetValueByMath("@B3", this.HlInfo, HlInfo.GetAttrDouble("成本单价"));
                        result = true;
                        break;
                    }
                case "单位含量":
                    {
                        SelectLbIfEditmode(e, true);
                        // Content is updated only for items under a JqClItem, and only when the
                        // base element's parent is a UnitPriceCheck.
                        if (HlInfo.Parent is JqClItem)
                        {
                            var upctemp = ElementHelper.GetBaseHlInfo(HlInfo).Element.Parent as UnitPriceCheck;
                            if (upctemp != null)
                            {
                                var upchanged = upctemp.Get(LBNameEnum.HICN, UpIndex.组成, GcLogicHelper.TableT_HAT[CompositionTable.McId]);
                                // The old content and id are kept before the overwrite so that
                                // matching rows can still be found. If old2 is "0.5" and the new
                                // value is "0.8", each UL item whose parent id equals sid and
                                // whose Conts is "0.5" becomes "0.8".
                                var old2 = upchanged.Conts;
                                   var sid = upchanged.Id;
                                upchanged.Conts = e.ValueAs<string>();
                                foreach (var item in upchanged.UL)
                                {
                                    if (item.Parent != null && item.Parent.Id == sid && item.Conts == old2)
                                        item.Conts = e.ValueAs<string>();
                                }
                                CongYongMX("NewInvalid20121222");
                            }
                        }
                        result = true;
                        break;
                    }
                // Unhandled property names leave result false, so the caller can tell the value
                // was not dealt with here.
                default:
                    break;
            }
            return result;
        }
    }
}
