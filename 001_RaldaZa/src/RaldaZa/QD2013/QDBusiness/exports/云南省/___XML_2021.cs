/*
 * Fills XElement nodes for the Yunnan province 2021 electronic bid XML with attributes taken from
 * fee, material and item records. There is one writer method per kind of node, plus two methods
 * that map a fee item to an integer category. Each writer reads values through helper methods on
 * the record, names each attribute through a YOOnZ6LLN90 lookup, and hands the pair to
 * AddAttribute, AddAmountAttribute or AddIntAttribute. The shared IsZb flag decides, in three
 * writers, whether price amounts are written as values or replaced by zero or by empty text. An
 * exception inside any writer is rethrown as a new Exception whose message is that writer's prefix
 * followed by the original message.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDBusiness.报价;
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    /// <summary>
    /// 云南省2021XML
    /// </summary>
    public partial class 云南_电子标_2021
    {
        /// <summary>
        /// Writes five attributes for a fee item: the caller's sequence number xh, two text values,
        /// one amount and one more text value. Returns without writing anything when either the
        /// element or the item is null.
        /// </summary>
        void TQ4rzlOYq4u(XElement ele, FyItem pt, int xh)
        {
            if (ele == null || pt == null) return;
            try
            {
                // xh is written as a string here, while raIrzApffdo writes its sequence number
                // under the same key through AddIntAttribute.
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), xh.ToString());
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), F4vsa5JixRMXctfiMqEy(pt));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), ARCruwJBKDqBoi9ElmLI(pt));
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), AGo9pEJngLVFnH7Q6FlD(pt));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), h7PaFXJiZNCgVkiZPQ1t(pt));
                return;
            }
            catch (Exception ex)
            {
                // The prefix differs per writer, so the combined message shows which writer was
                // running when the inner error occurred.
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288956) + ex.Message);
            }
        }

        /// <summary>
        /// 材料
        /// </summary>
        void AGDrzD0Rlj5(XElement ele, ClHzItem fb)
        {
            // Writes nine attributes for a material summary row. Unlike TQ4rzlOYq4u and
            // z98rzjrNVlZ, there is no early return for null arguments here.
            try
            {
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), Dm57ZXJidi8lK1KmKhHb(fb));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), Nvi7X6JiXylQlyhZ12yL(fb));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269508), nHCwEUJitCGgGFcqnd08(fb));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), RLp4tjJiUe64duUBNswy(fb));
                // The mD5AWrJi9uwmH8DQrTtN value passes through CuFrzCGxj3S before it is written.
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269534), CuFrzCGxj3S(mD5AWrJi9uwmH8DQrTtN(fb)));
                // When IsZb is true, this amount and the product on the next line are written as 0
                // rather than omitted, so both attributes stay present with a zero value.
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), IsZb == true ? 0d : YQGku8Jin8dJhMvH8HjK(fb));
                // The product uses the raw mD5AWrJi9uwmH8DQrTtN value, not the CuFrzCGxj3S result
                // written two lines above, and CuFrzCGxj3S is applied only to the product. For
                // example, values 2.5 and 4 give 10 before CuFrzCGxj3S is applied.
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), IsZb == true ? 0d : CuFrzCGxj3S(mD5AWrJi9uwmH8DQrTtN(fb) * YQGku8Jin8dJhMvH8HjK(fb)));
                // The Ej6i7QJiBtvcItSgS4Tl value goes through XCUrUeoWquX to produce the integer
                // written here.
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), XCUrUeoWquX(Ej6i7QJiBtvcItSgS4Tl(fb)));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), mioq2mJBnQjx3RhbabHh(fb));

                return;
            }
            catch (Exception ex)
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289054) + ex.Message);
            }
        }


        /// <summary>
        /// Writes seven attributes for a fee item, starting with an amount under key 289168.
        /// Returns early when the element or the item is null.
        /// </summary>
        void z98rzjrNVlZ(XElement ele, FyItem fy)
        {
            if (ele == null || fy == null) return;
            try
            {
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289168), YnJxsAJiaUIZJJkfvNTw(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HeSKdpJB6FFfgwFjZ5NG(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), F4vsa5JixRMXctfiMqEy(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998), jtCY5hJBihvfZBhsi64Y(fy));
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), AGo9pEJngLVFnH7Q6FlD(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), h7PaFXJiZNCgVkiZPQ1t(fy));
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), JadK0QJiI1L484ch45VP(fy));
            }
            catch (Exception ex)
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289224) + ex.Message);
            }
        }

        /// <summary>
        /// Writes eleven attributes for an item row, using xh as the sequence number. The two
        /// amounts under keys 25780 and 25886 depend on IsZb.
        /// </summary>
        void raIrzApffdo(XElement ele, XmItem xm, int xh)
        {
            try
            {
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289330), YnJxsAJiaUIZJJkfvNTw(xm));
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), xh);
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), wOrQyhJ9Pojd8WjTSLmN(xm));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), fP9A8XJig0PadYOgPxuH(xm));
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), VxKAT1JiDriJWvZTBhmu(xm));
                // With IsZb false, both amounts are written. With IsZb true, the same two
                // attributes are written as empty text, so they are present but blank, whereas the
                // material writer writes 0 in that case.
                if (IsZb == false)
                {
                    AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), OYk1f2JiwGtb0BpsPNbX(xm));
                    AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), kqM944Ji3bkWqdmD4FCD(xm));
                }
                else
                {
                    AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), "");
                    AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), "");
                }
                // Like the other integer writers, this one takes its value from a helper on the
                // record, here G13rUWTFJRn, rather than from the caller.
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), G13rUWTFJRn(xm));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), TwhZKNJiO4N4FxdoLUnW(xm));
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), JadK0QJiI1L484ch45VP(xm));

                return;
            }
            catch (Exception ex)
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289360) + ex.Message);
            }
        }
        /// <summary>
        /// Writes ten attributes for a fee row; two of them depend on IsZb.
        /// </summary>
        void jF6rzWkQbvs(XElement ele, FyItem fy)
        {
            try
            {
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(138742), YnJxsAJiaUIZJJkfvNTw(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HeSKdpJB6FFfgwFjZ5NG(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), F4vsa5JixRMXctfiMqEy(fy));
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4478), PV6ghRJiAWdMBtrdDjym(fy));
                if (IsZb == false)
                {
                    // The amount becomes 100 only when WBJSDvJi5bWP1hRAqHdl holds for the
                    // qkZC9pJihgcVo7l2FZsf value and IkPy8tJBBSWovNoHjtW7 also holds for the
                    // AGo9pEJngLVFnH7Q6FlD value. If the first test passes but the second fails,
                    // the qkZC9pJihgcVo7l2FZsf value itself is written.
                    AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), (WBJSDvJi5bWP1hRAqHdl(qkZC9pJihgcVo7l2FZsf(fy)) && IkPy8tJBBSWovNoHjtW7(AGo9pEJngLVFnH7Q6FlD(fy))) ? 100d : qkZC9pJihgcVo7l2FZsf(fy));
                    AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), h9oFqQJBkpoDVNujPfNr(fy));
                }
                else
                {
                    // As in raIrzApffdo, IsZb true keeps both attributes but gives them empty
                    // text.
                    AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269152), "");
                    AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), "");
                }
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167946), AhgrzQiogA4(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), h7PaFXJiZNCgVkiZPQ1t(fy));
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), JadK0QJiI1L484ch45VP(fy));
                // This amount is written whatever IsZb is.
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269248), SOORMoJBeeZnRKUgy7M4(fy));

            }
            catch (Exception ex)
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289440) + ex.Message);
            }
        }

        /// <summary>
        /// Follows z98rzjrNVlZ, but the first attribute, under the same key, is the
        /// JadK0QJiI1L484ch45VP integer instead of an amount. The amount under 268082 comes from
        /// h9oFqQJBkpoDVNujPfNr instead of AGo9pEJngLVFnH7Q6FlD, and there is no null check.
        /// </summary>
        void hiRrzeQWlCF(XElement ele, FyItem fy)
        {
            try
            {
                // The same JadK0QJiI1L484ch45VP value is written again under key 285462 at the
                // end, so both attributes carry the same integer.
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289168), JadK0QJiI1L484ch45VP(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HeSKdpJB6FFfgwFjZ5NG(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), F4vsa5JixRMXctfiMqEy(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998), jtCY5hJBihvfZBhsi64Y(fy));
                AddAmountAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), h9oFqQJBkpoDVNujPfNr(fy));
                AddAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), h7PaFXJiZNCgVkiZPQ1t(fy));
                AddIntAttribute(ele, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(285462), JadK0QJiI1L484ch45VP(fy));
            }
            catch (Exception ex)
            {
                throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289554) + ex.Message);
            }
        }

        /// <summary>
        /// Maps a fee item to a value from 0 to 3 using its F4vsa5JixRMXctfiMqEy value. It returns
        /// 0 when a6RvoyJ9wWxp5b10Ud14 holds for that value; otherwise the first of three
        /// rPhSSWJ905AQDQnRZuQF comparisons that holds picks 1, 2 or 3, and 0 is returned when none
        /// does.
        /// </summary>
        int TU3rzHvbeIB(FyItem tz)       //获取文件类别
        {
            // This test runs first, so a value that meets it yields 0 even if one of the
            // comparisons below would also hold.
            if (a6RvoyJ9wWxp5b10Ud14(F4vsa5JixRMXctfiMqEy(tz))) return 0;
            if (rPhSSWJ905AQDQnRZuQF(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269410))) return 1;
            if (rPhSSWJ905AQDQnRZuQF(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269424))) return 2;
            if (rPhSSWJ905AQDQnRZuQF(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269440))) return 3;
            // The result 0 covers two cases, the test at the top and no match at all, and a caller
            // cannot tell them apart from the result alone.
            return 0;
        }
        /// <summary>
        /// Maps a fee item to a value from 1 to 8. For each category it tests two values,
        /// uH0q0LJnNkXw8OLT4wsy and F4vsa5JixRMXctfiMqEy, each against its own key, and either test
        /// holding is enough.
        /// </summary>
        int nflrz1Aow6A(FyItem tz)       //获取文件类别
        {
            // The tests run in order and the first hit returns. So if uH0q0LJnNkXw8OLT4wsy meets
            // key 269658 and F4vsa5JixRMXctfiMqEy meets key 288898, the result is 2, not 3, and
            // reordering these lines would change the result for such items.
            if (ROLfTiJ9Vg3SIHB2TuIr(uH0q0LJnNkXw8OLT4wsy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238590)) || ROLfTiJ9Vg3SIHB2TuIr(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263604))) return 1;
            if (ROLfTiJ9Vg3SIHB2TuIr(uH0q0LJnNkXw8OLT4wsy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269658)) || ROLfTiJ9Vg3SIHB2TuIr(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276798))) return 2;
            if (ROLfTiJ9Vg3SIHB2TuIr(uH0q0LJnNkXw8OLT4wsy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238610)) || ROLfTiJ9Vg3SIHB2TuIr(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288898))) return 3;
            if (ROLfTiJ9Vg3SIHB2TuIr(uH0q0LJnNkXw8OLT4wsy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238646)) || ROLfTiJ9Vg3SIHB2TuIr(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263586))) return 4;
            if (ROLfTiJ9Vg3SIHB2TuIr(uH0q0LJnNkXw8OLT4wsy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238600)) || ROLfTiJ9Vg3SIHB2TuIr(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235434))) return 5;
            if (ROLfTiJ9Vg3SIHB2TuIr(uH0q0LJnNkXw8OLT4wsy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238664)) || ROLfTiJ9Vg3SIHB2TuIr(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976))) return 6;
            if (ROLfTiJ9Vg3SIHB2TuIr(uH0q0LJnNkXw8OLT4wsy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288912)) || ROLfTiJ9Vg3SIHB2TuIr(F4vsa5JixRMXctfiMqEy(tz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(288934))) return 7;
            // 8 is the fallback when none of the seven pairs of tests holds.
            return 8;
        }
    }
}
