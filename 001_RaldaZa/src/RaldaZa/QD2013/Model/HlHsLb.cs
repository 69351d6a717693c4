namespace RaldaZa.QD2013.Model
{
    public enum HlHsLb
    {
        Rg,
        Jx,
        Zc,
        Sb,
        Zx,
        Pt,
        Fpgc,
        Jjcl,
        Wjjcl,
        ClBhzc
    }

    public enum HlTotalType
    {
        数量,
        定额价,
        原定额价,
        基价,
        材料基价,
        材料单价,
        市场价,
        市场价2,
        信息价,
        税后单价,
        差价,
        价差,
        市场价差,
        差价计算,
        单位材料,
        单位费用,
        合计费用,
        未舍合计,
        甲供数量,
        甲供合计,
        自采合计
    }
}
