/*
 * Turns the summarized item data of a Dwgc into XML. WriteFbinfoFjf loads items from ClHzHelper
 * for three sources and sorts each into one of four container elements by its Xmlx value. It also
 * copies items flagged Islast into child elements of firstfb, then reloads the helper with the
 * Yzgj source and writes a separate list. WriteFbData writes a numbered row for each item that
 * passes its filters and adds its rounded Gcl to the caller's total. WriteMxInfoFjf fills one
 * element's attributes from an item, with rounding chosen by Dw and Xmlx.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        /// <summary>
        /// 输出分部信息
        /// </summary>
        private void WriteFbinfoFjf(XElement ndwgc, Model.Dwgc gclist, XElement firstfb = null, XElement secondfb = null)
        {
            // Any exception raised inside is rethrown as a new Exception carrying only this
            // method's fixed message.
            try
            {
                // The four containers are added before gclist is checked, so ndwgc gets them even
                // when gclist is null and they stay empty.
                var xqd = AddElement(ndwgc, "Xqd");
                var xqds = AddElement(ndwgc, "Xqds");
                var xnjd = AddElement(ndwgc, "Xnjd");
                var xjnjds = AddElement(ndwgc, "Xnjds");
                //取出所有分部分项
            
           
                if (gclist != null)
                {

                    // The helper is disposed when this using block ends, after both LoadData calls
                    // and both loops have run.
                    using (ClHzHelper clhzHelper = new ClHzHelper())
                    {

                        // The combined flags load the Fbfx, Csxm and Lxxm sources together into
                        // ClhzFbfxList.
                        clhzHelper.LoadData(gclist, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);

                        // These cache the child elements found in firstfb, so each is looked up
                        // once it exists. A lookup that returns null is tried again on the next
                        // matching Islast item.
                        XElement fb = null, tmbfb = null, cs = null;

                        foreach (var hzfbfxitem in clhzHelper.ClhzFbfxList)
                        {

                            // Items are routed by Xmlx. Three specific values go to Xqd, Xnjd and
                            // Xnjds, and every other value, null included, falls through to Xqds.
                            if (hzfbfxitem.Xmlx == EncryptedStrings.Get(180502))
                            {
                                var zqce = AddElement(xqd, EncryptedStrings.Get(258710));
                                WriteMxInfoFjf(zqce, hzfbfxitem);
                            }
                            else if (hzfbfxitem.Xmlx == EncryptedStrings.Get(180510))
                            {
                                var znjd = AddElement(xnjd, EncryptedStrings.Get(258722));
                                WriteMxInfoFjf(znjd, hzfbfxitem);

                                // An item is written a second time, under firstfb, only when it is
                                // flagged Islast and firstfb was supplied.
                                if (hzfbfxitem.Islast && firstfb != null)
                                {
                                    if (cs == null)
                                    {
                                        // XElement.Element returns the first child with that name,
                                        // or null. When it returns null, the item is written only
                                        // to Xnjd.
                                        cs = firstfb.Element(EncryptedStrings.Get(256620));
                                    }
                                    if (cs != null)
                                    {
                                        var csZnjd = AddElement(cs, EncryptedStrings.Get(258722));
                                        WriteMxInfoFjf(csZnjd, hzfbfxitem);
                                    }
                                }
                            }
                            else if (hzfbfxitem.Xmlx == EncryptedStrings.Get(180616))
                            {
                                var znjds = AddElement(xjnjds, EncryptedStrings.Get(258734));
                                WriteMxInfoFjf(znjds, hzfbfxitem);

                                if (hzfbfxitem.Islast && firstfb != null)
                                {
                                    if (tmbfb == null)
                                    {
                                        // This is the same lookup-and-cache pattern as above, for
                                        // the Xnjds branch.
                                        tmbfb = firstfb.Element(EncryptedStrings.Get(256608));
                                    }
                                    if (tmbfb != null)
                                    {
                                        var tmbZnjds = AddElement(tmbfb, EncryptedStrings.Get(258734));
                                        WriteMxInfoFjf(tmbZnjds, hzfbfxitem);
                                    }
                                }
                            }
                            else
                            {
                                // This branch receives every item whose Xmlx matched none of the
                                // three values above.
                                var zqs = AddElement(xqds, EncryptedStrings.Get(258746));
                                WriteMxInfoFjf(zqs, hzfbfxitem);

                                if (hzfbfxitem.Islast && firstfb != null)
                                {
                                    if (fb == null)
                                    {
                                        // This is the same lookup-and-cache pattern, for the
                                        // default branch.
                                        fb = firstfb.Element(EncryptedStrings.Get(249002));
                                    }
                                    if (fb != null)
                                    {
                                        var fbZqs = AddElement(fb, EncryptedStrings.Get(258746));
                                        WriteMxInfoFjf(fbZqs, hzfbfxitem);
                                    }
                                }
                            }
                        }
                        //选中的费用
                        clhzHelper.LoadData(gclist, ClHzXmLy.Yzgj, true, true);

                        // The Xqdqzfysrels container is added only when the Yzgj load produced at
                        // least one item.
                        if (clhzHelper.ClhzFbfxList.Count > 0)
                        {
                            var xqdQzfysreList = AddElement(ndwgc, "Xqdqzfysrels");

                            foreach (var hzfbfxitem in clhzHelper.ClhzFbfxList)
                            {
                                // Each Yzgj item gets its own Xqdqzfysre child element under the
                                // container.
                                var xqdQzfysre = AddElement(xqdQzfysreList, "Xqdqzfysre");

                                WriteMxInfoFjf(xqdQzfysre, hzfbfxitem);
                            }
                        }
                    }
                }
            }

            catch
            {
                // The caller sees only this message, not the exception that was thrown inside.
                throw new Exception("分解大字—输出分部分项");
            }

        }

        /// <summary>
        /// 分部数据
        /// </summary>
        private void WriteFbData(Model.Dwgc gclist, XElement xNDwgc, ref double gcTh)
        {
            try
            {
                // A null gclist returns before any helper is created, so gcTh keeps the value the
                // caller passed in.
                if (gclist == null)
                {
                    return;
                }

                using (ClHzHelper clhzHelper = new ClHzHelper())
                {
                    // ExportMode is set before LoadData so that it is in effect while the items
                    // are loaded.
                    clhzHelper.Config.ExportMode = true;
                    clhzHelper.LoadData(gclist, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);


                    // The enumerator is driven by hand, and every skip uses continue, so a skipped
                    // item never advances rowid or gcTh.
                    var xfb = clhzHelper.ClhzFbfxList.GetEnumerator();
                    int rowid = 1;

                    while (xfb.MoveNext())
                    {

                        // The three Xmlx values that WriteFbinfoFjf sends to Xqd, Xnjd and Xnjds
                        // are excluded from this row list.
                        if (xfb.Current.Xmlx == EncryptedStrings.Get(180502))
                        {
                            continue;
                        }
                        if (xfb.Current.Xmlx == EncryptedStrings.Get(180510))
                        {
                            continue;
                        }
                        if (xfb.Current.Xmlx == EncryptedStrings.Get(180616))
                        {
                            continue;
                        }
                        // Only items whose FxfxLy equals this one source value are written. All
                        // others are skipped.
                        if (xfb.Current.FxfxLy != EncryptedStrings.Get(180640))
                        {
                            continue;
                        }

                        //创建【分部分项栏目】子节点、数据子节点
                        if (xNDwgc == null)
                        {
                            // With a null xNDwgc every item is still iterated, but nothing is
                            // written and gcTh is not changed.
                            continue;
                        }

                        XElement newxs = AddElement(xNDwgc, EncryptedStrings.Get(258866));

                        // rowid starts at 1 and rises only for written items, so row numbers stay
                        // consecutive. For example, if two items are written with three skipped
                        // items between them, they are numbered 1 and 2.
                        WriteMxInfoFjf(newxs, xfb.Current, rowid);

                        //工程量合计
                        gcTh += Math.Round(xfb.Current.Gcl, 2);

                        // gcTh is passed by ref and added to, never reset. Each Gcl is rounded to
                        // 2 places before it is summed, so 1.236 + 1.236 adds 1.24 + 1.24 = 2.48,
                        // not the rounded sum 2.47.
                        rowid = rowid + 1;
                    }

                }

            }
            catch (Exception)
            {
                // Any failure while loading or writing rows surfaces only as this message.
                throw new Exception("分解大字—输出分部分项项目");
            }

            return;
        }

        /// <summary>
        /// 结算分部分项数据
        /// </summary>
        private void WriteMxInfoFjf(XElement ndwgc, Model.工具类.ClHz.ClHzItem hzfxfxitem, int rowid)
        {
            // rowid is written as an integer attribute, and every other field follows it on the
            // same element.
            SetIntAttr(ndwgc, EncryptedStrings.Get(230364), rowid);
            // The unit is written through GetDwmc, and the display name is built from both Mc and
            // Dw.
            SetAttr(ndwgc, EncryptedStrings.Get(167494), ClHzHelper.GetDwmc(hzfxfxitem.Dw));
            SetAttr(ndwgc, EncryptedStrings.Get(254464), ClHzHelper.GetXsmc(hzfxfxitem.Mc, hzfxfxitem.Dw));
            SetAttr(ndwgc, EncryptedStrings.Get(167502), hzfxfxitem.Bm);
            SetAttr(ndwgc, EncryptedStrings.Get(183684), hzfxfxitem.Xmmc);
            SetAttr(ndwgc, EncryptedStrings.Get(183704), hzfxfxitem.Gg);
            // The unit price always keeps 3 decimal places, whatever the unit.
            SetNumberAttr(ndwgc, EncryptedStrings.Get(235286), RoundNumber(hzfxfxitem.Dj, 3));

            // When Dw equals this one unit value, Sl and Hl keep 4 decimal places instead of 3.
            // The same test is repeated for Hl below.
            if (hzfxfxitem.Dw == EncryptedStrings.Get(257202))
            {
                SetNumberAttr(ndwgc, EncryptedStrings.Get(203996), RoundNumber(hzfxfxitem.Sl, 4));
            }
            else
            {
                SetNumberAttr(ndwgc, EncryptedStrings.Get(203996), RoundNumber(hzfxfxitem.Sl, 3));
            }

            // XH is written as text formatted with 0 decimals, not as a numeric attribute.
            SetAttr(ndwgc, EncryptedStrings.Get(243358), FormatNumber(hzfxfxitem.XH, 0));

            if (hzfxfxitem.Dw == EncryptedStrings.Get(257202))
            {
                SetNumberAttr(ndwgc, EncryptedStrings.Get(182180), RoundNumber(hzfxfxitem.Hl, 4));
            }
            else
            {
                SetNumberAttr(ndwgc, EncryptedStrings.Get(182180), RoundNumber(hzfxfxitem.Hl, 3));
            }

            // For the item type matched here, both the numeric total and the text attribute below
            // take FbHj. Every other item uses Hj for the number and Gcl for the text.
            if (hzfxfxitem.Xmlx == EncryptedStrings.Get(180502))
            {
                SetNumberAttr(ndwgc, EncryptedStrings.Get(258952), RoundNumber(hzfxfxitem.FbHj, 2));
            }
            else
            {
                SetNumberAttr(ndwgc, EncryptedStrings.Get(258952), RoundNumber(hzfxfxitem.Hj, 2));
            }

            if (hzfxfxitem.Xmlx == EncryptedStrings.Get(180502))
            {
                SetAttr(ndwgc, EncryptedStrings.Get(258964), FormatNumber(hzfxfxitem.FbHj, 2));
            }
            else
            {
                SetAttr(ndwgc, EncryptedStrings.Get(258964), FormatNumber(hzfxfxitem.Gcl, 2));
            }

            // The remaining text fields, Xmtz, Cd, Pp and Bz, are copied unchanged.
            SetAttr(ndwgc, EncryptedStrings.Get(258976), hzfxfxitem.Xmtz);
            SetAttr(ndwgc, EncryptedStrings.Get(258988), hzfxfxitem.Cd);
            SetAttr(ndwgc, EncryptedStrings.Get(259000), hzfxfxitem.Pp);
            SetAttr(ndwgc, EncryptedStrings.Get(182204), hzfxfxitem.Bz);
        }

    }
}
