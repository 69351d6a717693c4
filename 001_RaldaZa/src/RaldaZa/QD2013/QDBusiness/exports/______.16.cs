/*
 * Maps a text value to small integer codes and sheet titles for the 重庆导则导出 export. Each method
 * tests the value against a fixed series of lookup strings from
 * HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90, using the compare helper, and returns the
 * result tied to the first test that passes. The methods keep no fields of their own and do not
 * call one another, so they can be used in any order. Because the tests run in a fixed sequence,
 * an earlier key wins whenever compare accepts more than one. A null value, or one that matches
 * nothing, falls back to a default: 5, 0 or the empty string, depending on the method.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.Utils;
using RaldaZa.Ctrls;
using System.Windows.Forms;
using RaldaZa.QD2013.QDBusiness.tools;
using RaldaZa.SystemConfig;
using RaldaZa.QD2013.Repository;
using RaldaZa.QD2013.ModelView;
using System.Data.OleDb;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆导则导出
    {
        /// <summary>
        /// Returns 1 to 4 for the four sheet-kind keys, tested in order, and 5 for anything else.
        /// Unlike the other lookups here, the catch-all code is 5 rather than 0.
        /// </summary>
        private int GetSheetKind(string value)
        {
            // The null check runs before compare is ever reached, so compare is never passed a
            // null value from this method.
            if (value == null)
            {
                return 5;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291944)))
            {
                return 1;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180670)))
            {
                return 2;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291980)))
            {
                return 3;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291992)))
            {
                return 4;
            }
            // A null value and an unmatched value both give 5, so callers cannot tell them apart.
            return 5;
        }

        /// <summary>
        /// Returns 100, 200, 300 or 400 for the four order keys, and 0 for null or no match. A
        /// caller sorting by this value therefore places unmatched sheets ahead of every matched
        /// one.
        /// </summary>
        private int GetSheetOrder(string value)
        {
            if (value == null)
            {
                return 0;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65142)))
            {
                return 100;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292004)))
            {
                return 200;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292012)))
            {
                return 300;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(164830)))
            {
                return 400;
            }
            // No key matched, so the order is 0, the same value as the null case.
            return 0;
        }
        
        /// <summary>
        /// Returns 0 to 3 for four level keys. A value that matches the first key also returns 0,
        /// the same as null or no match, so a result of 0 alone does not show whether anything
        /// matched.
        /// </summary>
        private int GetLevelIndex(string value)
        {
            if (value == null)
            {
                return 0;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292020)))
            {
                return 0;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292032)))
            {
                return 1;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292046)))
            {
                return 2;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292058)))
            {
                return 3;
            }
            return 0;
        }
        
        /// <summary>
        /// Returns 1 to 6 for six item-kind keys, tested in order, and 0 for null or no match.
        /// </summary>
        private int GetItemKindIndex(string value)
        {
            if (value == null)
            {
                return 0;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65118)))
            {
                return 1;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172012)))
            {
                return 2;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036)))
            {
                return 3;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172056)))
            {
                return 4;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172076)))
            {
                return 5;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174264)))
            {
                return 6;
            }
            // A value that matches none of the six keys lands here and gets 0.
            return 0;
        }
        
        /// <summary>
        /// Tests the same first five keys as GetItemKindIndex, in the same order, but leaves out
        /// the sixth. A value that matches only that sixth key gets 6 from GetItemKindIndex but 0
        /// from this method.
        /// </summary>
        private int GetItemKindOrder(string value)
        {
            if (value == null)
            {
                return 0;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65118)))
            {
                return 1;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172012)))
            {
                return 2;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036)))
            {
                return 3;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172056)))
            {
                return 4;
            }
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172076)))
            {
                return 5;
            }
            return 0;
        }

        /// <summary>
        /// Ignores the item it is given, including a null one, and returns 0 for every call.
        /// </summary>
        private int GetProjectMode(XmItem item)
        {
            return 0;
        }
        
        /// <summary>
        /// Picks a title in two levels. First it finds the first outer key that compare accepts,
        /// then the first inner key within that group. Once an outer key has matched, the later
        /// groups are never tried. For example, if compare rejects the first two outer keys but
        /// accepts the third, and it also accepts the 172036 key, the result is the string for
        /// 292468.
        /// </summary>
        private string GetSheetTitle(string value)
        {
            if (value == null)
            {
                return "";
            }
            // The first group has thirteen inner keys. Several of them (65118, 172012, 172036,
            // 172056, 172076, 292412) recur in the later groups, but each group maps them to its
            // own title strings.
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277286)))
            {
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65118)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277294);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172100)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277326);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172012)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277310);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277342);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172056)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277358);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172076)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277374);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292412)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304690);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172156)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304704);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172180)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277424);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172224)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304720);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(284452)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(304736);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174244)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277456);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174426)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277472);
                }
                // The outer key matched but no inner key did. The method returns an empty string
                // here rather than going on to test the remaining groups.
                return "";
            }
            // This group is reached only when compare rejects the first outer key. It holds six
            // inner keys, and a miss on all of them again returns an empty string.
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168052)))
            {
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65118)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292332);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172012)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292348);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292364);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172056)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292380);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172076)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292396);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292412)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292420);
                }
                return "";
            }
            // The third group shares its first five inner keys with the second group. Its sixth
            // inner key is 292532 rather than 292412, so a value that matches only 292412 gets an
            // empty string here.
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183762)))
            {
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65118)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292436);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172012)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292452);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292468);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172056)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292484);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172076)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292500);
                }
                if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292532)))
                {
                    return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292556);
                }
                return "";
            }
            // The last outer key has no inner tests: if it matches, it maps straight to a single
            // title.
            if (compare(value, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292656)))
            {
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292668);
            }
            // Null input and values that match none of the four outer keys both end with an empty
            // string.
            return "";
        }
    }
}
