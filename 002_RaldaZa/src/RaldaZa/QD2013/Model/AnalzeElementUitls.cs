/*
 * Turns a label into an AnalzeElementType by exact, case-sensitive comparison with a fixed set of
 * names. Null, empty or unmatched input gives None, so callers never get an exception for unknown
 * labels.
 */
namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// ./AnalzeElementType 助手 类
    /// </summary>
    public static class AnalzeElementUitls
    {
        /// <summary>
        /// 由名称解析分析元素的类型
        /// </summary>
        public static AnalzeElementType ParseString(string str)
        {
            if (string.IsNullOrEmpty(str)) return AnalzeElementType.None;
            if (str == "其它项目")
                return AnalzeElementType.QD;


            if (str == "附录")
                return  AnalzeElementType.Fx;
            if (str == "文本")
                return AnalzeElementType.Doc;
            if (str == "合理化建议")
                return AnalzeElementType.Hl;
            // Two different labels, "合理化建议" and this one, both map to Hl; nothing in the return
            // value tells them apart.
            if (str == "（机）")
                return AnalzeElementType.Hl;

            if (str == "ZDJX")
                return AnalzeElementType.DE;
            if (str == "Dw")
                return AnalzeElementType.Dw;
            if (str == "Dx")
                return AnalzeElementType.Dx;


            if (str == "定额章前附录")
                return AnalzeElementType.ZFx;
            if (str == "总说明")
                return AnalzeElementType.ZFx2;
            if (str == "册总说明")
                return AnalzeElementType.ZFx3;
            if (str == "章总说明")
                return AnalzeElementType.ZFx4;
            if (str == "预算表")
                return AnalzeElementType.GcCatalog;
            if (str == "XM")
                return AnalzeElementType.XM;

            // Any text that differs from a listed name, even by spacing or letter case (for
            // example "xm" rather than "XM"), ends up here as None.
            return AnalzeElementType.None;

        }
    }
}
