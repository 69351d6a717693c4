/*
 * Fills fee-summary attributes on XML elements for an electronic bid export. WriteFeeItem,
 * WriteBalanceFee and WriteSubItemFee each take an element and write the same set of attributes to
 * it: gcsjid + 1 and gcsjid under two different keys, a kind number, a code, a base, a formatted
 * amount and a rate. GetFeeKind and GetFeeOrder map a normalized fee code to small integers. Each
 * writer wraps any exception in a new one that keeps only the original message text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    //*************************2021版_电子标***************************
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// Maps a normalized fee code to a position from 8 to 14, so a code equal to
        /// StringResources.Get(238600) gives 10. Any other code gives 0.
        /// </summary>
        private int GetFeeOrder(FyItem fy)
        {
            // The code is normalized before the ordinal string comparisons below, so only the
            // normalized form has to match.
            string code = (string)NormalizeCode(GetFeeCode(fy));
            if (code == StringResources.Get(269668)) return 8;
            if (code == StringResources.Get(286708)) return 9;
            if (code == StringResources.Get(238600)) return 10;
            if (code == StringResources.Get(286724)) return 11;
            if (code == StringResources.Get(285224)) return 12;
            if (code == StringResources.Get(232646)) return 13;
            if (code == StringResources.Get(233126)) return 14;
            return 0;
        }

        /// <summary>
        /// Returns the raw fee amount so the caller can add it up, while the element gets the
        /// formatted amount. A null fee writes nothing and returns 0.
        /// </summary>
        private double WriteFeeItem(XElement ys, FyItem fy, int gcsjid)
        {
            double je = 0d;
            try
            {
                if (fy == null)
                {
                    return 0d;
                }
                SetIntAttribute(ys, StringResources.Get(286612), gcsjid + 1);
                SetIntAttribute(ys, StringResources.Get(268796), GetFeeKind(fy));
                SetAttribute(ys, StringResources.Get(269112), GetFeeCode(fy));
                // This comparison uses the raw code, not the normalized one. Only when it equals
                // StringResources.Get(233126) is a fixed resource string written in place of the
                // fee base.
                SetAttribute(ys, StringResources.Get(4466), GetFeeCode(fy) == StringResources.Get(233126) ? StringResources.Get(274102) : (string)GetFeeBase(fy));
                SetAmountAttribute(ys, StringResources.Get(25886), FormatAmount(GetFeeAmount(fy)));
                SetAttribute(ys, StringResources.Get(190268), (string)GetFeeRate(fy));
                SetIntAttribute(ys, StringResources.Get(285462), gcsjid);
                je = GetFeeAmount(fy);
            }
            catch (Exception ex)
            {
                // Only the message is carried into the new exception, prefixed by a resource
                // string. The original exception is not attached.
                throw new Exception(StringResources.Get(286742) + ex.Message);
            }
            return je;
        }

        /// <summary>
        /// Several codes share a kind: two codes give 6 and two give 7. Codes that match nothing
        /// give 0.
        /// </summary>
        private int GetFeeKind(FyItem fy)
        {
            string code = (string)NormalizeCode(GetFeeCode(fy));
            if (code == StringResources.Get(269668)) return 1;
            if (code == StringResources.Get(286708)) return 2;
            if (code == StringResources.Get(286724)) return 6;
            if (code == StringResources.Get(238574)) return 6;
            if (code == StringResources.Get(285224)) return 7;
            if (code == StringResources.Get(180558)) return 7;
            if (code == StringResources.Get(232646)) return 8;
            if (code == StringResources.Get(233126)) return 10;
            return 0;
        }

        /// <summary>
        /// Writes a fixed kind of 3 with a fixed code and base. The amount is the first
        /// balance-total item's value minus the first deduction item's value. For example, 1000
        /// minus 150 gives 850.
        /// </summary>
        private void WriteBalanceFee(XElement ys, GcCatalog mb, int gcsjid)
        {
            try
            {
                SetIntAttribute(ys, StringResources.Get(286612), gcsjid + 1);
                SetIntAttribute(ys, StringResources.Get(268796), 3);
                SetAttribute(ys, StringResources.Get(269112), StringResources.Get(286826));
                SetAttribute(ys, StringResources.Get(4466), StringResources.Get(273964));

                double je = 0d;
                if (mb != null && mb.CalcedInfo != null)
                {
                    IInfoItem total = mb.CalcedInfo.GetInfoItems().FirstOrDefault(IsBalanceTotalItem);
                    if (total != null)
                    {
                        je = GetInfoValue(total);
                    }
                }

                double deduct = 0d;
                if (mb != null && mb.CalcedInfo != null)
                {
                    IInfoItem item = mb.CalcedInfo.GetInfoItems().FirstOrDefault(IsBalanceDeductItem);
                    if (item != null)
                    {
                        deduct = GetInfoValue(item);
                    }
                }
                // The deduction is subtracted even when no total item was found, so the written
                // amount can be negative.
                je -= deduct;

                SetAmountAttribute(ys, StringResources.Get(25886), FormatAmount(je));
                SetAttribute(ys, StringResources.Get(190268), "");
                SetIntAttribute(ys, StringResources.Get(285462), gcsjid);
            }
            catch (Exception ex)
            {
                throw new Exception(StringResources.Get(286864) + ex.Message);
            }
        }

        #region 输出子目费用节点
        /// <summary>
        /// Writes kind 4. The amount is the sum of the item rows whose names appear in a fixed
        /// list.
        /// </summary>
        private void WriteSubItemFee(XElement ys, GcCatalog mb, int gcsjid)
        {
            try
            {
                string strGclbmc = string.Empty;
                // mb is used here before any null check, so a null mb ends in the wrapped
                // exception from the catch below.
                GcProp cl = mb.propList.Find(t => t.Mc.Contains("项目特征"));
                if (cl != null)
                {
                    strGclbmc = (string)cl.Value;
                }

                SetIntAttribute(ys, StringResources.Get(286612), gcsjid + 1);
                SetIntAttribute(ys, StringResources.Get(268796), 4);
                SetAttribute(ys, StringResources.Get(269112), StringResources.Get(286950));
                SetAttribute(ys, StringResources.Get(4466), StringResources.Get(274006));

                List<string> list;
                // When the "项目特征" property value equals StringResources.Get(254342), a fifth item
                // name is added to the list.
                if (strGclbmc == StringResources.Get(254342))
                {
                    list = new List<string>() { StringResources.Get(286972), StringResources.Get(286986), StringResources.Get(287004), StringResources.Get(287016), StringResources.Get(287036) };
                }
                else
                {
                    list = new List<string>() { StringResources.Get(286972), StringResources.Get(286986), StringResources.Get(287004), StringResources.Get(287016) };
                }

                double je = 0d;
                if (mb != null)
                {
                    // Items are matched by exact name. List.FindAll returns an empty list rather
                    // than null when nothing matches.
                    List<XmItem> items = mb.XmItems.FindAll(t => list.Contains(t.Mc));
                    if (items != null)
                    {
                        // Summing the matched items is left to ElementExtension.SumJe.
                        je = ElementExtension.SumJe(items);
                    }
                }

                SetAmountAttribute(ys, StringResources.Get(25886), FormatAmount(je));
                SetAttribute(ys, StringResources.Get(190268), "");
                SetIntAttribute(ys, StringResources.Get(285462), gcsjid);
            }
            catch (Exception ex)
            {
                throw new Exception(StringResources.Get(287050) + ex.Message);
            }
        }

        #endregion
    }
}
