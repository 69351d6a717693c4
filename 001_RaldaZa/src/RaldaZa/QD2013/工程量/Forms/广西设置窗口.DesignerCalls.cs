/*
 * Static helpers that the form's layout code calls to build a window from tab pages, split
 * containers, tree lists, check-box editors, radio buttons and buttons, each helper reading or
 * writing one member. Every helper takes its target as object and casts it to a concrete Windows
 * Forms or DevExpress type first. A target of the wrong type throws InvalidCastException, and a
 * null target throws NullReferenceException at the member access. Getters return nested appearance
 * and option objects, also typed as object, and the caller passes each one on to the matching
 * setter, so a setting travels through a chain such as tree list, appearance collection, focused
 * cell, back color. The helpers keep no state; every effect lands on the object passed in, and
 * NoInlining keeps each one as a separate call instead of letting the JIT fold it into the caller.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using RaldaZa;
using System.Resources;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class 广西设置窗口 : Form
    {
        /// <summary>
        /// Only a TabControl passes this cast. Passing a TabPage throws here, even though the page
        /// belongs to the control. TabControl rejects indexes below -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object control, int index)
        {
            ((TabControl)control).SelectedIndex = index;
        }

        /// <summary>
        /// The cast is to the Control base class, so any control or form is accepted. For a form,
        /// Size includes the border and title bar; SetClientSize sets only the inner area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// This version accepts any Control, TabPages included. SetTabPageTabIndex sets the same
        /// property but throws for anything that is not a TabPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        /// <summary>
        /// The cast requires a TabPage; other controls have their location set through no helper
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object page, Point location)
        {
            ((TabPage)page).Location = location;
        }

        /// <summary>
        /// Padding applies to any Control and insets the control's own children, not the control
        /// itself within its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        /// <summary>
        /// This is narrower than SetControlTabIndex: the cast fails for anything that is not a
        /// TabPage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object page, int index)
        {
            ((TabPage)page).TabIndex = index;
        }

        /// <summary>
        /// When true and visual styles are active, the page is painted with the theme background
        /// instead of its BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageUseVisualStyleBackColor(object page, bool value)
        {
            ((TabPage)page).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// These three helpers require a SplitContainer; a plain Panel or Splitter fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerDock(object container, DockStyle dock)
        {
            ((SplitContainer)container).Dock = dock;
        }

        /// <summary>
        /// Orientation decides whether the distance set through SetSplitterDistance is measured
        /// from the left edge or from the top edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerOrientation(object container, System.Windows.Forms.Orientation orientation)
        {
            ((SplitContainer)container).Orientation = orientation;
        }

        /// <summary>
        /// The distance is in pixels from the left edge, or from the top edge, depending on
        /// Orientation. The allowed range depends on the container's current size and its panels'
        /// minimum sizes. For that reason it is set after the Dock, Orientation and Size calls, not
        /// before them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object container, int distance)
        {
            ((SplitContainer)container).SplitterDistance = distance;
        }

        /// <summary>
        /// This helper and the three after it cast to cxTreeList. A tree list of a different type
        /// throws here, even though the helpers that cast to TreeList would accept it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowAutoBestFitRows(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowAutoBestFitRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawColumnHeader(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowCustomDrawColumnHeader = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorImage(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowCustomDrawIndicatorImage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorText(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowCustomDrawIndicatorText = value;
        }

        /// <summary>
        /// This returns the tree list's own appearance collection as object. Its result is meant to
        /// be fed to GetFocusedCellAppearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListAppearance(object treeList)
        {
            // An InvalidCastException here means the argument was not a DevExpress TreeList.
            return ((DevExpress.XtraTreeList.TreeList)treeList).Appearance;
        }

        /// <summary>
        /// The argument must be the collection from GetTreeListAppearance. A single
        /// AppearanceObject passed here fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedCellAppearance(object appearances)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)appearances).FocusedCell;
        }

        /// <summary>
        /// This returns a Color struct rather than object, so it can go straight into
        /// SetAppearanceBackColor without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetPaleTurquoise()
        {
            return Color.PaleTurquoise;
        }

        /// <summary>
        /// This works on any AppearanceObject, including the focused-cell appearance and a column's
        /// cell or header appearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object appearance, Color color)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).BackColor = color;
        }

        /// <summary>
        /// This returns the options that decide which appearance settings are applied.
        /// SetUseBackColor and SetUseTextOptions then act on that returned object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).Options;
        }

        /// <summary>
        /// The argument is the object from GetAppearanceOptions or GetAppearanceExOptions, not the
        /// appearance itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseBackColor = value;
        }

        /// <summary>
        /// This print appearance set is used when the tree list is printed or exported. It is
        /// separate from the on-screen set that GetTreeListAppearance returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListAppearancePrint(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).AppearancePrint;
        }

        /// <summary>
        /// The argument must be a print appearance collection. Passing the on-screen collection
        /// from GetTreeListAppearance throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintRowAppearance(object appearances)
        {
            return ((DevExpress.XtraTreeList.TreeListPrintAppearanceCollection)appearances).Row;
        }

        /// <summary>
        /// Without UseTextOptions, text settings such as the word wrap and alignments set through
        /// the helpers below are ignored by the appearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseTextOptions = value;
        }

        /// <summary>
        /// This returns the TextOptions of an appearance. It is the target for SetWordWrap,
        /// SetVAlignment and SetHAlignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceTextOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).TextOptions;
        }

        /// <summary>
        /// Wrapping only shows when the owning appearance also has UseTextOptions set through
        /// SetUseTextOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object textOptions, DevExpress.Utils.WordWrap wordWrap)
        {
            ((DevExpress.Utils.TextOptions)textOptions).WordWrap = wordWrap;
        }

        /// <summary>
        /// This height applies to the band panel row above the column headers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandPanelRowHeight(object treeList, int height)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).BandPanelRowHeight = height;
        }

        /// <summary>
        /// The state type comes from the same library as cxTreeList, so the value is passed through
        /// without boxing or conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellState(object treeList, RaldaZa.UIControl.TreeCellState state)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CellState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChangeEditStateOnColHeaderClick(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).ChangeEditStateOnColHeaderClick = value;
        }

        /// <summary>
        /// This returns the live column collection. AddTreeListColumns adds to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListColumns(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).Columns;
        }

        /// <summary>
        /// The cast needs an actual TreeListColumn[]. An object[] holding columns still throws,
        /// because array covariance only works from the more specific array type to the less
        /// specific one. AddRange adds the columns in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTreeListColumns(object columns, object items)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumnCollection)columns).AddRange((DevExpress.XtraTreeList.Columns.TreeListColumn[])items);
        }

        /// <summary>
        /// This is returned as object so it can be passed straight to SetCursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// Setting the cursor on a control also affects its children that have no cursor of their
        /// own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// Null passes the cast and is assigned as is. Any other type except
        /// cxVirtualColorDictionary throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomColorDictionary(object treeList, object dictionary)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomColorDictionary = (RaldaZa.UIControl.cxVirtualColorDictionary)dictionary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfColumnButton(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomCursorOfColumnButton = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfRowIndicator(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomCursorOfRowIndicator = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomDrawTreeLine(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomDrawTreeLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomNodeIndicator(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomNodeIndicator = value;
        }

        /// <summary>
        /// Unlike the other setters, this one does no cast on the value. Any object, or null,
        /// reaches the property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSourcePlus(object treeList, object dataSource)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).DataSourcePlus = dataSource;
        }

        /// <summary>
        /// The (string) cast lets null through but throws for a non-string object.
        /// SetFixedColCaption and SetLayoutName behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalsColumns(object treeList, object columns)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).DecimalsColumns = (string)columns;
        }

        /// <summary>
        /// This is the same property as SetSplitContainerDock, but any Control is accepted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedColCaption(object treeList, object caption)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).FixedColCaption = (string)caption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedNodeCellLine(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).FixedNodeCellLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideButtonWhenEmptyItems(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).HideButtonWhenEmptyItems = value;
        }

        /// <summary>
        /// This sets the width in pixels of the indicator column on the left of the rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(object treeList, int width)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).IndicatorWidth = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepAutoControlColumnVisible(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).KeepAutoControlColumnVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutName(object treeList, object layoutName)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).LayoutName = (string)layoutName;
        }

        /// <summary>
        /// The returned object is the target for both SetSkinName and SetUseDefaultLookAndFeel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookAndFeel(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).LookAndFeel;
        }

        /// <summary>
        /// A skin name set here is only used once UseDefaultLookAndFeel is false on the same
        /// object. Otherwise the application-wide default look still wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinName(object lookAndFeel, object skinName)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).SkinName = (string)skinName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// The handler must be an actual EventHandler. A delegate of another type with the same
        /// signature still fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOnCustomDoubleClick(object treeList, object handler)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).OnCustomDoubleClick = (EventHandler)handler;
        }

        /// <summary>
        /// This returns the behavior options. SetAllowExpandOnDblClick and SetShowToolTips need
        /// this object, not the tree list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsBehavior;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowExpandOnDblClick(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)options).AllowExpandOnDblClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowToolTips(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)options).ShowToolTips = value;
        }

        /// <summary>
        /// This returns the customization options used by SetAllowBandMoving and
        /// SetAllowColumnMoving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsCustomization(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsCustomization;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowBandMoving(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsCustomization)options).AllowBandMoving = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnMoving(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsCustomization)options).AllowColumnMoving = value;
        }

        /// <summary>
        /// This returns the menu options used by SetEnableColumnMenu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsMenu(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsMenu)options).EnableColumnMenu = value;
        }

        /// <summary>
        /// This returns the selection options. The three selection setters below take this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)options).EnableAppearanceFocusedCell = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepSelectedOnClick(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)options).KeepSelectedOnClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseIndicatorForSelection(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)options).UseIndicatorForSelection = value;
        }

        /// <summary>
        /// This returns the view options. SetAutoWidth, SetShowFirstLines and SetShowIndicator act
        /// on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsView;
        }

        /// <summary>
        /// With AutoWidth on, columns are stretched to fill the control. Widths set through
        /// SetColumnWidth then become proportions rather than exact pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)options).AutoWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)options).ShowFirstLines = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIndicator(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)options).ShowIndicator = value;
        }

        /// <summary>
        /// The cast is to EditorContainer, the DevExpress base for controls that host in-place
        /// editors, so a tree list qualifies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object container)
        {
            return ((DevExpress.XtraEditors.Container.EditorContainer)container).RepositoryItems;
        }

        /// <summary>
        /// As with AddTreeListColumns, the items must arrive as a real RepositoryItem[] array. An
        /// object[] throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItems(object collection, object items)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCollection)collection).AddRange((DevExpress.XtraEditors.Repository.RepositoryItem[])items);
        }

        /// <summary>
        /// This row height applies to every node row of the tree list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object treeList, int height)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).RowHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowButtonMode(object treeList, DevExpress.XtraTreeList.ShowButtonModeEnum mode)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).ShowButtonMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeLineStyle(object treeList, DevExpress.XtraTreeList.LineStyle style)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).TreeLineStyle = style;
        }

        /// <summary>
        /// A column's cell appearance is an AppearanceObjectEx, so its options must be read through
        /// GetAppearanceExOptions rather than GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceCell(object column)
        {
            // This returns the column's own cell appearance. Changes to it affect only that
            // column's cells.
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).AppearanceCell;
        }

        /// <summary>
        /// Casting to AppearanceObjectEx means a plain AppearanceObject, such as the focused-cell
        /// appearance, throws here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceExOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObjectEx)appearance).Options;
        }

        /// <summary>
        /// Vertical alignment takes effect only when UseTextOptions is set on the same appearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVAlignment(object textOptions, DevExpress.Utils.VertAlignment alignment)
        {
            ((DevExpress.Utils.TextOptions)textOptions).VAlignment = alignment;
        }

        /// <summary>
        /// Header appearance styles the column caption. It is separate from the cell appearance
        /// above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object column)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object textOptions, DevExpress.Utils.HorzAlignment alignment)
        {
            ((DevExpress.Utils.TextOptions)textOptions).HAlignment = alignment;
        }

        /// <summary>
        /// The field name links the column to a data field in the bound source. A null or unknown
        /// name leaves the column without data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).FieldName = (string)fieldName;
        }

        /// <summary>
        /// This caps how wide the column can be dragged or auto-sized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnMaxWidth(object column, int width)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).MaxWidth = width;
        }

        /// <summary>
        /// Name identifies the column object itself and is independent of FieldName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Name = (string)name;
        }

        /// <summary>
        /// The options object must be a TreeListOptionsColumn; a filter options object from
        /// GetColumnOptionsFilter fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowMove(object options, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)options).AllowMove = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowSort(object options, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)options).AllowSort = value;
        }

        /// <summary>
        /// This returns the column's filter options, the target for SetAllowAutoFilter and
        /// SetAllowFilter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnOptionsFilter(object column)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).OptionsFilter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowAutoFilter(object options, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumnFilter)options).AllowAutoFilter = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowFilter(object options, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumnFilter)options).AllowFilter = value;
        }

        /// <summary>
        /// A VisibleIndex of -1 hides the column. Zero and up set its position among the visible
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object column, int index)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).VisibleIndex = index;
        }

        /// <summary>
        /// With AutoWidth enabled on the view, this width is scaled together with the other
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Width = width;
        }

        /// <summary>
        /// This works on any repository item, not only check edits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAutoHeight(object item, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)item).AutoHeight = value;
        }

        /// <summary>
        /// The cast requires a RepositoryItemCheckEdit. A check style such as a radio look changes
        /// only the drawing, not the grouping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckStyle(object item, DevExpress.XtraEditors.Controls.CheckStyles style)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)item).CheckStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object item, object name)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)item).Name = (string)name;
        }

        /// <summary>
        /// Check edits that share the same non-negative RadioGroupIndex behave as one radio group.
        /// The default of -1 leaves each edit independent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioGroupIndex(object item, int index)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)item).RadioGroupIndex = index;
        }

        /// <summary>
        /// This subscribes with +=, so calling it twice with the same handler runs the handler
        /// twice for each double click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDoubleClickHandler(object control, object handler)
        {
            ((Control)control).DoubleClick += (EventHandler)handler;
        }

        /// <summary>
        /// TextBoxBase covers both TextBox and RichTextBox. Other controls fail the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        /// <summary>
        /// GetString returns null when the manager has no entry with that name. That null is passed
        /// back unchanged as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object resources, object name)
        {
            return ((ResourceManager)resources).GetString((string)name);
        }

        /// <summary>
        /// AutoSize lets the control size itself to its content, overriding a Size set earlier for
        /// controls that honor it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// Checking one RadioButton clears the other auto-check radio buttons in the same parent
        /// container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        /// <summary>
        /// TabStop on a RadioButton decides whether the tab key can land on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton, so this helper serves all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Like AddDoubleClickHandler, this adds a subscription rather than replacing one, so
        /// repeated calls stack handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// These dimensions are the baseline the form compares against the current system DPI or
        /// font when it scales. They are set together with SetAutoScaleMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// The mode picks whether the baseline from SetAutoScaleDimensions is read as font size or
        /// as DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes borders and title bar. The outer Size grows to fit it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// This returns the control's child collection. The caller adds the built controls to it,
        /// so it is only useful after those controls exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }
    }
}
