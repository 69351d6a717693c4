/*
 * Gives the StandardConversionFrm form a set of internal static one-line helpers, each taking its
 * inputs as object, casting them to a concrete model, DevExpress or framework type, and then
 * reading or writing one member or making one call. No fields are declared, so the helpers share
 * no state of their own; whatever they touch lives in the objects passed in or in static settings
 * they read. Every helper carries NoInlining, so each stays a separate call that the JIT will not
 * merge into its caller. Because arguments are typed as object, a wrong type shows up only at run
 * time as InvalidCastException, and a null argument passes a class or interface cast and then
 * throws NullReferenceException in helpers that use one of its members. Several helpers fit into
 * chains, such as view to workspace to selection to filter to item, and tooltip args to mouse
 * position to tree hit info to column and node.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HsUI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace 标准换算
{
    public partial class StandardConversionFrm : BaseGclExpansionView
    {
        /// <summary>
        /// Returns the constant true; because of NoInlining the JIT keeps this as a real call, so
        /// it cannot fold the constant into a caller's branch, and the check still runs even though
        /// the result is the same every time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool AlwaysTrue() { return true; }
        /// <summary>
        /// Counterpart of AlwaysTrue that returns false on every call; the same NoInlining rule
        /// keeps the value hidden from the caller at JIT time, so both arms of a branch on it stay
        /// in the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool AlwaysFalse() { return false; }
        /// <summary>
        /// Takes no arguments and returns nothing, so any effect lives entirely in the forwarded
        /// static call; nothing here passes state to it or reads a result back.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void InitializeRuntime() => QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        /// <summary>
        /// The casts in this helper and the next three line up, IDocumentWorkspace,
        /// IElementSelection and IXmSelectionFilter in turn, so the four can be chained from a view
        /// down to its selected item; each step requires the previous result to have the expected
        /// runtime type, and a null at any step throws NullReferenceException at the next member
        /// access.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetViewWorkspace(object a) => ((BaseExpansionView)a).Workspace;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetWorkspaceSelection(object a) => ((IDocumentWorkspace)a).Selection;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetSelectionXmFilter(object a) => ((IElementSelection)a).XmFilter;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetFilterSelectDeItem(object a) => ((IXmSelectionFilter)a).SelectDeItem;
        /// <summary>
        /// Accepts any view derived from BaseExpansionView; an object of another type throws
        /// InvalidCastException before RefreshData is reached.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void CallRefreshData(object a) => ((BaseExpansionView)a).RefreshData();
        /// <summary>
        /// Empties the list in place, so every other holder of the same List&lt;GljXsItem&gt;
        /// reference sees it empty afterwards; clearing an already empty list does nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ClearGljXsItems(object a) => ((List<GljXsItem>)a).Clear();
        /// <summary>
        /// Subject, Match, Bl and NR each get a getter and setter pair below; the setters cast the
        /// value with (string), so null is stored as null while any non-string object throws
        /// InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetGljXsSubject(object a) => ((GljXsItem)a).Subject;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetGljXsSubject(object a, object b) => ((GljXsItem)a).Subject = (string)b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetGljXsMatch(object a) => ((GljXsItem)a).Match;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetGljXsMatch(object a, object b) => ((GljXsItem)a).Match = (string)b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetGljXsBl(object a) => ((GljXsItem)a).Bl;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetGljXsBl(object a, object b) => ((GljXsItem)a).Bl = (string)b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetGljXsNR(object a) => ((GljXsItem)a).NR;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetGljXsNR(object a, object b) => ((GljXsItem)a).NR = (string)b;
        /// <summary>
        /// Looks up the HsXsItem for a string key through XmItem.GetHsXsItem; the key is cast with
        /// (string), so null is handed on to that method unchanged. GetHsXsItemXs casts its
        /// argument to HsXsItem, so a result from here can be read there only if it is that type.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetXmHsXsItem(object a, object b) => ((XmItem)a).GetHsXsItem((string)b);
        /// <summary>
        /// Xs is decimal on both HsXsItem and GljXsItem, so a value read here and passed to
        /// SetGljXsXs moves over with no rounding or conversion; for example 1.25m stays 1.25m.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static decimal GetHsXsItemXs(object a) => ((HsXsItem)a).Xs;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetGljXsXs(object a, decimal value) => ((GljXsItem)a).Xs = value;
        /// <summary>
        /// BH and BHBM of the same XmItem are read by separate helpers and both come back as
        /// object, leaving the cast to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetXmBH(object a) => ((XmItem)a).BH;
        /// <summary>
        /// CrhsUtils, KdhsUtils and TonHsUtils expose helpers through static properties read by
        /// GetCrHsHelper, GetKdHsHelper, GetTonHsHelper and GetSjHsHelper; these take no instance,
        /// so the result depends only on what those static properties return at the moment of the
        /// call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsHelper() => CrhsUtils.HsHelper;
        /// <summary>
        /// The argument is cast to CrHsHelper, so any helper object whose runtime type is not
        /// CrHsHelper or derived from it throws InvalidCastException instead of yielding a flag.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool GetHelperUseDigitScope(object a) => ((CrHsHelper)a).UseDigitScope;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetXmBHBM(object a) => ((XmItem)a).BHBM;
        /// <summary>
        /// Null and the empty string both give true, and a non-string argument throws
        /// InvalidCastException; a string of spaces such as " " gives false, since no trimming
        /// happens here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsNullOrEmptyString(object a) => string.IsNullOrEmpty((string)a);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetKdHsHelper() => KdhsUtils.HsHelper;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool XmHaveTon(object a) => ((XmItem)a).HaveTon();
        /// <summary>
        /// Getter for the TongHsMaterialNameListInitialized flag;
        /// SetXmTongHsMaterialNameListInitialized writes the same property, and because the read
        /// and the write are two separate calls, nothing here makes a check-then-set atomic.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool GetXmTongHsMaterialNameListInitialized(object a) => ((XmItem)a).TongHsMaterialNameListInitialized;
        /// <summary>
        /// Hands the PopUIcontroler its workspace and view model in one Init call; the second
        /// argument must be an IDocumentWorkspace and the third a StandardConversionViewModel, or
        /// the cast throws before Init runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void InitPopController(object a, object b, object c) => ((PopUIcontroler)a).Init((IDocumentWorkspace)b, (StandardConversionViewModel)c);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetClMC(object a) => ((ClItem)a).MC;
        /// <summary>
        /// The CurHlMc, CurHlGg and MatchName setters on the PopUIcontroler all cast with (string),
        /// so null passes through while a non-string value throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetPopCurHlMc(object a, object b) => ((PopUIcontroler)a).CurHlMc = (string)b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetClGG(object a) => ((ClItem)a).GG;
        /// <summary>
        /// Removes leading and trailing white space, so "  ab " becomes "ab"; a null argument casts
        /// to null and Trim then throws NullReferenceException rather than returning an empty
        /// string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object TrimString(object a) => ((string)a).Trim();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetPopCurHlGg(object a, object b) => ((PopUIcontroler)a).CurHlGg = (string)b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetPopMatchName(object a, object b) => ((PopUIcontroler)a).MatchName = (string)b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool ClIsMcHasSj(object a) => ((ClItem)a).IsMcHasSj();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetTonHsHelper() => TonHsUtils.TonHsHelper;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetSjHsHelper() => TonHsUtils.SjHsHelper;
        /// <summary>
        /// Returns the number of HLItem entries, 0 for an empty list; a null list throws
        /// NullReferenceException at Count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static int GetHLItemCount(object a) => ((List<HLItem>)a).Count;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetXmTongHsMaterialNameListInitialized(object a, bool b) => ((XmItem)a).TongHsMaterialNameListInitialized = b;
        /// <summary>
        /// Reads AppSetting.DefaultRcjLib anew at each call rather than keeping a copy, so a
        /// changed setting shows up on the next call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetDefaultRcjLib() => AppSetting.DefaultRcjLib;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetClJjkmc(object a) => ((ClItem)a).Jjkmc;
        /// <summary>
        /// HSGROP of a TonHsItem and Name of a KdHsItem are returned as object, leaving their types
        /// to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetTonHsGroup(object a) => ((TonHsItem)a).HSGROP;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetKdHsName(object a) => ((KdHsItem)a).Name;
        /// <summary>
        /// HSLB, HSNR2 and TongHsMaterialName on HsItem are set through (string) casts, while
        /// SetHsItemHSNR below writes its value with no cast at all.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetHsItemHSLB(object a, object b) => ((HsItem)a).HSLB = (string)b;
        /// <summary>
        /// Unlike its siblings, passes b on uncast, which only works because HSNR accepts any
        /// object; a number, a string or null goes in as given, and GetHsItemHSNR hands it back as
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetHsItemHSNR(object a, object b) => ((HsItem)a).HSNR = b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetHsItemHSNR2(object a, object b) => ((HsItem)a).HSNR2 = (string)b;
        /// <summary>
        /// Together with DisposeObject this covers the loop form of IEnumerator: call MoveNext
        /// until it returns false, read an element only after a true result, then release the
        /// enumerator through IDisposable. On an empty sequence the first MoveNext already returns
        /// false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool MoveNextEnumerator(object a) => ((IEnumerator)a).MoveNext();
        /// <summary>
        /// Casts to IDisposable, so an object that does not implement it throws
        /// InvalidCastException here instead of being skipped; a null argument throws
        /// NullReferenceException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void DisposeObject(object a) => ((IDisposable)a).Dispose();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsMc(object a) => ((CrHsItem)a).Mc;
        /// <summary>
        /// Joins three strings in order with null counted as empty, so "a", null, "c" gives "ac",
        /// and the result is never null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ConcatThree(object a, object b, object c) => ((string)a + (string)b + (string)c);
        /// <summary>
        /// DefVar and DefVar2 are doubles read by separate helpers, so no cast applies to the
        /// returned value, only to the CrHsItem.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static double GetCrHsDefVar(object a) => ((CrHsItem)a).DefVar;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsDw2(object a) => ((CrHsItem)a).Dw2;
        /// <summary>
        /// Counterpart of IsNullOrEmptyString that goes through the IsNotNullOrEmpty extension; the
        /// argument is still cast with (string), so a non-string value throws before the extension
        /// runs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsNotNullOrEmptyString(object a) => ((string)a).IsNotNullOrEmpty();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetHsItemHSLB(object a) => ((HsItem)a).HSLB;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsDw1(object a) => ((CrHsItem)a).Dw1;
        /// <summary>
        /// Joins four strings left to right under the same null-as-empty rule, so "x", "", null,
        /// "y" gives "xy".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ConcatFour(object a, object b, object c, object d) => ((string)a + (string)b + (string)c + (string)d);
        /// <summary>
        /// Joins every element of the array with null elements counted as empty; an empty array
        /// gives "", and a null array makes string.Concat throw ArgumentNullException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ConcatArray(object a) => string.Concat((string[])a);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static double GetCrHsDefVar2(object a) => ((CrHsItem)a).DefVar2;
        /// <summary>
        /// Writes IsDeDj2 from a plain bool, so no cast or unboxing applies to the value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetHsItemIsDeDj2(object a, bool value) => ((HsItem)a).IsDeDj2 = value;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetClBH(object a) => ((ClItem)a).BH;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetClDW(object a) => ((ClItem)a).DW;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetHsItemTongHsMaterialName(object a, object b) => ((HsItem)a).TongHsMaterialName = (string)b;
        /// <summary>
        /// Count is set from an int, and GetHLItemCount and GetTonHsGroupListCount both return int,
        /// so either result fits without conversion.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetPopCount(object a, int value) => ((PopUIcontroler)a).Count = value;
        /// <summary>
        /// Counts the groups in a list of TonHsItem sequences, not the items inside them; two
        /// groups of three items each give 2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static int GetTonHsGroupListCount(object a) => ((List<IEnumerable<TonHsItem>>)a).Count;
        /// <summary>
        /// Assigns one HLItem to TonHLItem; the cast accepts null, which leaves the HsItem with no
        /// item.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetHsItemTonHLItem(object a, object b) => ((HsItem)a).TonHLItem = (HLItem)b;
        /// <summary>
        /// Width is set from an int directly, so only the column argument is cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetColumnWidth(object a, int b) => ((TreeListColumn)a).Width = b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetHsItemHSNR(object a) => ((HsItem)a).HSNR;
        /// <summary>
        /// Node and Column come from the event args through separate casts, to NodeEventArgs and to
        /// CellEventArgs; each helper throws InvalidCastException if the args are not of its type
        /// or derived from it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetEventNode(object a) => ((NodeEventArgs)a).Node;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetEventColumn(object a) => ((CellEventArgs)a).Column;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetColumnFieldName(object a) => ((TreeListColumn)a).FieldName;
        /// <summary>
        /// Compares two strings by value, ordinal and case sensitive, so "A" and "a" differ; two
        /// nulls count as equal, while null and "" differ.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool StringsDiffer(object a, object b) => (string)a != (string)b;
        /// <summary>
        /// Returns whatever object was stored in the node's Tag without a cast, so the caller must
        /// cast it to the model type it expects; it is null when nothing was stored.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetNodeTag(object a) => ((TreeListNode)a).Tag;
        /// <summary>
        /// Assigns an in-place editor to the column; the value must be a RepositoryItem or a
        /// derived type, such as the RepositoryItemPopupContainerEdit cast in
        /// SetRepositoryPopupControl, and null passes the cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetColumnEdit(object a, object b) => ((TreeListColumn)a).ColumnEdit = (RepositoryItem)b;
        /// <summary>
        /// FocusedNode is null when no node has focus, for example on an empty tree, so callers
        /// must expect null here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetTreeFocusedNode(object a) => ((TreeList)a).FocusedNode;
        /// <summary>
        /// The BH, MC and GG getters below cast their argument to TongHsMaterial; if the object
        /// from GetTongHsMaterialDataItem is null, each of them throws NullReferenceException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetPopTongHsMaterialDataItem(object a) => ((PopUIcontroler)a).GetTongHsMaterialDataItem();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetTongHsMaterialBH(object a) => ((TongHsMaterial)a).BH;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetTongHsMaterialMC(object a) => ((TongHsMaterial)a).MC;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetTongHsMaterialGG(object a) => ((TongHsMaterial)a).GG;
        /// <summary>
        /// Stores the value on QueryResultValueEventArgs without a cast, so any object, including
        /// null, is passed back through the event args.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetQueryResultValue(object a, object b) => ((QueryResultValueEventArgs)a).Value = b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool GetPopIsYb2Xb(object a) => ((PopUIcontroler)a).IsYb2Xb;
        /// <summary>
        /// Ends any in-place edit that the TreeList has open, through its CloseEditor method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void CloseTreeEditor(object a) => ((TreeList)a).CloseEditor();
        /// <summary>
        /// GetPopUp's result is returned as object; SetRepositoryPopupControl casts its value to
        /// PopupContainerControl, so the two fit together only if GetPopUp returns that type or
        /// null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetPopUpControl(object a) => ((PopUIcontroler)a).GetPopUp();
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetRepositoryPopupControl(object a, object b) => ((RepositoryItemPopupContainerEdit)a).PopupControl = (PopupContainerControl)b;
        /// <summary>
        /// Forwards one HLItem to SetSelectedItem; null passes the cast, and what happens then is
        /// left to that method.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetPopSelectedItem(object a, object b) => ((PopUIcontroler)a).SetSelectedItem((HLItem)b);
        /// <summary>
        /// FindSubStr, DefNumVal, ReplaceStr, ChangeNumVal and RemoveChars of a CrHsItem are all
        /// returned as object, leaving their types to the caller.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsFindSubStr(object a) => ((CrHsItem)a).FindSubStr;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsDefNumVal(object a) => ((CrHsItem)a).DefNumVal;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsReplaceStr(object a) => ((CrHsItem)a).ReplaceStr;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsChangeNumVal(object a) => ((CrHsItem)a).ChangeNumVal;
        /// <summary>
        /// Splits on any of the given separator characters and keeps empty entries, so "a,,b" with
        /// ',' gives "a", "", "b"; a null or empty separator array splits on white space instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object SplitString(object a, object b) => ((string)a).Split((char[])b);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetXmMC(object a) => ((XmItem)a).MC;
        /// <summary>
        /// Takes the double by value, so unlike the object-based helpers no cast can fail here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool IsDoubleZero(double a) => a.IsEqZero();
        /// <summary>
        /// Parses through the ToParseDouble extension after a (string) cast; a non-string argument
        /// throws InvalidCastException before any parsing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static double ParseDoubleString(object a) => ((string)a).ToParseDouble();
        /// <summary>
        /// Returns the magnitude, so -2.5 gives 2.5; NaN stays NaN.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static double AbsDouble(double a) => Math.Abs(a);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool GetCrHsIsChn(object a) => ((CrHsItem)a).IsChn;
        /// <summary>
        /// Takes an int by value and returns the text from NumberToChineseUtils.ConvertToStrPlus as
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ToChineseNumberString(int a) => NumberToChineseUtils.ConvertToStrPlus(a);
        /// <summary>
        /// Replaces every occurrence of b with c, so "a-b-c" with "-" and "+" gives "a+b+c"; a null
        /// c removes the matches, while a null b throws ArgumentNullException and an empty b throws
        /// ArgumentException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object ReplaceString(object a, object b, object c) => ((string)a).Replace((string)b, (string)c);
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetCrHsRemoveChars(object a) => ((CrHsItem)a).RemoveChars;
        /// <summary>
        /// The strings to remove must arrive as a string[]; any other collection type, such as
        /// List&lt;string&gt;, throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object RemoveStrings(object a, object b) => ((string)a).RemoveStrs((string[])b);
        /// <summary>
        /// YMC and MC are written by separate setters, so storing a name in YMC does not change MC;
        /// a caller that wants both must call both.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetXmYMC(object a, object b) => ((XmItem)a).YMC = (string)b;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void SetXmMC(object a, object b) => ((XmItem)a).MC = (string)b;
        /// <summary>
        /// Takes no input; the answer comes entirely from AppSetting.IsYunNanSheng20Project at the
        /// time of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool CheckYunNanSheng20Project() => AppSetting.IsYunNanSheng20Project();
        /// <summary>
        /// These five helpers can be combined into a tooltip lookup: the selected control and the
        /// mouse position in that control's coordinates go into CalcTreeHitInfo, and its hit info
        /// then yields the column and node under the pointer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetToolTipSelectedControl(object a) => ((ToolTipControllerEventArgsBase)a).SelectedControl;
        /// <summary>
        /// Needs the derived ToolTipControllerGetActiveObjectInfoEventArgs, whereas
        /// GetToolTipSelectedControl accepts any ToolTipControllerEventArgsBase; passing other args
        /// here throws InvalidCastException. The Point comes back by value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static Point GetToolTipMousePosition(object a) => ((ToolTipControllerGetActiveObjectInfoEventArgs)a).ControlMousePosition;
        /// <summary>
        /// CalcHitInfo expects a point in the TreeList's own coordinates, which is what
        /// ControlMousePosition gives when the TreeList is the selected control.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object CalcTreeHitInfo(object a, Point b) => ((TreeList)a).CalcHitInfo(b);
        /// <summary>
        /// Column and Node of the hit info are null when the point is not over a column or a node,
        /// for example over empty space below the last row, so both results must be checked for
        /// null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetHitInfoColumn(object a) => ((TreeListHitInfo)a).Column;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object GetHitInfoNode(object a) => ((TreeListHitInfo)a).Node;
    }
}
