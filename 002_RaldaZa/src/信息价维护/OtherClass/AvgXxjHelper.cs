/*
 * Computes a weighted average price per material code (CLBH) over several periods of price
 * records. The input is one list per period, with a parallel list of weights. The private overload
 * folds the periods into a dictionary keyed by CLBH. Each entry holds running weighted sums of
 * CLDJ and bhscldj and the total weight behind them. The public overload then divides, rounds and
 * scales those sums. Both work on the caller's XXJB instances in place, so the input lists hold
 * weighted values afterwards and the returned records are those same objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.Data.Entity;
using RaldaZa.QD2013.Service;
using DevExpress.Data;

namespace 信息价维护.OtherClass
{
    /// <summary>
    /// 信息价综合平均助手
    /// </summary>
    public class AvgXxjHelper
    {
        /// <summary>
        /// 得到一个综合平均信息价字典
        /// </summary>
        /// <param name="xxjbList"></param>
        /// <param name="listWeight"></param>
        /// <returns></returns>
        private Dictionary<string, XXJB> GetAvgXxjList(List<List<XXJB>> xxjbList,List<decimal> listWeight)
        {
            // xxjbList must contain at least one period and listWeight an entry for every period,
            // or the indexing throws ArgumentOutOfRangeException.
            Dictionary<string, XXJB> xxjbDic = new Dictionary<string, XXJB>();
            foreach (XXJB tempXxjb in xxjbList[0])
            {
                // Period 0 seeds the sums: each price is multiplied by that period's weight, and
                // SumWeight starts at that weight.
                tempXxjb.Weight = listWeight[0];
                tempXxjb.SumWeight = tempXxjb.Weight;
                tempXxjb.CLDJ = tempXxjb.CLDJ * tempXxjb.Weight;
                tempXxjb.bhscldj = tempXxjb.bhscldj * tempXxjb.Weight;
                try
                {
                    // On a duplicate CLBH within period 0, Add throws and the empty catch keeps
                    // the first record.
                    xxjbDic.Add(tempXxjb.CLBH, tempXxjb);
                }
                catch
                {

                }
            }



            // Each later period takes over the accumulated entry: the current record absorbs the
            // dictionary values and the old entry is removed. The second loop below re-adds the
            // current record, so the dictionary holds the latest instance for each code, and codes
            // absent from this period keep their earlier entry.
            for (int i = 1; i < xxjbList.Count; i++)
            {
                foreach (XXJB tempXxjb in xxjbList[i])
                {
                    tempXxjb.Weight = listWeight[i];
                    if (xxjbDic.ContainsKey(tempXxjb.CLBH))
                    {
                        // A nonzero price adds its weighted value. The earlier SumWeight counts
                        // only if the accumulated CLDJ is nonzero, so zero prices do not dilute
                        // the average: period 0 price 0 weight 1, then price 16 weight 2, gives
                        // SumWeight 2 and CLDJ 32, later 32/2 = 16. bhscldj follows the same rule,
                        // keyed on CLDJ.
                        if (tempXxjb.CLDJ != 0)
                        {
                            tempXxjb.SumWeight = tempXxjb.Weight + (xxjbDic[tempXxjb.CLBH].CLDJ != 0 ? xxjbDic[tempXxjb.CLBH].SumWeight : 0);
                            // Example: price 10 at weight 1, then 16 at weight 2, gives SumWeight
                            // 3 and CLDJ 16*2+10 = 42, averaged later to 14.
                            tempXxjb.CLDJ = tempXxjb.CLDJ * tempXxjb.Weight + xxjbDic[tempXxjb.CLBH].CLDJ;
                            tempXxjb.bhscldj = tempXxjb.bhscldj * tempXxjb.Weight + xxjbDic[tempXxjb.CLBH].bhscldj;
                            xxjbDic.Remove(tempXxjb.CLBH);
                        }
                        else if (tempXxjb.CLDJ == 0)
                        {
                            // A zero price carries the accumulated sums forward unchanged, so this
                            // period is left out of the average.
                            tempXxjb.SumWeight = xxjbDic[tempXxjb.CLBH].SumWeight;
                            tempXxjb.CLDJ = xxjbDic[tempXxjb.CLBH].CLDJ;
                            tempXxjb.bhscldj = xxjbDic[tempXxjb.CLBH].bhscldj;
                            xxjbDic.Remove(tempXxjb.CLBH);
                        }
                    }
                    else if (false == xxjbDic.ContainsKey(tempXxjb.CLBH))
                    {
                        // A code first seen in this period starts its own sums from this period's
                        // weight, as period 0 did.
                        tempXxjb.SumWeight = tempXxjb.Weight;
                        tempXxjb.CLDJ = tempXxjb.CLDJ * tempXxjb.Weight;
                        tempXxjb.bhscldj = tempXxjb.bhscldj * tempXxjb.Weight;
                        xxjbDic.Remove(tempXxjb.CLBH);
                    }

                }

                //循环dic，将原dic没有的添加入
                foreach (XXJB tempXxjb in xxjbList[i])
                {
                    // isPjj marks records whose total weight differs from their own period's
                    // weight by more than 0.1%, meaning more than one period contributed. In the
                    // 10/16 example, 2/3 differs from 1, so it is set; a single-period record has
                    // Weight/SumWeight = 1 and stays unmarked.
                    if (tempXxjb.SumWeight != 0 && Math.Abs(tempXxjb.Weight / tempXxjb.SumWeight - 1) > 0.001M)
                    {
                        tempXxjb.isPjj = true;
                    }
                    try
                    {
                        // Same duplicate rule: the first record with a given CLBH in this period
                        // is added, and later ones are dropped by the catch.
                        xxjbDic.Add(tempXxjb.CLBH, tempXxjb);
                    }
                    catch
                    {

                    }
                }
            }



            return xxjbDic;
        }






        /// <summary>
        /// 得到一个综合平均信息价列表
        /// </summary>
        /// <param name="xxjbList">信息价数据列表，收集了所有期数的</param>
        /// <param name="listWeight">每一期所对应的权重</param>
        /// <param name="decimalPoint">输出到小数点多少位默认位数为2</param>
        /// <returns></returns>
        public List<XXJB> GetAvgXxjList(List<List<XXJB>> xxjbList, List<decimal> listWeight,int decimalPoint=2,decimal priceRatio = 1.0M)
        {

            // The dictionary values hold weighted sums; each one is turned into an average below.
            Dictionary<string, XXJB> xxjbDic = GetAvgXxjList(xxjbList, listWeight);
            List<XXJB> returnXXJBList = new List<XXJB>();
            int aa = 0;
            foreach (XXJB tempXxjb in xxjbDic.Values)
            {
                // Average = weighted sum / SumWeight, rounded to decimalPoint places with halves
                // away from zero, then multiplied by priceRatio. A ratio other than 1 can
                // therefore yield more decimals: 42/3 = 14.00, times 1.1 gives 15.4. A zero
                // SumWeight makes the decimal division throw DivideByZeroException.
                tempXxjb.CLDJ = Convert.ToDecimal(Math.Round(Convert.ToDouble((tempXxjb.CLDJ / tempXxjb.SumWeight).ToString()), decimalPoint, MidpointRounding.AwayFromZero).ToString()) * priceRatio;
                tempXxjb.bhscldj = Convert.ToDecimal(Math.Round(Convert.ToDouble((tempXxjb.bhscldj / tempXxjb.SumWeight).ToString()), decimalPoint, MidpointRounding.AwayFromZero).ToString()) * priceRatio;

                if (tempXxjb.isPjj)
                {
                    aa++;
                    string countStr = null;
                    // For averaged records, JGM is taken from the last period list that contains
                    // this CLBH.
                    for (int ii = 0; ii < xxjbList.Count; ii++)
                    {
                        if (xxjbList[ii].Find(item => item.CLBH == tempXxjb.CLBH) != null)
                        {
                            countStr= xxjbList[ii].Find(item => item.CLBH == tempXxjb.CLBH).JGM;
                        }
                    }
                    if (countStr != null)
                    {
                        // Replaces the character at index 19 with two spaces and keeps the rest.
                        // JGM must be at least 20 characters, or Substring throws
                        // ArgumentOutOfRangeException.
                        tempXxjb.JGM = countStr.Substring(0, 19) + "  " + countStr.Substring(20);
                    }



                }
                returnXXJBList.Add(tempXxjb);
            }

            return returnXXJBList;
        }



    }
}
