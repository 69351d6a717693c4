/*
 * Classifies dotted item codes by their leading prefix and rewrites them into codes where the
 * first numeric segment becomes a letter and the remaining segments follow without dots.
 */
using System;
using System.Windows.Forms;
using RaldaZa.QD2016.HeTongGuanLi.HeTongGuanLibZLL;
using RaldaZa.QD2013.QDBusiness.BaseInfo;
using RaldaZa.Utils;
using RaldaZa.QD2013.QDBusiness.PrintsClass;
using RaldaZa.QD2018.Printfs2;
using RaldaZa.QD2013.QDBusiness.Sqlite3;
using RaldaZa.QD2013.BaseConfig;
using RaldaZa.QD2016.HeTong.BuildInfo;
using RaldaZa.QD2016.HeTong.BuildClass;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    //导则导出
    public partial class 重庆导则导出
    {
        #region 判断导则单元

        /// <summary>
        /// Returns 1, 2 or 3 by prefix, and 4 for null or unmatched codes; the "1" test runs first,
        /// so a code starting with "1" gets 1 even if it also matches BianHao1 or BianHao3.
        /// </summary>
        int IsCQDZType(string BianHao)
        {
            if (BianHao == null)
            {
                return 4;
            }
            if (BianHao.StartsWith("1"))
            {
                return 1;
            }
            if (BianHao.StartsWith(BianHao1))
            {
                return 2;
            }
            if (BianHao.StartsWith(BianHao3))
            {
                return 3;
            }
            return 4;
        }

        /// <summary>
        /// 导则转清单 编号
        /// </summary>
        /// <param name="BianHao"></param>
        /// <returns></returns>
        private string getDZBHDeal(string BianHao)
        {
            if (string.IsNullOrEmpty(BianHao))
            {
                return "";
            }
            // The dots are dropped from the result: each later segment is appended as it stands.
            String[] bianhaoNum = BianHao.Split('.');
            //首位归为A
            string NewBianhao = "";
            int n;
            // A non-numeric first segment, such as in "A.01", yields an empty code, the same as
            // empty input.
            if (!int.TryParse(bianhaoNum[0], out n))
            {
                return "";
            }
            // Adding 64 maps 1 to 'A' and 2 to 'B', so "1.02.003" becomes "A02003".
            NewBianhao = NewBianhao + Convert.ToChar(n + 64);
            for (int i = 1; i < bianhaoNum.Length; i++)
            {
                NewBianhao = NewBianhao + bianhaoNum[i];
            }
            return NewBianhao;
        }
        #endregion

    }
}
