/*
 * Small helper classes that keep captured values in fields and expose per-item callbacks over
 * XmItem, HLItem and FyItem values for ProjectCalctorForYg. Each callback reads its fields, so
 * they must be assigned before the callback runs. The callbacks either forward child items to iqy,
 * multiply quantities, link fee items by BL, build InfoItem lists with rounding and scaling, or
 * write fee amounts into sb_calc_stack.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        private sealed partial class ape
        {
            internal void ira(XmItem xm)
            {
                // A null or empty ybh becomes "", and Contains("") is true, so such an item passes
                // the next check whenever TyJsQdBh is non-empty.
                string ybh = (string)xm.GetYbh();
                if (string.IsNullOrEmpty(ybh))
                {
                    ybh = "";
                }

                // This is a substring test, not an exact match.
                if (string.IsNullOrEmpty(lsxm.TyJsQdBh) || !lsxm.TyJsQdBh.Contains(ybh))
                {
                    return;
                }

                if (xm.XmItems == null)
                {
                    return;
                }

                // The filter delegate is created on first use and stored in
                // FyTableFilters.DexFilter, so later calls reuse it.
                IEnumerable<XmItem> items = ((IEnumerable<XmItem>)xm.XmItems).Where(
                    FyTableFilters.DexFilter ?? (FyTableFilters.DexFilter = new Func<XmItem, bool>(FyTableFilters.Instance.IsLiveDex)));
                // The result is materialised once so that Any and the loop below do not each run
                // the filter.
                IList<XmItem> couldHzXms = items as IList<XmItem> ?? items.ToList();
                if (!couldHzXms.Any())
                {
                    return;
                }

                foreach (XmItem child in couldHzXms)
                {
                    // Each child goes in its own one-element list, so there is one call per child,
                    // and every call shares tygrhzTotalInfos.
                    iqy.ePoryWlMpvq(new List<XmItem>() { child }, tygrhzTotalInfos);
                }
            }
        }

        /// <summary>
        /// Both methods return the HLItem quantity times the captured xm quantity, for example 2.5
        /// × 4 = 10.
        /// </summary>
        private sealed class apf
        {
            public XmItem xm;

            internal double irb(HLItem x)
            {
                return x.SL * xm.SL;
            }

            internal double irc(HLItem x)
            {
                return x.SL * xm.SL;
            }
        }

        private sealed class apg
        {
            public FyTable ssZhdjtable;

            internal void ird(FyItem sd)
            {
                // When the table is null or has no match, RelationalFyItem keeps its previous
                // value rather than being cleared.
                FyItem zjx = ssZhdjtable != null ? (FyItem)ssZhdjtable.FindZjxByBl(sd.BL) : null;
                if (zjx == null)
                {
                    return;
                }

                sd.RelationalFyItem = zjx;
            }
        }

        private sealed class aph
        {
            public ProjectCalctorForYg ire;
            public double bl;
            public List<InfoItem> newInfoItems;

            internal void irf(FyItem x)
            {
                InfoItem a = new InfoItem();
                a.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254018) + x.BL;
                a.Caption = x.MC;

                double b = x.HJ;
                // When rounding is on, HJ is rounded before scaling and the product is rounded
                // again. For example, HJ 12.346, precision 2 and bl 3 give 12.35, then 37.05. The
                // precision comes from the accuracy helper when AppSetting.使用新精度保留 is set, and
                // from m_prjRule.WS_ZHDJ otherwise.
                if (!AppSetting.IgnoreRound)
                {
                    b = GcMath2.Round(b, AppSetting.使用新精度保留
                        ? ProjectCalcAccuracyHelper.GetElementAccuracy(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173216),
                            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "",
                            ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsZhdj)
                        : ((PrjectRule)ire.m_prjRule).WS_ZHDJ);
                }

                if (AppSetting.IgnoreRound)
                {
                    // With rounding off, the value is the plain product HJ × bl.
                    b = b * bl;
                }
                else
                {
                    b = GcMath2.Round(b * bl, AppSetting.使用新精度保留
                        ? ProjectCalcAccuracyHelper.GetElementAccuracy(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173216),
                            HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), "",
                            ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsZhdj)
                        : ((PrjectRule)ire.m_prjRule).WS_ZHDJ);
                }

                a.Value = b;
                a.IgnoreMultiply = true;
                newInfoItems.Add(a);

                // For any of these five JSS values, a second entry keyed by JSS with the same
                // caption and value is added, so one fee item can yield two entries.
                if (x.JSS == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233630)
                    || x.JSS == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(195548)
                    || x.JSS == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298532)
                    || x.JSS == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(259304)
                    || x.JSS == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(305498))
                {
                    InfoItem jssItem = new InfoItem();
                    jssItem.Name = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254018) + x.JSS;
                    jssItem.Caption = x.MC;
                    jssItem.Value = b;
                    jssItem.IgnoreMultiply = true;
                    newInfoItems.Add(jssItem);
                }
            }
        }

        private sealed partial class api
        {
            internal void irg(FyItem p)
            {
                // BL is trimmed. A blank BL and total fee items are skipped.
                string bl = p.BL;
                if (bl != null)
                {
                    bl = bl.Trim();
                }

                if (string.IsNullOrEmpty(bl))
                {
                    return;
                }

                if (p.IsHjFyItem())
                {
                    return;
                }

                InfoItem item = (InfoItem)FindOrCreateInfo(sb_calc_stack, bl);
                // If FindOrCreateInfo returns no item, nothing is recorded for this fee item.
                if (item == null)
                {
                    return;
                }

                SetInfoCaption(item, GetFyMc(p));
                SetInfoValue(item, GetFyJe(p));
                // When IsBjrhj is true, the amount just set is overwritten with 0, but the caption
                // stays.
                if (IsBjrhj(p))
                {
                    SetInfoValue(item, 0d);
                }

                // The OR adds the 综合单价 flag and keeps any origin flags already present.
                SetInfoOrigin(item, GetInfoOrigin(item) | InfoItemOriginType.综合单价);
            }
        }
    }
}
