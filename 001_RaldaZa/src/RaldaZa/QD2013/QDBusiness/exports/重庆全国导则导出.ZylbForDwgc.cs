/*
 * Turns a text category label into the numeric code string used by this export. It runs two
 * exact-match lookups in turn and falls back to an empty string when neither knows the label.
 */
namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        /// <summary>
        /// Matching is exact and ordinal, so case and surrounding whitespace count, and a null
        /// label matches no case and yields "". The result is text rather than a number, so callers
        /// must compare strings.
        /// </summary>
        public string ResetZylbForDwgc(string zylbForDw)
        {
            // The first table holds the cost-component and report labels, and a hit returns at
            // once. For example, "人工" gives "1" and "单价" gives "7160".
            switch (zylbForDw)
            {
                case "人工": return "1";
                case "材料": return "2";
                case "机械": return "3";
                case "设备": return "4";
                case "仪器仪表": return "5";
                case "建筑工程费": return "10";
                case "安装工程费": return "20";
                case "室外工程费": return "30";
                case "冬雨期施工": return "80";
                case "建安费合计": return "100";
                case "土地费": return "110";
                case "措施费": return "120";
                case "其他费": return "130";
                case "直接费": return "1000";
                case "企业管理费": return "1010";
                case "土建直接费": return "1100";
                case "土建企业管理费": return "1110";
                case "建工直接费": return "1200";
                case "建工企业管理费": return "1210";
                case "装饰直接费": return "1300";
                case "装饰企业管理费": return "1310";
                case "采暖卫生直接费": return "1400";
                case "采暖卫生企业管理费": return "1410";
                case "电气照明直接费": return "1500";
                case "电气照明企业管理费": return "1510";
                case "通风空调直接费": return "1600";
                case "通风空调企业管理费": return "1610";
                case "弱电直接费": return "1700";
                case "弱电企业管理费": return "1710";
                case "总说明": return "2000";
                case "单位工程说明": return "2010";
                case "人材机汇总": return "2020";
                case "发包人": return "3000";
                case "施工总承包人": return "3010";
                case "建设单位": return "3020";
                case "表头": return "4000";
                case "房修直接费用": return "3990";
                case "合计": return "5000";
                case "机械费": return "5010";
                case "人工费": return "5020";
                case "制表页": return "5030";
                case "占比": return "5040";
                case "材料费": return "5050";
                case "甲材": return "5060";
                case "甲设": return "5070";
                case "税金及附加": return "5080";
                case "装饰企业管理费占比": return "5090";
                case "暂估材料": return "5100";
                case "经常费": return "5110";
                // This key ends with a space, so only input that carries that same trailing space
                // matches it.
                case "建工直接费中人工费(折为) ": return "5120";
                case "单位建筑工程费": return "7100";
                case "单位安装工程费": return "7110";
                case "单位室外工程费": return "7120";
                case "一类费用": return "7130";
                case "二类费用": return "7140";
                case "合价": return "7150";
                case "单价": return "7160"; 
            }

            // Reached only when the first table found nothing. Its keys don't overlap the ones
            // above, so the order doesn't change any result: "建筑工程" gives "11" here, while "建筑工程费"
            // is caught above and gives "10".
            switch (zylbForDw)
                    {
                        case "建筑工程": return "11";
                        case "安装工程": return "21";
                        case "房屋修缮工程": return "40";
                        case "消耗量人工": return "32";
                        case "消耗量材料": return "42";
                        case "消耗量机械": return "52";
                        case "消耗量设备": return "62";
                        case "拆除工程": return "43";
                    }
            // A label found in neither table, including an empty string, returns "" instead of
            // throwing.
            return "";
        } 
    }
}
