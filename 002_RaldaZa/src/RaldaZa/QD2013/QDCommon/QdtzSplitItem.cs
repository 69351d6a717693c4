/*
 * Holds one regex splitting rule and a flag saying whether it is enabled.
 */
namespace RaldaZa.QD2013.QDCommon
{
    internal class QdtzSplitItem
    {
        public string MatchValue { get; set; } //匹配正则表达式

        public string ReplaceValue { get; set; } //替换正则表达式

        public bool IsUse { get; set; } //是否启用
    }
}
