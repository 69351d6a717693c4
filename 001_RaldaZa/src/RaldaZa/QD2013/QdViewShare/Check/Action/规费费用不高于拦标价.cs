/*
 * Flags a Document element whose fee total from GetFyJe("FWF:") exceeds the limit parsed from the
 * Gcgk item named "GF". If that item is missing, or its Value is not a string that parses as a
 * double, the check returns false.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Common;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("规费费用不高于拦标价")]
    public class 规费费用不高于拦标价 : ElementCheck
    {
        public override bool Check(Element element)
        {
            if (element is Document)
            {
                double FeeTotal;

                double FeeMax;

                GcgkItem GcgkItem = (element as GcCatalog).Gcms.Gcgk.Find(g => g.Name == "GF");
                //取到项目规费费用
                FeeTotal = (element as CustomValueElement).GetFyJe("FWF:");

                //取到拦标价规费费用
                if (GcgkItem != null && double.TryParse(GcgkItem.Value as string, out FeeMax))
                {
                    // The comparison is strict, so a total of 1200 against a limit of 1200 passes.
                    if (FeeTotal > FeeMax)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
