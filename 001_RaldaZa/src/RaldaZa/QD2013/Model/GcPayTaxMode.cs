namespace RaldaZa.QD2013.Model
{
    public enum GcPayTaxMode
    {
        yb,
        jy,
        jrgw,
        yz,
        jz,
        cq,
        bhs,
        Simple,
        General,
        AllInCount
    }
}
