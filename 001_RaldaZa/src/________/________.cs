using RaldaZa.QD2013.BaseForm;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;

namespace 签证及索赔计价表
{
	public partial class 签证及索赔计价表窗体 : BaseQtFyExpansionView, IBaseQzjspFormExpansion
	{
		/// <summary>
		/// Every helper here takes its target as object and casts it directly, so a target of the
		/// wrong type throws InvalidCastException and a null target throws NullReferenceException.
		/// NoInlining keeps each helper as its own call frame.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseBackColor(object a, bool b)
		{
			((DevExpress.Utils.AppearanceOptions)a).UseBackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFocusedRowAppearance(object a)
		{
			// The focused node is drawn with this appearance. Its colours take effect only where
			// the matching Use flag in its Options is true.
			return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).FocusedRow;
		}

		/// <summary>
		/// The alpha channel is always 255, so the colour is opaque. Each component must be 0 to
		/// 255 or FromArgb throws ArgumentException. For example, (240, 240, 240) gives A=255,
		/// R=G=B=240.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color ColorFromRgb(int a, int b, int c)
		{
			return System.Drawing.Color.FromArgb(a, b, c);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object a, System.Drawing.Color b)
		{
			((DevExpress.Utils.AppearanceObject)a).BackColor = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseForeColor(object a, bool b)
		{
			((DevExpress.Utils.AppearanceOptions)a).UseForeColor = b;
		}

		/// <summary>
		/// This appearance is used for selected nodes while the tree does not have input focus.
		/// Without it, a selection can look different after focus moves elsewhere.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHideSelectionRowAppearance(object a)
		{
			return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).HideSelectionRow;
		}

		/// <summary>
		/// The BackColor of this appearance is the colour of the horizontal grid lines, not a row
		/// background.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHorzLineAppearance(object a)
		{
			return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).HorzLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetSilverColor()
		{
			return System.Drawing.Color.Silver;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSelectedRowAppearance(object a)
		{
			return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).SelectedRow;
		}

		/// <summary>
		/// As with HorzLine, the BackColor here colours the vertical grid lines between cells.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetVertLineAppearance(object a)
		{
			return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).VertLine;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandPanelRowHeight(object a, int b)
		{
			((DevExpress.XtraTreeList.TreeList)a).BandPanelRowHeight = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTreeBands(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).Bands;
		}

		/// <summary>
		/// Bands are added in array order, and that order sets their left-to-right order in the
		/// header.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBandRange(object a, object b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListBandCollection)a).AddRange((DevExpress.XtraTreeList.Columns.TreeListBand[])b);
		}

		/// <summary>
		/// The cast is to cxTreeList, not TreeList, so a plain DevExpress TreeList passed here
		/// fails the cast. The same holds for every cxTreeList helper below.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCellState(object a, TreeCellState b)
		{
			((cxTreeList)a).CellState = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetChangeEditStateOnColHeaderClick(object a, bool b)
		{
			((cxTreeList)a).ChangeEditStateOnColHeaderClick = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTreeColumns(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).Columns;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddColumnRange(object a, object b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListColumnCollection)a).AddRange((DevExpress.XtraTreeList.Columns.TreeListColumn[])b);
		}

