/*
 * Builds parts of an XML export tree with XElement. Each method takes a parent element, appends
 * children through AddElement, and sets attributes through the helpers iMSrVQOwfsm, FaSrVWtgGWo,
 * Oc9rV31yJWi, MYwrVVlXv9J and SetBoolAttribute. The output covers fee children of a unit project,
 * two fixed placeholder children, row elements for lists of HLItem and ClHzItem, and a placeholder
 * fee element. The three row builders share one pattern: a code list local to each call, plus a
 * suffix loop that keeps every written code distinct within that call. No state is shared between
 * calls except the class member Kind, which 增加计算材料Node reads.
 */
using RaldaZa.QD2013.Common.FileUtils;
using RaldaZa.QD2013.CommonManger;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Tools;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出_新点修改版
    {
        /// <summary>
        /// Appends one child to NodeDwgcs for each fee item that item.dwgc yields through
        /// GetEnum&lt;FyItem&gt;(false), in enumeration order, and hands each child to 增加取费节点 to
        /// fill.
        /// </summary>
        void 增加单位工程节点(XElement NodeDwgcs, Dwgc item)
        {
            foreach (var item2 in item.dwgc.GetEnum<FyItem>(false))
            {
                //如果是管理费或者利润的就不处理了
                if (item2.GetTypeName()== HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646) || item2.GetTypeName()== HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558)) continue;
                // The lambda is built and invoked once per loop pass, with NodeDwgcs as the
                // parent.
                Action<XElement, FyItem, FyList> act = (x, fyitem2, fylist) =>
                {
                    // This is the second filter: an item whose type name passed the check above
                    // still produces nothing if its FeeType equals either key.
                    if (fyitem2.FeeType == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646) || fyitem2.FeeType == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558))
                    {
                        return;

                    }
                    // The child is created before 增加取费节点 runs, so the child is attached to
                    // NodeDwgcs whatever that call adds to it.
                    var fyitemNode = AddElement(x, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175880));
                    增加取费节点(fyitemNode, fyitem2);

                };
               act(NodeDwgcs, item2, null);
            }
          
        }

        /// <summary>
        /// Adds one child under dwgc whose string attributes are empty and whose numeric attributes
        /// are 0; nothing here depends on item, so every call writes the same content.
        /// </summary>
        void GcgxDefaults(XElement dwgc, Dwgc item)
        {
            var xmNode = AddElement(dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294894));
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294918), "", 20);
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), "", 255);
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246526), "", 255);
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092), "", 20);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), 0);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294932), 0);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294944), 0);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294956), 0);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294968), 0);
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), "", 255);
        }

        /// <summary>
        /// Sets a zero attribute directly on dwgc, then adds a child filled like the one in
        /// GcgxDefaults.
        /// </summary>
        void UnitDefaults(XElement dwgc, Dwgc item)
        {
            FaSrVWtgGWo(dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294980), 0);
            var xmNode = AddElement(dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294994));
            // Unlike GcgxDefaults, the first attribute of this child gets the string from key
            // 31912 instead of an empty string.
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294918), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912), 20);
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), "", 255);
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246526), "", 255);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295018), 0);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295032), 0);
            FaSrVWtgGWo(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295048), 0);
            iMSrVQOwfsm(xmNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), "", 255);
        }

        /// <summary>
        /// Writes one row element per HLItem under rjrgfNode, in list order, including quantity,
        /// price and flag attributes and one nested child per BcpItems entry.
        /// </summary>
        void 增加YLANode(XElement rjrgfNode, List<HLItem> YLANodeLst)
        {
            // Codes already written in this call; it starts empty on every call, so codes repeat
            // freely across separate calls.
            List<string> bhs = new List<string>();
           
            foreach (var item in YLANodeLst)
            {
                var bh = item.BH;
                int i = 1;
                // Makes the code unique: if BH "A" occurs three times, the first row gets "A"; the
                // second gets the format of ("A", 1); the third finds both taken and gets the
                // format of ("A", 2).
                while (bhs.Contains(bh))
                {
                    bh = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294724), item.BH, i);
                    i++;
                }
                bhs.Add(bh);
                XElement RowNodeclfxNode = AddElement(rjrgfNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295064));
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295074), bh, 20);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164), item.MC, 255);
                Oc9rV31yJWi(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246526), item.GG, 255);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092), item.DW, 20);
                // GetYBh() is written as its own attribute and plays no part in the uniqueness
                // check, which here uses BH.
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278862), item.GetYBh(), 20);

                // LB is written only after conversion by UiGrViwCfBy.
                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), UiGrViwCfBy(item.LB));

                // Items with IsTop set get no attribute for this key.
                if (!item.IsTop)
                {
                    FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295082), aIdrVzC6bIo(item.MC));
                }

                // Only items with Zycl set get these two attributes, one derived from MC through
                // A2Rr98bhTRZ and one from GetDwYl().
                if (item.Zycl)
                {
                    FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295094), A2Rr98bhTRZ(item.MC));
                    FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295110), (item.GetDwYl()));
                }


                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295130), THJr97tI6Ml(item.MC));
                // Writes 2 when Gyfs equals the key string and 1 for any other value, including
                // null.
                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278874), (item.Gyfs == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180640)) ? 2 : 1);
                SetBoolAttribute(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278906), item.IsZg);

                // These two flags are written as false for every row.
                SetBoolAttribute(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295146), false);
                SetBoolAttribute(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295164), false);
                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278896), (item.JJ));
                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295188), 0);

                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278886), (item.DJ));
                // The row quantity is this item's SL times the SL of the XmItem returned by
                // ReversalParent; for example, 2.5 per unit with a parent SL of 4 gives 10.
                var xm = item.ReversalParent<XmItem>(false);
                var SL = xm.SL;
                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), (item.SL * SL));


                // CC is written under two different attribute keys.
                Oc9rV31yJWi(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295202), item.CC, 255);
                Oc9rV31yJWi(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295210), item.CC, 255);
                Oc9rV31yJWi(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295218), "", 255);
                Oc9rV31yJWi(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237564), item.PP, 255);
                // The prefix is formatted from IsJj and joined in front of BZ, and the joined
                // string is what gets written.
                string jjPrefix = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295230), item.IsJj);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), jjPrefix + item.BZ, 255);
                //创建要素附属
                foreach (var yl in item.BcpItems)
                {
                    // Each BcpItems entry becomes a child of the row carrying its own BH and SL;
                    // this SL is written as is, without the parent's SL multiplier used above.
                    var RowNoderedrlNode = AddElement(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278238));
                    iMSrVQOwfsm(RowNoderedrlNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278252), (yl.BH), 20);
                    FaSrVWtgGWo(RowNoderedrlNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), (yl.SL));
                }
            }
        }
        /// <summary>
        /// Writes one row element per HLItem under rjrgfNode, as in 增加YLANode, but the unique code
        /// is derived from GetYBh() rather than BH.
        /// </summary>
        void 增加材料Node(XElement rjrgfNode, List<HLItem> YLANodeLst)
        {
            List<string> bhs = new List<string>();

            foreach (var item in YLANodeLst)
            {
                var bh = item.GetYBh();
                string retn = bh;
                int i = 1;
                // Same suffix loop as in 增加YLANode, starting from GetYBh(); the plain BH is still
                // written unchanged below.
                while (bhs.Contains(retn))
                {
                    retn = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294724), bh, i);
                    i++;
                }
                bhs.Add(retn);
                XElement RowNodeclfxNode = AddElement(rjrgfNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295252));
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026), item.BH, 20);
                // The deduplicated code goes under key 294918, separate from the raw BH written on
                // the line above.
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294918), retn, 20);

                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247510), item.MC, 255);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295264), item.GG, 255);

                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276998), item.DW, 255);
                // SL is written without multiplying by any parent quantity.
                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), item.SL);


                FaSrVWtgGWo(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), item.DJ);
                // HJ passes through B1qrV9U8i2X before MYwrVVlXv9J writes it; the extra argument 2
                // is passed as given.
                MYwrVVlXv9J(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165042), B1qrV9U8i2X(item.HJ), 2);

                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295202), item.CC, 255);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295210), item.CC, 255);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237564), item.PP, 255);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295218), "", 255);
                iMSrVQOwfsm(RowNodeclfxNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), (item.BZ), 255);


            }
        }

        /// <summary>
        /// Writes one row per ClHzItem under clhzNode, using the same element key and code-suffix
        /// scheme as 增加材料Node.
        /// </summary>
        void 增加计算材料Node(XElement clhzNode, List<ClHzItem> clhzNodeLst)
        {
            List<string> bhs = new List<string>();
            foreach (var item in clhzNodeLst)
            {
                var bh = item.GetYBh();
                string retn = bh;
                int i = 1;
                while (bhs.Contains(retn))
                {
                    retn = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294724), bh, i);
                    i++;
                }
                bhs.Add(retn);
                XElement clhzdetailNode = AddElement(clhzNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295252));
                //基本信息
                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026), item.BH, 20);
                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(294918), retn, 20);

                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(247510), item.MC, 255);
                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295264), item.GG, 255);

                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276998), item.DW, 255);
                FaSrVWtgGWo(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142850), item.DJ);
                // When Kind contains this key, quantity and total are both written as 0, while the
                // unit price DJ above is still written.
                if (Kind.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131744)))
                {
                    FaSrVWtgGWo(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), 0);
                    MYwrVVlXv9J(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165042), 0, 2);
                }
                else
                {
                    FaSrVWtgGWo(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(142842), item.SL);
                    // In the other case SL and HJ are written as they are; HJ is not routed
                    // through B1qrV9U8i2X as it is in 增加材料Node.
                    MYwrVVlXv9J(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165042), item.HJ, 2);
                }

                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295202), item.CC, 255);
                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295210), item.CC, 255);
                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237564), item.PP, 255);
                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295218), "", 255);

                iMSrVQOwfsm(clhzdetailNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082), (item.BZ), 255);
            }
        }

        /// <summary>
        /// Adds one fee element under fysNodes with four empty attributes, plus a zero attribute
        /// when the check below passes; any failure is rethrown as a new Exception.
        /// </summary>
        void 增加FYNode(XElement fysNodes, FyTable OtherFy)
        {
            try
            {
                Action<FyList> act = (item2) =>
                {
                    var fbNode = AddElement(fysNodes, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276004));
                    iMSrVQOwfsm(fbNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276628), "", 255);
                    iMSrVQOwfsm(fbNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276618), "", 255);
                    iMSrVQOwfsm(fbNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139026), "", 255);
                    iMSrVQOwfsm(fbNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275502), "", 255);

                    // The check looks on fbNode for an attribute named by the same key used as the
                    // element name above; the zero attribute is added only when that attribute
                    // exists.
                    if (fbNode.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276004)) == null) return;//没有定额编号，就不必要有编号属性
                    FaSrVWtgGWo(fbNode, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), 0);

                };
                // The lambda runs exactly once, with OtherFy as its argument.
                act(OtherFy);


            }
            catch (Exception ex)
            {
                // The new Exception carries only the key's prefix joined to the original message,
                // so callers catch type Exception without the original type or stack trace.
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(295276) + ex.Message);
            }
        }

    }
}
