/*
 * Helper scopes for an XML exporter that turns catalogs, their items and their fee items into
 * elements, with the owner exporter's write methods doing the writing. FyMergeScope gathers fee
 * items from several catalogs into one list and sums the JE of items that share a BL.
 * CatalogExportScope writes one element per catalog, then hands the catalog's CsItems to the
 * owner. ItemExportScope gathers the sub-items of three kinds of LxItems entries into lists kept
 * across calls. It also writes item and fee elements, and its jrgXmBhs list keeps written codes
 * unique across every call.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        private sealed partial class FyMergeScope
        {
            /// <summary>
            /// Adds the catalog's fee items to the running fyItems. If fyItems is empty and the
            /// catalog has items, it takes the items of a copied table and returns. Otherwise it
            /// matches on BL: for example, A=10 already held plus incoming A=5 and B=3 gives A=15
            /// and a new B=3. When both lists are empty, nothing changes.
            /// </summary>
            internal void MergeFyItems(GcCatalog cata)
            {
                FyTable fyTable = (FyTable)cata.FyTables.FyCs();
                if (fyTable.FyItems.Count != 0 && fyItems.Count == 0)
                {
                    fyItems = (FyList)(Obj2Extension.Copy(fyTable, null) as FyTable).FyItems;
                    return;
                }
                foreach (FyItem fy in fyTable.FyItems)
                {
                    // Find returns the first match, so the JE of repeated BLs in the input
                    // collects on one entry.
                    FyItem item = fyItems.Find(p => p.BL == fy.BL);
                    if (item != null)
                        item.JE = item.JE + fy.JE;
                    else
                        fyItems.Add(Obj2Extension.Copy(fy, null) as FyItem);
                }
            }
        }

        /// <summary>
        /// owner and xe must be set before ExportCatalog is called.
        /// </summary>
        private sealed class CatalogExportScope
        {
            public 重庆导则导出_新点修改版 owner;
            public XElement xe;

            internal void ExportCatalog(GcCatalog cata)
            {
                // The new catalog element goes under xe, and the order of the calls below sets the
                // order of its values. JE is converted by B1qrV9U8i2X and written with 2 as the
                // last argument.
                XElement cataXe = owner.AddElement(xe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295812));
                owner.Lu2rVj4xCsw(cataXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248106), cata.Bm);
                owner.Lu2rVj4xCsw(cataXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), cata.Name);
                owner.MYwrVVlXv9J(cataXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(245986), owner.B1qrV9U8i2X(cata.JE), 2);
                owner.FaSrVWtgGWo(cataXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(293886), cata.GetFyJe(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610)));
                // Child items are written after the catalog's own values, under the same element.
                owner.HVVr9mNEY4a(cataXe, cata.CsItems, cata);
            }
        }

        private sealed partial class ItemExportScope
        {
            public List<XmItem> rgs;
            public List<XmItem> cls;
            public List<XmItem> jxs;
            /// <summary>
            /// Must be non-null, and it is shared by every ExportJrgItem call so that no code is
            /// written twice.
            /// </summary>
            public List<string> jrgXmBhs;
            public 重庆导则导出_新点修改版 owner;

            /// <summary>
            /// Entries missing from LxItems are skipped. Repeated calls keep appending, so the
            /// lists collect items across catalogs.
            /// </summary>
            internal void CollectItems(GcCatalog cata)
            {
                XmItem rgItem = cata.LxItems.Find(bcz.khm.kjd);
                if (rgItem != null)
                    rgs.AddRange(rgItem.XmItems);
                XmItem clItem = cata.LxItems.Find(bcz.khm.kje);
                if (clItem != null)
                    cls.AddRange(clItem.XmItems);
                XmItem jxItem = cata.LxItems.Find(bcz.khm.kjf);
                if (jxItem != null)
                    jxs.AddRange(jxItem.XmItems);
            }

            internal void ExportJrgItem(XElement jrgXe, XmItem jrgXm)
            {
                string bh = jrgXm.BH;
                int index = 1;
                // The raw BH is tried first. If it is taken, candidates built from the BH and
                // index 1, 2 and so on are tried until one is free.
                while (jrgXmBhs.Contains(bh))
                {
                    bh = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294724), jrgXm.BH, index);
                    index++;
                }
                jrgXmBhs.Add(bh);
                // The numbers 20, 255 and 20 are passed to iMSrVQOwfsm as per-field limits.
                owner.iMSrVQOwfsm(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248106), bh, 20);
                owner.iMSrVQOwfsm(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), jrgXm.MC, 255);
                owner.iMSrVQOwfsm(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092), jrgXm.DW, 20);
                owner.FaSrVWtgGWo(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), jrgXm.SL);
                // When Kind contains the given text, price and total are written as zero in place
                // of DJ and HJ.
                if (owner.Kind.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131744)))
                {
                    owner.FaSrVWtgGWo(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239830), 0d);
                    owner.MYwrVVlXv9J(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277140), 0d, 2);
                }
                else
                {
                    owner.FaSrVWtgGWo(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239830), jrgXm.DJ);
                    owner.MYwrVVlXv9J(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277140), owner.B1qrV9U8i2X(jrgXm.HJ), 2);
                }
                owner.Lu2rVj4xCsw(jrgXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), jrgXm.Bz);
            }

            internal void ExportFyItem(XElement vXe, FyItem fyx)
            {
                // The fee element holds BH, two text values, three numbers read through helper
                // calls (the last converted by B1qrV9U8i2X), and a final empty value.
                XElement fXe = owner.AddElement(vXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295876));
                owner.Lu2rVj4xCsw(fXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248106), fyx.BH);
                owner.Lu2rVj4xCsw(fXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502), (string)Ata56o6k8aOx04JP65Nb(fyx));
                owner.Lu2rVj4xCsw(fXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276998), (string)lZ2h7b6k1eB5vlxbSWHk(fyx));
                owner.FaSrVWtgGWo(fXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), jhM99u6kHTC86bW4IpGL(fyx));
                owner.FaSrVWtgGWo(fXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), gIiIZF6kY94tGElsGnuh(fyx));
                owner.FaSrVWtgGWo(fXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165042), owner.B1qrV9U8i2X(l9bGFu6km9oMNrMKMWTT(fyx)));
                owner.Lu2rVj4xCsw(fXe, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295902), "");
            }
        }
    }
}
