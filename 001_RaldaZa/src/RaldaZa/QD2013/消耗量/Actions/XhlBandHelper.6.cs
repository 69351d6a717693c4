/*
 * Applies a manual price edit to one HLItem from either side: ChangeExTaxPrice sets the ex-tax
 * price and derives the tax price, and ChangeTaxPrice does the reverse. Both first run the same
 * chain of lock, read-only, version, area and category checks, and any of these can stop the edit,
 * with or without a message. The derived price depends on the item's XsTzFs mode, and the rounding
 * digits come from global settings. After the change, the item's sums are updated and a log entry
 * is added to the parent XmItem and announced through MementoMonitorVistor. The item is then
 * recalculated when AutoCalculate is on.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Consumption.Forms;

namespace RaldaZa.QD2013.消耗量.Actions
{
    public partial class XhlBandHelper : ElementListBandHelper<ConsumeCompositionsFrm>
    {
        /// <summary>
        /// 修改除税价，并按调整方式计算含税价
        /// </summary>
        private void ChangeExTaxPrice(HLItem entity, double price)
        {
            // A locked item stops the edit with a message, while a read-only item below stops it
            // with no message.
            if (entity.IsLocked)
            {
                MessageHelper.ShowInfo(EncryptedText.Get(325242), EncryptedText.Get(139552));
                return;
            }
            if (entity.IsReadOnly)
                return;

            // True in any of the three global versions, and combined with the item's restricted
            // flag in the category check that follows.
            bool restrictedVersion = GcGlobal.IsAuditVersion || GcGlobal.IsSettlementVersion || GcGlobal.IsControlPriceVersion;
            // For items of this category the edit is refused if the item is restricted in one of
            // those versions, or if the area differs from one particular code while the
            // control-price version is off.
            if (entity.Category == EncryptedText.Get(164820))
            {
                if (restrictedVersion && entity.IsRestricted)
                {
                    MessageHelper.ShowInfo(EncryptedText.Get(577666), EncryptedText.Get(139552));
                    return;
                }
                if (GcGlobal.AreaCode != EncryptedText.Get(173044) && !GcGlobal.IsControlPriceVersion)
                {
                    MessageHelper.ShowInfo(EncryptedText.Get(325216), EncryptedText.Get(139552));
                    return;
                }
            }
            // A price-controlled, restricted item of a second category is refused in the same
            // three versions.
            if ((GcGlobal.IsAuditVersion || GcGlobal.IsSettlementVersion || GcGlobal.IsControlPriceVersion)
                && entity.IsPriceControlled
                && entity.Category == EncryptedText.Get(180510)
                && entity.IsRestricted)
            {
                MessageHelper.ShowInfo(EncryptedText.Get(577698), EncryptedText.Get(139552));
                return;
            }

            // An unchanged price ends the call before any field, sum or log is touched, so
            // entering the same value again leaves no log entry.
            if (MathHelper.IsEqual(entity.ExTaxPrice, price))
                return;

            // With custom digits enabled, the digits come from a stored integer setting, which is
            // passed WsHldj of the current rule as its last argument; otherwise WsHldj is used
            // directly.
            int digit = GcGlobal.UseCustomDigits
                ? GcGlobal.GetIntSetting(EncryptedText.Get(230700), EncryptedText.Get(142850), "", GcCalcWsRule.Current.WsHldj)
                : GcCalcWsRule.Current.WsHldj;
            // Stays 0 when the tax mode is neither yb nor jy, and that 0 is then what gets logged.
            double logPrice = 0d;

            entity.ExTaxPrice = price;
            XsTzFs tzFs = entity.XsTzFs;
            // In Fl mode, Fl works as a percentage added on top: a price of 100 with Fl 13 gives
            // 100 × 1.13 = 113, rounded to digit places. An Fl of 0 copies the price unrounded,
            // and any other mode leaves TaxPrice unchanged.
            if (tzFs == XsTzFs.Fl)
            {
                if (entity.Fl == 0d)
                    entity.TaxPrice = price;
                else
                    entity.TaxPrice = MathHelper.RoundNumerical(price * (1d + entity.Fl / 100d), digit);
            }
            else if (tzFs == XsTzFs.Xs)
            {
                // In Xs mode the price is divided by Xs percent: 90 with Xs 90 gives 90 / 0.9 =
                // 100. An Xs of 0 copies the price, which also avoids dividing by zero.
                if (entity.Xs == 0d)
                    entity.TaxPrice = price;
                else
                    entity.TaxPrice = MathHelper.RoundNumerical(price / (entity.Xs / 100d), digit);
            }

            // The logged price is the side that matches the global tax mode: ex-tax for yb and
            // tax-inclusive for jy.
            GcPayTaxMode taxMode = GcGlobal.XsTaxMode;
            if (taxMode == GcPayTaxMode.yb)
                logPrice = entity.ExTaxPrice;
            else if (taxMode == GcPayTaxMode.jy)
                logPrice = entity.TaxPrice;

            // For one area code and two categories, the market prices mirror the new prices, while
            // MarketPrice takes the budget price on the side chosen by the tax mode.
            if (GcGlobal.AreaCode == EncryptedText.Get(173034)
                && (entity.Category == EncryptedText.Get(180426) || entity.Category == EncryptedText.Get(180616)))
            {
                entity.ExTaxMarketPrice = entity.ExTaxPrice;
                entity.TaxMarketPrice = entity.TaxPrice;
                if (GcGlobal.XsTaxMode == GcPayTaxMode.yb)
                    entity.MarketPrice = entity.ExTaxBudgetPrice;
                else if (GcGlobal.XsTaxMode == GcPayTaxMode.jy)
                    entity.MarketPrice = entity.TaxBudgetPrice;
            }

            // Sums are refreshed only after both prices and the market prices are final, so they
            // reflect the derived values.
            entity.UpdateSumPrice(false, true);
            // The parent must be an XmItem, or this cast throws.
            XmItem xmItem = (XmItem)entity.Parent;
            using (HsOprHelper hsOprHelper = new HsOprHelper())
            {
                // Records the new price text against the item's Id. The helper's string form then
                // goes into the log entry, together with the item's code, serial number and price.
                hsOprHelper.Add(Convert.ToString(logPrice), entity.Id, EncryptedText.Get(181454));
                BaseDeHsLog newHsLog = xmItem.AddHsLog(HsType.SdXs, string.Format(EncryptedText.Get(378252), entity.Code, entity.SerialNo, logPrice), hsOprHelper.ToString(), "");
                // The entry is passed as a lambda, so the listener reads it when it invokes the
                // delegate.
                MementoMonitorVistor.Notify(() => newHsLog);
                // Here recalculation runs inside the using block, before the helper is disposed.
                if (GcGlobal.AutoCalculate)
                    entity.Recalculate();
            }
        }

        /// <summary>
        /// 修改含税价，并按调整方式反算除税价
        /// </summary>
        private void ChangeTaxPrice(HLItem entity, double price)
        {
            if (entity.IsLocked)
            {
                MessageHelper.ShowInfo(EncryptedText.Get(325242), EncryptedText.Get(139552));
                return;
            }
            if (entity.IsReadOnly)
                return;

            bool restrictedVersion = GcGlobal.IsAuditVersion || GcGlobal.IsSettlementVersion || GcGlobal.IsControlPriceVersion;
            if (entity.Category == EncryptedText.Get(164820))
            {
                if (restrictedVersion && entity.IsRestricted)
                {
                    MessageHelper.ShowInfo(EncryptedText.Get(577666), EncryptedText.Get(139552));
                    return;
                }
                if (GcGlobal.AreaCode != EncryptedText.Get(173044) && !GcGlobal.IsControlPriceVersion)
                {
                    MessageHelper.ShowInfo(EncryptedText.Get(325216), EncryptedText.Get(139552));
                    return;
                }
            }
            if ((GcGlobal.IsAuditVersion || GcGlobal.IsSettlementVersion || GcGlobal.IsControlPriceVersion)
                && entity.IsPriceControlled
                && entity.Category == EncryptedText.Get(180510)
                && entity.IsRestricted)
            {
                MessageHelper.ShowInfo(EncryptedText.Get(577698), EncryptedText.Get(139552));
                return;
            }

            // From here on the method mirrors ChangeExTaxPrice, but it starts from the
            // tax-inclusive price.
            if (MathHelper.IsEqual(entity.TaxPrice, price))
                return;

            int digit = GcGlobal.UseCustomDigits
                ? GcGlobal.GetIntSetting(EncryptedText.Get(230700), EncryptedText.Get(142850), "", GcCalcWsRule.Current.WsHldj)
                : GcCalcWsRule.Current.WsHldj;
            double logPrice = 0d;

            entity.TaxPrice = price;
            XsTzFs tzFs = entity.XsTzFs;
            // Reverses the Fl formula: 113 with Fl 13 gives 113 / 1.13 = 100 ex-tax, rounded to
            // digit places.
            if (tzFs == XsTzFs.Fl)
            {
                if (entity.Fl == 0d)
                    entity.ExTaxPrice = price;
                else
                    entity.ExTaxPrice = MathHelper.RoundNumerical(price / (1d + entity.Fl / 100d), digit);
            }
            else if (tzFs == XsTzFs.Xs)
            {
                // Reverses the Xs formula: 100 with Xs 90 gives 100 × 0.9 = 90, and an Xs of 0
                // copies the price.
                if (entity.Xs == 0d)
                    entity.ExTaxPrice = price;
                else
                    entity.ExTaxPrice = MathHelper.RoundNumerical(price * (entity.Xs / 100d), digit);
            }

            GcPayTaxMode taxMode = GcGlobal.XsTaxMode;
            if (taxMode == GcPayTaxMode.yb)
                logPrice = entity.ExTaxPrice;
            else if (taxMode == GcPayTaxMode.jy)
                logPrice = entity.TaxPrice;

            if (GcGlobal.AreaCode == EncryptedText.Get(173034)
                && (entity.Category == EncryptedText.Get(180426) || entity.Category == EncryptedText.Get(180616)))
            {
                entity.ExTaxMarketPrice = entity.ExTaxPrice;
                entity.TaxMarketPrice = entity.TaxPrice;
                if (GcGlobal.XsTaxMode == GcPayTaxMode.yb)
                    entity.MarketPrice = entity.ExTaxBudgetPrice;
                else if (GcGlobal.XsTaxMode == GcPayTaxMode.jy)
                    entity.MarketPrice = entity.TaxBudgetPrice;
            }

            entity.UpdateSumPrice(false, true);
            XmItem xmItem = (XmItem)entity.Parent;
            using (HsOprHelper hsOprHelper = new HsOprHelper())
            {
                hsOprHelper.Add(Convert.ToString(logPrice), entity.Id, EncryptedText.Get(181454));
                BaseDeHsLog newHsLog = xmItem.AddHsLog(HsType.SdXs, string.Format(EncryptedText.Get(378252), entity.Code, entity.SerialNo, logPrice), hsOprHelper.ToString(), "");
                MementoMonitorVistor.Notify(() => newHsLog);
            }
            // Unlike in ChangeExTaxPrice, recalculation here runs after the helper has been
            // disposed.
            if (GcGlobal.AutoCalculate)
                entity.Recalculate();
        }
    }
}
