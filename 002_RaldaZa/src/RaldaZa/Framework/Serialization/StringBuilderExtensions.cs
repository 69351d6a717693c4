/*
 * Appends string.Format text to a StringBuilder after an indent of four spaces per layer, with an
 * optional trailing Environment.NewLine; both public methods return the same builder so calls can
 * be chained.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Serialization
{
    /// <summary>
    /// StringBuilder扩展方法类
    /// </summary>
    public static class StringBuilderExtensions
    {
        #region StringBuilder
        /// <summary>
        /// 为StringBuilder扩展AppendLayerFormatLine方法：格式化追加文本并换行(\r\n)。
        /// 根据当前的对象和层次信息添加制表符然后追加格式化文本。
        /// 文本格式化使用string.Format方法。该扩展方法简化输出将比直接用字符串拼接代码更清晰。
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="layer">层次，大于等于0的整数</param>
        /// <param name="format">将值格式化插入到该文本的指定位置</param>
        /// <param name="args">要套入格式化文本的参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder AppendLayerFormatLine(this StringBuilder sb, int layer, string format, params object[] args)
        {
            // The newline is joined to the format before formatting, so the indent is written once
            // at the start and the line break ends the text.
            return AppendLayerFormat(sb, layer, format + Environment.NewLine, args);
        }

        /// <summary>
        /// 为StringBuilder扩展AppendLayerFormat方法：格式化追加文本。
        /// 根据当前的对象和层次信息添加制表符然后追加格式化文本。
        /// 文本格式化使用string.Format方法。该扩展方法简化输出将比直接用字符串拼接代码更清晰。
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="layer">层次，大于等于0的整数</param>
        /// <param name="format">将值格式化插入到该文本的指定位置</param>
        /// <param name="args">要套入格式化文本的参数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder AppendLayerFormat(this StringBuilder sb, int layer, string format, params object[] args)
        {
            // Formatting happens first and the result goes in as an argument to AppendFormat, so
            // braces coming from args are not read as placeholders again; e.g. layer 2, format
            // "{0}={1}", args a and 1 appends eight spaces then a=1.
            string str = string.Format(format, args);
            return sb.AppendFormat("{0}{1}", TabString(layer), str);
        }
        #endregion

        #region 私有方法 - TabString(layer:int):string
        /// <summary>
        /// 制表字符串
        /// </summary>
        /// <param name="layer"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string TabString(int layer)
        {
            StringBuilder sb = new StringBuilder();
            // Four spaces per layer; layer 0 or a negative layer gives an empty string since the
            // loop body never runs.
            for (int i = 0; i < layer; i++)
            {
                sb.Append("    ");
            }
            return sb.ToString();
        }
        #endregion
    }
}
