namespace RaldaZa.QD2013.Model
{
    public partial class FyTable
    {
        //费用模板（表格）的类别
        public string FeeType { get; set; }

        //模板版本
        public double Ver { get; set; }

        //自定义的表：取模板时连同说明、编码
        public bool IsCustom { get; set; }

        //表格模板的标识
        public string GUID { get; set; }
    }
}