		/// <summary>
		/// Cursors.Default is a shared stock instance, so the control does not own the cursor it
		/// receives.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return System.Windows.Forms.Cursors.Default;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCursor(object a, object b)
		{
			((System.Windows.Forms.Control)a).Cursor = (System.Windows.Forms.Cursor)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCustomColorDictionary(object a, object b)
		{
			((cxTreeList)a).CustomColorDictionary = (cxVirtualColorDictionary)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCustomCursorOfColumnButton(object a, bool b)
		{
			((cxTreeList)a).CustomCursorOfColumnButton = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCustomCursorOfRowIndicator(object a, bool b)
		{
			((cxTreeList)a).CustomCursorOfRowIndicator = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCustomDrawTreeLine(object a, bool b)
		{
			((cxTreeList)a).CustomDrawTreeLine = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCustomNodeIndicator(object a, bool b)
		{
			((cxTreeList)a).CustomNodeIndicator = b;
		}

		/// <summary>
		/// The value is passed through uncast, so any object reaches the property. Only the
		/// property itself can reject it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDataSourcePlus(object a, object b)
		{
			((cxTreeList)a).DataSourcePlus = b;
		}

		/// <summary>
		/// A null b passes the string cast and is stored as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDecimalsColumns(object a, object b)
		{
			((cxTreeList)a).DecimalsColumns = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetDock(object a, System.Windows.Forms.DockStyle b)
		{
			((System.Windows.Forms.Control)a).Dock = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFixedColCaption(object a, object b)
		{
			((cxTreeList)a).FixedColCaption = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFixedNodeCellLine(object a, bool b)
		{
			((cxTreeList)a).FixedNodeCellLine = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHideButtonWhenEmptyItems(object a, bool b)
		{
			((cxTreeList)a).HideButtonWhenEmptyItems = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetIndicatorWidth(object a, int b)
		{
			((DevExpress.XtraTreeList.TreeList)a).IndicatorWidth = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetKeepAutoControlColumnVisible(object a, bool b)
		{
			((cxTreeList)a).KeepAutoControlColumnVisible = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLayoutName(object a, object b)
		{
			((cxTreeList)a).LayoutName = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetLookAndFeel(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).LookAndFeel;
		}

		/// <summary>
		/// SkinName takes effect only when UseDefaultLookAndFeel is false. Otherwise the control
		/// follows the application-wide default look and feel.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSkinName(object a, object b)
		{
			((DevExpress.LookAndFeel.UserLookAndFeel)a).SkinName = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseDefaultLookAndFeel(object a, bool b)
		{
			((DevExpress.LookAndFeel.UserLookAndFeel)a).UseDefaultLookAndFeel = b;
		}

		/// <summary>
		/// This assigns the handler, replacing any earlier one. The event helpers below use += and
		/// add to the handler list instead.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetOnCustomDoubleClick(object a, object b)
		{
			((cxTreeList)a).OnCustomDoubleClick = (System.EventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOptionsBehavior(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).OptionsBehavior;
		}

		/// <summary>
		/// When false, double-clicking a node does not toggle its expansion. The double-click is
		/// then free for the handler set through OnCustomDoubleClick.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowExpandOnDblClick(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsBehavior)a).AllowExpandOnDblClick = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetResizeNodes(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsBehavior)a).ResizeNodes = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOptionsCustomization(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).OptionsCustomization;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowBandMoving(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsCustomization)a).AllowBandMoving = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowColumnMoving(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsCustomization)a).AllowColumnMoving = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOptionsMenu(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).OptionsMenu;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEnableColumnMenu(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsMenu)a).EnableColumnMenu = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOptionsSelection(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).OptionsSelection;
		}

		/// <summary>
		/// When false, the focused cell is drawn like the rest of its row instead of with its own
		/// highlight.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEnableAppearanceFocusedCell(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsSelection)a).EnableAppearanceFocusedCell = b;
		}

		/// <summary>
		/// With KeepSelectedOnClick true, clicking a node inside a multi-selection does not
		/// collapse the selection to that node.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetKeepSelectedOnClick(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsSelection)a).KeepSelectedOnClick = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMultiSelect(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsSelection)a).MultiSelect = b;
		}

		/// <summary>
		/// When true, clicking the row indicator selects the node. This only matters with
		/// MultiSelect enabled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseIndicatorForSelection(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsSelection)a).UseIndicatorForSelection = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOptionsView(object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).OptionsView;
		}

		/// <summary>
		/// With AutoWidth true, columns are stretched to fill the view. Column and band widths then
		/// act as relative proportions, not exact pixels.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoWidth(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsView)a).AutoWidth = b;
		}

		/// <summary>
		/// When false, the column header row is hidden; the band headers stay visible.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowColumns(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsView)a).ShowColumns = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowFirstLines(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsView)a).ShowFirstLines = b;
		}

		/// <summary>
		/// When false, root-level nodes get no expand button or tree line, and only nested levels
		/// are indented.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowRoot(object a, bool b)
		{
			((DevExpress.XtraTreeList.TreeListOptionsView)a).ShowRoot = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRepositoryItems(object a)
		{
			return ((DevExpress.XtraEditors.Container.EditorContainer)a).RepositoryItems;
		}

		/// <summary>
		/// Items join the editor container's repository in array order. A column can use an item
		/// through ColumnEdit only if the item is in this collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddRepositoryItemRange(object a, object b)
		{
			((DevExpress.XtraEditors.Repository.RepositoryItemCollection)a).AddRange((DevExpress.XtraEditors.Repository.RepositoryItem[])b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRowHeight(object a, int b)
		{
			((DevExpress.XtraTreeList.TreeList)a).RowHeight = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetShowButtonMode(object a, ShowButtonModeEnum b)
		{
			((DevExpress.XtraTreeList.TreeList)a).ShowButtonMode = b;
		}

		/// <summary>
		/// This uses +=, so calling it twice with the same handler subscribes twice and the handler
		/// runs twice for each cell draw.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddCustomDrawNodeCellHandler(object a, object b)
		{
			((DevExpress.XtraTreeList.TreeList)a).CustomDrawNodeCell += (DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler)b;
		}

		/// <summary>
		/// This also uses +=, so repeated calls make the handler run once for each subscription on
		/// every key release.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddKeyUpHandler(object a, object b)
		{
			((System.Windows.Forms.Control)a).KeyUp += (System.Windows.Forms.KeyEventHandler)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBandAppearanceHeader(object a)
		{
			return ((TreeListBand)a).AppearanceHeader;
		}

		/// <summary>
		/// TextOptions such as alignment, trimming and word wrap are applied only when
		/// UseTextOptions is true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUseTextOptions(object a, bool b)
		{
			((DevExpress.Utils.AppearanceOptions)a).UseTextOptions = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTextOptions(object a)
		{
			return ((DevExpress.Utils.AppearanceObject)a).TextOptions;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHAlignment(object a, DevExpress.Utils.HorzAlignment b)
		{
			((DevExpress.Utils.TextOptions)a).HAlignment = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTrimming(object a, Trimming b)
		{
			((DevExpress.Utils.TextOptions)a).Trimming = b;
		}

		/// <summary>
		/// Wrapped header text needs enough BandPanelRowHeight to show more than one line.
		/// Otherwise the extra lines are clipped.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWordWrap(object a, DevExpress.Utils.WordWrap b)
		{
			((DevExpress.Utils.TextOptions)a).WordWrap = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBandColumns(object a)
		{
			return ((TreeListBand)a).Columns;
		}

		/// <summary>
		/// A column must be in the tree's Columns collection, through AddColumnRange, as well as in
		/// a band, to be shown under that band.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddBandColumn(object a, object b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListBandColumnCollection)a).Add((TreeListColumn)b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandName(object a, object b)
		{
			((TreeListBand)a).Name = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOptionsBand(object a)
		{
			return ((TreeListBand)a).OptionsBand;
		}

		/// <summary>
		/// A band with FixedWidth keeps its width when AutoWidth redistributes space among the
		/// other bands.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandFixedWidth(object a, bool b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListOptionsBand)a).FixedWidth = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBandWidth(object a, int b)
		{
			((TreeListBand)a).Width = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnAppearanceCell(object a)
		{
			return ((DevExpress.XtraTreeList.Columns.TreeListColumn)a).AppearanceCell;
		}

#if SECOND_COPY
		/// <summary>
		/// The cast is to AppearanceObjectEx, so this fits the column AppearanceCell returned by
		/// GetColumnAppearanceCell. A plain AppearanceObject fails the cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAppearanceOptions(object a)
		{
			return ((DevExpress.Utils.AppearanceObjectEx)a).Options;
		}
#endif

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetVAlignment(object a, DevExpress.Utils.VertAlignment b)
		{
			((DevExpress.Utils.TextOptions)a).VAlignment = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetColumnAppearanceHeader(object a)
		{
			return ((TreeListColumn)a).AppearanceHeader;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnCaption(object a, object b)
		{
			((TreeListColumn)a).Caption = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnEdit(object a, object b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListColumn)a).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)b;
		}

		/// <summary>
		/// For an unbound column, the FieldName must be unique in the tree and must not match a
		/// field of the data source.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnFieldName(object a, object b)
		{
			((TreeListColumn)a).FieldName = (string)b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOptionsColumn(object a)
		{
			return ((DevExpress.XtraTreeList.Columns.TreeListColumn)a).OptionsColumn;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowSort(object a, bool b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)a).AllowSort = b;
		}

		/// <summary>
		/// With an UnboundType other than Bound, the column takes no values from the data source.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetUnboundType(object a, DevExpress.XtraTreeList.Data.UnboundColumnType b)
		{
			((TreeListColumn)a).UnboundType = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnVisible(object a, bool b)
		{
			((TreeListColumn)a).Visible = b;
		}

		/// <summary>
		/// In XtraTreeList a VisibleIndex of -1 hides the column, and a non-negative index shows it
		/// at that position among the visible columns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnVisibleIndex(object a, int b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListColumn)a).VisibleIndex = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object a, int b)
		{
			((TreeListColumn)a).Width = b;
		}

		/// <summary>
		/// Child bands nest under a parent band, so each nesting level adds another header row.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildBands(object a)
		{
			return ((TreeListBand)a).Bands;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAllowEdit(object a, bool b)
		{
			((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)a).AllowEdit = b;
		}

		/// <summary>
		/// AutoScaleDimensions is the baseline that the scale factor is measured against. For
		/// example, (6, 13) with a current font measuring 7 by 15 scales by about 1.17 horizontally
		/// and 1.15 vertically.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
		{
			((System.Windows.Forms.ContainerControl)a).AutoScaleDimensions = b;
		}

		/// <summary>
		/// The scale is taken from AutoScaleDimensions under this mode, so both must be set before
		/// layout resumes for the factor to be right.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b)
		{
			((System.Windows.Forms.ContainerControl)a).AutoScaleMode = b;
		}

		/// <summary>
		/// ClientSize excludes the border and title bar, so the outer window comes out larger than
		/// this size.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormClientSize(object a, System.Drawing.Size b)
		{
			((System.Windows.Forms.Form)a).ClientSize = b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object a)
		{
			return ((System.Windows.Forms.Control)a).Controls;
		}

		/// <summary>
		/// Docking follows the order of the Controls collection, so the add order matters when more
		/// than one child is docked.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddChildControl(object a, object b)
		{
			((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
		}

#if SECOND_COPY
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
		{
			((System.Windows.Forms.Control)a).Name = (string)b;
		}
#endif

		/// <summary>
		/// EndInit applies the changes held back since the matching BeginInit. It should come after
		/// every property of that component is set.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CallEndInit(object a)
		{
			((System.ComponentModel.ISupportInitialize)a).EndInit();
		}

		/// <summary>
		/// With b false, pending layout is not run here, so a later PerformControlLayout call
		/// performs it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object a, bool b)
		{
			((System.Windows.Forms.Control)a).ResumeLayout(b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object a)
		{
			((System.Windows.Forms.Control)a).PerformLayout();
		}

		/// <summary>
		/// This does the same as ResumeControlLayout. It is used for the form itself, so its layout
		/// runs after the child controls are resumed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object a, bool b)
		{
			((System.Windows.Forms.Control)a).ResumeLayout(b);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformFormLayout(object a)
		{
			((System.Windows.Forms.Control)a).PerformLayout();
		}
	}
}
