namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>电子标（导则）文件类型</summary>
    public enum FjDzType
    {
        预算造价,
        招标清单,
        招标清单含定额,
        招标控制价,
        投标报价,
        投标价,
        投标清单,
        标准投标清单,
        竣工结算
    }
}
