/*
 * Fills in amounts on two fee tables, one for provisional prices and one for pre-approval figures,
 * using values that earlier steps have already stored in the CalcInfoStack. Each fee item is
 * chosen by its remark text (BL). A matching item gets its HJ overwritten with the stored value
 * and is flagged with IsCustomHj. The lookups only work if the named values were computed before
 * either method runs. Both methods are explicit interface members, so callers can reach them only
 * through IProjectCalctor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model;


namespace RaldaZa.QD2013.PrjCalc
{
    ///<summary><para>工程造价计算_电网_ </para></summary>
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        #region IProjectCalctor 成员

        /// <summary>
        /// 计算发方表（暂估价）
        /// </summary>
        /// <param name="gcCatalog"></param>
        /// <param name="calcInfoStack"></param>
        void IProjectCalctor.DoCalcZg(GcCatalog gcCatalog, CalcInfoStack calcInfoStack)
        {
            // An item changes only when its remark exactly equals one of the case labels. Any
            // other item keeps its HJ and its IsCustomHj flag.
            foreach (FyItem x in gcCatalog.FyTables.Zygczgj())
            {
                switch (x.BL)
                {
                    case "（人材机不参加独立费调差系数计算）":
                        double i = calcInfoStack.FindCalcedValue("人材机不参加独立费调增值");
                        x.HJ = i;
                        x.IsCustomHj = true;
                        break;
                    case "（人工不参加调价系数计算）":
                        double h = calcInfoStack.FindCalcedValue("人工不参加调增值");
                        x.HJ = h;
                        x.IsCustomHj = true;
                        break;
                    case "（材料不参加调价系数计算）":
                        double g = calcInfoStack.FindCalcedValue("材料不参加调增值");
                        x.HJ = g;
                        x.IsCustomHj = true;
                        break;
                    case "（机械不参加调价系数计算）":
                        double f = calcInfoStack.FindCalcedValue("机械不参加调增值");
                        x.HJ = f;
                        x.IsCustomHj = true;
                        break;
                    case "（辅助材料不参加调价系数计算）":
                        double e = calcInfoStack.FindCalcedValue("辅助材料不参加调增值");
                        x.HJ = e;
                        x.IsCustomHj = true;
                        break;
                    case "（辅助材料参加独立费调差系数计算）":
                        double d = calcInfoStack.FindCalcedValue("辅助材料参加独立费调差系数计算");
                        x.HJ = d;
                        x.IsCustomHj = true;
                        break;
                    // This label is matched but nothing is done, so the item ends up the same as
                    // an unmatched one.
                    case "（辅助材料微增环节不参加调价系数计算）":
                        break;
                    case "（辅助材料运杂费不参加调价系数(价差)计算）":
                        // The lookup key is not the remark itself: the parentheses in the remark
                        // appear as underscores in the key.
                        double c = calcInfoStack.FindCalcedValue("辅助材料运杂费不参加调价系数_价差_计算");
                        x.HJ = c;
                        x.IsCustomHj = true;
                        break;

                }

            }
        }



        /// <summary>
        /// 计算预批文方表
        /// </summary>
        /// <param name="gcCatalog"></param>
        /// <param name="calcInfoStack"></param>
        void IProjectCalctor.DoCalcYpw(GcCatalog gcCatalog, CalcInfoStack calcInfoStack)
        {
            // These labels overlap with DoCalcZg but are not all the same. Four cases here use
            // "调增计算" wording, yet they read the same stored keys.
            foreach (FyItem x in gcCatalog.FyTables.Zypwbhgj())
            {
                switch (x.BL)
                {
                    case "（人材机不参加独立费调差系数计算）":
                        double i = calcInfoStack.FindCalcedValue("人材机不参加独立费调增值");
                        x.HJ = i;
                        x.IsCustomHj = true;
                        break;
                    // The wording differs from the DoCalcZg label for the same key, so an item
                    // whose remark uses the other wording falls through to the default branch.
                    case "（人工不参加调增计算）":
                        double h = calcInfoStack.FindCalcedValue("人工不参加调增值");
                        x.HJ = h;
                        x.IsCustomHj = true;
                        break;
                    case "（材料不参加调增计算）":
                        double g = calcInfoStack.FindCalcedValue("材料不参加调增值");
                        x.HJ = g;
                        x.IsCustomHj = true;
                        break;
                    case "（机械不参加调增计算）":
                        double f = calcInfoStack.FindCalcedValue("机械不参加调增值");
                        x.HJ = f;
                        x.IsCustomHj = true;
                        break;
                    case "（辅助材料不参加调增计算）":
                        double e = calcInfoStack.FindCalcedValue("辅助材料不参加调增值");
                        x.HJ = e;
                        x.IsCustomHj = true;
                        break;
                    default:
                        // Full-width parentheses become ASCII ones so the remark can be found
                        // inside the contractor service fee remarks. The rewritten BL is stored on
                        // the item even when nothing matches.
                        x.BL = x.BL.Replace("（", "(");
                        x.BL = x.BL.Replace("）", ")");

                        foreach (FyItem x1 in gcCatalog.FyTables.Zcbfwf())
                        {
                            // Matching is by substring, so one remark can match several contractor
                            // service fee lines; an empty remark matches none. Lines whose remark
                            // matches none keep their amount.
                            if (x.BL.Length > 0 && x1.BL.Contains(x.BL))
                            {
                                // The value is looked up by the fee line's own remark, not by this
                                // item's remark.
                                double x1Value = calcInfoStack.FindCalcedValue(x1.BL);
                                // HJ becomes the looked-up value minus the current HJ. With
                                // several matches, each step works from the previous result. For
                                // example, starting from 10 with matches 100 then 30: 100−10=90,
                                // then 30−90=−60.
                                x.HJ = x1Value - x.HJ;
                            }
                        }
                        break;
                }

            }
        }


        #endregion


    }
}
