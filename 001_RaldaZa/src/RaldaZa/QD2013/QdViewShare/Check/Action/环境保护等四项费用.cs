/*
 * Returns true for a Document whose fee amount under Key_环保安全文明施工 is below 90% of the number in
 * the Gcgk entry with that name.
 */
using RaldaZa.Framework.Log;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("环境保护等四项费用")]
    public class 环境保护等四项费用 : ElementCheck
    {
        public override bool Check(Element element)
        {
            Document document = element as Document;
            if (document == null)
                return false;

            double num = ((CustomValueElement)document).GetFyJe(RaldaZa.QD2013.QdViewShare.Business.GcConstant.Key_环保安全文明施工);
            // Find gives null when no Gcgk entry has this name, which the TryParse step below
            // turns into false.
            GcgkItem gcgkItem = ((Gcms)(document.Gcms)).Gcgk.Find(g => g.Name == RaldaZa.QD2013.QdViewShare.Business.GcConstant.Key_环保安全文明施工);

            double h;
            // A missing entry or a value that does not parse as a number means nothing is flagged.
            if (!Double.TryParse(gcgkItem != null ? (string)gcgkItem.Value : null, out h))
                return false;

            // Example: an entry of "100" gives h = 100, so an amount of 89.9 returns true and 90
            // returns false.
            return num < h * 0.9;
        }
    }
}
