/*
 * Splits and classifies code strings by their length and prefix. It separates a trailing
 * three-character sequence number from the base code, cuts out a fixed-length number, and tests
 * codes against comma-separated lists and ordinal "start~end" ranges. GetRationByBh strips the
 * sequence with GetYbh before querying a province-specific QdBhMatchHelper, which is built lazily.
 */
using System.Linq;
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model
{
    public static class QdBmUtils
    {
        /// <summary>
        /// 地方规范
        /// </summary>
        private static QdBhMatchHelper sDfgf;

        /// <summary>
        /// 编号辅助类
        /// </summary>
        public static QdBhMatchHelper BmHelper
        {
            get
            {
                // Built from the current province's JHSJLB.txt on first access, then reused for
                // every later call.
                if (sDfgf == null)
                    sDfgf = new QdBhMatchHelper(QdPath.GetCurProvinceConfigFile("JHSJLB.txt"));
                return sDfgf;
            }
        }

        /// <summary>
        /// 通过编号获取对应定额
        /// </summary>
        /// <param name="debh"></param>
        /// <returns></returns>
        public static string GetRationByBh(string debh)
        {
            // The sequence suffix is removed first, so "010101001001" is looked up as "010101001",
            // with the current application ration as the default.
            return GetRationByBh(GetYbh(debh), AppSetting.CurRation);
        }

        /// <summary>
        /// 通过编号获取对应定额
        /// </summary>
        /// <param name="debh"></param>
        /// <param name="defRation"></param>
        /// <returns></returns>
        public static string GetRationByBh(string debh, string defRation)
        {
            return BmHelper.GetRationByBh(debh, defRation);
        }

        /// <summary>
        /// 获取序号
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        public static int GetXh(string bm)
        {
            // Lengths 7 and 12 or more, and "L:" codes of length 9, always read the last three
            // characters. Other lengths read them only when they are numeric and otherwise give 0.
            // For example, "010101001002" gives 2.
            if (string.IsNullOrEmpty(bm) || bm.Length <= 3) return 0;
            if (bm.StartsWith("L:") && bm.Length == 9) return bm.Right(3).ToInt();
            if (bm.Length == 7 || bm.Length >= 12) return bm.Right(3).ToInt();
            return DataValidator.IsNumber(bm.Right(3)) ? bm.Right(3).ToInt() : 0;
        }

        /// <summary>
        /// 获取预算号
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        public static string GetYbh(string bm)
        {
            // Strips the suffix wherever GetXh reads one, except for lengths 9 to 11. Those are
            // returned whole here, even when GetXh still reads a number from their last three
            // characters.
            if (string.IsNullOrEmpty(bm) || bm.Length <= 3) return bm;
            if (bm.StartsWith("L:") && bm.Length == 9) return bm.Left(bm.Length - 3);
            if (bm.Length == 7 || bm.Length >= 12) return bm.Left(bm.Length - 3);
            if (bm.Length >= 9) return bm;
            return DataValidator.IsNumber(bm.Right(3)) ? bm.Left(bm.Length - 3) : bm;
        }

        /// <summary>
        /// 获取编号
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        public static string GetBh(string bm)
        {
            if (string.IsNullOrEmpty(bm) || bm.Length <= 3) return bm;
            // For "L:" codes of 11 or more characters, the prefix is removed and the first ten
            // remaining characters are kept. Shorter "L:" codes fall through to the length rules
            // below, prefix included.
            if (bm.StartsWith("L:") && bm.Length >= 11)
            {
                if (bm.StartsWith("L:"))
                    return bm.Replace("L:", "").Left(10);
                return bm.Replace("L:", "").Left(9);
            }
            if (bm.StartsWith("L2:"))
                return bm.Length < 10 ? bm : bm.Left(10);
            // Plain codes of nine or more characters keep their first nine, so "010101001002"
            // becomes "010101001".
            if (bm.Length >= 9) return bm.Left(9);
            return DataValidator.IsNumber(bm.Right(3)) ? bm.Left(bm.Length - 3) : bm;
        }

        /// <summary>
        /// 编号比较
        /// </summary>
        /// <param name="bm1"></param>
        /// <param name="bm2"></param>
        /// <returns></returns>
        public static bool SameYbm(string bm1, string bm2)
        {
            // Codes that differ only in their sequence suffix count as equal, for example
            // "010101001001" and "010101001002".
            return GetYbh(bm1) == GetYbh(bm2);
        }

        /// <summary>
        /// 获取编号及序号
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="ybm"></param>
        /// <param name="xh"></param>
        /// <returns></returns>
        public static bool DivQdbm(string bm, ref string ybm, ref int xh)
        {
            // On empty input the ref arguments are left as the caller passed them.
            if (string.IsNullOrEmpty(bm)) return false;
            ybm = GetYbh(bm);
            xh = GetXh(bm);
            return true;
        }

        /// <summary>
        /// 判断编码规则
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        public static bool JudgeYbm(string bm)
        {
            // bm must not be null, since StartsWith is called on it directly.
            if (bm.StartsWith("L:")) return bm.Length > 14;
            if (bm.StartsWith("L2:")) return bm.Length > 13;
            return bm.Length > 12;
        }

        /// <summary>
        /// 判定编号是否在某个范围（格式为 “开始项~结束项”或项1，项2，项3）
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="startBh"></param>
        /// <param name="endBh"></param>
        /// <returns></returns>
        public static bool BmInRange(string bh, string startBh, string endBh)
        {
            // Both ends are inclusive and compared ordinally by character code. With start "0401"
            // and end "0402", "040101" is inside, but "040201" sorts after "0402" and is outside.
            if (string.CompareOrdinal(bh, startBh) == 0) return true;
            if (string.CompareOrdinal(bh, startBh) > 0 && string.CompareOrdinal(bh, endBh) < 0) return true;
            return string.CompareOrdinal(bh, endBh) == 0;
        }

        /// <summary>
        /// 判定编号是否在某个范围（格式为 “开始项~结束项”或项1，项2，项3）
        /// </summary>
        /// <param name="bh"></param>
        /// <param name="rangeStr"></param>
        /// <returns></returns>
        public static bool BmInRange(string bh, string rangeStr)
        {
            if (string.IsNullOrEmpty(bh)) return false;
            if (string.IsNullOrEmpty(rangeStr)) return false;
            if (bh == rangeStr) return true;
            System.Func<string, bool> func = item =>
            {
                // Items are not trimmed, so a space after a comma becomes part of the item. An
                // item containing more than one tilde never matches.
                if (!item.Contains("~")) return bh == item;
                string[] a = item.Split('~');
                if (a.Length != 2) return false;
                return BmInRange(bh, a[0], a[1]);
            };
            // Splitting uses the ASCII comma only, and a single matching item is enough.
            return rangeStr.Split(',').Any(item => func.Invoke(item));
        }
    }
}
