namespace RaldaZa.Framework.Common
{
    public static partial class SysUtils
    {
        /// <summary>
        /// 使用新预算模板（预算2014模板）
        /// </summary>
        public static bool UseNewYsTemplate { get; set; }

        public static bool IsUseNewYsTemplate()
        {
            return UseNewYsTemplate;
        }
    }
}
