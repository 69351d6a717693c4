namespace RaldaZa.QD2013.PrjCalc
{
    public enum InfosGroupType
    {
        All,
        Fbfxxm,
        Jscsxm,
        Qtxm
    }
}
