/*
 * Turns a signing-role label from the source data into the shorter role title used by this export,
 * through a single string switch.
 */
using System;
using DevExpress.XtraSpreadsheet;
using DevExpress.Spreadsheet;
using DevExpress.SpreadsheetSource;
using DevExpress.Spreadsheet.Model;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using System.Drawing.Imaging;
using DevExpress.Office.Utils;
using DevExpress.XtraEditors;
using DevExpress.Pdf;
using System.Management;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so a label with extra spaces or different
        /// separators falls through to the empty result.
        /// </summary>
        private String GetDefineTypeText(String DefineType)
        {
            switch (DefineType)
            {
                case "项目经理/负责人/单位负责人": return "工程负责人";
                case "工程师/项目建筑师/设计师/技术负责人": return "审核";
                case "专业项目经理/单位技术负责人": return "技术负责人";
                case "拟稿人/编辑": return "拟稿人";
                case "设计人/项目电气工程师": return "专业负责人";
                case "工程编码": return "工程编码";
                // Every discipline-specific lead label maps to the same title, so the output no
                // longer shows which discipline a signer belonged to.
                case "暖通专业负责人": return "专业负责人";
                case "建筑专业负责人": return "专业负责人";
                case "结构专业负责人": return "专业负责人";
                case "室外专业负责人": return "专业负责人";
                case "热力专业负责人": return "专业负责人";
                case "给排水专业负责人": return "专业负责人";
                case "电气专业负责人": return "专业负责人";
                case "建筑给排水专业负责人": return "专业负责人";
                case "单位": return "单位";
                case "负责人": return "总负责人";
                case "工程负责": return "工程负责人";
                case "应用类型": return "应用类型";
                case "编制时间": return "编制时间";
                case "审定": return "审核人";
            }
            // Any unmatched label lands here, and so does null, because a null string matches no
            // case label.
            return string.Empty;
        }
    }
}
