/*
 * Splits a unit string into its first entry and a cleaned list, leaving the list empty when the
 * input has no '('.
 */
using System;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 项目管理的公用工具.
    /// 
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// Qds格式文档中分部分项单位取数方式获取信息价名称和地区
        /// </summary>
        public static String DivQdDwList(string dwStr, out String dwlb)
        {
            string dw = string.Empty;
            dwlb = string.Empty;
            if (string.IsNullOrEmpty(dwStr))
                return string.Empty;
            dw = dwStr;

            if (dwStr.IndexOf('(') == -1)
                return dw;

            // Removes both marker words and strips leading and trailing '、' separators.
            dwlb = dwStr.Replace("无", string.Empty).Replace("单位价格", string.Empty).Trim('、');
            if (string.IsNullOrEmpty(dwlb))
                return dw;
            // For "A、B(C)", dwlb stays "A、B(C)" and the returned unit is "A".
            dw = dwlb.Split('、')[0];

            return dw;
        }
    }
}
