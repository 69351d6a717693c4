/*
 * Computes the quantities and amounts for each period of an item's YgData, then rolls period
 * values up into parents and totals. Three pricing routines cover QD items with their own
 * per-period unit prices, items priced by item.Price, and measure items priced by item.Price.
 * Unless Settings.Current.YgNoRound is set, each routine rounds the quantity first, multiplies it
 * by a price, rounds the product, and writes both back to the period. CalcByListType picks a
 * calculation from the list type, and CalcLxTotal sums the period values into Total.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        //按期间单价计算
        private void CalcPeriodsByOwnPrice(XmItem item, CalcInfoStack stack)
        {
            // A null item returns at once, and no period is changed.
            if (item == null) return;

            // QD items price each period with that period's own unit prices, Ywsdj and Yssdj, and
            // then return, so they never reach the child roll-up below.
            if (item.IsQdItem)
            {
                foreach (XmYgPeriod period in item.YgData.Periods)
                {
                    // Decimal places come from the item's CS_ysgh_wsxsws_e property when YsghOpen
                    // is on, with WsGcl as the fallback. Otherwise WsGcl is used, and with
                    // YgNoRound the raw quantity is kept.
                    double wsGcl = Settings.Current.YgNoRound
                        ? period.Yws
                        : CommonMethod.Round(period.Yws, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxsws_e, Settings.Current.WsGcl) : Settings.Current.WsGcl);
                    // The amount is built from the rounded quantity, so the stored quantity and
                    // amount match. For example, with YgNoRound on, Yws 3 and Ywsdj 12.5 give
                    // Ywsje 37.5.
                    double wsXmhj = period.Ywsdj * wsGcl;
                    wsXmhj = Settings.Current.YgNoRound
                        ? wsXmhj
                        : CommonMethod.Round(wsXmhj, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxshj_e, Settings.Current.WsXmhj) : Settings.Current.WsXmhj);
                    // The rounded quantity replaces the input, so a later pass rounds a value that
                    // is already rounded.
                    period.Yws = wsGcl;
                    period.Ywsje = wsXmhj;

                    double ssGcl = Settings.Current.YgNoRound
                        ? period.Yss
                        : CommonMethod.Round(period.Yss, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxsws_e, Settings.Current.WsGcl) : Settings.Current.WsGcl);
                    double ssXmhj = period.Yssdj * ssGcl;
                    ssXmhj = Settings.Current.YgNoRound
                        ? ssXmhj
                        : CommonMethod.Round(ssXmhj, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxshj_e, Settings.Current.WsXmhj) : Settings.Current.WsXmhj);
                    period.Yss = ssGcl;
                    period.Yssje = ssXmhj;
                }
                return;
            }

            //汇总子项
            if (item.HasChildren)
            {
                // Period index i is read from every child, so each entry in FbfxList needs at
                // least as many periods as this item, or the indexer throws. Only amounts are
                // rolled up, not quantities. Existing amounts are overwritten, and an empty
                // FbfxList sets them to zero.
                for (int i = 0; i < item.YgData.Periods.Count; i++)
                {
                    double wsSum = 0;
                    for (int j = 0; j < item.FbfxList.Count; j++)
                    {
                        wsSum += item.FbfxList[j].YgData.Periods[i].Ywsje;
                    }
                    item.YgData.Periods[i].Ywsje = wsSum;

                    double ssSum = 0;
                    for (int j = 0; j < item.FbfxList.Count; j++)
                    {
                        ssSum += item.FbfxList[j].YgData.Periods[i].Yssje;
                    }
                    item.YgData.Periods[i].Yssje = ssSum;
                }
            }
        }

        //按项目单价计算
        private void CalcPeriodsByItemPrice(XmItem item, CalcInfoStack stack)
        {
            if (item == null) return;

            foreach (XmYgPeriod period in item.YgData.Periods)
            {
                double wsGcl = Settings.Current.YgNoRound
                    ? period.Yws
                    : CommonMethod.Round(period.Yws, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxsws_e, Settings.Current.WsGcl) : Settings.Current.WsGcl);
                // One item.Price applies to every period. For example, Price 8 and a rounded Yws
                // of 5 give 40 before the amount is rounded.
                double wsXmhj = item.Price * wsGcl;
                if (!Settings.Current.YgNoRound)
                {
                    wsXmhj = CommonMethod.Round(wsXmhj, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxshj_e, Settings.Current.WsXmhj) : Settings.Current.WsXmhj);
                }
                period.Yws = wsGcl;
                period.Ywsje = wsXmhj;

                double ssGcl = Settings.Current.YgNoRound
                    ? period.Yss
                    : CommonMethod.Round(period.Yss, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxsws_e, Settings.Current.WsGcl) : Settings.Current.WsGcl);
                double ssXmhj = item.Price * ssGcl;
                if (!Settings.Current.YgNoRound)
                {
                    ssXmhj = CommonMethod.Round(ssXmhj, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxshj_e, Settings.Current.WsXmhj) : Settings.Current.WsXmhj);
                }
                period.Yss = ssGcl;
                period.Yssje = ssXmhj;
            }
        }

        //措施项按项目单价计算
        private void CalcCsPeriodsByItemPrice(XmItem item, CalcInfoStack stack)
        {
            if (item == null) return;

            foreach (XmYgPeriod period in item.YgData.Periods)
            {
                // The rounding rules match CalcPeriodsByItemPrice, written as if blocks instead of
                // conditionals, so the two give the same results for the same input.
                double wsQty = period.Yws;
                if (!Settings.Current.YgNoRound)
                {
                    wsQty = CommonMethod.Round(wsQty, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxsws_e, Settings.Current.WsGcl) : Settings.Current.WsGcl);
                }
                double wsAmount = item.Price * wsQty;
                if (!Settings.Current.YgNoRound)
                {
                    wsAmount = CommonMethod.Round(wsAmount, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxshj_e, Settings.Current.WsXmhj) : Settings.Current.WsXmhj);
                }
                period.Yws = wsQty;
                period.Ywsje = wsAmount;

                double ssQty = period.Yss;
                if (!Settings.Current.YgNoRound)
                {
                    ssQty = CommonMethod.Round(ssQty, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxsws_e, Settings.Current.WsGcl) : Settings.Current.WsGcl);
                }
                double ssAmount = item.Price * ssQty;
                if (!Settings.Current.YgNoRound)
                {
                    ssAmount = CommonMethod.Round(ssAmount, Settings.Current.YsghOpen ? item.GetProperty(XmItem.CS_ysgh_wsxshj_e, Settings.Current.WsXmhj) : Settings.Current.WsXmhj);
                }
                period.Yss = ssQty;
                period.Yssje = ssAmount;
            }
        }

        /// <summary>
        /// List types other than Cs, Lx and Fbfx match no case, so nothing is calculated for them.
        /// </summary>
        private void CalcByListType(XmItem item, XmListType listType)
        {
            if (item == null) return;

            switch (listType)
            {
                case XmListType.Cs:
                    CalcCs(item);
                    break;
                case XmListType.Lx:
                    CalcLxTotal(item);
                    break;
                case XmListType.Fbfx:
                    CalcFbfx(item);
                    break;
            }
        }

        //汇总各期
        private void CalcLxTotal(XmItem item)
        {
            if (item == null) return;

            // Only Yss and Yssje are summed into Total; this method leaves Total's Yws values as
            // they are. An item with no periods gets zero for both.
            double yssSum = 0;
            double yssjeSum = 0;

            foreach (XmYgPeriod period in item.YgData.Periods)
            {
                yssSum += period.Yss;
                yssjeSum += period.Yssje;
            }

            item.YgData.Total.Yss = yssSum;
            item.YgData.Total.Yssje = yssjeSum;
        }
    }
}
