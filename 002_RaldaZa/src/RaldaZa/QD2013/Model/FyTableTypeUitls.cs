/*
 * Provides fixed FyTableType combinations built with bitwise OR, and an extension that returns a
 * type's name in upper case.
 */
using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// ./FyTableType 助手 类
    /// </summary>
    public static partial class FyTableTypeUitls
    {
        /// <summary>
        /// 一般的
        /// </summary>
        public static FyTableType AllNormalFyType()
        {
     // Callers get one combined mask rather than a list.
     return FyTableType.FyZjhz | FyTableType.FyCs | FyTableType.FyQt | FyTableType.FyZlj | FyTableType.FySpxcqz | FyTableType.FyZcbfwf | FyTableType.FyZyzgj | FyTableType.ZXJSCSZGJ;
        }


        /// <summary>
        /// This mask is a different set from AllNormalFyType: it adds FyZhdj, FyCache and others,
        /// and leaves out FyQt and FyZlj.
        /// </summary>
        public static FyTableType AllNormalFyTypeWithoutQtf()
        {
            return FyTableType.FyZhdj | FyTableType.FyZjhz | FyTableType.FyCache | FyTableType.FyCs | FyTableType.FyClzgdj | FyTableType.FyClGcSbZgj | FyTableType.FyDlqf | FyTableType.FyQtFy | FyTableType.FyYzGj | FyTableType.FyCljysyf;
        }

        /// <summary>
        /// 所有支持费用模式
        /// </summary>
        public static FyTableType AllFyType()
        {
            return FyTableType.FyAll;
        }


        /// <summary>
        /// 获取英文名
        /// </summary>
        /// <param name="type">费用类型</param>
       public static string GetTotalEnFyTypeName(this FyTableType type)
        {

            // The enum's text is upper-cased, so FyCs becomes "FYCS"; that string is returned as
            // is.
            string fyType = type.ToString().ToUpper();

            int itemCount =fyType.IndexOf("SHEET", StringComparison.CurrentCulture);
    
            return fyType;
        }
    }
}
