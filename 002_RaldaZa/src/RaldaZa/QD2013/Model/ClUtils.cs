/*
 * Maps raw category labels, unit names and numeric code strings onto a small fixed set of category
 * labels, and answers yes/no tests about them. Every method is static and keeps no state of its
 * own. IsBcpLb and GetRgClJxLb also read the current province from AppSetting, so the same input
 * can give different results under different settings. Each result is either the input unchanged,
 * an empty string, or one of the literal labels below; the methods write these labels out rather
 * than using the constants.
 */
namespace RaldaZa.QD2013.Model
{
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.QDCommon;
    using System;

    /// <summary>
    ///材料类型
    /// </summary>
    public static class ClUtils
    {
        public const string ClClLb = "材料";
        public const string RgClLb = "人工";
        public const string JxClLb = "机械";
        public const string SbClLb = "设备";
        public const string ZcClLb = "主材";
        public const string JjClLb = "基价";
        public const string FcClLb = "辅材";
        public const string QtClLb = "其他";
        /// <summary>
        /// Holds the same text as ClClLb, so comparing against either constant matches the same
        /// label.
        /// </summary>
        public const string EmptyClLb = "材料";
        public const string ClJjClLb = "计价材料";
        public const string ClWjjClLb = "未计价材料";

        public static bool IsSpTon(string lb)
        {
            return (!lb.IsEmpty() && (lb.Equals("850800") || lb.Equals("850810")));
        }

        public static bool IsJjclLb(string lb)
        {
            if (lb.IsEmpty())
            {
                return false;
            }
            return ((lb.Equals("主材") || lb.Equals("850800")) || (lb.Equals("850810") || lb.Equals("材料"))) || lb.Equals("计价材料");
        }

        public static bool IsJJ(string cc)
        {
            // Throws on a null cc because Contains is called without an empty check.
            return cc.Contains("定");
        }

        public static bool IsBcpLb(string lb, string mc)
        {
            if (lb.IsEmpty())
            {
                return false;
            }
            if ((((lb.Equals("850400") || lb.Equals("850800")) || (lb.Equals("850810") || lb.Equals("850100"))) || ((lb.Equals("850900") || lb.Equals("预算价")) || (lb.Equals("850200") || lb.Equals("850210")))))
            {
                return true;
            }
            // The code list above applies in any province. Past this point only "山东省" can still
            // return true, and only when lb is "主材" and mc contains "税".
            if (AppSetting.CurProvince != "山东省")
            {
                return false;
            }
            if (!lb.Equals("主材"))
            {
                return false;
            }
            return mc.Contains("税");
        }

        public static bool IsTonOrSjMc(string mc)
        {
            if (mc.IsEmpty())
            {
                return false;
            }
            if (!mc.Contains("预算价") && !mc.Contains("市场价") && !mc.Contains("税"))
            {
                return mc.Contains("信息价");
            }
            return true;
        }

        public static string GetRgClJxLb(string lb, string ybh = "")
        {
            if (lb.IsEmpty())
            {
                return "材料";
            }
            if (lb.Equals("人工") || lb.Equals("机械"))
            {
                return lb;
            }
            // In Henan, codes "1" to "6" keep lb as given. For example, lb "设备" with ybh "3"
            // returns "设备", while in other provinces it returns "材料".
            if (AppSetting.IsHeNanSheng() && !ybh.IsEmpty())
            {
                if ((((ybh == "1") || (ybh == "3")) || ((ybh == "4") || (ybh == "2"))) || ((ybh == "5") || (ybh == "6")))
                {
                    return lb;
                }
            }
            // In Sichuan, ybh "S" returns an empty string instead of a label, and callers must be
            // able to handle that.
            if (AppSetting.IsSiChuanSheng() && (ybh == "S"))
            {
                return "";
            }
            return "材料";
        }

        public static string GetClLbByDw(string dw, string deflb = "材料")
        {
            if (dw.IsEmpty())
            {
                return deflb;
            }
            if (dw == "台班")
            {
                return "机械";
            }
            if (dw == "工日")
            {
                return "人工";
            }
            // Only an empty dw falls back to deflb. Any other unknown unit returns "材料", so dw "m"
            // with deflb "主材" still gives "材料".
            return "材料";
        }

        public static string GetRgClJxSbLb(string lb)
        {
            if (lb.IsEmpty())
            {
                return "材料";
            }
            if ((lb.Equals("人工") || lb.Equals("机械")) || lb.Equals("设备"))
            {
                return lb;
            }
            return "材料";
        }

        public static string GetRgClJxSbZcLb(string lb)
        {
            if (lb.IsEmpty())
            {
                return "材料";
            }
            // Works like GetRgClJxSbLb but also keeps "主材"; every other value collapses to "材料".
            if ((!lb.Equals("人工") && !lb.Equals("机械")) && (!lb.Equals("设备") && !lb.Equals("主材")))
            {
                return "材料";
            }
            return lb;
        }

        public static string DzGyfs2Gyfs(string gyfs)
        {
            if (gyfs != null)
            {
                // Both characters must appear: "定调" gives "调", while "定" alone or a null input
                // gives "".
                if (gyfs.Contains("定") && gyfs.Contains("调"))
                {
                    return "调";
                }
            }
            return "";
        }

        public static string DzClLb2Cllb(string cllb, string clmc)
        {
            if (cllb == null)
            {
                return "";
            }
            if (cllb.Equals("850200"))
            {
                // On this branch clmc must not be null. The checks run in order, so a name
                // containing both codes and "基价" maps to "850800".
                if (clmc.Contains("850800") && clmc.Contains("基价"))
                {
                    return "850800";
                }
                if (clmc.Contains("850810") && clmc.Contains("调价"))
                {
                    return "850810";
                }
                return "850400";
            }
            if (cllb.Equals("850100"))
            {
                return "机械";
            }
            // All other codes, including labels that are already plain text, pass through
            // unchanged.
            return cllb;
        }
    }
}
