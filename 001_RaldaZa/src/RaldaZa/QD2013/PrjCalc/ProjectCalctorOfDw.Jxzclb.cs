/*
 * Builds InfoItem rows from fee items of a unit-price table, scaling each item's HJ by the ratio
 * bl and rounding it unless AppSetting.IgnoreRound is set. CalJxzclb handles one small-machinery
 * group. CalHj first links fee items to related items, then adds non-total rows to the base value
 * bj and returns it. Both append to the caller's newInfoItems list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// 小型机械费用
        /// </summary>
        void CalJxzclb(List<InfoItem> newInfoItems, double bl, XmItem xmitem, List<HLItem> jxzc, bool isBj)
        {
            // Keeps only items whose GetYBh matches the first item's, so an empty jxzc fails here
            // on index 0.
            List<HLItem> jxvals = jxzc.FindAll(x => x.GetYBh() == jxzc[0].GetYBh());

            foreach (HLItem x in jxvals)
            {
                InfoItem tempInfo;
                double tempvalue = x.HJ;
                if (AppSetting.IgnoreRound)
                {
                    // With IgnoreRound the row gets no name built from BL and JSS, only a caption.
                    tempInfo = new InfoItem();
                }
                else
                {
                    tempInfo = new InfoItem(string.Format("{0}输入", x.BL), x.JSS);
                
                }
                tempInfo.Caption = x.MC;
                tempvalue = tempvalue * bl;

                if (!AppSetting.IgnoreRound)
                {                    
                    // Precision comes either from the accuracy helper, keyed by province and
                    // project type, or from the project item's WS_ZHDJ.
                    tempvalue = GcMath2.Round(tempvalue, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(ProjBasicInfo.Instance.EngProvince, ProjBasicInfo.Instance.EngType, "", GcDefaultSetting.DefWsRule.WsZhdj) : xmitem.WS_ZHDJ);
                }
                tempInfo.Value = tempvalue;
               

                // Rows with this JSS are still computed but are not added to the list.
                bool ignorts = x.JSS == "计价表基价";//小机械费计价表基价不显示在汇总表中
                if (!ignorts)
                {  
                    newInfoItems.Add(tempInfo);   
                }                 
                tempInfo.IgnoreMultiply = true;               
            }

        }
        /// <summary>
        /// 1.除了五项费用的通用处理 2.计算表达式 3计算拆迁人工费
        /// </summary>
        double CalHj(List<InfoItem> newInfoItems, double bj, XmItem xmitem, FyTable ssZhdjtable, double bl)
        {
            #region 1.除了五项费用的通用处理 2.计算表达式 3计算拆迁人工费
           

            foreach (FyItem x in ssZhdjtable.FyItems)
            {
                // A fee item whose BL matches an entry found by FindZjxByBl is linked to it; an
                // item with no match keeps its current RelationalFyItem.
                var zjx = ssZhdjtable?.FindZjxByBl(x.BL);
                if (zjx != null)
                {
                    x.RelationalFyItem = zjx;
                }
               
            }

            foreach (FyItem x in ssZhdjtable.FyItems)
            {
                InfoItem tempInfo = new InfoItem();
              

             
                if (x.JSS == "小型机械费")
                {
                    // Small machinery adds its raw HJ to bj, unscaled and unrounded, and gets no
                    // row.
                    bj += x.HJ;
                    continue;
                }
              

                tempInfo.Name = x.BL + "输入";
                tempInfo.Caption = x.MC;
                double tempvalue = x.HJ * bl;

                if (!AppSetting.IgnoreRound)
                {
                    tempvalue = GcMath2.Round(tempvalue, AppSetting.使用新精度保留 ? ProjectCalcAccuracyHelper.GetElementAccuracy(ProjBasicInfo.Instance.EngProvince, ProjBasicInfo.Instance.EngType, "", GcDefaultSetting.DefWsRule.WsZhdj) : xmitem.WS_ZHDJ);
                }

                tempInfo.Value = tempvalue;
                // Total and subtotal rows are listed but are neither flagged nor added to bj.
                if (x.JSS.Contains("五类") || x.JSS.Contains("取费合计") || x.JSS.Contains("其中") || x.JSS.Contains("+"))
                {
                    newInfoItems.Add(tempInfo);
                    continue;
                }

                tempInfo.IgnoreMultiply = true;

                // For example, HJ 10 with bl 1.5 and precision 2 adds 15.00 to bj.
                bj += tempvalue;
                newInfoItems.Add(tempInfo);
            }
            #endregion

            return bj;
        }
    }
}
