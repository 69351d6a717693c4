/*
 * Maps fee, project and tax-mode values to the labels and integer codes used in the export. Each
 * helper is an independent lookup that reads only its argument and shares no state with the
 * others. The string switches fall back to a default, so an unmatched name, null included, yields
 * a code rather than an error. One helper turns a dotted numeric code into a letter-prefixed one.
 */
using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        public string ConvertPayTaxModeToStr(RaldaZa.QD2013.Model.GcPayTaxMode gcPayTaxMode)
        {
            string result;

            // Any mode other than jy gets the general-tax label.
            if (gcPayTaxMode == GcPayTaxMode.jy)
            {
                result = "简易计税";
            }

            else
            {
                result = "一般计税";
            }

            return result;
        }

        // 根据单位工程名称取工程类别
        private int GetUnitProjectType(string projectName)
        {
            // Names must match exactly, with no trimming or case folding. Any other name, null
            // included, gets 4.
            switch (projectName)
            {
                case "装饰装修工程":
                    return 3;
                case "安装工程":
                case "安装工程费":
                case "机电安装工程费":
                case "安装工程包工不包料":
                    return 2;
                case "市政工程":
                    return 1;
                default:
                    return 4;
            }
        }

        // 项目定额管理费
        private string GetQuotaManagementFee(FyItem item)
        {
            // A non-empty formula result expression takes precedence over the plain fee. The plain
            // fee is returned as is and may itself be null or empty. item must not be null.
            if (!string.IsNullOrEmpty(item.定额管理费公式计算结果表达式))
            {
                return item.定额管理费公式计算结果表达式;
            }
            else
            {
                return item.定额管理费;
            }
        }


        private string ConvertNumberToLetterCode(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return "";
            }

            // The code is split on dots, and the segments after the first are appended without
            // separators. For example, "1.2.3" gives "A23".
            string[] rl = code.Split('.');
            string cb;
            int n;

            // If the first segment is not an integer, such as "x.1", the result is an empty
            // string.
            if (int.TryParse(rl[0], out n))
            {
                // Adding 64 maps 1 to 'A' and 26 to 'Z'. Other values give whatever character has
                // that code.
                cb = ((char)(n + 64)).ToString();

                for (int i = 1; i < rl.Length; i++)
                {
                    cb = cb + rl[i];
                }

                return cb;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 定规费类别代码
        /// </summary>
        private int GetFeeCategoryCode(string feeName)
        {
            // Unmatched names fall to 1800, which is the same code one named case returns.
            switch (feeName)
            {
                case "工程优良创建增加费":
                case "滑坡处理费":
                    return 1300;
                case "住宅工程质量潜在缺陷保险费":
                case "建设工程质量监督费":
                    return 1;
                case "“施工现场排水沟、集水井费用":
                    return 900;
                case "重庆市建设工程招标代理服务费":
                    return 1100;
                case "封山育林费":
                    return 1200;
                case "直辖市建设行政主管部门":
                    return 1800;
                case "“工程建设服务代表费":
                    return 800;
                case "工程建设服务代表费":
                    return 1204;
                default:
                    return 1800;
            }


        }


        /// <summary>
        /// 根据单位工程类别计算父节点类型
        /// </summary>
        private int GetParentNodeType(string projectName)
        {
            // The default returns 120201, the same code as the first case, so unknown names cannot
            // be told apart from that one.
            switch (projectName)
            {
                case "室内外通风空调工程":
                    return 120201;
                case "工程建设服务代表费":
                    return 1204;
                case "室外、深基坑、隧道工程费":
                    return 10041;
                case "室内外电气照明工程":
                    return 1206;
                default:
                    return 120201;
            }
        }



        /// <summary>
        /// 发包阶段费用金额导表类型
        /// </summary>
        private int GetContractStageFeeType(string feeName)
        {
            // Unmatched names return 9002, which two named cases also return.
            switch (feeName)
            {
                case "“工程建设服务代表费":
                    return 800;
                case "“施工现场排水沟、集水井费用":
                    return 900;
                case "封山育林费":
                    return 9001;
                case "“滑坡处理费":
                    return 9002;
                case "“指定桩桩头费":
                    return 9003;
                case "室外、深基坑、隧道工程费":
                    return 9002;
                default:
                    return 9002;
            }
        }
    }
}
