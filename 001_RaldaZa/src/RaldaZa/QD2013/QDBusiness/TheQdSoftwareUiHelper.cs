using System;
using RaldaZa.QD2013.Model.项目;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>设计换算窗口的小工具</summary>
    public static class TheQdSoftwareUiHelper
    {
        /// <summary>设计换算项换成指定的材料</summary>
        public static void SjHs2Sjhs(SjHs sjHs, string hscl)
        {
            if (sjHs == null)
                return;
            sjHs.Hscl = hscl;
        }

        /// <summary>
        /// 选中的商品砂浆（混凝土）所带的两项值：行上已有；没有文件表明还要另存到何处，故不做事
        /// </summary>
        public static void SetSzmzspjjg(string szmzspjjg, string francodegyfwyz)
        {
        }

        /// <summary>单元格的勾选值：bool 取其值，其他按文本 "True" 判断</summary>
        public static bool AsBool(this object value)
        {
            if (value is bool b)
                return b;
            bool r;
            return value != null && bool.TryParse(value.ToString(), out r) && r;
        }

        /// <summary>编号的匹配条件：编码范围中包含此编号的一项</summary>
        public static Predicate<BmCodeMatchBaseItem> GetHsHpExpr(this string code)
        {
            return m => m.IsMatch(code);
        }
    }
}
