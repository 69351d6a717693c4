namespace RaldaZa.Framework.Core.Parsers
{
    public static partial class CalcUtils
    {
        //换文档计算时清空表达式计算器的缓存
        public static void ResetCache(object document)
        {
            Calctors.Clear();
        }
    }
}
