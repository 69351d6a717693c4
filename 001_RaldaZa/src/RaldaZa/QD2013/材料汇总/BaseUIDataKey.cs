namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>界面取值的键（缺失的常量类：各常量以其名为值）</summary>
    public static class BaseUIDataKey
    {
        public const string BarCode = "BarCode";
    }

    /// <summary>关联列的编码名（缺失的常量类：各常量以其名为值）</summary>
    public static class LookUpEditHelper
    {
        public const string GlBH = "GlBH";
        public const string FBQDBH = "FBQDBH";
        public const string CXZJBH = "CXZJBH";
        public const string CZXZJBH = "CZXZJBH";
    }
}
