/*
 * Collapses HLItem rows that share a Code into one sorted summary list and binds it to the
 * tlMaterial tree. In period mode (IsYanGongDoc) DealList builds each summary row itself and adds
 * up the current period's quantity (YG_SL) and amount (YG_HJ). Otherwise it hands each group to
 * GetHLFromGroup. RefreshData binds HLList through the lazily created GljBandHelper. AddYgColunm
 * adds a band for the latest period and then calls RefreshData, so the new columns are filled.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraPrinting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.消耗量.Actions;
using RaldaZa.QD2013.消耗量;
using RaldaZa.Framework.Extension;
namespace 工料机汇总
{
    public partial class GljGatherFrm : RaldaZa.QD2013.BaseGclExpansionView
    {
        /// <summary>
        /// Always returns a new list and never the input; a null input gives an empty list.
        /// </summary>
        private RaldaZa.QD2013.Model.HLList DealList(RaldaZa.QD2013.Model.HLList list)
        {
            if (null == list)
                return new RaldaZa.QD2013.Model.HLList();
            IEnumerable<RaldaZa.QD2013.Model.HLItem> iEnumerable = null;
            // Period mode builds rows by hand so the period totals can be added up item by item.
            if (RaldaZa.QD2013.QDCommon.AppSetting.IsYanGongDoc())
            {
                var itemsGroupByCode = list.GroupBy(p => p.Code);

                iEnumerable = new List<HLItem>();

                foreach (var group in itemsGroupByCode)
                {
                    HLItem hlItem = new HLItem();

                    // Amount, Number and Specs are summed over the group, while the other fields
                    // come from its first row. A LINQ group is never empty, so the null checks
                    // always find that first row.
                    hlItem.Amount = group.Sum(p => p.Amount);

                    hlItem.Number = group.Sum(p => p.Number);

                    hlItem.Code = group.FirstOrDefault() == null ? null : group.FirstOrDefault().Code;

                    hlItem.Name = group.FirstOrDefault() == null ? null : group.FirstOrDefault().Name;

                    hlItem.Unit = group.FirstOrDefault() == null ? null : group.FirstOrDefault().Unit;

                    hlItem.Brand = group.FirstOrDefault() == null ? null : group.FirstOrDefault().Brand;

                    hlItem.Price = group.FirstOrDefault() == null ? 0 : group.FirstOrDefault().Price;

                    hlItem.Specs = group.Sum(p => p.Specs);

                    hlItem.OuterPrice = group.FirstOrDefault() == null ? false : group.FirstOrDefault().OuterPrice;

                    hlItem.OuterType = group.FirstOrDefault() == null ? null : group.FirstOrDefault().OuterType;

                    hlItem.进价 = group.FirstOrDefault() == null ? null : group.FirstOrDefault().进价;

                    // LeftCode holds how many source rows were merged; three rows with the same
                    // code give "3".
                    hlItem.LeftCode = group.Count().ToString();

                    foreach (var item in group)
                    {
                        // CurPeriodNo is a zero-based index into Periods, so Periods needs at
                        // least index+1 entries; an item with fewer entries adds nothing.
                        int index = RaldaZa.QD2013.QDCommon.AppSetting.CurPeriodNo;

                        if (item.YG.Periods.Count < index + 1)
                            continue;

                        // Looks up the XmItem above this item; a cloned item without one falls
                        // back to the item it was cloned from.
                        XmItem xm = item.ReversalParent<XmItem>(false);

                        if (xm == null && item.BeforeCloneItem != null)
                            xm = item.BeforeCloneItem.ReversalParent<XmItem>(false);

                        if (xm != null)
                        {
                            if (xm.YG.Periods.Count < index + 1)
                                continue;

                            // An owner with no code or a zero Quantity adds nothing to either
                            // total.
                            if (string.IsNullOrEmpty(xm.Code))
                                continue;

                            if (!xm.Quantity.IsNotZero())
                                continue;

                            var xmPeriod = xm.YG.Periods[index];

                            // Quantities are split by the period's share of the item's total. For
                            // example, an item amount of 10 with xm.SL 50 and a period
                            // quantity of 20 adds 10*20/50 = 4.0 to YgAmount.
                            hlItem.YG_SL += Math.Round(item.Amount * xmPeriod.Sd_Sl / xm.SL, 4, MidpointRounding.AwayFromZero);

                            // xm.SL cancels out, so this adds Number * period quantity,
                            // rounded to 2 places for each item before summing.
                            hlItem.YG_HJ += Math.Round(item.Number * xm.SL * xmPeriod.Sd_Sl / xm.SL, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // Without an owner, the share is the item's own SDSL, rounded to 3
                            // places, over a nonzero SBSL. For example, SDSL 2.5, SBSL 10 and
                            // Amount 8 add 8*2.5/10 = 2.0 to YG_SL.
                            var tcPeriod = item.YG.Periods[index];

                            if (!tcPeriod.SBSL.IsNotZero())
                                continue;

                            double quantity = Math.Round(tcPeriod.SDSL, 3, MidpointRounding.AwayFromZero);

                            hlItem.YG_SL += Math.Round(item.Amount * quantity / tcPeriod.SBSL, 4, MidpointRounding.AwayFromZero);

                            hlItem.YG_HJ += Math.Round(item.Number * quantity / tcPeriod.SBSL, 2, MidpointRounding.AwayFromZero);
                        }
                    }

                    (iEnumerable as List<HLItem>)?.Add(hlItem);
                }
            }
            else
            {
                // This query is lazy and runs only when the loop below enumerates it.
                iEnumerable = list.GroupBy(p => p.Code).Select(p => GetHLFromGroup(p));
            }

            RaldaZa.QD2013.Model.HLList newList = new RaldaZa.QD2013.Model.HLList();

            List<RaldaZa.QD2013.Model.HLItem> hlItems = new List<HLItem>();

            // Each row's nested 进价 entries get Amount = Number × the row's Amount; 0.5 × 40 gives
            // 20. Only rows whose Specs is nonzero are kept.
            foreach (var item in iEnumerable)
            {
                ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.HLItem>)item.进价).ForEach(m => m.Amount = m.Number * item.Amount);

                if (item.Specs.IsNotZero())
                    hlItems.Add(item);
            }

            // Rows with IsFunCalculate false sort before true, then by SortIndex.
            hlItems.OrderBy(p => p.IsFunCalculate).ThenBy(p => p.SortIndex).ForEach(p => newList.Add(p));

            return newList;
        }

        public RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            get
            {
                return this.tlMaterial;
            }
        }

        public RaldaZa.QD2013.消耗量.Actions.GljBandHelper BandHelper
        {
            get
            {
                // The helper is created on first access with this view and reused afterwards.
                if (T6QaM0ygEHU == null)
                {
                    T6QaM0ygEHU = new RaldaZa.QD2013.消耗量.Actions.GljBandHelper(this);
                }
                return T6QaM0ygEHU;
            }
        }

        public override void RefreshData()
        {
            // The filter accepts every element, so the whole HLList is bound at _index.
            Func<RaldaZa.QD2013.Model.Element, bool> func = (e) => true;

            this.BandHelper.Band(OperatingTreeList, HLList, _index, func, true);

            // ReadOnly copies the document's state only when a workspace and document exist.
            if (Workspace != null && Workspace.Document != null)
            {
                this.ReadOnly = Workspace.Document.IsReadOnly;
            }
        }

        public override void Notify(RaldaZa.QD2013.ViewNotifyState state)
        {
            switch (state)
            {
                case RaldaZa.QD2013.ViewNotifyState.ViewUninit:
                    // The layout is saved with the period-mode flag, so each mode keeps its own
                    // layout.
                    tlMaterial.SaveLayout(RaldaZa.QD2013.QDCommon.AppSetting.IsYanGongDoc());
                    break;
            }
        }

        public override void AddYgColunm(bool visiable = false)
        {
            // Outside period mode no band is added and no refresh happens.
            if (!RaldaZa.QD2013.QDCommon.AppSetting.IsYanGongDoc())
            {
                return;
            }

            int count = Workspace.Document.Periosds.Count();

            TreeListBand pBand;

            pBand = new TreeListBand();

            // The caption is built from the number of periods, so each new period gets its own
            // band.
            pBand.Caption = "验工" + count + "期";

            pBand.Name = pBand.Caption;

            pBand.Visible = visiable;

            // Calling this again with the same period count adds no second band. RefreshData still
            // runs either way.
            if (this.tlMaterial.Bands.FirstOrDefault(p => p.Caption == pBand.Caption) == null)
            {
                this.tlMaterial.Bands.Insert(this.tlMaterial.Bands.Count, pBand);

                // Column names carry the band name as a prefix, which keeps each period's gck and
                // hj columns distinct.
                this.tlMaterial.AddBandColumn(pBand, "gck", "", "工程量", false, "0.00", -1, true, 70).Name = pBand.Name + "gck";

                this.tlMaterial.AddBandColumn(pBand, "hj", "", "合价", false, "0.00", -1, true, 70).Name = pBand.Name + "hj";
            }

            this.RefreshData();
        }
    }
}
