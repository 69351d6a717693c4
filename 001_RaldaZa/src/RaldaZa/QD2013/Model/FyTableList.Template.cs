namespace RaldaZa.QD2013.Model
{
    public partial class FyTableList
    {
        //造价费用：即造价汇总表
        public FyTable Zjfy() { return ZjHz(); }
    }
}
