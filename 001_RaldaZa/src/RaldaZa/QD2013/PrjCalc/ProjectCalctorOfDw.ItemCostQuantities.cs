/*
 * Recomputes, item by item, an auto-summed SL and the JcSlExp expressions of each item's HL
 * children, using rolled-up totals from a dictionary of bridge records keyed by the item's BH.
 * Which totals are read, and whether SL is written at all, depends on the current province
 * setting, the NoSyncAutoSumItem flag, and each item's GrTag, CgTag, ZdHsCy, UnsyncSl and
 * XmHzType. Items whose GrTag matches one of three dictionary entries get a scaled SL and may have
 * their GrhzJss text parsed into per-category expressions. Other items follow CgTag-driven
 * branches that set SL to 1 or a derived value and write JcSlExp strings. Items are changed in
 * place and nothing is returned.
 */
#pragma warning disable 1591
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using CHTJ1_0607_bridg = RaldaZa.QD2013.PrjCalc.MyDicKeyValueOfDirTypeStruct;
namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        #region 更新分项人工费材料费机械费和措施费工程量
        /// <summary>
        /// Both arguments are required. Every item in xmItems is visited in list order, and
        /// sumBridges supplies the totals for each item whose BH is a key. Only one shared state
        /// spans items: the set of parent items already summed in the CgTag 252956 branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateItemCostQuantities(List<XmItem> xmItems, Dictionary<string, CHTJ1_0607_bridg> sumBridges)
        {
            // The try covers the whole loop. An exception that escapes the inner handler is logged
            // at the bottom, and the items after the failing one are left unprocessed.
            try
            {
                // These checks sit inside the try, so a null argument is not passed on to the
                // caller. The exception is caught below, only its message is logged, and the
                // method returns without changing any item.
                if (xmItems == null) throw new ArgumentNullException(XmDict.Instance.GetItem(237804));
                if (sumBridges == null) throw new ArgumentNullException(XmDict.Instance.GetItem(252758));
                // Keyed by the parent's BH. The first qualifying child of a list item triggers the
                // recount of that parent's totals. Later children of the same parent find the key
                // already present and are left unchanged.
                var handledQdxItems = new Dictionary<string, XmItem>();
                foreach (XmItem xmItem in xmItems)
                {
                    // The BH is the lookup key into sumBridges for every branch below.
                    string bh = xmItem.BH;
                    // SlValue is reset unless all three hold: CgTag equals entry 252790, the
                    // province equals entry 173034, and ZdHsCy is false.
                    if (!(xmItem.CgTag == XmDict.Instance.GetItem(252790) && AppSetting.CurProvince == XmDict.Instance.GetItem(173034) && !xmItem.ZdHsCy))
                    {
                        // The reset is also skipped when NoSyncAutoSumItem is set or the province
                        // contains entry 173128. In those cases SlValue keeps whatever value it
                        // already had.
                        if (!(AppSetting.NoSyncAutoSumItem || AppSetting.CurProvince.Contains(XmDict.Instance.GetItem(173128))))
                        {
                            // For IsYunNanSheng20Project, an item with UnsyncSl set keeps its
                            // SlValue. In every other case that reaches here, SlValue is cleared
                            // to 0.
                            if (AppSetting.IsYunNanSheng20Project())
                            {
                                if (!xmItem.UnsyncSl)
                                    xmItem.SlValue = 0;
                            }
                            else
                            {
                                xmItem.SlValue = 0;
                            }
                        }
                    }
                    // An item is processed further only if it has a bridge entry, or if the
                    // province contains entry 173128. In the second case the item can lack a
                    // bridge.
                    if (sumBridges.ContainsKey(bh) || AppSetting.CurProvince.Contains(XmDict.Instance.GetItem(173128))
                        )
                    {
                        // GrTag equal to one of entries 252802, 252814 or 178434 selects the
                        // scaled-total path. Any other GrTag goes to the CgTag-driven else branch.
                        if (xmItem.GrTag == XmDict.Instance.GetItem(252802) || xmItem.GrTag == XmDict.Instance.GetItem(252814) || xmItem.GrTag == XmDict.Instance.GetItem(178434))
                        {
                            // Without a bridge entry there are no rolled-up totals, so the item
                            // is skipped and the loop goes on.
                            CHTJ1_0607_bridg bridge;
                            if (!sumBridges.TryGetValue(bh, out bridge))
                                continue;
                            // Six values are taken from the bridge here. They feed both the SL
                            // switch and, later, the GrhzJss expressions.
                            double rgValue = 0;
                            // When XmHzPropName equals entry 142858, the fee getters are used
                            // (GetRgf, GetDeRgf, GetJxf, GetDeJxf). Otherwise the quantity getters
                            // are used, except for province 173054, which takes GetZcjjRgf.
                            if (xmItem.XmHzPropName == XmDict.Instance.GetItem(142858))
                            {
                                rgValue = bridge.GetRgf();
                            }
                            else
                            {
                                if (AppSetting.CurProvince == XmDict.Instance.GetItem(173054))
                                {
                                    //组成基价法人工费与定额工日无关
                                    rgValue = bridge.GetZcjjRgf();
                                }
                                else
                                {
                                    rgValue = bridge.GetRgSl();
                                }
                            }
                            // Outside the 142858 case, deRgValue equals rgValue and deJxValue
                            // equals jxValue. As a result, DeGrHz gives the same SL as GrHz, and
                            // DeJxHz the same SL as JxHz.
                            double deRgValue = xmItem.XmHzPropName == XmDict.Instance.GetItem(142858) ? bridge.GetDeRgf() : rgValue;
                            double clValue = bridge.GetClf();
                            double otherValue = bridge.GetQtf();
                            double jxValue = xmItem.XmHzPropName == XmDict.Instance.GetItem(142858) ? bridge.GetJxf() : bridge.GetJxSl();
                            double deJxValue = xmItem.XmHzPropName == XmDict.Instance.GetItem(142858) ? bridge.GetDeJxf() : jxValue;
                            // SL becomes the selected total, or that total times XmHzXs when
                            // XmHzXs is non-zero. For example, rgValue 120 with XmHzXs 0.5 gives
                            // SL 60, while XmHzXs 0 gives 120, not 0. Other XmHzType values, or a
                            // set NoSyncAutoSumItem, leave SL unchanged.
                            switch (xmItem.XmHzType)
                            {
                                case XmHzType.GrHz:
                                    if (!AppSetting.NoSyncAutoSumItem)
                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? rgValue : rgValue * xmItem.XmHzXs;
                                    break;
                                case XmHzType.JxHz:
                                    if (!AppSetting.NoSyncAutoSumItem)
                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? jxValue : jxValue * xmItem.XmHzXs;
                                    break;
                                case XmHzType.DeGrHz:
                                    if (!AppSetting.NoSyncAutoSumItem)
                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? deRgValue : deRgValue * xmItem.XmHzXs;
                                    break;
                                case XmHzType.DeJxHz:
                                    if (!AppSetting.NoSyncAutoSumItem)
                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? deJxValue : deJxValue * xmItem.XmHzXs;
                                    break;
                                default:
                                    break;
                            }
                            #region 处理说明类型的
                            // GrhzJss parsing runs only for provinces 173034 and 173074, the
                            // HuBei, NeiMengGu and YunNan checks, and a non-empty GrhzJss.
                            // Otherwise the loop moves on with SL as the switch set it.
                            if (!(AppSetting.CurProvince == XmDict.Instance.GetItem(173034) || AppSetting.CurProvince == XmDict.Instance.GetItem(173074) || AppSetting.IsHuBeiSheng() || AppSetting.IsNeiMengGu() || AppSetting.IsYunNanSheng())
                                || string.IsNullOrEmpty(xmItem.GrhzJss)
                                )
                                continue;
                            // A failure while parsing GrhzJss is reported to the user and the loop
                            // goes on with the next item. HL items updated before the failure keep
                            // their new values.
                            try
                            {
                                // This replaces the scaled SL written by the switch just above.
                                // For items with a GrhzJss, the totals reach the HL items through
                                // their expressions instead.
                                if (!AppSetting.NoSyncAutoSumItem)
                                    xmItem.SL = 1;
                                //根据配置文件的精度进行保留
                                int digits = -1;
                                // A digits value of -1 means no rounding. A missing rule, or a
                                // negative rule value, leaves the values at full precision.
                                AccuracyRule rule = ProjectCalcAccuracyHelper.AccuracySetting.GetAccuracyRule(XmDict.Instance.GetItem(230580), XmDict.Instance.GetItem(142858), XmDict.Instance.GetItem(252824));
                                if (rule != null)
                                {
                                    digits = rule.Value;
                                    if (digits < 0)
                                        digits = -1;
                                }
                                // Rounding happens after SL was set, so only the expressions see
                                // rounded totals. For example, with a rule value of 2, an rgValue
                                // of 123.456 becomes 123.46 here, while the SL written from it
                                // above is unaffected.
                                if (digits >= 0)
                                {
                                    rgValue = rgValue.Round(digits);
                                    deRgValue = deRgValue.Round(digits);
                                    clValue = clValue.Round(digits);
                                    otherValue = otherValue.Round(digits);
                                    jxValue = jxValue.Round(digits);
                                    deJxValue = deJxValue.Round(digits);
                                }
                                //人工费;机械费;管理费;利润;管理费+利润;;材料费
                                string[] parts = xmItem.GrhzJss.Split(new char[] { ';' });
                                if (parts.Count() > 0)
                                {
                                    foreach (string part in parts)
                                    {
                                        string[] fields;
                                        // Each semicolon-separated part is split on a full-width
                                        // comma when its upper-cased text contains entry 36288,
                                        // and on an ASCII comma otherwise.
                                        if (part.ToUpper().Contains(XmDict.Instance.GetItem(36288)))
                                        {
                                            fields = part.Split(new char[] { '，' });
                                        }
                                        else
                                        {
                                            fields = part.Split(new char[] { ',' });
                                        }
                                        // Only parts that split into exactly four fields are used:
                                        // field 1 is the category, field 2 the base kind, field 3
                                        // the expression. Field 0 is not read. A part with three
                                        // or five fields is ignored silently.
                                        if (fields.Length == 4)
                                        {
                                            string lb = fields[1];
                                            if (!string.IsNullOrEmpty(lb))
                                            {
                                                HLItem hlItem = null;
                                                // The category must equal one of four entries. Find
                                                // returns the first HL item with that LB, so if
                                                // several share an LB, only the first is changed. An
                                                // unknown category leaves hlItem null and the part
                                                // is skipped.
                                                if (lb == XmDict.Instance.GetItem(180502))
                                                    hlItem = xmItem.HLItems.Find(item => item.LB == XmDict.Instance.GetItem(180502));
                                                else if (lb == XmDict.Instance.GetItem(180434))
                                                    hlItem = xmItem.HLItems.Find(item => item.LB == XmDict.Instance.GetItem(180434));
                                                else if (lb == XmDict.Instance.GetItem(180442))
                                                    hlItem = xmItem.HLItems.Find(item => item.LB == XmDict.Instance.GetItem(180442));
                                                else if (lb == XmDict.Instance.GetItem(180510))
                                                    hlItem = xmItem.HLItems.Find(item => item.LB == XmDict.Instance.GetItem(180510));
                                                if (hlItem != null)
                                                {
                                                    string baseKind = fields[2];
                                                    if (!string.IsNullOrEmpty(baseKind))
                                                    {
                                                        // DJ is set to 1 whenever the base kind is
                                                        // non-empty, even if it matches none of the six
                                                        // entries below. In that case JcSlExp keeps its old
                                                        // value.
                                                        hlItem.DJ = 1;
                                                        string expr = fields[3];
                                                        // Each of the six base-kind entries picks one of the
                                                        // six (possibly rounded) totals. The expression,
                                                        // that total and the item are passed to CalcJcSlExp,
                                                        // and its result is stored.
                                                        if (baseKind == XmDict.Instance.GetItem(252844))
                                                            hlItem.JcSlExp = CalcJcSlExp(expr, rgValue, xmItem);
                                                        else if (baseKind == XmDict.Instance.GetItem(252856))
                                                            hlItem.JcSlExp = CalcJcSlExp(expr, deRgValue, xmItem);
                                                        else if (baseKind == XmDict.Instance.GetItem(252872))
                                                            hlItem.JcSlExp = CalcJcSlExp(expr, clValue, xmItem);
                                                        else if (baseKind == XmDict.Instance.GetItem(252884))
                                                            hlItem.JcSlExp = CalcJcSlExp(expr, otherValue, xmItem);
                                                        else if (baseKind == XmDict.Instance.GetItem(252900))
                                                            hlItem.JcSlExp = CalcJcSlExp(expr, jxValue, xmItem);
                                                        else if (baseKind == XmDict.Instance.GetItem(252912))
                                                            hlItem.JcSlExp = CalcJcSlExp(expr, deJxValue, xmItem);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // The message text joins entry 252928 with the exception message,
                                // and entry 139552 is passed as the second argument.
                                SysUtils.ShowCxMsg(XmDict.Instance.GetItem(252928) + ex.Message, XmDict.Instance.GetItem(139552));
                            }
                            #endregion
                        }
                        else
                        {
                            //设置措施费的工程量为1
                            {
                                // This branch is for items whose GrTag is outside the three
                                // entries above. CgTag 252956 first sets SL to 1 unless UnsyncSl
                                // is set.
                                if (xmItem.CgTag == XmDict.Instance.GetItem(252956))
                                {
                                    if (!xmItem.UnsyncSl)
                                    {
                                        xmItem.SL = 1;
                                        double dwRadio = xmItem.GetDwRadio();
                                        // SLBDS is SL scaled by the item's unit ratio. With SL 1
                                        // and GetDwRadio returning 100, SLBDS becomes the string
                                        // of 100.
                                        xmItem.SLBDS = (xmItem.SL * dwRadio).ToStr();
                                    }
                                    // Province 167978 reads the bridge through the indexer. It
                                    // starts from the quantity getters: GetRgSl, GetJxSl and
                                    // GetQtJxSl.
                                    if (AppSetting.CurProvince == XmDict.Instance.GetItem(167978))
                                    {
                                        CHTJ1_0607_bridg itemBridge = sumBridges[bh];
                                        double rgf = itemBridge.GetRgSl();
                                        double jxf = itemBridge.GetJxSl();
                                        double qtJxf = itemBridge.GetQtJxSl();
                                        // Under MajorVersionTag 173084, the three values switch to
                                        // the fee getters.
                                        if (AppSetting.MajorVersionTag == XmDict.Instance.GetItem(173084))
                                        {
                                            rgf = itemBridge.GetRgf();
                                            jxf = itemBridge.GetJxf();
                                            qtJxf = itemBridge.GetQtJxf();
                                            if (xmItem.IsZsZxSgCgZjf())
                                            {
                                                // This overwrites SL even when UnsyncSl kept it
                                                // unchanged above. For example, rgf 25000 gives SL
                                                // 2.5 and SLBDS of 2.5 times the unit ratio.
                                                xmItem.SL = rgf / 10000;
                                                double zjfRadio = xmItem.GetDwRadio();
                                                xmItem.SLBDS = (xmItem.SL * zjfRadio).ToStr();
                                            }
                                        }
                                        // The YunNan13 check writes rgf and jxf as plain strings
                                        // into the two HL items the item returns. An item that
                                        // returns null is skipped.
                                        if (AppSetting.IsYunNanSheng13Project())
                                        {
                                            HLItem rgJxItem = null;
                                            rgJxItem = xmItem.GetCgRgJxXsXm();
                                            if (rgJxItem != null)
                                                rgJxItem.JcSlExp = rgf.ToString();
                                            HLItem jxJxItem = null;
                                            jxJxItem = xmItem.GetCgJxJxXsXm();
                                            if (jxJxItem != null)
                                                jxJxItem.JcSlExp = jxf.ToString();
                                        }
                                        else if (AppSetting.IsYunNanSheng20Project())
                                        {
                                            HLItem rgQtJxItem = null;
                                            rgQtJxItem = xmItem.GetCgRgQtJxJx();
                                            if (rgQtJxItem != null)
                                            {
                                                // When CurDocCalcModeAsFloat is at least 3, the
                                                // expression holds qtJxf per unit of SL.
                                                if (AppSetting.CurDocCalcModeAsFloat >= 3)
                                                {
                                                    // The value is rounded to 5 places away from zero.
                                                    // For example, qtJxf 100 with SL 3 gives 33.33333.
                                                    // An SL closer to zero than double.Epsilon avoids
                                                    // the division and uses qtJxf itself.
                                                    double perUnit; if (Math.Abs(xmItem.SL) < double.Epsilon) { perUnit = qtJxf; } else { double ratio = qtJxf / xmItem.SL; perUnit = Math.Round(ratio, 5, MidpointRounding.AwayFromZero); }
                                                    rgQtJxItem.JcSlExp = perUnit.ToString();
                                                }
                                                else
                                                {
                                                    // Below mode 3, the expression holds jxf, not the
                                                    // GetQtJx value.
                                                    rgQtJxItem.JcSlExp = jxf.ToString();
                                                }
                                            }
                                        }
                                    }
                                    else if (AppSetting.CurProvince == XmDict.Instance.GetItem(173034))
                                    {
                                        // Province 173034 always uses the fee getters. For
                                        // example, rgf 300 and jxf 50 write "350" into the HL item
                                        // from GetCgJxJxXsXm.
                                        CHTJ1_0607_bridg itemBridge = sumBridges[bh];
                                        double rgf = itemBridge.GetRgf();
                                        double jxf = itemBridge.GetJxf();

                                        HLItem jxJxItem = null;
                                        jxJxItem = xmItem.GetCgJxJxXsXm();
                                        if (jxJxItem != null)
                                            jxJxItem.JcSlExp = (rgf + jxf).ToString();
                                    }
                                    else if (AppSetting.CurProvince.Contains(XmDict.Instance.GetItem(173128)))
                                    {
                                        //如果是清单项的话
                                        XmItem parentItem = xmItem.ReversalParent<XmItem>(false);
                                        // This branch reads no bridge values. It recounts totals
                                        // from the HL items under the parent, and only when the
                                        // parent is a list item according to IsQdx.
                                        if (parentItem.IsQdx())
                                        {
                                            if (!handledQdxItems.ContainsKey(parentItem.BH))
                                            {
                                                handledQdxItems.Add(parentItem.BH, parentItem);
                                                //重新统计一次人材机的汇总值，在修改清单项本身的时候
                                                double rgSum = 0;
                                                double jxSum = 0;
                                                // Children whose CgTag is null or equals entry
                                                // 252956 are left out, which excludes the current
                                                // item itself. For example, two other children with
                                                // HJ 10 and 15 under LB 180502 give rgSum 25.
                                                foreach (XmItem child in parentItem.XmItems)
                                                {
                                                    //1.3.x直接忽略措施费用
                                                    if (child.CgTag != null && child.CgTag != XmDict.Instance.GetItem(252956))
                                                    {
                                                        foreach (HLItem hl in child.HLItems)
                                                        {
                                                            if (hl.LB == XmDict.Instance.GetItem(180502))
                                                            {
                                                                rgSum += hl.HJ;
                                                            }
                                                            else if (hl.LB == XmDict.Instance.GetItem(180510))
                                                            {
                                                                jxSum += hl.HJ;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Every HL item of the current item whose LB matches
                                                // receives the sums as strings. HL items with other
                                                // LB values are left unchanged.
                                                xmItem.HLItems.ForEach((x) =>
                                                {
                                                    if (x.LB == XmDict.Instance.GetItem(180502))
                                                        x.JcSlExp = rgSum.ToString();
                                                    else if (x.LB == XmDict.Instance.GetItem(180510))
                                                        x.JcSlExp = jxSum.ToString();
                                                });
                                            }
                                        }
                                    }
                                    else if (AppSetting.CurProvince == XmDict.Instance.GetItem(173136))
                                    {
                                        CHTJ1_0607_bridg itemBridge = sumBridges[bh];
                                        double rgf = itemBridge.GetRgf();
                                        double clf = itemBridge.GetClf();
                                        double jxf = itemBridge.GetJxf();

                                        // The rounding digits come from the element accuracy
                                        // helper when 使用新精度保留 is set. Otherwise the default
                                        // WsZhdjfycxhj value is used. IgnoreRound bypasses
                                        // GcMath.Round entirely.
                                        int digits = AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(XmDict.Instance.GetItem(239830), XmDict.Instance.GetItem(142858), "", GcDefaultSetting.DefWsRule.WsZhdjfycxhj) : GcDefaultSetting.DefWsRule.WsZhdjfycxhj;

                                        HLItem rgJxItem = null;                                    
                                        //人工费+机械费
                                        rgJxItem = xmItem.GetCgRgJxXsXm();
                                        if (rgJxItem != null)
                                        {
                                            // GrHz writes rgf, JxHz writes jxf, and GljHz writes
                                            // the sum of all three values. For example, rgf
                                            // 10.004, clf 5 and jxf 2 with 2 digits give "17.0"
                                            // after rounding 17.004. Other types leave the
                                            // expression unchanged.
                                            switch(xmItem.XmHzType)
                                            {
                                                case XmHzType.GrHz:
                                                    rgJxItem.JcSlExp = (AppSetting.IgnoreRound ? rgf : GcMath.Round(rgf, digits)).ToString();
                                                    break;
                                                case XmHzType.JxHz:
                                                    rgJxItem.JcSlExp = (AppSetting.IgnoreRound ? jxf : GcMath.Round(jxf, digits)).ToString();
                                                    break;
                                                case XmHzType.GljHz:
                                                    rgJxItem.JcSlExp = (AppSetting.IgnoreRound ? rgf + clf + jxf : GcMath.Round(rgf + clf + jxf, digits)).ToString();
                                                    break;
                                            }

                                        }
                                        HLItem jxJxItem = null;
                                        jxJxItem = xmItem.GetCgJxJxXsXm();
                                        // The second HL item is filled by the same rule as the
                                        // first, so both carry the same value when both exist.
                                        if (jxJxItem != null)
                                        {
                                            switch (xmItem.XmHzType)
                                            {
                                                case XmHzType.GrHz:
                                                    jxJxItem.JcSlExp = (AppSetting.IgnoreRound ? rgf : GcMath.Round(rgf, digits)).ToString();
                                                    break;
                                                case XmHzType.JxHz:
                                                    jxJxItem.JcSlExp = (AppSetting.IgnoreRound ? jxf : GcMath.Round(jxf, digits)).ToString();
                                                    break;
                                                case XmHzType.GljHz:
                                                    jxJxItem.JcSlExp = (AppSetting.IgnoreRound ? rgf + clf + jxf : GcMath.Round(rgf + clf + jxf, digits)).ToString();
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            #region 人工工日的子项设置
                            // Entry 252790 acts only when ZdHsCy is set. An item with this tag and
                            // ZdHsCy false gets no further change here.
                            if (xmItem.CgTag == XmDict.Instance.GetItem(252790))
                            {
                                {
                                    if (xmItem.ZdHsCy)
                                    {
                                        if (AppSetting.CurProvince == XmDict.Instance.GetItem(167978))
                                        {
                                            if (!AppSetting.NoSyncAutoSumItem)
                                            {
                                                // SL is the GetRgf total divided by 10000, but SLBDS
                                                // holds the undivided total, not SL times the unit
                                                // ratio. For example, 50000 gives SL 5 and SLBDS
                                                // "50000".
                                                double rgfValue = sumBridges[bh].GetRgf();
                                                xmItem.SL = rgfValue / 10000;
                                                xmItem.SLBDS = (rgfValue).ToStr();
                                            }
                                        }
                                        else if (AppSetting.CurProvince == XmDict.Instance.GetItem(173034))
                                        {
                                            if (!AppSetting.NoSyncAutoSumItem)
                                            {
                                                // The GetRgSl total is divided by 100. For example,
                                                // 250 gives SL 2.5, and SLBDS is 2.5 times the unit
                                                // ratio.
                                                double rgSl = sumBridges[bh].GetRgSl();
                                                xmItem.SL = rgSl / 100;
                                                double dwRadio = xmItem.GetDwRadio();
                                                xmItem.SLBDS = (xmItem.SL * dwRadio).ToStr();
                                            }
                                        }
                                        else if (AppSetting.CurProvince == XmDict.Instance.GetItem(173044))
                                        {
                                            CHTJ1_0607_bridg itemBridge = sumBridges[bh];
                                            // Province 173044 follows the same scale-or-raw rule
                                            // as the switch above. It adds the GrSlHz and JxSlHz
                                            // cases, which read the quantity getters.
                                            switch (xmItem.XmHzType)
                                            {
                                                case XmHzType.GrHz:
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetRgf() : itemBridge.GetRgf() * xmItem.XmHzXs;
                                                    break;
                                                case XmHzType.JxHz:
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetJxf() : itemBridge.GetJxf() * xmItem.XmHzXs;
                                                    break;
                                                case XmHzType.DeGrHz:
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetDeRgf() : itemBridge.GetDeRgf() * xmItem.XmHzXs;
                                                    break;
                                                case XmHzType.DeJxHz:
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetDeJxf() : itemBridge.GetDeJxf() * xmItem.XmHzXs;
                                                    break;
                                                case XmHzType.GrSlHz:
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetRgSl() : itemBridge.GetRgSl() * xmItem.XmHzXs;
                                                    break;
                                                case XmHzType.JxSlHz:
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetJxSl() : itemBridge.GetJxSl() * xmItem.XmHzXs;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // SLBDS is recomputed from the current SL even when
                                            // NoSyncAutoSumItem or an unmatched type left SL
                                            // unchanged.
                                            double dwRadio = xmItem.GetDwRadio();
                                            xmItem.SLBDS = (xmItem.SL * dwRadio).ToStr();
                                        }
                                    }
                                }
                            }
                            #endregion


                            #region 采取专项的工料单位系数调整
                            else if (xmItem.CgTag == XmDict.Instance.GetItem(252968))
                            {
                                // Entry 252968 acts only with ZdHsCy set. The ChongQing and ShanXi
                                // checks reuse the six-case scaling, while SiChuan writes an HL
                                // expression instead.
                                if (xmItem.ZdHsCy)
                                {
                                    //里面的工料单位是根据单位工程的系数计算的，这里要做一下调整
                                    if (AppSetting.IsChongQingShi() || AppSetting.IsShanXiSheng())
                                    {
                                        CHTJ1_0607_bridg itemBridge = sumBridges[bh];
                                        // A None type, or any set NoSyncAutoSumItem, moves
                                        // straight to the next item and leaves SL unchanged. An
                                        // unlisted type also leaves SL as it was.
                                        switch (xmItem.XmHzType)
                                        {
                                            case XmHzType.None:
                                                continue;
                                            case XmHzType.GrHz:
                                                if (AppSetting.NoSyncAutoSumItem)
                                                    continue;
                                                xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetRgf() : itemBridge.GetRgf() * xmItem.XmHzXs;
                                                break;
                                            case XmHzType.JxHz:
                                                if (AppSetting.NoSyncAutoSumItem)
                                                    continue;
                                                xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetJxf() : itemBridge.GetJxf() * xmItem.XmHzXs;
                                                break;
                                            case XmHzType.DeGrHz:
                                                if (AppSetting.NoSyncAutoSumItem)
                                                    continue;
                                                xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetDeRgf() : itemBridge.GetDeRgf() * xmItem.XmHzXs;
                                                break;
                                            case XmHzType.DeJxHz:
                                                if (AppSetting.NoSyncAutoSumItem)
                                                    continue;
                                                xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetDeJxf() : itemBridge.GetDeJxf() * xmItem.XmHzXs;
                                                break;
                                            case XmHzType.GrSlHz:
                                                if (AppSetting.NoSyncAutoSumItem)
                                                    continue;
                                                xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetRgSl() : itemBridge.GetRgSl() * xmItem.XmHzXs;
                                                break;
                                            case XmHzType.JxSlHz:
                                                if (AppSetting.NoSyncAutoSumItem)
                                                    continue;
                                                xmItem.SL = xmItem.XmHzXs.IsEqZero() ? itemBridge.GetJxSl() : itemBridge.GetJxSl() * xmItem.XmHzXs;
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    else if (AppSetting.IsSiChuanSheng())
                                    {
                                        // SL is set to 1 here without checking NoSyncAutoSumItem
                                        // or UnsyncSl.
                                        xmItem.SL = 1;
                                        CHTJ1_0607_bridg itemBridge = sumBridges[bh];
                                        double rgf = itemBridge.GetRgf();
                                        double deRgf = itemBridge.GetDeRgf();
                                        // The digits are chosen the same way as in province
                                        // 173136.
                                        int digits = AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(XmDict.Instance.GetItem(239830), XmDict.Instance.GetItem(142858), "", GcDefaultSetting.DefWsRule.WsZhdjfycxhj) : GcDefaultSetting.DefWsRule.WsZhdjfycxhj;
                                        HLItem rgJxItem = null;
                                        rgJxItem = xmItem.GetCgRgJxXsXm();
                                        if (rgJxItem != null)
                                        {
                                            // The rounded total is multiplied by XmHzXs with no
                                            // zero check. So XmHzXs 0 writes "0", unlike the
                                            // branches above where zero means unscaled. For
                                            // example, rgf 200 with XmHzXs 0.3 writes "60".
                                            switch (xmItem.XmHzType)
                                            {
                                                case XmHzType.GrHz:
                                                    rgJxItem.JcSlExp = ((AppSetting.IgnoreRound ? rgf : GcMath.Round(rgf, digits)) * xmItem.XmHzXs).ToString();
                                                    break;
                                                case XmHzType.DeGrHz:
                                                    rgJxItem.JcSlExp = ((AppSetting.IgnoreRound ? deRgf : GcMath.Round(deRgf, digits)) * xmItem.XmHzXs).ToString();
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is recorded, once through LogHelper and once through Trace. The
                // stack trace is lost, and the caller sees a normal return.
                LogHelper.LogError(ex.Message);
                System.Diagnostics.Trace.TraceError(ex.Message);
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
