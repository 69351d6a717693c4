/*
 * Static helpers that each perform a single property read, property write or method call for
 * GljGatherFrm, taking object-typed arguments and casting them to the concrete type before use.
 * They cover several areas: tree-list layout and appearance, the path from a view's workspace to
 * the selected project items, material and quota item fields, measurement periods, bands and
 * columns, regex capture extraction, enumeration, and form init and dispose steps. The helpers
 * keep no state, so the caller sets the order of calls and feeds one result into the next. An
 * argument of the wrong type throws InvalidCastException, and a null argument fails when a member
 * is accessed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.WELRILIN.Model;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace 工料机汇总
{
	public partial class GljGatherFrm : BaseGclExpansionView
	{
		/// <summary>
		/// Always returns true; it takes no input and has no side effects.
		/// </summary>
		internal static bool GetTrue()
		{
			return true;
		}

		
		internal static bool GetFalse()
		{
			return false;
		}

		
		/// <summary>
		/// Reads the cxTreeList LayoutName; the caller gets it back as object and must cast it
		/// again.
		/// </summary>
		internal static object GetLayoutName(object a)
		{
			return ((cxTreeList) a).LayoutName;
		}

		
		/// <summary>
		/// Returns true for null as well as for an empty string, because casting null to string
		/// succeeds; any other type throws InvalidCastException.
		/// </summary>
		internal static bool IsNullOrEmptyString(object a)
		{
			return string.IsNullOrEmpty(
				(string) a
			);
		}

		
		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		
		/// <summary>
		/// String + treats null as empty, so ConcatStrings(null, "x") returns "x" rather than
		/// throwing.
		/// </summary>
		internal static object ConcatStrings(object a, object b)
		{
			return (string) a + (string) b;
		}

		
		/// <summary>
		/// Path.Combine joins the three segments with the directory separator, so ("C:\\app",
		/// "Layout", "a.xml") gives "C:\\app\\Layout\\a.xml"; a rooted later segment discards the
		/// earlier ones, and a null segment throws ArgumentNullException.
		/// </summary>
		internal static object CombinePath(object a, object b, object c)
		{
			return Path.Combine(
				(string) a, 
				(string) b, 
				(string) c
			);
		}

		
		internal static bool IsYanGongDoc()
		{
			return AppSetting.IsYanGongDoc();
		}

		
		/// <summary>
		/// Forwards the tree, the string and the flag to CxTreeListUtils.RunLayoutDesigner without
		/// changing them.
		/// </summary>
		internal static void RunTreeLayoutDesigner(object a, object b, bool c)
		{
			CxTreeListUtils.RunLayoutDesigner((cxTreeList) a, (string) b, c);
		}

		
		internal static void SaveTreeLayout(object a, bool b)
		{
			CxTreeListUtils.SaveLayout((cxTreeList) a, b);
		}

		
		/// <summary>
		/// The second argument must implement IDocumentWorkspace; the view's Init receives it as
		/// that interface.
		/// </summary>
		internal static void InitView(object a, object b)
		{
			((BaseExpansionView) a).Init((IDocumentWorkspace) b);
		}

		
		internal static void RestoreTreeLayout(object a)
		{
			CxTreeListUtils.RestoreLayout((cxTreeList) a);
		}

		
		internal static void SetViewFontSize(object a, int b)
		{
			((BaseExpansionView) a).SetFontSize(b);
		}

		
		internal static void AddViewYgColumn(object a, bool b)
		{
			((BaseExpansionView) a).AddYgColunm(b);
		}

		
		internal static void SetLayoutName(object a, object b)
		{
			((cxTreeList) a).LayoutName = (string) b;
		}

		
		internal static bool IsShenHeDoc()
		{
			return AppSetting.IsShenHeDoc();
		}

		
		/// <summary>
		/// First step of a chain: tree → Appearance (this method), then GetRowAppearance, then
		/// SetAppearanceFont applies a Font to the row appearance.
		/// </summary>
		internal static object GetTreeAppearance(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList) a).Appearance;
		}

		
		internal static object GetRowAppearance(object a)
		{
			return ((TreeListAppearanceCollection) a).Row;
		}

		
		internal static void SetAppearanceFont(object a, object b)
		{
			((DevExpress.Utils.AppearanceObject) a).Font = (Font) b;
		}

		
		/// <summary>
		/// Start of the selection path: view → Workspace → Selection (GetWorkspaceSelection) →
		/// XmFilter (GetXmFilter), which then gives SelectQdItem, SelectGcCatalog or SelectDeItem.
		/// </summary>
		internal static object GetViewWorkspace(object a)
		{
			return ((BaseExpansionView) a).Workspace;
		}

		
		internal static object GetWorkspaceSelection(object a)
		{
			return ((IDocumentWorkspace) a).Selection;
		}

		
		internal static object GetXmFilter(object a)
		{
			return ((IElementSelection) a).XmFilter;
		}

		
		internal static object GetSelectQdItem(object a)
		{
			return ((IXmSelectionFilter) a).SelectQdItem;
		}

		
		internal static double GetXmItemSl(object a)
		{
			return ((XmItem) a).SL;
		}

		
		internal static object GetXmItemLb(object a)
		{
			return ((XmItem) a).LB;
		}

		
		/// <summary>
		/// String == compares contents ordinally; two nulls are equal, and null never equals a
		/// non-null string.
		/// </summary>
		internal static bool StringEquals(object a, object b)
		{
			return (string) a == (string) b;
		}

		
		internal static object GetXmItems(object a)
		{
			return ((XmItem) a).XmItems;
		}

		
		internal static object GetSelectGcCatalog(object a)
		{
			return ((IXmSelectionFilter) a).SelectGcCatalog;
		}

		
		internal static object GetSelectDeItem(object a)
		{
			return ((IXmSelectionFilter) a).SelectDeItem;
		}

		
		internal static object GetXmItemHLItems(object a)
		{
			return ((XmItem) a).HLItems;
		}

		
		/// <summary>
		/// Setters for ClItem and HLItem numeric fields take a typed double, so only the target
		/// object is cast.
		/// </summary>
		internal static void SetClItemSl(object a, double b)
		{
			((ClItem) a).SL = b;
		}

		
		internal static void SetHlSlNounDeSl(object a, double b)
		{
			((HLItem) a).HlSlNounDeSl = b;
		}

		
		internal static object GetClItemBh(object a)
		{
			return ((ClItem) a).BH;
		}

		
		/// <summary>
		/// String setters cast the value, so passing a non-string throws InvalidCastException
		/// before the field is touched.
		/// </summary>
		internal static void SetClItemBh(object a, object b)
		{
			((ClItem) a).BH = (string) b;
		}

		
		internal static object GetClItemMc(object a)
		{
			return ((ClItem) a).MC;
		}

		
		internal static void SetClItemMc(object a, object b)
		{
			((ClItem) a).MC = (string) b;
		}

		
		internal static object GetClItemGg(object a)
		{
			return ((ClItem) a).GG;
		}

		
		internal static void SetClItemGg(object a, object b)
		{
			((ClItem) a).GG = (string) b;
		}

		
		internal static object GetClItemDw(object a)
		{
			return ((ClItem) a).DW;
		}

		
		internal static void SetClItemDw(object a, object b)
		{
			((ClItem) a).DW = (string) b;
		}

		
		internal static double GetClItemDj(object a)
		{
			return ((ClItem) a).DJ;
		}

		
		internal static void SetClItemDj(object a, double b)
		{
			((ClItem) a).DJ = b;
		}

		
		internal static void SetHLItemHj(object a, double b)
		{
			((HLItem) a).HJ = b;
		}

		
		internal static bool GetClItemIsZg(object a)
		{
			return ((ClItem) a).IsZg;
		}

		
		internal static void SetClItemIsZg(object a, bool b)
		{
			((ClItem) a).IsZg = b;
		}

		
		internal static object GetClItemLb(object a)
		{
			return ((ClItem) a).LB;
		}

		
		internal static void SetClItemLb(object a, object b)
		{
			((ClItem) a).LB = (string) b;
		}

		
		internal static object GetBcpItems(object a)
		{
			return ((HLItem) a).BcpItems;
		}

		
		/// <summary>
		/// The value must be the model HLList type named in full here; any other list type throws
		/// on the cast.
		/// </summary>
		internal static void SetBcpItems(object a, object b)
		{
			((HLItem) a).BcpItems = (RaldaZa.QD2013.Model.HLList) b;
		}

		
		internal static void SetElementTag(object a, object b)
		{
			((Element) a).Tag = (string) b;
		}

		
		internal static object GetHLItemYg(object a)
		{
			return ((HLItem) a).YG;
		}

		
		internal static object GetTcYgPeriods(object a)
		{
			return ((TcYgInfo) a).Periods;
		}

		
		/// <summary>
		/// Counts TcYgPeriod lists only; a GList of XmYgPeriod must go through GetXmYgPeriodCount,
		/// because each generic instantiation is a distinct type.
		/// </summary>
		internal static int GetTcYgPeriodCount(object a)
		{
			return ((GList<TcYgPeriod>) a).Count;
		}

		
		internal static int GetCurPeriodNo()
		{
			return AppSetting.CurPeriodNo;
		}

		
		internal static object GetXmItemYg(object a)
		{
			return ((XmItem) a).YG;
		}

		
		internal static object GetXmYgPeriods(object a)
		{
			return ((XmYgInfo) a).Periods;
		}

		
		internal static int GetXmYgPeriodCount(object a)
		{
			return ((GList<XmYgPeriod>) a).Count;
		}

		
		internal static double GetXmItemHj(object a)
		{
			return ((XmItem) a).HJ;
		}

		
		/// <summary>
		/// Delegates to the IsEqZero extension; IsNonZeroValue below uses IsNotEqZero, and the
		/// comparison rule lives in those extensions.
		/// </summary>
		internal static bool IsZeroValue(double a)
		{
			return a.IsEqZero();
		}

		
		internal static double GetHLItemYgSl(object a)
		{
			return ((HLItem) a).YG_SL;
		}

		
		internal static double GetHlSlNounDeSl(object a)
		{
			return ((HLItem) a).HlSlNounDeSl;
		}

		
		internal static double GetXmYgPeriodSdSl(object a)
		{
			return ((XmYgPeriod) a).Sd_Sl;
		}

		
		/// <summary>
		/// Math.Round with an explicit midpoint mode: with 0 digits, 2.5 rounds to 2 under ToEven
		/// and to 3 under AwayFromZero. A digit count outside 0 to 15 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static double RoundValue(double a, int b, MidpointRounding c)
		{
			return Math.Round(a, b, c);
		}

		
		internal static void SetHLItemYgSl(object a, double b)
		{
			((HLItem) a).YG_SL = b;
		}

		
		internal static double GetHLItemYgHj(object a)
		{
			return ((HLItem) a).YG_HJ;
		}

		
		internal static double GetHLItemHj(object a)
		{
			return ((HLItem) a).HJ;
		}

		
		internal static void SetHLItemYgHj(object a, double b)
		{
			((HLItem) a).YG_HJ = b;
		}

		
		internal static double GetTcYgPeriodBlSl(object a)
		{
			return ((TcYgPeriod) a).YG_BL_Sl;
		}

		
		internal static bool IsNonZeroValue(double a)
		{
			return a.IsNotEqZero();
		}

		
		internal static double GetTcYgPeriodBlDqSl(object a)
		{
			return ((TcYgPeriod) a).YG_BL_DqSl;
		}

		
		/// <summary>
		/// Call this before GetEnumeratorCurrent. Current is valid only after MoveNext has returned
		/// true, and an ArrayList-backed CollectionBase enumerator throws InvalidOperationException
		/// outside that window.
		/// </summary>
		internal static bool EnumeratorMoveNext(object a)
		{
			return ((IEnumerator) a).MoveNext();
		}

		
		/// <summary>
		/// Throws InvalidCastException if the object does not implement IDisposable.
		/// </summary>
		internal static void DisposeObject(object a)
		{
			((IDisposable) a).Dispose();
		}

		
		internal static double GetClItemSl(object a)
		{
			return ((ClItem) a).SL;
		}

		
		/// <summary>
		/// Passes the category string to CLLBHelper.GetMatTypeOrder and returns its integer
		/// unchanged.
		/// </summary>
		internal static int GetMatTypeOrder(object a)
		{
			return CLLBHelper.GetMatTypeOrder((string) a);
		}

		
		internal static object GetWorkspaceDocument(object a)
		{
			return ((IDocumentWorkspace) a).Document;
		}

		
		internal static void SetViewEditState(object a, bool b)
		{
			((BaseExpansionView) a).SetEditState(b);
		}

		
		internal static object GetPeriosdTable(object a)
		{
			return ((Document) a).PeriosdTable;
		}

		
		/// <summary>
		/// Uses string.Concat(object, object, object): null parts become empty and others use
		/// ToString, so ("P", 2, null) gives "P2".
		/// </summary>
		internal static object ConcatObjects(object a, object b, object c)
		{
			return string.Concat(a, b, c);
		}

		
		internal static void SetBandCaption(object a, object b)
		{
			((TreeListBand) a).Caption = (string) b;
		}

		
		internal static object GetBandCaption(object a)
		{
			return ((TreeListBand) a).Caption;
		}

		
		internal static void SetBandName(object a, object b)
		{
			((TreeListBand) a).Name = (string) b;
		}

		
		internal static void SetBandVisible(object a, bool b)
		{
			((TreeListBand) a).Visible = b;
		}

		
		internal static object GetTreeBands(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList) a).Bands;
		}

		
		/// <summary>
		/// Works on any CollectionBase; the count comes from its inner list.
		/// </summary>
		internal static int GetCollectionCount(object a)
		{
			return ((CollectionBase) a).Count;
		}

		
		/// <summary>
		/// Inserts the band at position b of the band collection, so bands at or after that
		/// position move one place later.
		/// </summary>
		internal static void InsertBand(object a, int b, object c)
		{
			((TreeListBandCollection) a).Insert(b, (TreeListBand) c);
		}

		
		/// <summary>
		/// Forwards the nine arguments to TreeList.AddColumn in the same order, casting the band
		/// and the string arguments, and returns the new column as object.
		/// </summary>
		internal static object AddTreeColumn(object a, object b, object c, object d, object e, bool f, object g, int h, bool i, int j)
		{
			return ((DevExpress.XtraTreeList.TreeList) a).AddColumn(
				(TreeListBand) b, 
				(string) c, 
				(string) d, 
				(string) e, 
				f, 
				(string) g, 
				h, 
				i, 
				j
			);
		}

		
		internal static object GetBandName(object a)
		{
			return ((TreeListBand) a).Name;
		}

		
		internal static void SetColumnName(object a, object b)
		{
			((TreeListColumn) a).Name = (string) b;
		}

		
		internal static void RefreshViewData(object a)
		{
			((BaseExpansionView) a).RefreshData();
		}

		
		internal static int GetCurrentPeriosdIdx(object a)
		{
			return ((Document) a).CurrentPeriosdIdx;
		}

		
		/// <summary>
		/// The enumerator is used with EnumeratorMoveNext and GetEnumeratorCurrent, and walks the
		/// collection's inner list.
		/// </summary>
		internal static object GetCollectionEnumerator(object a)
		{
			return ((CollectionBase) a).GetEnumerator();
		}

		
		internal static object GetEnumeratorCurrent(object a)
		{
			return ((IEnumerator) a).Current;
		}

		
		internal static bool RegexIsMatch(object a, object b)
		{
			return ((Regex) a).IsMatch(
				(string) b
			);
		}

		
		/// <summary>
		/// Regex chain: Match (this method) → Groups → group at an index → Value. Index 0 is the
		/// whole match, and an index with no such group returns an unsuccessful group instead of
		/// throwing.
		/// </summary>
		internal static object RegexMatch(object a, object b)
		{
			return ((Regex) a).Match(
				(string) b
			);
		}

		
		internal static object GetMatchGroups(object a)
		{
			return ((Match) a).Groups;
		}

		
		internal static object GetGroupAt(object a, int b)
		{
			return ((GroupCollection) a)[b];
		}

		
		internal static object GetCaptureValue(object a)
		{
			return ((Capture) a).Value;
		}

		
		internal static object ObjectToStr(object a)
		{
			return ((object) a).ToStr();
		}

		
		internal static void RefreshWorkspaceExpansionView(object a, bool b)
		{
			((IBaseDocumentWorkspace) a).RefreshActiveExpansionView(b);
		}

		
		/// <summary>
		/// A static helper cannot reach the base class directly, so it calls the private instance
		/// method DisposeBase on the form.
		/// </summary>
		internal static void DisposeView(object a, bool b)
		{
			((GljGatherFrm) a).DisposeBase(b);
		}

		/// <summary>
		/// The base. call binds non-virtually, so it runs the base class Dispose(bool) and skips
		/// any override in GljGatherFrm; a virtual call here would land back in the override.
		/// </summary>
		private void DisposeBase(bool disposing)
		{
			base.Dispose(disposing);
		}

		
		/// <summary>
		/// Each BeginInit must be matched by EndInit on the same component, or the initialization
		/// stays incomplete.
		/// </summary>
		internal static void BeginInitObject(object a)
		{
			((ISupportInitialize) a).BeginInit();
		}

		
		/// <summary>
		/// Pauses layout until a matching ResumeLayout; the calls nest, so every suspend needs its
		/// own resume.
		/// </summary>
		internal static void SuspendControlLayout(object a)
		{
			((System.Windows.Forms.Control) a).SuspendLayout();
		}

		
		internal static void SetRepositoryItemName(object a, object b)
		{
			((RepositoryItem) a).Name = (string) b;
		}

		
		internal static void SetRepositoryItemAutoHeight(object a, bool b)
		{
			((RepositoryItem) a).AutoHeight = b;
		}

		
		/// <summary>
		/// Sets a cxTreeList flag; as with the other designer setters, the value is assigned as
		/// given.
		/// </summary>
		internal static void SetAllowAutoBestFitRows(object a, bool b)
		{
			((cxTreeList) a).AllowAutoBestFitRows = b;
		}

		
		internal static void SetAllowCustomDrawColumnHeader(object a, bool b)
		{
			((cxTreeList) a).AllowCustomDrawColumnHeader = b;
		}
	}
}
