/*
 * Turns one input string into another through a fixed lookup: the input is compared, in order,
 * against strings returned by a numbered lookup call, and the first match picks a paired string
 * from the same lookup. It is a private instance member of a partial class but reads no instance
 * state, so its result depends only on its argument and on what the lookup returns for each
 * number.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using WF = System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        /// <summary>
        /// Runs a chain of 23 equality tests and returns the output paired with the first test that
        /// succeeds, or a fallback string when none does.
        /// </summary>
        private string GetFontName(string fct)
        {
            // Set on exactly one branch below, so it is always assigned before the single return.
            string result;
            // String == compares by value, ordinal and case-sensitive, so an input differing only
            // in case or surrounding spaces matches nothing and falls through to the fallback.
            // Each test makes its own lookup call, so an input that matches late or not at all
            // costs up to 23 lookups for the tests.
            if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166676))
            {
                // Pairing is positional: the number in each condition goes with the number in the
                // assignment right under it.
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174462))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68564);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172044))
            {
                // Example: if fct equals the string for 172044, the tests for 166676 and 174462
                // fail first, this branch sets result to the string for 68570, and no later test
                // runs.
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68570);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172064))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68576);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174450))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68582);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(284416))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68588);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172156))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67870);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174474))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67914);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172180))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68594);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299908))
            {
                // Branch order matters only if two condition numbers yield equal strings, in which
                // case the earlier branch always wins and the later one is unreachable.
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168068);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299920))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168786);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299936))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168794);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(172224))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168802);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300574))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168810);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174530))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(168818);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300582))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143870);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174518))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(179128);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(284452))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277286);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266386))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300590);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266398))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300598);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174436))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(143878);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266410))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300606);
            }
            else if (fct == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(266420))
            {
                // Last explicit pair; adding a new mapping means inserting another else-if with
                // its two numbers before the final else.
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(300614);
            }
            else
            {
                // Fallback for every unmatched input, including null and the empty string unless
                // the lookup returns one of those for a condition number.
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183762);
            }
            // Returns whatever the lookup produced for the chosen number, unchanged.
            return result;
        }
    }
}
