/*
 * Derives SL and expression values for bill items from per-item totals in a dictionary keyed by
 * each item's BH. It branches on item tags, the current province and settings in AppSetting. The
 * single method first resets SlValue, then picks a branch. Labour, owner-supplied material and
 * equipment fee items copy a chosen total into SL and can apply semicolon-separated GrhzJss rules.
 * Items tagged 暂定, 暂列 or 设备 either get SL from a total or get JcSlExp written on selected HLItems.
 * A local dictionary makes the Fujian 暂定 path run once per parent, and errors are logged instead
 * of thrown.
 */
using System;
using RaldaZa.Framework;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg
    {
        /// <summary>
        /// Walks xmItems in order and changes them in place; nothing is returned. gcJzcRgDic must
        /// hold a V_GcJzcRg for each BH that reaches a branch using the indexer. The labour branch
        /// skips an item whose BH is missing; the other branches throw there, and the outer catch
        /// then ends the whole pass.
        /// </summary>
        private void ePoryWlMpvq(List<XmItem> xmItems, Dictionary<string, V_GcJzcRg> gcJzcRgDic)
        {
            try
            {
                // The null checks sit inside the try, so the outer catch logs these
                // ArgumentNullExceptions and the caller never sees them.
                if (xmItems == null)
                {
                    throw new ArgumentNullException($"{nameof(xmItems)}");
                }
                if (gcJzcRgDic == null)
                {
                    throw new ArgumentNullException($"{nameof(gcJzcRgDic)}");
                }
                // Records parent items, by BH, already handled by the Fujian 暂定 branch. Later 暂定
                // children of the same parent are skipped. It is local, so this only holds within
                // one call.
                Dictionary<string, XmItem> XmItems_QdxDic = new Dictionary<string, XmItem>();
                foreach (var xmItem in xmItems)
                {
                    string 内部编号 = xmItem.BH;
                    // SlValue is reset for every item except a 暂列 item in 北京 whose ZdHsCy is
                    // false. The reset is suppressed when NoSyncAutoSumItem is set or the province
                    // contains 福建.
                    if (!(xmItem.CgTag == "暂列" && AppSetting.CurProvince == "北京") || xmItem.ZdHsCy)
                    {
                        if (!AppSetting.NoSyncAutoSumItem && !AppSetting.CurProvince.Contains("福建"))
                        {
                            // For 云南 2020 projects, an item flagged UnsyncSl keeps its SlValue.
                            // Every other province outside the exclusions above always resets it
                            // to 0.
                            if (AppSetting.IsYunNanSheng20Project())
                            {
                                if (!xmItem.UnsyncSl)
                                {
                                    xmItem.SlValue = 0;
                                }
                            }
                            else
                            {
                                xmItem.SlValue = 0;
                            }
                        }
                    }
                    // In Fujian this block is entered even when BH is not a key of gcJzcRgDic. The
                    // Fujian "暂定" branch below never reads the dictionary, and the labour branch
                    // skips items whose BH is absent; the other branches read it with the indexer.
                    if (gcJzcRgDic.ContainsKey(内部编号) || AppSetting.CurProvince.Contains("福建"))
                    {
                        // GrTag is tested before CgTag. An item with one of these three GrTag
                        // values takes this branch and never reaches the 暂定, 暂列 or 设备 branches,
                        // whatever its CgTag.
                        if (xmItem.GrTag == "人工费" || xmItem.GrTag == "甲供材料费" || xmItem.GrTag == "工程设备费")
                        {
                            // An item whose BH is absent has no totals and is skipped.
                            V_GcJzcRg gcJzcRg;
                            if (!gcJzcRgDic.TryGetValue(内部编号, out gcJzcRg))
                            { continue; }
                            double grHz = 0;
                            // A XmHzPropName of ZZJE24_NoAssemble selects a separate set of totals
                            // from the same V_GcJzcRg. Otherwise 陕西 uses FZ0rcEePfqE and all other
                            // provinces use C3CrcsRopyV.
                            if (xmItem.XmHzPropName == "ZZJE24_NoAssemble")
                            {
                                grHz = gcJzcRg.cRgrcShJU8k();
                            }
                            else
                            {
                                if (AppSetting.CurProvince == "陕西")
                                {
                                    grHz = gcJzcRg.FZ0rcEePfqE();
                                }
                                else
                                {
                                    grHz = gcJzcRg.C3CrcsRopyV();
                                }
                            }
                            //给未含税合计赋值
                            double wHsHz = xmItem.XmHzPropName == "ZZJE24_NoAssemble" ? gcJzcRg.OtXrcJAMCU0() : grHz;
                            double gRSlHz = gcJzcRg.xhUrc0oY1O0();
                            double jJSlHz = gcJzcRg.Vm6rcklCdjt();
                            double xmJxGrgFHjAll = xmItem.XmHzPropName == "ZZJE24_NoAssemble" ? gcJzcRg.NDbrcOl5NsM() : gcJzcRg.uPjrc4TeWE2();
                            double deJxHz = xmItem.XmHzPropName == "ZZJE24_NoAssemble" ? gcJzcRg.IkYrcvuMdr7() : xmJxGrgFHjAll;
                            // Each case copies one total into SL and scales it by XmHzXs unless
                            // XmHzXs is zero. For example, grHz 1200 with XmHzXs 0 gives SL 1200,
                            // and with XmHzXs 0.5 gives SL 600. None and any other type leave SL
                            // as it was.
                            switch (xmItem.XmHzType)
                            {
                                case XmHzType.GrHz:
                                    {
                                        if (!AppSetting.NoSyncAutoSumItem)
                                        {
                                            xmItem.SL = xmItem.XmHzXs.IsEqZero() ? grHz : grHz * xmItem.XmHzXs;
                                        }
                                    }
                                    break;
                                case XmHzType.JxHz:
                                    {
                                        if (!AppSetting.NoSyncAutoSumItem)
                                        {
                                            xmItem.SL = xmItem.XmHzXs.IsEqZero() ? xmJxGrgFHjAll : xmJxGrgFHjAll * xmItem.XmHzXs;
                                        }
                                    }
                                    break;
                                case XmHzType.DeGrHz:
                                    {
                                        if (!AppSetting.NoSyncAutoSumItem)
                                        {
                                            xmItem.SL = xmItem.XmHzXs.IsEqZero() ? wHsHz : wHsHz * xmItem.XmHzXs;
                                        }
                                    }
                                    break;
                                case XmHzType.DeJxHz:
                                    {
                                        if (!AppSetting.NoSyncAutoSumItem)
                                        {
                                            xmItem.SL = xmItem.XmHzXs.IsEqZero() ? deJxHz : deJxHz * xmItem.XmHzXs;
                                        }
                                    }
                                    break;
                                case XmHzType.None:
                                default:
                                    {

                                    }
                                    break;
                            }
                            // Applies only in 北京, 浙江, 湖北, 内蒙古 and 云南, and only when GrhzJss has
                            // text. SL set by the switch above is then overwritten with 1 unless
                            // NoSyncAutoSumItem is set.
                            if ((AppSetting.CurProvince == "北京" || AppSetting.CurProvince == "浙江" || AppSetting.IsHuBeiSheng() || AppSetting.IsNeiMengGu() || AppSetting.IsYunNanSheng()) && !string.IsNullOrEmpty(xmItem.GrhzJss))
                            {
                                // Failures here are caught per item and shown as a message, so the
                                // loop continues with the next item. The outer catch would stop
                                // the whole pass.
                                try
                                {
                                    if (!AppSetting.NoSyncAutoSumItem)
                                    {
                                        xmItem.SL = 1.0d;
                                    }
                                    #region 深圳算法改进 2016-01-03
                                    // -1 means no rounding. A missing rule or a negative rule
                                    // value both leave it at -1.
                                    int xmHzRound = -1;
                                    AccuracyRule accRule = ProjectCalcAccuracyHelper.AccuracySetting.GetAccuracyRule(AccuracyKinds.FormatQty.Char, "ZZJE24_NoAssemble", "ZZJE24_NoAssemble");
                                    if (accRule != null)
                                    {
                                        xmHzRound = accRule.Value;
                                        if (xmHzRound < 0)
                                        { xmHzRound = -1; }
                                    }
                                    // Rounding happens after SL was set, so SL uses the unrounded
                                    // totals. Only the expression values built below see the
                                    // rounded ones. With a rule value of 2, each total is rounded
                                    // to 2 decimals before use.
                                    if (xmHzRound >= 0)
                                    {
                                        grHz = CnMath.Round(grHz, xmHzRound);
                                        wHsHz = CnMath.Round(wHsHz, xmHzRound);
                                        gRSlHz = CnMath.Round(gRSlHz, xmHzRound);
                                        jJSlHz = CnMath.Round(jJSlHz, xmHzRound);
                                        xmJxGrgFHjAll = CnMath.Round(xmJxGrgFHjAll, xmHzRound);
                                        deJxHz = CnMath.Round(deJxHz, xmHzRound);
                                    }
                                    #endregion

                                    // GrhzJss holds rules separated by ';'. Each rule is expected
                                    // to have four comma-separated fields: an unused first field,
                                    // the HLItem category to change, the total to use, and an
                                    // expression passed to GetJsValue.
                                    string[] strArrayHeches = xmItem.GrhzJss.Split(new Char[] { ';' });
                                    if (strArrayHeches.Count() > 0)
                                    {
                                        foreach (string item in strArrayHeches)
                                        {
                                            string[] strArrayHeche;
                                            // A rule that contains DJ followed by a full-width
                                            // colon (case-insensitive, through ToUpper) is split
                                            // on the full-width comma. All other rules are split
                                            // on the ASCII comma.
                                            if (item.ToUpper().Contains("DJ："))
                                            {
                                                strArrayHeche = item.Split(new Char[] { '，' });
                                            }
                                            else
                                            {
                                                strArrayHeche = item.Split(new Char[] { ',' });
                                            }
                                            // Rules with any field count other than four are
                                            // ignored silently, as are rules whose second or third
                                            // field is empty.
                                            if (strArrayHeche.Length == 4)
                                            {
                                                string strHeche = strArrayHeche[1];
                                                if (!string.IsNullOrEmpty(strHeche))
                                                {
                                                    HLItem hlHes = null;
                                                    // The second field is compared with the V_GcJzcRg
                                                    // constants, but the HLItem is found by the literal
                                                    // LB text. Find returns the first match or null. A
                                                    // field matching no case leaves hlHes null and the
                                                    // rule does nothing.
                                                    switch (strHeche)
                                                    {
                                                        case V_GcJzcRg.人工费:
                                                            {
                                                                hlHes = xmItem.HLItems.Find(aaa => aaa.LB == "人工费");
                                                            }
                                                            break;
                                                        case V_GcJzcRg.材料费:
                                                            {
                                                                hlHes = xmItem.HLItems.Find(aaa => aaa.LB == "材料费");
                                                            }
                                                            break;
                                                        case V_GcJzcRg.机械费:
                                                            {
                                                                hlHes = xmItem.HLItems.Find(aaa => aaa.LB == "机械费");
                                                            }
                                                            break;
                                                        case V_GcJzcRg.主材费:
                                                            {
                                                                hlHes = xmItem.HLItems.Find(aaa => aaa.LB == "主材费");
                                                            }
                                                            break;
                                                    }
                                                    if (hlHes != null)
                                                    {
                                                        string strHecType = strArrayHeche[2];
                                                        if (!string.IsNullOrEmpty(strHecType))
                                                        {
                                                            // DJ is set to 1 as soon as the third field is
                                                            // non-empty, even when that field matches none of
                                                            // the cases below and JcSlExp stays unchanged.
                                                            hlHes.DJ = 1;
                                                            string strExp = strArrayHeche[3];
                                                            // The third field picks the total passed to
                                                            // GetJsValue: constant 人工费 uses grHz, 材料费 wHsHz, 机械费
                                                            // gRSlHz, 主材费 jJSlHz, 管理费 xmJxGrgFHjAll, and the
                                                            // literal 利润 deJxHz.
                                                            switch (strHecType)
                                                            {
                                                                case V_GcJzcRg.人工费:
                                                                    {
                                                                        hlHes.JcSlExp = GetJsValue(strExp, grHz, xmItem);
                                                                    }
                                                                    break;
                                                                case V_GcJzcRg.材料费:
                                                                    {
                                                                        hlHes.JcSlExp = GetJsValue(strExp, wHsHz, xmItem);
                                                                    }
                                                                    break;
                                                                case V_GcJzcRg.机械费:
                                                                    {
                                                                        hlHes.JcSlExp = GetJsValue(strExp, gRSlHz, xmItem);
                                                                    }
                                                                    break;
                                                                case V_GcJzcRg.主材费:
                                                                    {
                                                                        hlHes.JcSlExp = GetJsValue(strExp, jJSlHz, xmItem);
                                                                    }
                                                                    break;
                                                                case V_GcJzcRg.管理费:
                                                                    {
                                                                        hlHes.JcSlExp = GetJsValue(strExp, xmJxGrgFHjAll, xmItem);
                                                                    }
                                                                    break;
                                                                case "利润":
                                                                    {
                                                                        hlHes.JcSlExp = GetJsValue(strExp, deJxHz, xmItem);
                                                                    }
                                                                    break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Only the message is shown. Assignments made before the
                                    // exception, such as SL, DJ or earlier JcSlExp values, stay in
                                    // place.
                                    SysUtils.ShowCxMsg("自定义指标计算赋值出现异常:报价!" + ex.Message, ErrOrMsg.Err);
                                }
                            }
                        }
                        else if (xmItem.CgTag == "暂定")
                        {
                            // Unless the item is marked UnsyncSl, SL is reset to 1 and SLBDS is
                            // rebuilt as SL times the unit ratio. A ratio of 100 gives the value
                            // 100 before ToStr formatting. This runs before the province checks,
                            // so every province sees SL 1 here.
                            if (!xmItem.UnsyncSl)
                            {
                                xmItem.SL = 1.0d;//复位
                                double dwRadio = xmItem.GetDwRadio();
                                xmItem.SLBDS = (xmItem.SL * dwRadio).ToStr();
                            }
                            // The province branches below each read their own totals and write
                            // either SL or JcSlExp on specific HLItems. A province matching none
                            // of them keeps only the reset above.
                            if (AppSetting.CurProvince == "辽宁")
                            {
                                V_GcJzcRg gcJzcRg = gcJzcRgDic[内部编号];
                                double wHsHz = gcJzcRg.C3CrcsRopyV();
                                double jJSlHz = gcJzcRg.uPjrc4TeWE2();
                                // Under the 深圳 major version, both totals are replaced by the
                                // alternative pair. An item for which IsZsZxSgCgZjf holds also
                                // gets SL as that total divided by 10000, so 250000 gives SL 25,
                                // and SLBDS is rebuilt from it.
                                if (AppSetting.MajorVersionTag == "深圳")
                                {
                                    wHsHz = gcJzcRg.cRgrcShJU8k();
                                    jJSlHz = gcJzcRg.NDbrcOl5NsM();

                                    if (xmItem.IsZsZxSgCgZjf())
                                    {
                                        xmItem.SL = wHsHz / 10000;
                                        double dwRadio = xmItem.GetDwRadio();
                                        xmItem.SLBDS = (xmItem.SL * dwRadio).ToStr();
                                    }
                                }
                                // The 2013 and 2020 云南 checks exclude each other. For 2013
                                // projects, two HLItems receive the raw totals as text; a getter
                                // returning null skips its item.
                                if (AppSetting.IsYunNanSheng13Project())
                                {
                                    HLItem firstHLItem = xmItem.GetCgRgJxXsXm();
                                    if (firstHLItem != null)
                                    {
                                        firstHLItem.JcSlExp = wHsHz.ToString();
                                    }
                                    HLItem secondHLItem = xmItem.GetCgJxJxXsXm();
                                    if (secondHLItem != null)
                                    {
                                        secondHLItem.JcSlExp = jJSlHz.ToString();
                                    }
                                }
                                else if (AppSetting.IsYunNanSheng20Project())
                                {
                                    double jcsl = 1.0;
                                    HLItem firstHLItem = xmItem.GetCgRgQtJxJx();
                                    if (firstHLItem != null)
                                    {
                                        // At calc mode 3 or above, the total is divided by SL and
                                        // rounded to 5 decimals away from zero. Example: jJSlHz 10
                                        // with SL 3 gives 3.33333. An SL of effectively zero,
                                        // below double.Epsilon, keeps jJSlHz undivided instead of
                                        // dividing by zero.
                                        if (AppSetting.CurDocCalcModeAsFloat >= 3)
                                        {
                                            if (Math.Abs(xmItem.SL) < double.Epsilon)
                                            {
                                                jcsl = jJSlHz;
                                            }
                                            else
                                            {
                                                jcsl = Math.Round(jJSlHz / xmItem.SL, 5, MidpointRounding.AwayFromZero);
                                            }
                                            firstHLItem.JcSlExp = jcsl.ToString();
                                        }
                                        else
                                        {
                                            firstHLItem.JcSlExp = jJSlHz.ToString();
                                        }
                                    }
                                }
                            }
                            else if (AppSetting.CurProvince == "北京")
                            {
                                // In 北京, the HLItem returned by GetCgJxJxXsXm receives the sum of
                                // the two totals as text, for example 300 + 45 gives "345". If the
                                // getter returns null, nothing is written.
                                V_GcJzcRg gcJzcRg = gcJzcRgDic[内部编号];
                                double wHsHz = gcJzcRg.cRgrcShJU8k();
                                double gRSlHz = gcJzcRg.NDbrcOl5NsM();
                                HLItem firstHLItem = null;
                                firstHLItem = xmItem.GetCgJxJxXsXm();
                                if (firstHLItem != null)
                                {
                                    firstHLItem.JcSlExp = (wHsHz + gRSlHz).ToString();
                                }
                            }
                            else if (AppSetting.CurProvince.Contains("福建"))
                            {
                                // In 福建 the BH need not be in gcJzcRgDic, because this path only
                                // reads HLItems. It works on the parent returned by
                                // ReversalParent, and only when that parent passes IsQdx.
                                XmItem parentItem = xmItem.ReversalParent<XmItem>(false);
                                if (parentItem.IsQdx())
                                { }
                                else
                                { continue; }

                                // Only the first 暂定 child of each parent, in list order, gets the
                                // values. Later siblings with the same parent BH are skipped for
                                // the rest of this call.
                                if (XmItems_QdxDic.ContainsKey(parentItem.BH))
                                { continue; }

                                XmItems_QdxDic.Add(parentItem.BH, parentItem);

                                {
                                    double rg = 0;
                                    double jx = 0;
                                    // Sums HJ over the HLItems of sibling items, skipping siblings
                                    // whose CgTag is null or 暂定, so the current item itself is
                                    // excluded. For example, siblings with 人工费 HJ 100 and 50 give
                                    // rg 150.
                                    foreach (var xmitem in parentItem.XmItems)
                                    {
                                        if (xmitem.CgTag == null || xmitem.CgTag == "暂定")
                                        { continue; }
                                        foreach (var hlitem in xmitem.HLItems)
                                        {
                                            if (hlitem.LB == "人工费")
                                            { rg += hlitem.HJ; }
                                            else if (hlitem.LB == "机械费")
                                            { jx += hlitem.HJ; }
                                        }
                                    }
                                    // The sums go into JcSlExp of this item's own HLItems, by LB.
                                    // An item with several HLItems of the same LB writes the same
                                    // value into each.
                                    xmItem.HLItems.ForEach((hlitem) => { if (hlitem.LB == "人工费")
                                        { hlitem.JcSlExp = rg.ToString(); }
                                        else if (hlitem.LB == "机械费")
                                        { hlitem.JcSlExp = jx.ToString(); } });
                                }
                            }
                            else if (AppSetting.CurProvince == "广东")
                            {
                                {
                                    V_GcJzcRg gcJzcRg = gcJzcRgDic[内部编号];
                                    double wHsHz = gcJzcRg.cRgrcShJU8k();
                                    double gRSlHz = gcJzcRg.xhUrc0oY1O0();
                                    double xmJxGrgFHjAll = gcJzcRg.NDbrcOl5NsM();

                                    // The precision comes from the accuracy helper when 使用新精度保留 is
                                    // set. Otherwise it is the default rule's WsZhdjfycxhj.
                                    // IgnoreRound bypasses it in every case below.
                                    int xmHzRound = AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy("ZZJE24", "ZZJE24_NoAssemble", "", GcDefaultSetting.DefWsRule.WsZhdjfycxhj) : GcDefaultSetting.DefWsRule.WsZhdjfycxhj;
                                    {
                                        // Both HLItems, the one from GetCgRgJxXsXm and the one
                                        // from GetCgJxJxXsXm, receive the same value for a given
                                        // XmHzType. GljHz uses the sum of all three totals: 100 +
                                        // 20 + 30 gives 150 before rounding. Other types write
                                        // nothing.
                                        HLItem rgHz = null;
                                        rgHz = xmItem.GetCgRgJxXsXm();
                                        if (rgHz != null)
                                        {
                                            switch (xmItem.XmHzType)
                                            {
                                                case XmHzType.GrHz:
                                                    {
                                                        rgHz.JcSlExp = (AppSetting.IgnoreRound ? wHsHz : GcMath.Round(wHsHz, xmHzRound)).ToString();
                                                        break;
                                                    }
                                                case XmHzType.JxHz:
                                                    {
                                                        rgHz.JcSlExp = (AppSetting.IgnoreRound ? xmJxGrgFHjAll : GcMath.Round(xmJxGrgFHjAll, xmHzRound)).ToString();
                                                        break;
                                                    }
                                                case XmHzType.GljHz:
                                                    {
                                                        rgHz.JcSlExp = (AppSetting.IgnoreRound ? wHsHz + gRSlHz + xmJxGrgFHjAll : GcMath.Round(wHsHz + gRSlHz + xmJxGrgFHjAll, xmHzRound)).ToString();
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                    {
                                        HLItem gljHz = null;
                                        gljHz = xmItem.GetCgJxJxXsXm();
                                        if (gljHz != null)
                                        {
                                            switch (xmItem.XmHzType)
                                            {
                                                case XmHzType.GrHz:
                                                    {
                                                        gljHz.JcSlExp = (AppSetting.IgnoreRound ? wHsHz : GcMath.Round(wHsHz, xmHzRound)).ToString();
                                                        break;
                                                    }
                                                case XmHzType.JxHz:
                                                    {
                                                        gljHz.JcSlExp = (AppSetting.IgnoreRound ? xmJxGrgFHjAll : GcMath.Round(xmJxGrgFHjAll, xmHzRound)).ToString();
                                                        break;
                                                    }
                                                case XmHzType.GljHz:
                                                    {
                                                        gljHz.JcSlExp = (AppSetting.IgnoreRound ? wHsHz + gRSlHz + xmJxGrgFHjAll : GcMath.Round(wHsHz + gRSlHz + xmJxGrgFHjAll, xmHzRound)).ToString();
                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (xmItem.CgTag == "暂列")
                        {
                            // A 暂列 item changes only when ZdHsCy is set. For 北京 this matches the
                            // SlValue exemption at the top, which spares items without ZdHsCy.
                            if (xmItem.ZdHsCy)
                            {
                                if (AppSetting.CurProvince == "辽宁")
                                {
                                    if (!AppSetting.NoSyncAutoSumItem)
                                    {
                                        double xmHjValue = gcJzcRgDic[内部编号].cRgrcShJU8k();
                                        // 辽宁 scales the total down by 10000, so 35000 gives SL
                                        // 3.5. 北京 below uses a different total and divides by 100,
                                        // so 5000 gives SL 50.
                                        xmItem.SL = xmHjValue / 10000;
                                    }
                                }
                                else if (AppSetting.CurProvince == "北京")
                                {
                                    if (!AppSetting.NoSyncAutoSumItem)
                                    {
                                        double xmHjValue = gcJzcRgDic[内部编号].C3CrcsRopyV();
                                        xmItem.SL = xmHjValue / 100;
                                    }
                                }
                                else if (AppSetting.CurProvince == "深圳")
                                {
                                    V_GcJzcRg zlHzValue = gcJzcRgDic[内部编号];
                                    // Same rule as the labour switch: the selected total is scaled
                                    // by XmHzXs unless XmHzXs is zero. It also handles GrSlHz and
                                    // JxSlHz. Types not listed leave SL unchanged.
                                    switch (xmItem.XmHzType)
                                    {
                                        case XmHzType.None:
                                            { }
                                            break;
                                        case XmHzType.GrHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.cRgrcShJU8k() : zlHzValue.cRgrcShJU8k() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.JxHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.NDbrcOl5NsM() : zlHzValue.NDbrcOl5NsM() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.DeGrHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.OtXrcJAMCU0() : zlHzValue.OtXrcJAMCU0() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.DeJxHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.IkYrcvuMdr7() : zlHzValue.IkYrcvuMdr7() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.GrSlHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.C3CrcsRopyV() : zlHzValue.C3CrcsRopyV() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.JxSlHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.uPjrc4TeWE2() : zlHzValue.uPjrc4TeWE2() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                        else if (xmItem.CgTag == "设备" && xmItem.ZdHsCy)
                        {
                            // 设备 items change only when ZdHsCy is set. 重庆 and 陕西 use the same
                            // XmHzType-to-total mapping and zero check as the 深圳 暂列 switch.
                            if (AppSetting.IsChongQingShi() || AppSetting.IsShanXiSheng())
                            {
                                V_GcJzcRg zlHzValue = gcJzcRgDic[内部编号];
                                {
                                    switch (xmItem.XmHzType)
                                    {
                                        case XmHzType.None:
                                            { }
                                            break;
                                        case XmHzType.GrHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.cRgrcShJU8k() : zlHzValue.cRgrcShJU8k() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.JxHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.NDbrcOl5NsM() : zlHzValue.NDbrcOl5NsM() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.DeGrHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.OtXrcJAMCU0() : zlHzValue.OtXrcJAMCU0() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.DeJxHz:
                                            {
                                                if (!AppSetting.NoSyncAutoSumItem)
                                                {
                                                    xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.IkYrcvuMdr7() : zlHzValue.IkYrcvuMdr7() * xmItem.XmHzXs;
                                                }
                                            }
                                            break;
                                        case XmHzType.GrSlHz:
                                            {
                                                {
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                    {
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.C3CrcsRopyV() : zlHzValue.C3CrcsRopyV() * xmItem.XmHzXs;
                                                    }
                                                }
                                            }
                                            break;
                                        case XmHzType.JxSlHz:
                                            {
                                                {
                                                    if (!AppSetting.NoSyncAutoSumItem)
                                                    {
                                                        xmItem.SL = xmItem.XmHzXs.IsEqZero() ? zlHzValue.uPjrc4TeWE2() : zlHzValue.uPjrc4TeWE2() * xmItem.XmHzXs;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                            else if (AppSetting.IsSiChuanSheng())
                            {
                                // In 四川, SL is set to 1 even when NoSyncAutoSumItem is set, unlike
                                // the other branches.
                                xmItem.SL = 1;
                                V_GcJzcRg zlHzValue = gcJzcRgDic[内部编号];
                                double wHsHz_x = zlHzValue.cRgrcShJU8k();
                                double wHsHz_y = zlHzValue.OtXrcJAMCU0();
                                HLItem firstHLItem = null;
                                // The precision is chosen the same way as in 广东.
                                int xmHzRound = AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy("ZZJE24", "ZZJE24_NoAssemble", "", GcDefaultSetting.DefWsRule.WsZhdjfycxhj) : GcDefaultSetting.DefWsRule.WsZhdjfycxhj;
                                {
                                    firstHLItem = xmItem.GetCgRgJxXsXm();
                                    if (firstHLItem != null)
                                    {
                                        // Unlike the SL assignments, the rounded total is always
                                        // multiplied by XmHzXs here, with no zero check. An XmHzXs
                                        // of 0 writes "0", and 200 with XmHzXs 1.5 writes "300".
                                        // Only GrHz and DeGrHz write anything.
                                        switch (xmItem.XmHzType)
                                        {
                                            case XmHzType.GrHz:
                                                {
                                                    firstHLItem.JcSlExp = ((AppSetting.IgnoreRound ? wHsHz_x : GcMath.Round(wHsHz_x, xmHzRound)) * xmItem.XmHzXs).ToString();
                                                    break;
                                                }
                                            case XmHzType.DeGrHz:
                                                {
                                                    firstHLItem.JcSlExp = ((AppSetting.IgnoreRound ? wHsHz_y : GcMath.Round(wHsHz_y, xmHzRound)) * xmItem.XmHzXs).ToString();
                                                    break;
                                                }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, with no stack trace. Items before the failure keep
                // their changes, and items after it are not processed.
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
        }
    }
}
