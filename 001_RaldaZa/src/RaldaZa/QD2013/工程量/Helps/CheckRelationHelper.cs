/*
 * Flattens a list of XmItem entries into one CheckRelationItem row per entry for relation
 * checking. The first entry anchors the group: its own fields fill the current columns, and its
 * RelationalItem fills the Ss columns. Each later entry is paired with that first entry according
 * to its QdRelationBz, which is either 计提对应 or 实支对应. Any other value yields an empty row, so the
 * result always has as many rows as the input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Helps
{
    /// <summary>
    /// 核项校验的帮助类
    /// </summary>
    public class CheckRelationHelper
    {
        public List<CheckRelationItem> GenereateCheckRelationList(List<XmItem> items)
        {
            List<CheckRelationItem> result = new List<CheckRelationItem>();
            foreach (var item in items)
            {
                CheckRelationItem checkRelationItem = new CheckRelationItem();

                // IndexOf returns the first position, so a repeated reference is also treated as
                // the first entry.
                if (items.IndexOf(item) == 0)
                {
                    //list的第一个
                    SetCurrentRelationshipItems(checkRelationItem, item);

                    // With a single entry, the relation marker stays an empty string.
                    string secondQdRelation = "";
                    if(items.Count > 1)
                    {
                        secondQdRelation = items[1].QdRelationBz;
                    }
                    //添加对应的
                    SetSzOrJtRelationItems(checkRelationItem, item, secondQdRelation);
                }
                else if (items.IndexOf(item) > 0)
                {
                    if (item.QdRelationBz == "计提对应")
                    {
                        // For 计提对应 rows, the Ss columns come from the first entry's RelationalItem
                        // and the current columns come from this entry.
                        SetSzOrJtRelationItems(checkRelationItem, items.FirstOrDefault(), "计提对应");
                        SetCurrentRelationshipItems(checkRelationItem, item);
                    }
                    else if (item.QdRelationBz == "实支对应")
                    {
                        // For 实支对应 rows the roles reverse: the current columns come from the first
                        // entry and the Ss columns from this entry's RelationalItem.
                        SetCurrentRelationshipItems(checkRelationItem, items.FirstOrDefault());
                        SetSzOrJtRelationItems(checkRelationItem, item, "实支对应");
                    }
                }

                result.Add(checkRelationItem);
            }

            return result;
        }


        private void SetCurrentRelationshipItems(CheckRelationItem item, XmItem xmItem)
        {
            item.Mc = xmItem.MC ?? "";
            item.Bh = xmItem.BH ?? "";
            item.Dw = xmItem.DW ?? "";
            item.Sl = xmItem.SL.ToStr() ?? "";
            item.Dj = xmItem.DJ.ToStr() ?? "";
            item.Hj = xmItem.HJ.ToStr() ?? "";
            item.GroupName = xmItem.QdRelation ?? "";
        }

        private void SetSzOrJtRelationItems(CheckRelationItem item, XmItem xmItem, string bz)
        {
            // A missing RelationalItem leaves every Ss column as an empty string.
            item.SsBh = xmItem.RelationalItem?.BH ?? "";
            item.SsMc = xmItem.RelationalItem?.MC ?? "";
            item.SsDw = xmItem.RelationalItem?.DW ?? "";
            item.SsSl = (xmItem.RelationalItem?.SL.ToStr()) ?? "";
            item.SsDj = (xmItem.RelationalItem?.DJ.ToStr()) ?? "";
            item.SsHj = (xmItem.RelationalItem?.HJ.ToStr()) ?? "";
            item.QdRelationBz = bz;
        }
    }
}
