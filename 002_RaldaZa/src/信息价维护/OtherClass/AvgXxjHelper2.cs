/*
 * Computes weighted average prices across periods, each given as an XxjbGroup holding its records
 * and a weight. GetAvgXxjDic groups every record by CLBH in input order and stamps each with its
 * period's weight. GetAvgXxjList then averages each code's records into the first of them, or
 * passes single-period and "/"-unit records through. For averaged records it also rewrites the
 * period label with GetAvgJgm. Records are modified in place, and the returned list holds the
 * caller's instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// 信息价综合平均助手2
    /// </summary>
    public class AvgXxjHelper2
    {
        /// <summary>
        /// 得到综合平均后信息价字典
        /// </summary>
        /// <param name="xxjbGroupList"></param>
        /// <returns></returns>
        private Dictionary<string,XxjbGroup> GetAvgXxjDic(List<XxjbGroup> xxjbGroupList)
        {
            // With fewer than two periods the result is empty, so the public method returns an
            // empty list.
            if (xxjbGroupList.Count < 2)
            {
                return new Dictionary<string, XxjbGroup>();
            }

            Dictionary<string, XxjbGroup> avgXxjbDic = new Dictionary<string, XxjbGroup>();//平均后的信息价字典
            Dictionary<string, XXJB> xxjbDic = new Dictionary<string, XXJB>();//信息价临时字典，只用来判断是否已存储过CLBH

            // Records are appended in group order, so the first entry in each list comes from the
            // earliest group containing that code. A code repeated inside one group is appended
            // again and counted twice.
            foreach (var xxjbGroup in xxjbGroupList)
            {
                foreach (var xxjb in xxjbGroup.XxjbList)
                {
                    // GetAvgXxjList reads this stamped weight when averaging, so the grouping must
                    // run first.
                    xxjb.Weight = xxjbGroup.XxjbWeight;
                    if (xxjbDic.ContainsKey(xxjb.CLBH))
                    {
                        avgXxjbDic[xxjb.CLBH].XxjbList.Add(xxjb);
                    }
                    else if (xxjbDic.ContainsKey(xxjb.CLBH) == false)
                    {
                        xxjbDic.Add(xxjb.CLBH, xxjb);
                        XxjbGroup newXxjbGroup = new XxjbGroup() { XxjbList = new List<XXJB>() };
                        newXxjbGroup.XxjbList.Add(xxjb);
                        avgXxjbDic.Add(xxjb.CLBH, newXxjbGroup);
                    }
                }

            }
            return avgXxjbDic;
        }

        /// <summary>
        /// 处理信息价末尾期别格式
        /// </summary>
        /// <param name="jgm"></param>
        /// <returns></returns>
        internal string GetAvgJgm(string jgm)
        {
            // Replaces the third-from-last character with two spaces and keeps the last two:
            // "ABCDEFG" becomes "ABCD  FG". Strings shorter than 3 characters make Substring
            // throw.
            return jgm.Substring(0, jgm.Length - 3) + " " + " "+jgm.Substring(jgm.Length - 2);
        }

        /// <summary>
        /// 获取平均信息价List（所含期数造价文件地区及显示条数必须都相同）
        /// </summary>
        /// <param name="xxjbGroupList"></param>
        /// <param name="decimalPoint"></param>
        /// <param name="priceRatio"></param>
        /// <returns></returns>
        public List<XXJB> GetAvgXxjList(List<XxjbGroup> xxjbGroupList,int decimalPoint = 2, decimal priceRatio = 1.0M)
        {
            var avgXxjbDic = GetAvgXxjDic(xxjbGroupList);
            List<XXJB> returnXXJBList = new List<XXJB>();
            foreach (var temp in avgXxjbDic)
            {
                var tempXxjList = temp.Value.XxjbList;

                if (tempXxjList.Count > 1 && tempXxjList.FirstOrDefault().CLDW != "/")//若有至少两期信息价（不包括只有/期），也不含“/”信息价，则进行平均取值
                {
                    // The first record, from the earliest group, receives the merged values and is
                    // the one returned.
                    var mergeXxj = tempXxjList.FirstOrDefault();

                    decimal? tempPriceAvg = 0.0M;
                    decimal? taxTempPriceAvg = 0.0M;
                    decimal totalWeight=0;

                    foreach (var tempXxj in tempXxjList)
                    {
                        // Only records with a nonzero CLDJ add to the divisor, and zero prices add
                        // nothing to the sums, so they are left out of the average; bhscldj uses
                        // the same divisor. Example: 10 at weight 1, 0 at weight 1 and 13 at
                        // weight 2 give 36/3 = 12.
                        if (tempXxj.CLDJ !=0)
                            totalWeight += tempXxj.Weight;
                        tempPriceAvg += tempXxj.CLDJ * tempXxj.Weight;//带权值价格，暂计总价，后面除以权值和就得到均价
                        taxTempPriceAvg += tempXxj.bhscldj * tempXxj.Weight;

                    }

                    // If every price is zero, totalWeight is 0 and both averages are set to 0
                    // instead of dividing.
                    if (totalWeight != 0)
                    {
                        tempPriceAvg = tempPriceAvg / totalWeight;
                        taxTempPriceAvg = taxTempPriceAvg / totalWeight;
                    }
                    else
                    {
                        tempPriceAvg = 0.0M;
                        taxTempPriceAvg = 0.0M;
                    }

                    // Rounds to one extra place, scales by priceRatio, then rounds to
                    // decimalPoint, halves away from zero: 12.3456 with 2 places becomes 12.346,
                    // times 1.1 is 13.5806, giving 13.58.
                    mergeXxj.CLDJ = Math.Round(Math.Round(Convert.ToDecimal(tempPriceAvg.ToString()), decimalPoint+1, MidpointRounding.AwayFromZero)*priceRatio, decimalPoint, MidpointRounding.AwayFromZero);
                    mergeXxj.bhscldj = Math.Round(Math.Round(Convert.ToDecimal(taxTempPriceAvg.ToString()), decimalPoint+1, MidpointRounding.AwayFromZero)*priceRatio, decimalPoint, MidpointRounding.AwayFromZero);

                    if (string.IsNullOrEmpty(mergeXxj.JGM))
                    {
                        // An empty JGM shows an error box and abandons the whole call, returning
                        // an empty list even for codes already processed; records changed so far
                        // keep their new prices.
                        SysUtils.CxMsgError("信息价库" + mergeXxj.CLBH + "的期别为空，综合平均出现错误，请先补全其期别", "提示");
                        return new List<XXJB>();
                    }
                    else
                    {
                        mergeXxj.JGM = GetAvgJgm(mergeXxj.JGM);
                    }

                    returnXXJBList.Add(mergeXxj);
                }
                else if (tempXxjList.Count == 1 || tempXxjList.FirstOrDefault().CLDW == "/")//仅含一期或含“/”的信息价，不用进行平均取值
                {
                    var tempXxj = tempXxjList.FirstOrDefault();
                    returnXXJBList.Add(tempXxj);
                }

            }

            return returnXXJBList;
        }


    }
}
