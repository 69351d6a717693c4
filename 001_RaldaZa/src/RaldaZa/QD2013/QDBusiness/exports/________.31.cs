/*
 * Provides static read accessors over the export model. Each one takes an untyped object, casts it
 * to a concrete type (fee items, fee tables, catalogs, elements, material items, material summary
 * items, content items) or to IEnumerable/IEnumerator, and returns one property or the result of
 * one parameterless method. Apart from ToStr, none checks its input: a null argument or one of
 * another type makes the call throw rather than return a default. The only sequence these
 * accessors imply is walking a collection, where GetEnumerator produces the enumerator whose
 * Current GetCurrent then reads.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.excel;
using RaldaZa.QD2013.Model.JSON.tml;
using RaldaZa.QD2013.Model.LargeData;
using RaldaZa.QD2013.Model.工具类.ClHz;
using DevExpress.XtraSpreadsheet.Model;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using org.frelibrary.helper;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using rt = rRichTextBox.RichTextBoxHLFactory;
using 工料明细表1 = RaldaZa.QD2013.Model.ReportModel.工料明细表;
using 定额用量汇总表1 = RaldaZa.QD2013.Model.ReportModel.定额用量汇总表;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this accessor into its callers, so it stays a
        /// distinct call with its own stack frame. Every method below carries the same attribute
        /// for the same effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFyItemJs(object a)
        {
            // The cast throws InvalidCastException when the argument is not a FyItem, and a null
            // argument ends in NullReferenceException. Every FyItem accessor here behaves this
            // way.
            return ((FyItem)a).JS;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFyItemFl(object a)
        {
            return ((FyItem)a).FL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyItemBz(object a)
        {
            return ((FyItem)a).Bz;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyItemChildren(object a)
        {
            // Returns the child collection untyped. To walk it, pass the result to GetEnumerator,
            // which works only if the collection implements IEnumerable.
            return ((FyItem)a).FyItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFyItemHj(object a)
        {
            return ((FyItem)a).HJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQtf(object a)
        {
            // This and the four FyTableList accessors after it call a method rather than read a
            // field, so the table works out the value again on every call.
            return ((FyTableList)a).Qtf();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZlj(object a)
        {
            return ((FyTableList)a).Zlj();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZygczgj(object a)
        {
            return ((FyTableList)a).Zygczgj();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZcbfwf(object a)
        {
            return ((FyTableList)a).Zcbfwf();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpxcqz(object a)
        {
            return ((FyTableList)a).Spxcqz();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ElementHasChild(object a)
        {
            // The result comes from Element.HasChild, so whatever that method checks decides it.
            return ((Element)a).HasChild();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyItemDw(object a)
        {
            return ((FyItem)a).DW;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFyItemSl(object a)
        {
            return ((FyItem)a).SL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStr(object a)
        {
            // This is the one accessor without a cast. It hands any object to ObjExtension.ToStr,
            // so what happens on null or on values that are not strings is up to that method.
            return ObjExtension.ToStr(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetFyItemDj(object a)
        {
            return ((FyItem)a).DJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyItemBh(object a)
        {
            return ((FyItem)a).BH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCatalogs(object a)
        {
            // Calls GcCatalog.GetCatalogs and returns its result as object. To iterate it, pass it
            // to GetEnumerator.
            return ((GcCatalog)a).GetCatalogs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerator(object a)
        {
            // Uses the non-generic interface, so generic collections work too, since
            // IEnumerable<T> extends IEnumerable. The returned enumerator starts before the first
            // element.
            return ((IEnumerable)a).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object a)
        {
            // Reading Current does not advance the enumerator. MoveNext must have returned true
            // first, otherwise the value is undefined under the IEnumerator contract. Elements
            // that are value types come back boxed.
            return ((IEnumerator)a).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCatalogDw(object a)
        {
            return ((GcCatalog)a).DW;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCatalogLxItems(object a)
        {
            // Returns the catalog's LxItems collection untyped, and it is walked through
            // GetEnumerator and GetCurrent like any other collection.
            return ((GcCatalog)a).LxItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CatalogIsQdjj(object a)
        {
            return ((GcCatalog)a).IsQdjj();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemBh(object a)
        {
            return ((ClItem)a).BH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemMc(object a)
        {
            return ((ClItem)a).MC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemGg(object a)
        {
            return ((ClItem)a).GG;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemDw(object a)
        {
            return ((ClItem)a).DW;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClItemSl(object a)
        {
            return ((ClItem)a).SL;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClItemJj(object a)
        {
            return ((ClItem)a).JJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClHzItemHj(object a)
        {
            // Casts to ClHzItem, not ClItem. A ClItem passes only if it is, or derives from,
            // ClHzItem.
            return ((ClHzItem)a).HJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetClItemDj(object a)
        {
            return ((ClItem)a).DJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemLb(object a)
        {
            return ((ClItem)a).LB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsZycl(object a)
        {
            // Casts to ClHzBaseItem, so it accepts that type or anything derived from it. That
            // makes it less strict than the ClHzItem accessors.
            return ((ClHzBaseItem)a).IsZycl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemGyfs(object a)
        {
            return ((ClItem)a).Gyfs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemSddd(object a)
        {
            return ((ClItem)a).Sddd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemCc(object a)
        {
            return ((ClItem)a).CC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemZldj(object a)
        {
            return ((ClItem)a).Zldj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClItemBz(object a)
        {
            return ((ClItem)a).BZ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClHzItemHlCount(object a)
        {
            // Returns the count as an int with no conversion to double.
            return ((ClHzItem)a).HlCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ClHzItemHasJjcl(object a)
        {
            return ((ClHzItem)a).HasJjcl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HLItemIsJj(object a)
        {
            // Expects an HLItem, a different type from the material items handled above.
            return ((HLItem)a).IsJj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetClItemXh(object a)
        {
            // Calls GetXh instead of reading a property, so the value is worked out each time this
            // accessor runs.
            return ((ClItem)a).GetXh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFyItemJsbf(object a)
        {
            // Returns JSBF untyped. If it is a value type, the result is boxed, unlike the
            // double-returning JS accessor.
            return ((FyItem)a).JSBF;
        }
    }
}
