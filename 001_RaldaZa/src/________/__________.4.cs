/*
 * Gathers small static helpers for this partial form class. Each one takes its arguments as object
 * (or as a plain value), casts them to a concrete WinForms, DevExpress or project type, and
 * forwards to one member: a getter, a setter, an event subscription or a method call. None of them
 * calls another, except DisposeExpansionView, which goes through the private DisposeBase. Every
 * helper is marked NoInlining, so the JIT keeps each one as its own call frame instead of folding
 * its body into the caller. A wrong runtime type fails at the cast with InvalidCastException. A
 * null reference passes the cast but fails on the member access.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using RaldaZa.Framework;//引用包含
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.BaseForm;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Repository;
using RaldaZa.UIControl;
using System.Collections;
using RaldaZa.QD2013.Properties;
using DevExpress.XtraTreeList;
using 签证及索赔计价表.Actions;
using Newtonsoft.Json.Linq;

namespace 签证及索赔计价表
{
	public partial class 签证及索赔计价表窗体 : BaseQtFyExpansionView, IBaseQzjspFormExpansion
	{
		/// <summary>
		/// Fixed color getters like this one take no input and return the same System.Drawing.Color
		/// value on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}
		/// <summary>
		/// Reads Tag from a tree node. Whatever object was stored there comes back as-is, including
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeTag(object a)
		{
			return ((TreeListNode)a).Tag;
		}
		/// <summary>
		/// Reads Type from an FyItem. The argument must really be an FyItem, because a node or its
		/// Tag of another type throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ShType GetItemType(object a)
		{
			return ((FyItem)a).Type;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetDarkGrayColor()
		{
			return Color.DarkGray;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetDarkRedColor()
		{
			return Color.DarkRed;
		}
		/// <summary>
		/// Both arguments are cast before the call: the first to TreeList and the second to
		/// TreeListNode. Swapping them throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetVisibleIndexOfNode(object a, object b)
		{
			return ((TreeList)a).GetVisibleIndexByNode((TreeListNode)b);
		}
		/// <summary>
		/// Converts through the framework's ToStr extension and returns the result boxed as object,
		/// so callers must cast it back to use it as a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ObjectToStr(object a)
		{
			return RaldaZa.Framework.Extension.ObjExtension.ToStr(a);
		}
		/// <summary>
		/// Uses C# string concatenation, which treats a null operand as empty. For example, "ab" +
		/// "cd" gives "abcd", and null + "x" gives "x". A non-string argument throws at the cast
		/// instead of being converted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object a, object b)
		{
			return (string)a + (string)b;
		}
		/// <summary>
		/// Initializes the expansion view against an IDocumentWorkspace. The second argument must
		/// implement that interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitExpansionView(object a, object b)
		{
			((BaseExpansionView)a).Init((IDocumentWorkspace)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetExpansionViewFontSize(object a, int b)
		{
			((BaseExpansionView)a).SetFontSize(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeAppearance(object a)
		{
			return ((TreeList)a).Appearance;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAppearance(object a)
		{
			return ((TreeListAppearanceCollection)a).Row;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceFont(object a, object b)
		{
			((AppearanceObject)a).Font = (Font)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetToolStripItems(object a)
		{
			return ((ToolStrip)a).Items;
		}
		/// <summary>
		/// Passes a ToolStripItemCollection to the view's BandControls. The collection is typically
		/// the one GetToolStripItems returns for a ToolStrip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BandExpansionViewControls(object a, object b)
		{
			((BaseExpansionView)a).BandControls((ToolStripItemCollection)b);
		}
		/// <summary>
		/// GetExpansionViewWorkspace, GetActiveCatalog, GetCatalogFyTables, GetSpxcqzTable and
		/// GetTableFyItems each step one level down, from the view to its workspace, catalog, fee
		/// tables, one table and its items. Chaining them reaches the item list of that table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExpansionViewWorkspace(object a)
		{
			return ((BaseExpansionView)a).Workspace;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveCatalog(object a)
		{
			return ((IDocumentWorkspace)a).ActiveCatalog;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogFyTables(object a)
		{
			return ((GcCatalog)a).FyTables;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpxcqzTable(object a)
		{
			return ((FyTableList)a).Spxcqz();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableFyItems(object a)
		{
			return ((FyTable)a).FyItems;
		}
		/// <summary>
		/// Hands the cxTreeList to QzjspBandHelper.GetAndSetVal. The helper instance comes first
		/// and the tree second.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void GetAndSetBandValues(object a, object b)
		{
			((QzjspBandHelper)a).GetAndSetVal((cxTreeList)b);
		}
		/// <summary>
		/// Reads the static JjCommon.IsShModel. The value is shared across the process, not stored
		/// per form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsShModel()
		{
			return JjCommon.IsShModel;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandCaption(object a, object b)
		{
			((TreeListBand)a).Caption = (string)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object a, bool b)
		{
			((TreeListBand)a).Visible = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LocateTreeNode(object a, object b)
		{
			((cxTreeList)a).LocateNode((TreeListNode)b);
		}
		/// <summary>
		/// Returns the workspace's ICalcer. CalcerCalcActiveCatalog and CalcerCalcProject expect
		/// that object as their first argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWorkspaceCalcer(object a)
		{
			return ((IDocumentWorkspace)a).Calcer;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CalcerCalcActiveCatalog(object a, bool b)
		{
			((ICalcer)a).CalcActiveCatalog(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object a)
		{
			((Control)a).Refresh();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshExpansionViewData(object a)
		{
			((BaseExpansionView)a).RefreshData();
		}
		/// <summary>
		/// Forwards both flags to Element.SetCalced in the same order they arrive.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElementCalced(object a, bool b, bool c)
		{
			((Element)a).SetCalced(b, c);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CalcerCalcProject(object a, bool b)
		{
			((ICalcer)a).CalcProject(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshExpansionView(object a, bool b)
		{
			((BaseExpansionView)a).RefreshView(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboBoxItems(object a)
		{
			return ((RepositoryItemComboBox)a).Items;
		}
		/// <summary>
		/// Accepts any CollectionBase and empties it in place. An object not derived from
		/// CollectionBase throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearCollection(object a)
		{
			((CollectionBase)a).Clear();
		}
		/// <summary>
		/// BeginUpdate on a repository item holds back change notifications until
		/// EndRepositoryItemUpdate is called on the same item. Item changes between the two calls
		/// are applied together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginRepositoryItemUpdate(object a)
		{
			((RepositoryItem)a).BeginUpdate();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditorButtons(object a)
		{
			return ((RepositoryItemButtonEdit)a).Buttons;
		}
		/// <summary>
		/// Indexes the editor button collection directly, with no range check here, so the caller
		/// must pass a valid position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEditorButtonAt(object a, int b)
		{
			return ((EditorButtonCollection)a)[b];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetEditorButtonVisible(object a, bool b)
		{
			((EditorButton)a).Visible = b;
		}
		/// <summary>
		/// Returns the int that ComboBoxItemCollection.Add gives back for the added item.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddComboBoxItem(object a, object b)
		{
			return ((ComboBoxItemCollection)a).Add(b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndRepositoryItemUpdate(object a)
		{
			((RepositoryItem)a).EndUpdate();
		}
		/// <summary>
		/// KeyEventArgs.KeyCode carries the key alone, without the Shift, Ctrl or Alt modifier
		/// bits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.Keys GetKeyCode(object a)
		{
			return ((KeyEventArgs)a).KeyCode;
		}
		/// <summary>
		/// The focused node and focused column can each be null when nothing has focus. The value
		/// is returned unchecked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeFocusedNode(object a)
		{
			return ((TreeList)a).FocusedNode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeFocusedColumn(object a)
		{
			return ((TreeList)a).FocusedColumn;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnFieldName(object a)
		{
			return ((DevExpress.XtraTreeList.Columns.TreeListColumn)a).FieldName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodes(object a)
		{
			return ((TreeList)a).Nodes;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodesCount(object a)
		{
			return ((TreeListNodes)a).Count;
		}
		/// <summary>
		/// Returns the bool from Control.Focus, which is true only when the control actually
		/// received input focus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object a)
		{
			return ((Control)a).Focus();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnVisibleIndex(object a)
		{
			return ((DevExpress.XtraTreeList.Columns.TreeListColumn)a).VisibleIndex;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeVisibleColumns(object a)
		{
			return ((TreeList)a).VisibleColumns;
		}
		/// <summary>
		/// Reads Count from any ReadOnlyCollectionBase. A VisibleColumnsList taken from
		/// GetTreeVisibleColumns can be passed here if it derives from that base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetReadOnlyCollectionCount(object a)
		{
			return ((System.Collections.ReadOnlyCollectionBase)a).Count;
		}
		/// <summary>
		/// Indexes a VisibleColumnsList by position among visible columns. This position is
		/// separate from any column's own index in the full column set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetVisibleColumnAt(object a, int b)
		{
			return ((DevExpress.XtraTreeList.ViewInfo.VisibleColumnsList)a)[b];
		}
		/// <summary>
		/// Assigns a TreeListColumn as the focused column. Null passes the cast and is handed to
		/// the setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeFocusedColumn(object a, object b)
		{
			((TreeList)a).FocusedColumn = (DevExpress.XtraTreeList.Columns.TreeListColumn)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowTreeEditor(object a)
		{
			((TreeList)a).ShowEditor();
		}
		/// <summary>
		/// Works only with CustomDrawNodeEventArgs of StyleObjectInfoArgs. Event args of any other
		/// generic shape throw at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomDrawNode(object a)
		{
			return ((DevExpress.XtraTreeList.CustomDrawNodeEventArgs<DevExpress.Utils.Drawing.StyleObjectInfoArgs>)a).Node;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetItemShDel(object a)
		{
			return ((FyItem)a).ShDel;
		}
		/// <summary>
		/// Returns the appearance from any CustomDrawEventArgs. SetAppearanceFont and
		/// SetAppearanceForeColor can then change it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCustomDrawAppearance(object a)
		{
			return ((DevExpress.XtraTreeList.CustomDrawEventArgs)a).Appearance;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppearanceFont(object a)
		{
			return ((AppearanceObject)a).Font;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceForeColor(object a, Color b)
		{
			((AppearanceObject)a).ForeColor = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseTreeEditor(object a)
		{
			((TreeList)a).CloseEditor();
		}
		/// <summary>
		/// Calls Dispose through the IDisposable interface, so any disposable object is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
		{
			((IDisposable)a).Dispose();
		}
		/// <summary>
		/// The static entry point needs an instance of this form class. It routes to DisposeBase,
		/// because base.Dispose can only be called from an instance member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeExpansionView(object a, bool b)
		{
			((签证及索赔计价表窗体)a).DisposeBase(b);
		}

		/// <summary>
		/// base.Dispose calls the base class implementation directly. Any Dispose override declared
		/// on this form is skipped for this call.
		/// </summary>
		private void DisposeBase(bool disposing)
		{
			base.Dispose(disposing);
		}
		/// <summary>
		/// Wraps Type.GetTypeFromHandle, turning a runtime type handle into its Type object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeByHandle(RuntimeTypeHandle a)
		{
			return Type.GetTypeFromHandle(a);
		}
		/// <summary>
		/// BeginInit on an ISupportInitialize object defers its setup until EndInit is called on
		/// the same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitComponent(object a)
		{
			((System.ComponentModel.ISupportInitialize)a).BeginInit();
		}
		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a)
		{
			((Control)a).SuspendLayout();
		}
		/// <summary>
		/// Same cast and call as SuspendControlLayout, so the two are interchangeable for any
		/// Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object a)
		{
			((Control)a).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemName(object a, object b)
		{
			((RepositoryItem)a).Name = (string)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowMouseWheel(object a, bool b)
		{
			((RepositoryItem)a).AllowMouseWheel = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboBoxAutoComplete(object a, bool b)
		{
			((RepositoryItemComboBox)a).AutoComplete = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemAutoHeight(object a, bool b)
		{
			((RepositoryItem)a).AutoHeight = b;
		}
		/// <summary>
		/// Adds a whole EditorButton array in one call. The argument must be an EditorButton[], not
		/// a list or another array type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddEditorButtons(object a, object b)
		{
			((EditorButtonCollection)a).AddRange((EditorButton[])b);
		}
		/// <summary>
		/// Subscribes with +=. Calling this twice with the same delegate attaches it twice, and the
		/// handler then runs twice per close.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPopupClosedHandler(object a, object b)
		{
			((RepositoryItemPopupBase)a).Closed += (ClosedEventHandler)b;
		}
		/// <summary>
		/// Adds a ToolStripItem array in one call. The array must be typed exactly as
		/// ToolStripItem[] or a subtype array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object a, object b)
		{
			((ToolStripItemCollection)a).AddRange((ToolStripItem[])b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object a, Point b)
		{
			((Control)a).Location = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}
		/// <summary>
		/// Size is a value type, so the control receives a copy. Changing the caller's Size
		/// afterwards does not move the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object a, Size b)
		{
			((Control)a).Size = (Size)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object a, int b)
		{
			((Control)a).TabIndex = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object a, object b)
		{
			((Control)a).Text = (string)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemDisplayStyle(object a, ToolStripItemDisplayStyle b)
		{
			((ToolStripItem)a).DisplayStyle = b;
		}
		/// <summary>
		/// ResourceManager.GetObject returns null when no resource matches the name. That null can
		/// flow into SetToolStripItemImage, whose cast to Image accepts it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object a, object b)
		{
			return ((System.Resources.ResourceManager)a).GetObject((string)b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImage(object a, object b)
		{
			((ToolStripItem)a).Image = (Image)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetMagentaColor()
		{
			return Color.Magenta;
		}
		/// <summary>
		/// A ToolStripItem draws pixels of its ImageTransparentColor in its image as transparent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemImageTransparentColor(object a, Color b)
		{
			((ToolStripItem)a).ImageTransparentColor = (Color)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemName(object a, object b)
		{
			((ToolStripItem)a).Name = (string)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemSize(object a, Size b)
		{
			((ToolStripItem)a).Size = (Size)b;
		}
		/// <summary>
		/// Stores the value as the Tag object without a cast, so any value, including null, is
		/// accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemTag(object a, object b)
		{
			((ToolStripItem)a).Tag = b;
		}
		/// <summary>
		/// Text must be a string or null. Other objects throw at the cast instead of being
		/// formatted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object a, object b)
		{
			((ToolStripItem)a).Text = (string)b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemVisible(object a, bool b)
		{
			((ToolStripItem)a).Visible = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeColumnName(object a, object b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListColumn)a).Name = (string)b;
		}
		/// <summary>
		/// ShowPopupCloseButton is set through RepositoryItemPopupContainerEdit. ShowPopupShadow,
		/// below, only needs the broader RepositoryItemPopupBase.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowPopupCloseButton(object a, bool b)
		{
			((RepositoryItemPopupContainerEdit)a).ShowPopupCloseButton = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowPopupShadow(object a, bool b)
		{
			((RepositoryItemPopupBase)a).ShowPopupShadow = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonEditTextEditStyle(object a, TextEditStyles b)
		{
			((RepositoryItemButtonEdit)a).TextEditStyle = b;
		}
		/// <summary>
		/// The four cxTreeList flag setters that start here each set one boolean property and leave
		/// the other three unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowAutoBestFitRows(object a, bool b)
		{
			((cxTreeList)a).AllowAutoBestFitRows = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowCustomDrawColumnHeader(object a, bool b)
		{
			((cxTreeList)a).AllowCustomDrawColumnHeader = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowCustomDrawIndicatorImage(object a, bool b)
		{
			((cxTreeList)a).AllowCustomDrawIndicatorImage = b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowCustomDrawIndicatorText(object a, bool b)
		{
			((cxTreeList)a).AllowCustomDrawIndicatorText = b;
		}
		/// <summary>
		/// The Empty appearance covers the tree area not occupied by rows. Row and EvenRow are
		/// separate entries in the same collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEmptyAppearance(object a)
		{
			return ((TreeListAppearanceCollection)a).Empty;
		}
		/// <summary>
		/// Returns the AppearanceOptions of an appearance. The UseFont flag set through
		/// SetAppearanceUseFont lives on this object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppearanceOptions(object a)
		{
			return ((AppearanceObject)a).Options;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceUseFont(object a, bool b)
		{
			((AppearanceOptions)a).UseFont = b;
		}
		/// <summary>
		/// Returns the EvenRow appearance. Like the Row and Empty getters, it needs a
		/// TreeListAppearanceCollection, such as the one GetTreeAppearance returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEvenRowAppearance(object a)
		{
			return ((TreeListAppearanceCollection)a).EvenRow;
		}
	}
}
