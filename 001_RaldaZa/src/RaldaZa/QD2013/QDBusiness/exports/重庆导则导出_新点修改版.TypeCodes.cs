/*
 * Turns a text name into a numeric code for the Chongqing-format export, with five separate
 * lookups for table, type, category, kind and level codes. Each method compares the name, in a
 * fixed order, against strings fetched from HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90
 * with integer arguments. It returns the code of the first branch that matches, or a fallback
 * value. The methods keep no fields and share no state, so they can be called in any order and any
 * number of times.
 */
using System.Data.SQLite;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using System.Management;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using System.Web;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Layout;
using System.ServiceModel;
using System.Runtime.CompilerServices;
using RaldaZa;
using RaldaZa.QD2013.QDBusiness.exports;
using DevExpress.Export;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 重庆导则格式导出
    /// </summary>
    public partial class 重庆导则导出_新点修改版
    {
        /// <summary>
        /// NoInlining keeps this method from being inlined by the JIT. The comparisons use string
        /// equality, which is ordinal and case-sensitive, so a name that differs only in case or by
        /// surrounding spaces falls through to the fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetTableCode(string name)
        {
            // Four different names share code 1. The lookup is re-run on each call, and the tests
            // stop at the first match, so a later branch is only reached after every earlier
            // comparison has failed.
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291710)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(265618)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250644)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165042))
            {
                return 1;
            }
            // For example, a name equal to the string fetched with 291730 fails the four tests
            // above and then returns 2 here.
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291730)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(265646))
            {
                return 2;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(261062))
            {
                return 3;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291824))
            {
                return 4;
            }
            // Past the first four codes the values jump to a sparse set (800–806, 900, 9001–9003,
            // 1100, 1200, …). They are returned exactly as written, not computed from a position.
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232600))
            {
                return 800;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291742))
            {
                return 801;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291760))
            {
                return 802;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291774))
            {
                return 803;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231920))
            {
                return 804;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291800))
            {
                return 805;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231948))
            {
                return 806;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542))
            {
                return 900;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276718))
            {
                return 9001;
            }
            // Two names share 9002. If a string fetched here were also fetched by an earlier
            // branch, the earlier code would win.
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276728)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(276738))
            {
                return 9002;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273528))
            {
                return 9003;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291836)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256758))
            {
                return 1100;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239852)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291862)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(256776))
            {
                return 1200;
            }
            // 120201 has six digits, unlike the neighbouring 1200 and 1204, so a consumer cannot
            // assume every code fits in four digits.
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278712))
            {
                return 120201;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232038)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291886))
            {
                return 1204;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278792))
            {
                return 1206;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291906)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291692)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254866))
            {
                return 1300;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291930))
            {
                return 1302;
            }
            // This last specific case returns 10041, out of numeric order with the codes above it.
            // Only the order of the tests decides which code a name gets.
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(278740))
            {
                return 10041;
            }
            // Any name that matches no branch, including null, gets 1800. Unknown names cannot be
            // told apart from a name whose real code is 1800.
            return 1800;
        }
        /// <summary>
        /// Maps a name to a type code from 1 to 5. Two pairs of names share codes 1 and 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetTypeCode(string name)
        {
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291944)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291958))
            {
                return 1;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180670)
                || name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291968))
            {
                return 2;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291980))
            {
                return 3;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(291992))
            {
                return 4;
            }
            // 5 is both the fallback and a possible real result, so an unmatched name reads as
            // type 5.
            return 5;
        }
        /// <summary>
        /// Maps a name to a category code of 100, 200, 300 or 400, tested in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCategoryCode(string name)
        {
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65142))
            {
                return 100;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292004))
            {
                return 200;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292012))
            {
                return 300;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(164830))
            {
                return 400;
            }
            // 0 is returned only when nothing matched, so it works as a "no category" marker
            // distinct from the four real codes.
            return 0;
        }
        /// <summary>
        /// Maps a name to a kind code from 0 to 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetKindCode(string name)
        {
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292020))
            {
                // A match on the first string yields 0, the same value as the fallback below. A
                // caller cannot tell this name from an unmatched one.
                return 0;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292032))
            {
                return 1;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292046))
            {
                return 2;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(292058))
            {
                return 3;
            }
            return 0;
        }
        /// <summary>
        /// Maps a name to a level code from 1 to 6, one string per level, tested from level 1
        /// upward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetLevelCode(string name)
        {
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(65118))
            {
                return 1;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172012))
            {
                return 2;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172036))
            {
                return 3;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172056))
            {
                return 4;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172076))
            {
                return 5;
            }
            if (name == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174264))
            {
                return 6;
            }
            // Unmatched names get 0, which lies outside the 1–6 range of real levels.
            return 0;
        }
    }
}
