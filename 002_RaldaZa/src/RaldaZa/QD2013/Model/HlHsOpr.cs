/*
 * Pairs an HlHsLb value with its expression text.
 */
namespace RaldaZa.QD2013.Model;

public struct HlHsOpr
{
    public HlHsLb HsLb;
    public string Exp;

    public HlHsOpr(HlHsLb hsLb, string exp)
    {
        HsLb = hsLb;
        Exp = exp;
    }
}
