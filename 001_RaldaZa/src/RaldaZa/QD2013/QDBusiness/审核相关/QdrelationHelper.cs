/*
 * Clears an item's QdRelation link and the matching relation records held by the Dwgc that
 * contains it. Add and Delete items remove only the first record with that name from their own
 * list. Any other type removes the first main record and every add and delete record with that
 * name. It also clears the link on other Qdx items that share it.
 */
using System;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.目录;
using DevExpress.Utils.Extensions;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDBusiness.审核相关
{
    public class QdrelationHelper
    {
        public void CancelQdrelation(XmItem xm)
        {
            if (!xm.QdRelation.IsNotNullOrEmpty())
                return;
            var tempDwgc = xm.ReversalParent<Dwgc>(false);
            // An item that is not inside a Dwgc keeps its QdRelation unchanged.
            if (tempDwgc == null)
                return;
            if (xm.Type == ShType.Add)
            {
                var rItem = tempDwgc.QdRelaionItemsAddTypeList.Find(p => p.Mc == xm.QdRelation);
                if (rItem != null)
                    rItem.RemoveThis();
            }
            else if (xm.Type == ShType.Delete)
            {
                var rItem = tempDwgc.QdRelaionItemsDeleteTypeList.Find(p => p.Mc == xm.QdRelation);
                if (rItem != null)
                    rItem.RemoveThis();
            }
            else
            {
                var relationItem = tempDwgc.QdRelaionItemsTypeList.Find(p => p.Mc == xm.QdRelation);
                if (relationItem != null)
                    relationItem.RemoveThis();
                //删除相应的隐含相关
                tempDwgc.QdRelaionItemsDeleteTypeList.Remove(p => p.Mc == xm.QdRelation);
                tempDwgc.QdRelaionItemsAddTypeList.Remove(p => p.Mc == xm.QdRelation);
                tempDwgc.ForEachXmItems(p =>
                {
                    // The check p != xm skips the item itself, whose link is cleared after every
                    // branch.
                    if (p.IsQdx() && p.QdRelation == xm.QdRelation && p != xm)
                        p.QdRelation = null;
                }, true, true);
            }
            xm.QdRelation = null;
        }
    }
}
