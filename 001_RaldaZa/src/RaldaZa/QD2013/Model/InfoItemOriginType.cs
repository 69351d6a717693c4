namespace RaldaZa.QD2013.Model
{
    public enum InfoItemOriginType
    {
        无,
        综合单价,
        造价汇总,
        汇总项,
        措施费,
        其它费,
        审核
    }
}
