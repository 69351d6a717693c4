/*
 * Detects material codes already seen in the current check run. IsRepeatBm records BH and returns
 * false the first time it meets a code, and returns true for each later ZYCL with that BH, so A,
 * B, A gives false, false, true. Codes stay recorded until ClearData, so it must run between
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.CheckElementBusiness
{
    /// <summary>
    /// 重复材料编码检测单位
    /// </summary>
    public static class ZyclRepeatBmUnit
    {
        /// <summary>
        /// 存储重复的材料编码
        /// </summary>
        private static readonly HashSet<string> _repeatBmhashSet = new HashSet<string>();
        /// <summary>
        /// 重复材料编码
        /// </summary>
        /// <param name="zycl"></param>
        /// <returns></returns>
        public static bool IsRepeatBm(ZYCL zycl)
        {
            if(_repeatBmhashSet.Contains(zycl.BH))
            {
                return true;
            }
            _repeatBmhashSet.Add(zycl.BH);
            return false;
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public static void ClearData()
        {
            _repeatBmhashSet.Clear();
        }
    }
}
