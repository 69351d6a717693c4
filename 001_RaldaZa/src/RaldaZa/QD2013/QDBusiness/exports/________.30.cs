/*
 * Writes project fee data and material summary rows as attributes on LINQ to XML elements. Every
 * attribute key comes from the lookup YOOnZ6LLN90, and values come either from accessor calls on
 * the passed item or from fixed empty strings and zeros. WriteFyTable is the one method here that
 * walks data: it fetches the fee table from ProjectDoc, writes the table's attributes, then adds
 * one child element per fee item and fills it through WriteFyItemDetail. The WriteEmpty methods
 * write the same kinds of keys with blank or zero values, and small static wrappers cast object
 * arguments to string or IDisposable before calling framework methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;
using RaldaZa.QD2013.Model.工具类;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出 {
        
        /// <summary>
        /// Writes five attributes plus two fixed ones: the one from key 165450 is always an empty
        /// string and the one from key 191442 is always 0. Its first two accessor calls
        /// (edo4vgJWT26jvt3n4rkL, rPp6sbJuqBh1wQaJUN6j) are the same ones WriteFyItemBrief and
        /// WriteFyTableAttributes use.
        /// </summary>
        private void WriteFyItemSummary(XElement a, FyItem b) {
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (string) edo4vgJWT26jvt3n4rkL(b));
            // The value of kBjPN9JumVgL0DRtFdE3 is boxed and passed through ACIxoHJC6GWjmB8WXp35
            // to produce the text stored under this key, the same conversion WriteFyItemDetail
            // uses.
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), (string) ACIxoHJC6GWjmB8WXp35((object) kBjPN9JumVgL0DRtFdE3(b)));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), aPwGwjJuN2dYEnE5Rffk(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), rPp6sbJuqBh1wQaJUN6j(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), "");
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 0d);
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (string) VAnCsYJuzvaLwHbYO32d(b));
        }

        /// <summary>
        /// Shares four keys with WriteFyItemSummary (4466, 268772, 25780, 190268), but fills key
        /// 4466 from XvGnSiJuhL8DvHyot3GY and key 25886 from GLJoqtJCjjF1JJ0dRcWJ rather than the
        /// summary's accessors. A change to one method's output therefore does not carry over to
        /// the other.
        /// </summary>
        private void WriteFyItemDetail(XElement a, FyItem b) {
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (string) XvGnSiJuhL8DvHyot3GY(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), (string) Eiq2foJCcXeDT6b20Lle(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), NBahx0JCJY9Q2F8d08Ki(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), (string) ACIxoHJC6GWjmB8WXp35((object) kBjPN9JumVgL0DRtFdE3(b)));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), ViF3CDJCKcMFcCjOjPlo(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), aPwGwjJuN2dYEnE5Rffk(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), GLJoqtJCjjF1JJ0dRcWJ(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (string) VAnCsYJuzvaLwHbYO32d(b));
        }

        /// <summary>
        /// Shortest form: it writes four attributes, keys 4466, 268070, 25886 and 190268, using the
        /// same accessors for 4466 and 25886 as WriteFyItemSummary.
        /// </summary>
        private void WriteFyItemBrief(XElement a, FyItem b) {
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (string) edo4vgJWT26jvt3n4rkL(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), (string) Eiq2foJCcXeDT6b20Lle(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), rPp6sbJuqBh1wQaJUN6j(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (string) VAnCsYJuzvaLwHbYO32d(b));
        }
        
        /// <summary>
        /// Key 4466 is written in both branches, so the element carries it even when b is null.
        /// With a table there are four attributes, the last two empty strings. Without one there is
        /// only key 4466, set to an empty string.
        /// </summary>
        private void WriteFyTableAttributes(XElement a, FyTable b = null) {
            if (b != null) {
                AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (string) edo4vgJWT26jvt3n4rkL(b));
                AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), rPp6sbJuqBh1wQaJUN6j(b));
                AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), "");
                AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), "");
                // The early return keeps the null-table line below from overwriting key 4466 with
                // an empty value.
                return;
            }
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), "");
        }

        /// <summary>
        /// WriteEmptyTableA through WriteEmptyTableD all call the same null branch, so each
        /// produces an element with only an empty key-4466 attribute.
        /// </summary>
        private void WriteEmptyTableA(XElement a) {
            WriteFyTableAttributes(a, null);
        }

        private void WriteEmptyTableB(XElement a) {
            WriteFyTableAttributes(a, null);
        }

        private void WriteEmptyTableC(XElement a) {
            WriteFyTableAttributes(a, null);
        }

        private void WriteEmptyTableD(XElement a) {
            WriteFyTableAttributes(a, null);
        }
        
        private void WriteFyTable(XElement a) {
            // The table is reached in two steps: myMRU3Jui4lVYwn4YmMA is applied to ProjectDoc and
            // gBYY7ZJC7GmDSpFnK50S to that result, and the outcome is cast to FyTable.
            FyTable table = (FyTable) gBYY7ZJC7GmDSpFnK50S(myMRU3Jui4lVYwn4YmMA(ProjectDoc));
            WriteFyTableAttributes(a, table);
            // Items come from lWYvqfJukuFm4VOgF0OC as a GList<FyItem>. Child elements are appended
            // in the order the list yields them, so the XML order follows the list order.
            foreach (FyItem item in (GList<FyItem>) lWYvqfJukuFm4VOgF0OC(table)) {
                var itemE = AddElement(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303260));
                // Keys 268054 and 230622 are written on the child before the detail attributes, so
                // they come first on each item element.
                AddAttribute(itemE, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), (string) zC382wJCMYynaq5oHdV5(item));
                AddAttribute(itemE, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(230622), (string) RcZwIWJCOmPpVhK7X7Ah(item));
                WriteFyItemDetail(itemE, item);
            }
        }

        /// <summary>
        /// The numeric-looking keys 268096, 268082, 25886 and 191442 get text from the YOOnZ6LLN90
        /// lookup through AddAttribute. WriteEmptyRatedItem instead uses AddNumberAttribute with 0
        /// for its numeric keys.
        /// </summary>
        private void WriteEmptyPricedItem(XElement a) {
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268472), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31912));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), "");
        }

        /// <summary>
        /// Placeholder for a rated row: text keys are empty, and numeric keys, including 298616
        /// which appears only here, are written as 0 through AddNumberAttribute.
        /// </summary>
        private void WriteEmptyRatedItem(XElement a) {
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), "");
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 0d);
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), "");
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 0d);
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0d);
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(298616), 0d);
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), "");
        }

        /// <summary>
        /// Same four keys as WriteFyItemBrief except that 268070 is left out here, and every value
        /// is blank or 0.
        /// </summary>
        private void WriteEmptyBasicItem(XElement a) {
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), "");
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 0d);
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), "");
        }

        /// <summary>
        /// Writes nineteen attributes for one material summary row. Eleven come from accessors on b
        /// and eight are fixed blanks or zeros (keys 299722, 299750, 299780, 299412, 268556,
        /// 299626, 289930), placed between the real values in the call order.
        /// </summary>
        private void WriteClHzItem(XElement a, ClHz.ClHzItem b) {
            // The value read by cQqaN9JCauOCQ5GOnnXX goes under key 165450 as a number. The
            // fee-item writers always leave that key empty.
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), cQqaN9JCauOCQ5GOnnXX(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), (string) TfWN7gJCt9M2wiuFf3VO(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (string) ExMJVsJCUe2tmQRG2W8V(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268472), (string) kQOGpJJC9XvR0DQymlFO(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), (string) veUfdnJCn65lpQrhXOoO(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), Plsy5PJCeqmYGjTfmojW(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299722), 0d);
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299750), 0d);
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), dxZM2vJCioyXAdPrMm5g(b));
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), uQdGYgJCk2K6KWGaDm2B(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299780), "");
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299412), 0d);
            AddNumberAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268556), 0d);
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299626), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299806), (string) athFLdJCh60YOiVuKyML(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289900), (string) NMAT2nJCyNSYEdcFsxNG(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289930), "");
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268632), (string) En4WfgJCssJstJk6LYd0(b));
            AddAttribute(a, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (string) QKuuuOJCIBQkJFrVNCcg(b));
        }

        /// <summary>
        /// NoInlining keeps each of these wrappers as its own call rather than letting the JIT fold
        /// it into the caller. Each wrapper casts its object arguments, so a non-string argument
        /// throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurProvinceConfigFile(object a) {
            return QdPath.GetCurProvinceConfigFile((string) a);
        }

        /// <summary>
        /// A null argument throws NullReferenceException, and an object that does not implement
        /// IDisposable throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a) {
            ((System.IDisposable) a).Dispose();
        }

        /// <summary>
        /// A null argument casts to a null string, so this returns true for both null and "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object a) {
            return string.IsNullOrEmpty((string) a);
        }

        /// <summary>
        /// A null a throws NullReferenceException. A null b makes string.Contains throw
        /// ArgumentNullException. The match is ordinal and case-sensitive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object a, object b) {
            return ((string) a).Contains((string) b);
        }

        /// <summary>
        /// Uses the string == operator: characters are compared ordinally rather than by reference,
        /// and two nulls compare equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object a, object b) {
            return (string) a == (string) b;
        }

        /// <summary>
        /// The dictionary starts empty with the default string comparer, so its keys are compared
        /// ordinally and are case-sensitive.
        /// </summary>
        public 云南全国导则导出() {
            this.iUirxoFoGjV = new Dictionary<string, GcgkItem>();
        }
    }
}
