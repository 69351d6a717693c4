/*
 * Indexes items by their BH code for lookup, and a BH such as "a|b" is split so that one item is
 * registered under both "a" and "b".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.Model
{
    public class ClBmFinder<TClItem> : ElementFinder<TClItem> where TClItem : IClBh
    {
        public ClBmFinder(IEnumerable<TClItem> items) : base(items)
        {
        }

        public static string GetBm(TClItem clItem)
        {
            return clItem.BH;
        }

        public override void AddItem(TClItem clItem)
        {
            // Items that are null or have an empty BH are not indexed.
            if (clItem != null && !string.IsNullOrEmpty(clItem.BH))
            {
                //支持a|b的方式重复定额
                if (clItem.BH.Contains("|"))
                {
                    var arBms = clItem.BH.Split('|');
                    foreach (var bm in arBms)
                    {
                        // The first item stored under a code keeps it, and a later item with the
                        // same code is skipped.
                        if (!this._cache.ContainsKey(bm))
                            this._cache.Add(bm, clItem);
                    }
                }
                else
                {
                    if (!this._cache.ContainsKey(clItem.BH))
                        this._cache.Add(clItem.BH, clItem);
                }
            }
        }
    }
}
