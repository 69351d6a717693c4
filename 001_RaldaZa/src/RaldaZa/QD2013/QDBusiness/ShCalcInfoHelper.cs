/*
 * Builds a set of named comparison values between a catalog and its related catalog, and pushes
 * each one into a CalcInfoStack tagged with the 审核 origin. AddShInfo reads totals from the
 * catalog's own fee tables and the RelationalCatalog's, then splits item-by-item differences into
 * increases and decreases, and emits every result through AddShItem. When there is no related
 * catalog, the "difference" values fall back to the catalog's own figures or to zero. MoneyToUpper
 * is an independent helper that rewrites a number as text, one character at a time, using lookup
 * strings.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// Holds no state, so each call works only from its arguments.
    /// </summary>
    public class ShCalcInfoHelper
    {
        /// <summary>
        /// Reads both catalogs, computes every comparison value and adds them to calcInfoStack in a
        /// fixed sequence.
        /// </summary>
        public void AddShInfo(GcCatalog gcCatalog, CalcInfoStack calcInfoStack)
        {
            // gcCatalog.FyTables is used without a null check, so it must be present. On the
            // related side, a missing RelationalCatalog or FyTables leaves fytbSs null, and that
            // null selects the branch below.
            FyTable fytbSd = gcCatalog.FyTables.ZjHz();
            FyTable fytbSs = gcCatalog.RelationalCatalog?.FyTables?.ZjHz();
            // FindZjxByBl's result is dereferenced directly, so the row looked up here (and in
            // every later FindZjxByBl call) must exist, or a NullReferenceException follows.
            double zjSd = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(233126)).HJ;
            double zjxCe1 = 0;
            double zjxCe2 = 0;
            double zjxCe3 = 0;
            double zjxCe4 = 0;
            // With no related table, the related total counts as 0. The difference equals zjSd,
            // the percentage is reported as 0, and the four per-row differences are just this
            // catalog's own row values.
            if (fytbSs == null)
            {
                AddShItem(0, calcInfoStack, EncryptedStrings.Instance.Get(259180));
                AddShItem(zjSd, calcInfoStack, EncryptedStrings.Instance.Get(259196));
                AddShItem(zjSd, calcInfoStack, EncryptedStrings.Instance.Get(259212));
                AddShItem(0, calcInfoStack, EncryptedStrings.Instance.Get(259228));
                zjxCe1 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259248)).HJ;
                zjxCe2 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259262)).HJ;
                zjxCe3 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259276)).HJ;
                zjxCe4 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259290)).HJ;
            }
            else
            {
                double zjSs = fytbSs.FindZjxByBl(EncryptedStrings.Instance.Get(233126)).HJ;
                AddShItem(zjSs, calcInfoStack, EncryptedStrings.Instance.Get(259180));
                AddShItem(zjSd, calcInfoStack, EncryptedStrings.Instance.Get(259196));
                double zjCe = zjSd - zjSs;
                AddShItem(zjCe, calcInfoStack, EncryptedStrings.Instance.Get(259212));
                // Guards against dividing by zero: a related total of 0 reports 0 percent rather
                // than infinity or NaN.
                double zjCeBl = zjSs == 0 ? 0 : zjCe / zjSs * 100;
                AddShItem(zjCeBl, calcInfoStack, EncryptedStrings.Instance.Get(259228));
                // Each of the four rows is looked up by the same key on both tables and
                // subtracted, this catalog minus the related one. The results are held until after
                // the fee-item sums and are only added at the end.
                zjxCe1 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259248)).HJ - fytbSs.FindZjxByBl(EncryptedStrings.Instance.Get(259248)).HJ;
                zjxCe2 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259262)).HJ - fytbSs.FindZjxByBl(EncryptedStrings.Instance.Get(259262)).HJ;
                zjxCe3 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259276)).HJ - fytbSs.FindZjxByBl(EncryptedStrings.Instance.Get(259276)).HJ;
                zjxCe4 = fytbSd.FindZjxByBl(EncryptedStrings.Instance.Get(259290)).HJ - fytbSs.FindZjxByBl(EncryptedStrings.Instance.Get(259290)).HJ;
            }
            // Uses this catalog's own value when the first lookup yields one. Otherwise it takes
            // the negated related value (related 50 gives -50). If neither lookup yields a value,
            // it uses 0.
            double sdjCe = gcCatalog.CalcedInfo?.FindCalcedValue(EncryptedStrings.Instance.Get(259304))
                ?? (0 - gcCatalog.RelationalCatalog?.CalcedInfo?.FindCalcedValue(EncryptedStrings.Instance.Get(259304)))
                ?? 0;
            // The two boolean flags passed to GetXmItems are forwarded unchanged. fbfxItems is
            // reused by the second loop below.
            List<XmItem> fbfxItems = gcCatalog.GetXmItems(XmListType.Fbfx, true, true);
            double fbfxZj = 0;
            double fbfxJs = 0;
            // Each item passing IsQdDeZx is compared with its RelationalItem. A positive gap adds
            // to fbfxZj, a negative gap adds its size to fbfxJs, and equal values add nothing. For
            // example, 120 against 100 adds 20 to fbfxZj, while 80 against 100 adds 20 to fbfxJs.
            foreach (XmItem bj in fbfxItems)
            {
                if (bj.IsQdDeZx())
                {
                    // The direct cast throws InvalidCastException if RelationalItem is set to
                    // something other than an XmItem.
                    XmItem qd = (XmItem)bj.RelationalItem;
                    if (null != qd)
                    {
                        if (bj.HJ - qd.HJ > 0)
                        {
                            fbfxZj += bj.HJ - qd.HJ;
                        }
                        else if (bj.HJ - qd.HJ < 0)
                        {
                            fbfxJs += qd.HJ - bj.HJ;
                        }
                    }
                    else
                    {
                        // An item with no related counterpart counts in full as an increase.
                        fbfxZj += bj.HJ;
                    }
                }
            }
            AddShItem(fbfxZj, calcInfoStack, EncryptedStrings.Instance.Get(259316));
            AddShItem(fbfxJs, calcInfoStack, EncryptedStrings.Instance.Get(259336));
            // The net figure is increases minus decreases. For example, 30 - 12 gives 18.
            AddShItem(fbfxZj - fbfxJs, calcInfoStack, EncryptedStrings.Instance.Get(259356));
            gcCatalog.GetXmItems(XmListType.Cs, true, true);
            double hjZj = 0;
            double hjJs = 0;
            // Starts the hjZj/hjJs totals by applying the same increase/decrease split to
            // fbfxItems. The FyCs fee items gathered below are then added to the same totals.
            foreach (XmItem bj in fbfxItems)
            {
                if (bj.IsQdDeZx())
                {
                    XmItem qd = (XmItem)bj.RelationalItem;
                    if (null != qd)
                    {
                        if (bj.HJ - qd.HJ > 0)
                        {
                            hjZj += bj.HJ - qd.HJ;
                        }
                        else if (bj.HJ - qd.HJ < 0)
                        {
                            hjJs += qd.HJ - bj.HJ;
                        }
                    }
                    else
                    {
                        hjZj += bj.HJ;
                    }
                }
            }
            List<FyItem> listFycs = new List<FyItem>();
            // Collects the FyItems of every Dwgc reached by ForEachCatalogs, passing the flags
            // false and true, into one flat list before comparing.
            gcCatalog.ForEachCatalogs<Dwgc>(dwgc => listFycs.AddRange(dwgc.FyTables.FyCs().FyItems), false, true);
            foreach (FyItem fyitem in listFycs)
            {
                // Rows flagged IsHjx are left out of the totals.
                if (fyitem.IsHjx)
                {
                    continue;
                }
                // A fee item with a related counterpart contributes only its gap, split by sign.
                // One without a counterpart counts in full as an increase, the same as the project
                // items above.
                FyItem relationalFyItem = (FyItem)fyitem.RelationalFyItem;
                if (null != relationalFyItem)
                {
                    if (fyitem.HJ - relationalFyItem.HJ > 0)
                    {
                        hjZj += fyitem.HJ - relationalFyItem.HJ;
                    }
                    else if (fyitem.HJ - relationalFyItem.HJ < 0)
                    {
                        hjJs += relationalFyItem.HJ - fyitem.HJ;
                    }
                }
                else
                {
                    hjZj += fyitem.HJ;
                }
            }
            AddShItem(hjZj, calcInfoStack, EncryptedStrings.Instance.Get(259376));
            AddShItem(hjJs, calcInfoStack, EncryptedStrings.Instance.Get(259396));
            AddShItem(hjZj - hjJs, calcInfoStack, EncryptedStrings.Instance.Get(259416));
            // This catalog's Qtf table and its row are used unchecked. On the related side, a
            // missing Qtf table counts as 0, so the reported difference is then the catalog's own
            // value.
            double qtfSd = gcCatalog.FyTables.Qtf().FindZjxByBl(EncryptedStrings.Instance.Get(238574)).HJ;
            FyTable qtfTableSs = gcCatalog.RelationalCatalog?.FyTables?.Qtf();
            double qtfSs = qtfTableSs != null ? qtfTableSs.FindZjxByBl(EncryptedStrings.Instance.Get(238574)).HJ : 0;
            AddShItem(qtfSd - qtfSs, calcInfoStack, EncryptedStrings.Instance.Get(259436));
            // The four row differences computed in the branches above are added here, after the
            // project, fee and Qtf items.
            AddShItem(zjxCe1, calcInfoStack, EncryptedStrings.Instance.Get(259456));
            AddShItem(zjxCe2, calcInfoStack, EncryptedStrings.Instance.Get(259474));
            AddShItem(zjxCe3, calcInfoStack, EncryptedStrings.Instance.Get(259492));
            AddShItem(zjxCe4, calcInfoStack, EncryptedStrings.Instance.Get(259510));
            AddShItem(sdjCe, calcInfoStack, EncryptedStrings.Instance.Get(259528));
            double sjSd = gcCatalog.CalcedInfo?.FindCalcedValue(EncryptedStrings.Instance.Get(232646)) ?? 0;
            // If the related catalog or its CalcedInfo is missing, the lifted subtraction becomes
            // null and the result is 0, not sjSd. For example, 120 minus 100 gives 20, while 120
            // with no related value gives 0.
            double sjCe = (sjSd - gcCatalog.RelationalCatalog?.CalcedInfo?.FindCalcedValue(EncryptedStrings.Instance.Get(232646))) ?? 0;
            AddShItem(sjCe, calcInfoStack, EncryptedStrings.Instance.Get(259546));
        }

        /// <summary>
        /// Records one value under name, which is passed as both arguments of AddCalcedItem, and
        /// then marks the matching InfoItem's Origin. The same name must therefore resolve in
        /// FindOrCreate.
        /// </summary>
        private void AddShItem(double value, CalcInfoStack calcInfoStack, string name)
        {
            calcInfoStack.AddCalcedItem(name, name, value, 0);
            InfoItem infoItem = calcInfoStack.FindOrCreate(name);
            // The null check means that if no InfoItem is returned, the value is still added but
            // its origin is left unset.
            if (infoItem != null)
            {
                infoItem.Origin = InfoItemOriginType.审核;
            }
        }

        /// <summary>
        /// Converts money to text by walking its rounded decimal string from right to left. It maps
        /// each character through lookup strings, adds a suffix chosen by the character's position,
        /// and then applies fixed replacement and trimming rules.
        /// </summary>
        public string MoneyToUpper(double money)
        {
            // ToString and double.Parse both use the current culture, so the characters compared
            // below follow that culture's number format.
            string moneyString = money.ToString();
            string result = null;
            bool isNegative = false;
            // When the first character of the trimmed string matches this lookup, it is removed
            // and isNegative is set. Only the remainder is converted, and a prefix is added on
            // return.
            if (moneyString.Trim().Substring(0, 1) == EncryptedStrings.Instance.Get(38220))
            {
                moneyString = moneyString.Trim().Remove(0, 1);
                isNegative = true;
            }
            string numString = null;
            string digitText = null;
            string upperString = null;
            // Rounds to two decimal places before the string is rebuilt. For example, 12.345
            // rounds to 12.34, because Math.Round defaults to banker's rounding.
            double roundMoney = Math.Round(double.Parse(moneyString), 2);
            moneyString = roundMoney.ToString();
            // Adjusts the tail of the string: a separator that is absent or at index 0 gets one
            // lookup string appended, and a separator with a single following character gets
            // another. The loop's suffixes depend on position from the right, so this tail decides
            // which suffix each digit receives.
            if (moneyString.IndexOf(EncryptedStrings.Instance.Get(108)) <= 0)
            {
                moneyString = moneyString + EncryptedStrings.Instance.Get(259562);
            }
            else if (moneyString.IndexOf(EncryptedStrings.Instance.Get(108)) == moneyString.Length - 2)
            {
                moneyString = moneyString + EncryptedStrings.Instance.Get(31912);
            }
            numString = moneyString;
            upperString = "";
            // Position 1 is the rightmost character. Each piece is prepended, so upperString keeps
            // the original left-to-right order.
            for (int position = 1; position <= numString.Length; position++)
            {
                string ch = numString.Substring(numString.Length - position, 1);
                // A character matching none of these branches leaves digitText holding whatever
                // value it had from the previous position.
                if (ch == EncryptedStrings.Instance.Get(108))
                {
                    digitText = EncryptedStrings.Instance.Get(259572);
                }
                else if (ch == EncryptedStrings.Instance.Get(31912))
                {
                    digitText = EncryptedStrings.Instance.Get(53110);
                }
                else if (ch == EncryptedStrings.Instance.Get(31918))
                {
                    digitText = EncryptedStrings.Instance.Get(68600);
                }
                else if (ch == EncryptedStrings.Instance.Get(68564))
                {
                    digitText = EncryptedStrings.Instance.Get(68606);
                }
                else if (ch == EncryptedStrings.Instance.Get(68570))
                {
                    digitText = EncryptedStrings.Instance.Get(68612);
                }
                else if (ch == EncryptedStrings.Instance.Get(68576))
                {
                    digitText = EncryptedStrings.Instance.Get(68618);
                }
                else if (ch == EncryptedStrings.Instance.Get(68582))
                {
                    digitText = EncryptedStrings.Instance.Get(68624);
                }
                else if (ch == EncryptedStrings.Instance.Get(68588))
                {
                    digitText = EncryptedStrings.Instance.Get(2786);
                }
                else if (ch == EncryptedStrings.Instance.Get(67870))
                {
                    digitText = EncryptedStrings.Instance.Get(68630);
                }
                else if (ch == EncryptedStrings.Instance.Get(67914))
                {
                    digitText = EncryptedStrings.Instance.Get(68636);
                }
                else if (ch == EncryptedStrings.Instance.Get(68594))
                {
                    digitText = EncryptedStrings.Instance.Get(68642);
                }
                // Positions 3 and 4 get no suffix. Positions 5, 9 and 13 share one suffix, as do
                // 6, 10 and 14, and 7, 11 and 15. Positions 8 and 16 share another, and 12 has its
                // own. Positions beyond 16 get none.
                switch (position)
                {
                    case 1:
                        digitText = digitText + EncryptedStrings.Instance.Get(177320);
                        break;
                    case 2:
                        digitText = digitText + EncryptedStrings.Instance.Get(177326);
                        break;
                    case 3:
                        digitText = digitText + "";
                        break;
                    case 4:
                        digitText = digitText + "";
                        break;
                    case 5:
                        digitText = digitText + EncryptedStrings.Instance.Get(68648);
                        break;
                    case 6:
                        digitText = digitText + EncryptedStrings.Instance.Get(68654);
                        break;
                    case 7:
                        digitText = digitText + EncryptedStrings.Instance.Get(68660);
                        break;
                    case 8:
                        digitText = digitText + EncryptedStrings.Instance.Get(1994);
                        break;
                    case 9:
                        digitText = digitText + EncryptedStrings.Instance.Get(68648);
                        break;
                    case 10:
                        digitText = digitText + EncryptedStrings.Instance.Get(68654);
                        break;
                    case 11:
                        digitText = digitText + EncryptedStrings.Instance.Get(68660);
                        break;
                    case 12:
                        digitText = digitText + EncryptedStrings.Instance.Get(172292);
                        break;
                    case 13:
                        digitText = digitText + EncryptedStrings.Instance.Get(68648);
                        break;
                    case 14:
                        digitText = digitText + EncryptedStrings.Instance.Get(68654);
                        break;
                    case 15:
                        digitText = digitText + EncryptedStrings.Instance.Get(68660);
                        break;
                    case 16:
                        digitText = digitText + EncryptedStrings.Instance.Get(1994);
                        break;
                    default:
                        digitText = digitText + "";
                        break;
                }
                upperString = digitText + upperString;
            }
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259578), EncryptedStrings.Instance.Get(53110));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259586), EncryptedStrings.Instance.Get(53110));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259594), EncryptedStrings.Instance.Get(53110));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259602), EncryptedStrings.Instance.Get(53110));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259612), EncryptedStrings.Instance.Get(53110));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259620), EncryptedStrings.Instance.Get(53116));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259632), EncryptedStrings.Instance.Get(53116));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259640), EncryptedStrings.Instance.Get(53110));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259648), EncryptedStrings.Instance.Get(259664));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259672), EncryptedStrings.Instance.Get(259664));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259686), EncryptedStrings.Instance.Get(172292));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259698), EncryptedStrings.Instance.Get(259710));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(172298), EncryptedStrings.Instance.Get(172292));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(172284), EncryptedStrings.Instance.Get(1994));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259718), EncryptedStrings.Instance.Get(259572));
            upperString = upperString.Replace(EncryptedStrings.Instance.Get(259612), EncryptedStrings.Instance.Get(53110));
            // Each leading lookup is checked once, in this order, and at most one character is
            // removed per check.
            if (upperString.Substring(0, 1) == EncryptedStrings.Instance.Get(259572))
            {
                upperString = upperString.Substring(1, upperString.Length - 1);
            }
            if (upperString.Substring(0, 1) == EncryptedStrings.Instance.Get(53110))
            {
                upperString = upperString.Substring(1, upperString.Length - 1);
            }
            if (upperString.Substring(0, 1) == EncryptedStrings.Instance.Get(177326))
            {
                upperString = upperString.Substring(1, upperString.Length - 1);
            }
            if (upperString.Substring(0, 1) == EncryptedStrings.Instance.Get(177320))
            {
                upperString = upperString.Substring(1, upperString.Length - 1);
            }
            // If the remaining text begins with this lookup, the whole result is replaced by a
            // fixed lookup string.
            if (upperString.Substring(0, 1) == EncryptedStrings.Instance.Get(53116))
            {
                upperString = EncryptedStrings.Instance.Get(259726);
            }
            result = upperString;
            // The sign prefix is added only after all the trimming, so it is never removed by the
            // checks above.
            if (isNegative)
            {
                return EncryptedStrings.Instance.Get(172278) + result;
            }
            return result;
        }
    }
}
