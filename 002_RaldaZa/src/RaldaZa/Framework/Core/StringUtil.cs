namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 取对象的字符串值：null 取缺省值
    /// </summary>
    public static class StringUtil
    {
        public static string ParseString(object value, string defaultValue = "")
        {
            return value == null ? defaultValue : value.ToString();
        }
    }
}
