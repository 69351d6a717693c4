/*
 * Compares the FL rate of the 税金 item in the ZjHz fee table of a Dwgc or Document with the FL held
 * in that item's KZJ, returning true when they differ.
 */
using RaldaZa.Framework.Log;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Linq;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("税金费率与拦标价费率不一致")]
    public class 税金费率与拦标价费率不一致 : ElementCheck
    {
        public override bool Check(Element element)
        {

            GcCatalog gcCatalog = element as GcCatalog;
            if (gcCatalog == null)
                return false;
            // Any GcCatalog other than Dwgc or Document is never checked.
            if (!(gcCatalog is Dwgc) && !(gcCatalog is Document))
                return false;

            FyItem fyItem = gcCatalog.FyTables.ZjHz().FyItems.FirstOrDefault(p => p.Name == FyConstant.税金);
            if (fyItem == null || fyItem.KZJ == null)
                return false;

            // A Document whose own rate is exactly 0.0 is skipped, while a Dwgc with 0.0 is still
            // compared.
            if (gcCatalog is Document && fyItem.FL.Equals(0.0))
                return false;

            // Equals compares exactly, with no tolerance, unlike the IsEqZero tests used in other
            // checks.
            return !fyItem.FL.Equals(((XmValueStoreInfo)fyItem.KZJ).FL);
        }
    }
}
