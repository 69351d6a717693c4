/*
 * Maps fixed section and category titles to export numbering: a unit-project title becomes its
 * part number, and a category title becomes the prefix printed before it. Matches are exact, so
 * any spacing or wording difference falls to the default case.
 */
#region

using RaldaZa.QD2013.Model;
using Npoi = NPOI;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using DevExpress.XtraTreeList;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

#endregion

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        #region private methods
        /// <summary>
        /// NoInlining keeps each lookup as its own JIT-compiled method instead of folding it into
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int 获取该单位工程项目对应的编号(string 单位工程名称)
        {
            #region
            // For example, "第三部分 施工费用" gives 3, while a null or unlisted title gives 0 through the
            // default arm, which C# allows in any position.
            switch (单位工程名称)
            {
                default: return 0;
                case "第一部分 建筑工程": return 1;
                case "第二部分 设备及安装工程": return 2;
                case "第三部分 施工费用": return 3;
                case "第四部分 设备购置费费用": return 4;
                case "第五部分 设计费用计预留费用": return 5;
            }
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int 获取该单项工程或单位工程下对应的类别序号(RaldaZa.QD2013.Model.XmItem 项目)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string 获取该类别对应的名称(string 类别名称)
        {
            #region
            // Returns a full-width bracketed numeral prefix; "汇总数据" and unlisted names both yield
            // null, so callers must accept a missing prefix.
            switch (类别名称)
            {
                case "单项工程类别名称": return "一、";
                case "建筑工程": return "（一）";
                case "安装工程": return "（二）";
                case "措施费": return "（三）";
                case "设备工程": return "（四）";
                case "其他直接费用": return "（五）";
                case "间接费": return "（六）";
                case "利润": return "（七）";
                case "文明工地增加": return "（八）";
                case "汇总数据": return null;
                case "工程建设监理费": return "（十五）";
                case "咨询费": return "（十六）";
                case "研究试验及配套费": return "（七）";
                case "引进技术和引进设备其他费": return "（八）";
                case "工程质量检测费": return "（九）";
                case "工程总承包费": return "（十）";
                case "预留费用": return "（十一）";
                case "建设期劳动安全卫生费": return "（十二）";
                case "建设期造价咨询费": return "（十三）";
                case "建设期缩短工期增加费": return "（十四）";
                default: return null;
            }
            #endregion
        }
    }

    #endregion
}
