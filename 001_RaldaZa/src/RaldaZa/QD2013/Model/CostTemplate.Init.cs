namespace RaldaZa.QD2013.Model
{
    public partial class CostTemplate
    {
        //读入后补充模板信息的挂钩；没有实现部分时不做事
        partial void InitCostTempltesInfo();
    }
}
