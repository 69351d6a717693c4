/*
 * Reads pricing data into item objects for an import, in two independent steps. GetManageFeeLogic
 * remaps one value of a FyItem through an ordered table of key/replacement pairs, then zeroes a
 * second value when a third equals exactly 100. SetFlToProperty copies attributes of an XElement
 * onto an HLItem, splits one attribute into semicolon-separated entries, and may then force a flag
 * to false depending on the HJVrHXBm3L9 field. Both methods act only through setter-style calls on
 * the item passed in.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    /// <summary>
    /// 导入重庆计价文件
    /// </summary>
    public partial class 导入重庆导则 : QgDzTranf, IFjDzTranf
    {
        /// <summary>
        /// Tests GcperocP3mjbvVDq3L9D(item) against a fixed sequence of keys, then checks the value
        /// read back by WipRSXcPPaqhb3CtffR7 before deciding whether to call HmTqhQcPVZOXDh29PWX6.
        /// </summary>
        private void GetManageFeeLogic(FyItem item)
        {
            // Each branch pairs a key with a replacement. Only the first pair whose
            // pxcGJPcPQwUNiQpnWKhG test passes calls EML2IXcPiyhl7mcURpvi, so branch order decides
            // the result if two keys could both pass. With no match the item is left unchanged
            // here.
            if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278424))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278440));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(234352))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192962));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278456))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192972));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278470))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(192982));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231756))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231688));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232010))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231702));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277520))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231962));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278492))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278506));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278520))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278534));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278548))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278562));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278576))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278598));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278612))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278630));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278648))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278666));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278684))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278698));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239830))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180580));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278712))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278726));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232038))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231992));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278740))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278766));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278792))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278818));
            else if (pxcGJPcPQwUNiQpnWKhG(GcperocP3mjbvVDq3L9D(item), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230746))) EML2IXcPiyhl7mcURpvi(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278844));

            // This value is read after any remapping above, and the check below runs whether or
            // not a key matched.
            double v = WipRSXcPPaqhb3CtffR7(item);
            // Equals is an exact double comparison: 100.0 passes, but 99.9999 or 100.0001 does
            // not.
            if (v.Equals(100d))
            {
                HmTqhQcPVZOXDh29PWX6(item, 0d);
            }
        }

        /// <summary>
        /// Fills an HLItem from one XElement. When an attribute is missing, the typed reads fall
        /// back to the defaults given (0, 0d or false).
        /// </summary>
        private void SetFlToProperty(HLItem a, XElement b)
        {
            a3BeQhc3zSeuhdFtUBKD(a, b.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(148164)));
            fo5h97clrALSM7MneTMC(a, b.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(246526)));
            IuDbZ9cljolgghL9OrAp(a, b.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181092)));
            wUFyuAcl7VCn4J5jfkG0(a, b.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278862)));
            // The integer attribute goes through GetZY together with the item before being stored,
            // and defaults to 0 when absent.
            aUigslc3YVNiCNnXFnpE(a, GetZY(a, b.AttribAs<int>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278284), 0)));
            // Exactly 2 selects the first value. Any other number, including the default 0 for a
            // missing attribute, selects the second.
            sAwGROclGUOLBlocO0uF(a, b.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278874), 0d) == 2d ? HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180640) : HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238498));
            zeQVWoclEAStPg6EU5qk(a, b.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278886), 0d));
            OWjmrBcl2Guk3ekNyJNy(a, b.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(237564)));
            PelqSTclbvqKCYnUT1Y7(a, b.AttribAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278896), 0d));
            nnoOMcclqao3qSQXyNTV(a, b.AttribAs<bool>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278906), false));

            // Splits this attribute on ';', giving one entry per segment.
            string[] Props = b.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082)).Split(';');
            for (int i = 0; i < Props.Length; i++)
            {
                string Str = Props[i];
                // Value holds the text after the first '=', or the whole entry if it has none. For
                // example, "k=v=w" gives "v=w" and "abc" stays "abc".
                string Value = Str;
                if (Value.Contains('='))
                {
                    Value = Str.Substring(Str.IndexOf('=') + 1);
                }
                // The test is made on the full entry Str, not on Value, so a key placed before '='
                // can affect the match.
                if (pxcGJPcPQwUNiQpnWKhG(Str, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278922)))
                {
                    // Matching entries are converted by q0l5Tjc3fIVVRYDm2StM and passed to
                    // CfWDcvc3FkurFNHShwII. Every other entry goes to EBGsKZclJJ907GJXnHE1.
                    CfWDcvc3FkurFNHShwII(a, q0l5Tjc3fIVVRYDm2StM(Value));
                }
                else
                {
                    EBGsKZclJJ907GJXnHE1(a, Value);
                }
            }
            // This runs after the loop, so EBGsKZclJJ907GJXnHE1 last receives the whole unsplit
            // attribute rather than any single entry.
            EBGsKZclJJ907GJXnHE1(a, b.AttribAsString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256082)));

            // Both conditions are checked after the loop, so the false passed below comes after,
            // and takes the place of, any value the loop gave CfWDcvc3FkurFNHShwII.
            if (HJVrHXBm3L9 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269570)
                && (string)RE7Oi2cPZnpZLRg2SsW5(a) == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278934))
            {
                CfWDcvc3FkurFNHShwII(a, false);
            }
        }
    }
}
