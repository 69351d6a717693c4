/*
 * Static helpers that split, convert and describe material and price-information codes by their
 * length and character positions. Codes of 27 or more characters hold a 15-character info part
 * followed by a 12-character material part, 15-character codes end in a three-digit sequence, and
 * '-' separates a base code from its sequence. GetYbh and GetXh parse these forms, and most other
 * methods build on them. Lookup tables for code conversion and a level configuration are loaded
 * from files under the current province's configuration on first use, then cached in static
 * fields. InfoBhDesc sends 20-, 21- and 22-character info codes to separate describers that
 * combine fixed lookups, province checks and date fields.
 */
using RaldaZa.Framework;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 材料编码相关工具方法
    /// </summary>
    public static class ClBmUtils
    {
        #region 材料编码/定额编码相关工具方法

        /// <summary>
        /// Backing field for FjClbm2BmHelper. It stays null until that property is first read,
        /// which loads the table from the province config file and keeps it for all later calls.
        /// </summary>
        private static FjClbmDyHelper _fjClbmHelper;
        /// <summary>
        /// 辅建编码-->材料编码对照表辅助类
        /// </summary>
        public static FjClbmDyHelper FjClbm2BmHelper => _fjClbmHelper ??
            (_fjClbmHelper = new FjClbmDyHelper(QDCommon.QdPath.GetCurProvinceConfigFile("辅建定额-材料对应表.txt")));

        /// <summary>
        /// Backing field for the reverse table used by Clbm2FjBm. It is filled on the first read of
        /// Clbm2FjBmHelper from its own file, so the two directions are loaded and cached
        /// independently.
        /// </summary>
        private static FjClbmDyHelper _clbmFjHelper;
        /// <summary>
        /// 材料编码-->辅建编码对照表辅助类
        /// </summary>
        public static FjClbmDyHelper Clbm2FjBmHelper => _clbmFjHelper ??
            (_clbmFjHelper = new FjClbmDyHelper(QDCommon.QdPath.GetCurProvinceConfigFile("辅建定额-材料对应表_倒.txt")));

        /// <summary>
        /// Cached conversion helper; it stays null until ClBm12To15BmHelper is first read.
        /// </summary>
        private static ClBmCodeHelper _clBm12To15BmHelper;
        /// <summary>
        /// Loads the code-rule table from the current province's config on first access and returns
        /// the same instance afterwards. ToNewBm depends on it for every non-empty code that is not
        /// 8 characters long.
        /// </summary>
        public static ClBmCodeHelper ClBm12To15BmHelper => _clBm12To15BmHelper ??
            (_clBm12To15BmHelper = new ClBmCodeHelper(QDCommon.QdPath.GetCurProvinceConfigFile("人材机编码规则对照表.txt")));

        /// <summary>
        /// Cached instance, created with no file argument on the first read of YlMmBmHelper.
        /// </summary>
        private static YlMmBmHelper _yMmBmHelper;
        /// <summary>
        /// 旧的玻璃马赛克编码帮助类
        /// </summary>
        public static YlMmBmHelper YlMmBmHelper => _yMmBmHelper ?? (_yMmBmHelper = new YlMmBmHelper());

        /// <summary>
        /// 默认的其它机械清单编码
        /// </summary>
        public static string DefQtJxBh = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174468);

        /// <summary>
        /// 默认的其它人工清单编码
        /// </summary>
        public static string DefQtRgBh = "";

        /// <summary>
        /// 默认的其它材料清单编码
        /// </summary>
        public static string DefQtClBh = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174488);


        /// <summary>
        /// 获取定额编码中标识材料信息的部分（前15位）
        /// </summary>
        /// <param name="bh"></param>
        /// <returns></returns>
        public static string GetInfoBh(string bh)
        {
            // Only codes of at least 27 characters carry the 15-character info prefix. A
            // 27-character code yields its first 15 characters, the same value DivCxClBm puts in
            // clinfobh, while a 15-character code yields an empty string.
            if (!string.IsNullOrEmpty(bh) && bh.Length >= 27)
                return bh.Substring(0, 15);
            return string.Empty;
        }

        /// <summary>
        /// 将编码转换为新规则编码，8位编码原样返回
        /// </summary>
        public static string ToNewBm(string bh)
        {
            // Null or empty input returns an empty string without touching the lazily loaded
            // helper.
            if (!string.IsNullOrEmpty(bh))
            {
                // 8-character codes are returned as they are and bypass the rule table.
                if (bh.Length == 8)
                    return bh;
                // Any '-' suffix is stripped with GetYbh before conversion, so only the base code
                // is passed to ToBm2.
                return ClBm12To15BmHelper.ToBm2(GetYbh(bh));
            }
            return string.Empty;
        }

        /// <summary>
        /// 材料编码-->辅建编码
        /// </summary>
        /// <param name="clbh"></param>
        /// <returns></returns>
        public static string Clbm2FjBm(string clbh)
        {
            string clbhost;
            int num;
            string result = null;
            // The lookup key is the base code: the part before the first '-', or the whole input
            // when there is no '-'.
            clbhost = GetYbh(clbh);
            // The sequence is read from the original input, so a 15-character code with no '-'
            // still supplies its last three digits.
            num = GetXh(clbh);
            // A code missing from the reverse table leaves result null or empty, which also
            // suppresses the suffix below.
            result = Clbm2FjBmHelper.GetBm(clbhost);
            // Only inputs longer than 12 characters get the sequence appended. A 9-character base
            // with a '-5' suffix is 11 characters long, so it returns the bare table value.
            if (clbh.Length > 12)
            {
                // The sequence is padded to three digits: sequence 7 becomes "007", so a found
                // value "X" becomes "X007".
                if (!string.IsNullOrEmpty(result))
                    result = result + num.ToString().PadLeft(3, '0');
            }
            return result;

        }

        /// <summary>
        /// 辅建编码-->材料编码
        /// </summary>
        /// <param name="clbh"></param>
        /// <returns></returns>
        public static string FjBm2ClBm(string clbh)
        {
            string clbhost;
            int num;
            string result = null;
            // Same steps as Clbm2FjBm, but the lookup runs against the forward table held by
            // FjClbm2BmHelper.
            clbhost = GetYbh(clbh);
            num = GetXh(clbh);
            result = FjClbm2BmHelper.GetBm(clbhost);
            // The suffix rule matches Clbm2FjBm: the input must be longer than 12 characters and
            // the lookup must return a non-empty value. Sequence 12 appends "012".
            if (clbh.Length > 12)
            {
                if (!string.IsNullOrEmpty(result))
                    result = result + num.ToString().PadLeft(3, '0');
            }
            return result;
        }

        /// <summary>
        /// 是否为带序号的材料编码
        /// </summary>
        public static bool IsGcClBm(string bm) => GetXh(bm) > 0;

        /// <summary>
        /// 获取材料编码中材料的序号
        /// </summary>
        /// <param name="bm">材料编码或材料前九位编码</param>
        /// <returns></returns>
        public static int GetXh(string bm)
        {
            // Null or empty input has sequence 0, so IsGcClBm treats it as a code without a
            // sequence.
            if (string.IsNullOrEmpty(bm))
                return 0;
            // When the fixed marker string occurs, the code is split on '-' and the piece after
            // the first '-' is parsed as the sequence.
            if (bm.Contains(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(46940)))
            {
                var arr = bm.Split('-');
                if (arr.Any())
                    return arr[1].ToInt();
            }
            // Without the marker, only 15-character codes and codes of 27 or more characters carry
            // a sequence, in their last three characters. A 15-character code ending in "012"
            // gives 12.
            if (bm.Length == 15)
                return bm.Right(3).ToInt();
            // For long combined codes, the last three characters belong to the 12-character
            // material part that starts at index 15.
            if (bm.Length >= 27)
                return bm.Right(3).ToInt();
            // Any other length, such as a plain 8- or 12-character code, has no sequence.
            return 0;
        }

        /// <summary>
        /// 获取材料编码的原始编码，一般指前9位
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        public static string GetYbh(string bm)
        {
            // Null or empty input gives an empty string, which SameYbm uses to reject the
            // comparison.
            if (string.IsNullOrEmpty(bm))
                return string.Empty;
            // Only the text before the first '-' is kept, so "ABC-12" gives "ABC". A code without
            // '-' is returned unchanged, even a 15- or 27-character form with a trailing sequence.
            if (bm.Contains('-'))
                return bm.Split('-')[0];
            else
                return bm;
        }

        /// <summary>
        /// 两个材料编码对应的原始材料编码是否相等
        /// </summary>
        public static bool SameYbm(string bm1, string bm2)
        {
            // If either base code is empty the result is false, so two null or empty codes never
            // count as the same material.
            if (string.IsNullOrEmpty(GetYbh(bm1)) || string.IsNullOrEmpty(GetYbh(bm2)))
                return false;
            // Codes that differ only after the '-' compare equal; "ABC-1" and "ABC-2" share the
            // base "ABC".
            return GetYbh(bm1) == GetYbh(bm2);
        }

        /// <summary>
        /// 将材料编码拆分为前9为原始编码与后面的序号
        /// </summary>
        /// <param name="bm"></param>
        /// <param name="ybm"></param>
        /// <param name="xh"></param>
        /// <returns></returns>
        public static bool DivClbm(string bm, ref string ybm, ref int xh)
        {
            // On null or empty input the method returns false and leaves both ref arguments as the
            // caller passed them.
            if (string.IsNullOrEmpty(bm))
                return false;
            else
                ybm = GetYbh(bm);
            // The sequence comes from the full input, not from ybm, so the length-based sequences
            // of 15- or 27-character codes are still found.
            xh = GetXh(bm);
            return true;
        }
        #endregion

        #region 材料清单编码处理

        /// <summary>
        /// Cached level configuration; it stays null until BhConfig is first read, then is reused
        /// by every call of GetCustomClbh.
        /// </summary>
        private static GljBhConfig _bhConfig;

        /// <summary>
        /// 管理级别配置信息
        /// </summary>
        public static GljBhConfig BhConfig =>
            _bhConfig ??
            (_bhConfig = new GljBhConfig(System.IO.Path.Combine(QDCommon.QdPath.GetCurrentProvincePath(), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172596))));

        /// <summary>
        /// 判断 量价数据编辑器 中系统定义的集换及其它清单编码
        /// </summary>
        /// <param name="clLx"></param>
        /// <returns></returns>
        public static string GetCustomClbh(CustomClLx clLx)
        {
            // Maps the custom type to the matching code read from the level configuration. The
            // first access to BhConfig loads the file.
            switch (clLx)
            {
                case CustomClLx.QtJx:
                    return BhConfig.QtJxBh;
                case CustomClLx.QtRg:
                    return BhConfig.QtRgBh;
                // Any member of CustomClLx other than QtJx and QtRg gets the material code.
                default:
                    return BhConfig.QtClBh;
            }
        }

        public static bool IsSameClBh(string bh1, string bh2)
        {
            // Unlike plain ==, two null or empty codes are not considered the same.
            return !string.IsNullOrEmpty(bh1) && !string.IsNullOrEmpty(bh2) && bh1 == bh2;
        }

        public static string GetBhOfTop12(string bh)
        {
            // Codes shorter than 12 characters give null rather than an empty string, so callers
            // have to check for null.
            if (bh.Length < 12)
                return null;
            // A 15-character code loses its last three characters here.
            return bh.Substring(0, 12);
        }

        public static string GetGcClbh(string bh)
        {
            // Returns the base code before the first '-', exactly as GetYbh does.
            return GetYbh(bh);
        }
        /// <summary>
        /// 获取材料编码的末位序号
        /// </summary>
        public static int GetClBhLastThreeNum(string bh)
        {
            // Follows GetXh's length rules without its separator branch. Codes of exactly 15
            // characters, or 27 and more, yield their last three digits; lengths 16 to 26 and
            // under 15 give 0.
            if (bh.Length != 15 && bh.Length < 27)
                return 0;
            return bh.Right(3).ToInt();
        }

        /// <summary>
        /// 分离辅建定额清单编码与材料编码
        /// </summary>
        public static void DivCxClBm(string bh, out string clbh, out string clinfobh)
        {
            // clinfobh starts empty and is set only for long combined codes.
            clinfobh = "";
            if (string.IsNullOrEmpty(bh))
            {
                // Null or empty input yields two empty strings.
                clbh = "";
            }
            else if (bh.Length >= 27)
            {
                // For 27 or more characters, the material code is the 12 characters starting at
                // index 15 and the info part is the first 15. A 30-character input keeps
                // characters 15 to 26 as clbh and drops the last three.
                clbh = bh.Substring(15, 12);
                clinfobh = bh.Left(15);
            }
            else
            {
                // Shorter codes carry no info part; only the base code before any '-' is returned.
                clbh = GetYbh(bh);
            }
        }

        /// <Summary>
        /// 获取定额编码去除分隔部分后的8位编码，不足8位时左侧补0
        /// </Summary>
        public static string GetGcClbhByDeBh(string debh)
        {
            // Null returns an empty string, while an empty string falls through and is padded to
            // eight zeros.
            if (debh == null)
                return "";
            // Every occurrence of the fixed marker string is removed before the length is checked.
            string bm = debh.Replace(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(46940), "");

            // Longer results are cut to their first 8 characters and shorter ones are left-padded
            // with '0', so "123" becomes "00000123".
            if (bm.Length > 8)
                return string.Format(bm.Left(8));
            else
                return string.Format(bm.PadLeft(8, '0'));
        }

        /// <summary>
        /// 获取材料分类描述
        /// </summary>
        public static string GetMaterialCC(IXxClInfo item)
        {
            // A fixed category value in LB returns a fixed description and takes precedence over
            // the code checks below.
            if (item.LB == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2658))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172622);
            // A code that contains both fixed substrings gets its own fixed description.
            if (item.BH != null && item.BH.Contains(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(46940))
                && item.BH.Contains(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172634)))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(169234);
            // All other items are described from their info code, which InfoBhDesc handles
            // according to its length.
            return InfoBhDesc(item.CLINFOBH);
        }

        ///<Summary>
        /// 获取材料分类描述
        /// </summary>
        public static string GetMaterialCC(IMaterialData item)
        {
            // Same three-step decision as the IXxClInfo overload, applied to IMaterialData items.
            if (item.LB == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2658))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172622);
            else if (item.BH != null && item.BH.Contains(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(46940))
                && item.BH.Contains(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172634)))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(169234);
            return InfoBhDesc(item.CLINFOBH);
        }

        /// <summary>
        /// 获取21位信息价编码的描述
        /// </summary>
        private static string GetInfoBh21Desc(string infobh)
        {
            // The first four characters form the region part and characters 4 to 9 the period
            // part. Both names are looked up before any branch, although only the final default
            // format uses them.
            string lbBm = infobh.Substring(0, 4);
            string xlBm = infobh.Substring(4, 6);
            string lbMc = InfoPriceCodes.RegionPeriodNames.GetRegionName(lbBm);
            string xlMc = InfoPriceCodes.RegionPeriodNames.GetPeriodName(xlBm);
            // Province-specific exact codes are checked first, so they take precedence over
            // CustomClCc and the general formats below. One code appears under two provinces and
            // returns the same text in both.
            if (AppSetting.CurProvince == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162430))
            {
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172642))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172688);
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172714))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172760);
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172786))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172832);
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172858))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172904);
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172916))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172962);
            }
            else if (AppSetting.IsBeiJingShi())
            {
                // This set of exact codes is checked only when AppSetting.IsBeiJingShi() is true
                // and the first province test failed.
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172974))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173020);
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173032))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173078);
            }
            else if (AppSetting.CurProvince == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155054))
            {
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172916))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(172962);
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173122))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173168);
                if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173212))
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173258);
            }
            // Codes registered in CustomClCc are checked next. Only 21-character codes get this
            // lookup; GetInfoBh22Desc has no such step.
            if (CustomClCc.BhExists(infobh))
                return (string)CustomClCc.GetCc(infobh);
            // When the region part equals a fixed value, characters 4 and 5 are compared as text
            // with a fixed threshold to choose one of two format strings, each filled with those
            // two characters.
            if (lbBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173304))
            {
                string nf = infobh.Substring(4, 2);
                if (string.Compare(nf, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173316)) >= 0)
                    return string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173338), nf);
                return string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173324), nf);
            }
            // Default case: a format string filled with the period name first and the region name
            // second.
            return string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(13466), xlMc, lbMc);
        }

        /// <summary>
        /// 获取22位信息价编码的描述
        /// </summary>
        private static string GetInfoBh22Desc(string infobh)
        {
            // Same region and period split as in the 21-character describer.
            string lbBm = infobh.Substring(0, 4);
            string xlBm = infobh.Substring(4, 6);
            string lbMc = InfoPriceCodes.RegionPeriodNames.GetRegionName(lbBm);
            string xlMc = InfoPriceCodes.RegionPeriodNames.GetPeriodName(xlBm);
            // This exact code has a fixed description whatever the current province.
            if (infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173360))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173408);
            // Two further codes share a fixed description, but only when one specific province is
            // current.
            if ((infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173450)
                || infobh == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173498))
                && AppSetting.CurProvince == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(155044))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173546);
            // Same threshold rule on characters 4 and 5 as in GetInfoBh21Desc.
            if (lbBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173304))
            {
                string nf = infobh.Substring(4, 2);
                if (string.Compare(nf, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173316)) >= 0)
                    return string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173338), nf);
                return string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173324), nf);
            }
            return string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(13466), xlMc, lbMc);
        }

        /// <summary>
        /// 获取信息价编码的描述
        /// </summary>
        public static string InfoBhDesc(string infobh)
        {
            // Null or empty info codes get the same fixed fallback text as unsupported lengths at
            // the end.
            if (string.IsNullOrEmpty(infobh))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173580);
            // Codes are routed by exact length. The describers read fixed positions up to index 9,
            // which each of these lengths covers.
            if (infobh.Length == 20)
                return GetInfoBh20Desc(infobh);
            if (infobh.Length == 21)
                return GetInfoBh21Desc(infobh);
            if (infobh.Length == 22)
                return GetInfoBh22Desc(infobh);
            // Any other length, such as 15 or 23 characters, returns the fallback text.
            return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173580);
        }

        /// <summary>
        /// 获取20位信息价编码的描述（大类、小类及时间）
        /// </summary>
        private static string GetInfoBh20Desc(string infobh)
        {
            // The first two characters select a major class and the next two a minor class. A pair
            // found in the table below adds one fixed text.
            string dlBm = infobh.Substring(0, 2);
            string xlBm = infobh.Substring(2, 2);
            string desc = string.Empty;
            // Only the first matching major class, and within it the first matching minor class,
            // contributes, so desc holds at most one table entry.
            if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174234);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174226);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174218);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8660))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174242);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174210);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174202);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174192);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174184);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174176);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173652);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174152);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174144);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174136);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8660))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174160);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174128);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(163222))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174168);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174120);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174112);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174104);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174096);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173644);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174088);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174080);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174072);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174064);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174056);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174048);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174040);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8660))
            {
                // This major class recognizes a single minor class; any other minor code leaves
                // desc empty.
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174250);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174014);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174006);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173998);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8660))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174022);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173990);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(163222))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174030);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173982);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173974);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173966);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173958);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173628);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173950);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173942);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173934);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173926);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173918);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173910);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173902);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173892);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173620);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
            {
                // In this class the minor codes are tested in a different order than in the
                // others; each still adds a single fixed text.
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173612);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173864);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173872);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173882);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173848);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173840);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173832);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8660))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173856);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173824);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173816);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173808);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173800);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173792);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173604);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173750);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173760);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173768);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173776);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173784);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173734);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173726);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173718);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8660))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173742);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173710);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173702);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173694);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173686);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173678);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173588);
            }
            else if (dlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(9370))
            {
                if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162504))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173652);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162496))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173644);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162488))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173636);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(8660))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173660);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162480))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173628);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162472))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173620);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162464))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173612);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162456))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173604);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162448))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173596);
                else if (xlBm == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(162440))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173588);
            }

            // An unknown class pair leaves desc empty, and the fallback text is returned without
            // reading the date fields.
            if (string.IsNullOrEmpty(desc))
                return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(173580);

            // Characters 4-5, 6-7 and 8-9 hold year, month and day as two-digit text.
            string yearStr = infobh.Substring(4, 2);
            string monthStr = infobh.Substring(6, 2);
            string dayStr = infobh.Substring(8, 2);
            int year, month, day;
            // A failed parse leaves month or day at 0, which steers the branches below.
            int.TryParse(monthStr, out month);
            int.TryParse(dayStr, out day);
            // The year is read as an offset from 2000, so "18" adds 2018 through a format string.
            // An unparsable year adds nothing.
            if (int.TryParse(yearStr, out year))
                desc += string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174258), 2000 + year);

            // A fixed month text combined with a positive day uses a day-only format; this is
            // checked before the numeric month range.
            if (monthStr == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(9370) && day > 0)
            {
                desc += string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174270), day);
            }
            else if (month > 0 && month <= 12)
            {
                // Day 0 means the whole month: month "03" with day "00" appends the month-only
                // format with 3. Days 1 to 31 append a month-and-day format.
                if (day == 0)
                    desc += string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174284), month);
                else if (day > 0 && day <= 31)
                    desc += string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174296), month, day);
                else
                {
                    // Days 41 to 43 select three extra month-based formats. Any other day above 31
                    // adds nothing after the year.
                    switch (day)
                    {
                        case 41:
                            desc += string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174316), month);
                            break;
                        case 42:
                            desc += string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174332), month);
                            break;
                        case 43:
                            desc += string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174348), month);
                            break;
                    }
                }
            }
            else
            {
                // A month outside 1 to 12, including an unparsable one, is handled here. The month
                // and day characters are matched as one four-character string against a fixed
                // list, and no match adds nothing.
                string period = monthStr + dayStr;
                if (period == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(76112))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(5904);
                else if (period == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174364))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(5916);
                else if (period == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159084))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(5928);
                else if (period == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(159106))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(5940);
                else if (period == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174376))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174400);
                else if (period == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174388))
                    desc += sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174410);
            }
            // The result is the class text followed by whichever year and period parts applied.
            return desc;
        }
        #endregion

        #region 通用工具方法

        /// <summary>
        /// 判断给定的编码是否在起止编码之间（含起止编码）
        /// </summary>
        public static bool BmInRange(string bh, string startBh, string endBh)
        {
            // Inclusive ordinal comparison by character codes, not by numeric value. "011" lies
            // between "0101" and "0110" because it is greater than "0101" at index 2 and is a
            // prefix of "0110".
            return string.CompareOrdinal(bh, startBh) == 0 ||
                string.CompareOrdinal(bh, startBh) > 0 && string.CompareOrdinal(bh, endBh) < 0 ||
                string.CompareOrdinal(bh, endBh) == 0;
        }

        /// <summary>
        /// 判断给定的编码是否符合指定范围，如：1~3,4~6
        /// </summary>
        public static bool BmInRange(string bh, string rangeStr)
        {
            // A null or empty code or range text never matches.
            if (string.IsNullOrEmpty(bh))
                return false;
            if (string.IsNullOrEmpty(rangeStr))
                return false;
            // An exact match with the whole range text succeeds before any parsing, as when a
            // single code is given as the range.
            if (bh == rangeStr)
                return true;

            // Tests one range item: "a~b" is an inclusive ordinal range, and an item without '~'
            // must equal the code exactly.
            Func<string, bool> func = s =>
            {
                if (s.Contains("~"))
                {
                    var arr = s.Split('~');
                    // An item that does not split into exactly two pieces, such as "1~2~3",
                    // matches nothing.
                    if (arr.Length == 2)
                    {
                        return BmInRange(bh, arr[0], arr[1]);
                    }
                }
                else if (bh == s)
                    return true;
                return false;
            };
            // With commas, the code may fall in any item: "0105" matches "0101~0103,0105" through
            // the second item.
            if (rangeStr.Contains(","))
            {
                if (rangeStr.Split(',').Any(func))
                    return true;
                return false;
            }
            // Without commas, the whole text is treated as a single item.
            return func.Invoke(rangeStr);
        }

        /// <summary>
        /// 获取级别相关的经费编码
        /// </summary>
        /// <returns></returns>
        public static string GetJgbm(string jgbm, string clbh)
        {
            // Extracts a two-character level from the material code using a fixed regular
            // expression and a named group. The expression is rebuilt on every call.
            Func<string, string> getLevel = bh =>
            {
                var regex = new Regex(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(177604));
                // No match gives an empty level, so the result below shrinks to 20 characters.
                if (!regex.IsMatch(bh))
                    return "";
                // The group value is left-padded to two digits, so "3" becomes "03". Values of
                // three or more digits return a fixed string instead.
                string level = regex.Match(bh).Groups[sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(177628)].Value.PadLeft(2, '0');
                if (level.Length > 2)
                    return sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(9354);
                return level;
            };
            string result;
            //没有指定经费编码
            if (string.IsNullOrEmpty(jgbm))
                return "";
            result = jgbm;
            // The code changes only when clbh contains the fixed marker and jgbm is exactly 22
            // characters; otherwise jgbm is returned unchanged.
            if (!string.IsNullOrEmpty(clbh) && clbh.Contains(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(46940)) && result.Length == 22)
            {
                // The last two characters of the 22-character code are replaced with the level, so
                // level 3 turns the tail into "03".
                result = result.Left(20) + getLevel(clbh);
            }
            return result;
        }

        /// <summary>
        /// 获取清单编码序号
        /// </summary>
        /// <param name="bm"></param>
        /// <returns></returns>
        public static int GetClOrder(string bm)
        {
            // Only 8-character codes carry an order, taken from their last four characters:
            // "12340015" gives 15. Other lengths and empty input give 0.
            if (string.IsNullOrEmpty(bm))
                return 0;
            if (bm.Length == 8)
                return bm.Right(4).ToInt();
            return 0;
        }

        /// <summary>
        /// 获取材料分类编码
        /// </summary>
        public static string GetClLbBM(string bm)
        {
            // Null, empty or codes shorter than 4 characters give an empty string; otherwise the
            // first four characters are the category.
            if (string.IsNullOrEmpty(bm))
                return string.Empty;
            if (bm.Length < 4)
                return string.Empty;
            return bm.Left(4);
        }

        /// <summary>
        /// 是否是补充清单编码（属于其它清单编码，且第5位为1~9）
        /// </summary>
        public static bool IsBcClBh(string clbh)
        {
            // Relies on IsQtClBh for the prefix and null checks, so only codes already recognized
            // by that test reach the position check.
            if (!IsQtClBh(clbh))
                return false;
            // The fifth character must exist before it is read.
            if (clbh.Length < 5)
                return false;
            var c = clbh[4];
            // Index 4 must be a digit from 1 to 9; a '0' or a letter in that position makes the
            // result false.
            if (c < '1' || c > '9')
                return false;
            return true;
        }

        /// <summary>
        /// 是否是其它清单编码
        /// </summary>
        public static bool IsQtClBh(string clbh)
        {
            // Null or empty codes are never recognized.
            if (string.IsNullOrEmpty(clbh))
                return false;
            // Any of four fixed prefixes qualifies. The test looks only at the start of the code,
            // whatever its length.
            return clbh.StartsWith(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174420)) || clbh.StartsWith(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174432)) ||
                clbh.StartsWith(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174444)) || clbh.StartsWith(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(174456));
        }

        #endregion
    }
}
