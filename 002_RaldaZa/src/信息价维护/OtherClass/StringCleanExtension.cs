using System.Linq;

namespace 信息价维护.OtherClass
{
    internal static class StringCleanExtension
    {
        /// <summary>去掉空白与控制字符（单元格文字比较前用）</summary>
        internal static string RemoveSpacesAndControls(this string s)
        {
            return s == null ? null : new string(s.Where(c => !char.IsWhiteSpace(c) && !char.IsControl(c)).ToArray());
        }
    }
}
