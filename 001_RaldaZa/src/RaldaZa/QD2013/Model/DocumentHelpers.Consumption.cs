namespace RaldaZa.QD2013.Model
{
    public partial class CljgHelper
    {
        //工料机取工程材料表中同一材料的价格，表中没有时按工料机登记；dj 不为 0 时以 dj 为价
        public void UpdateHlItemXxj(HLItem hl, XxjFileItem xxjFile, bool byMcGgDw, bool newBh, double dj)
        {
            ClItem mat = FindAndNewMaterial(hl, byMcGgDw, newBh);
            if (dj != 0)
                mat.DJ = dj;
            hl.DJ = mat.DJ;
        }
    }
}
