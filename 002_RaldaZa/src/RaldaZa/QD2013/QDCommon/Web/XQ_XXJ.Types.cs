namespace RaldaZa.QD2013.QDCommon.Web
{
    // What the cable price page reads on an information-price class.
    public partial class XQ_XXJ
    {
        /// <summary>类别编码、库的种类</summary>
        public string TypeCode { get; set; }
        public string StoreType { get; set; }

        /// <summary>系统自带的类别（不能删除）</summary>
        public bool IsSystem { get; set; }
    }
}
