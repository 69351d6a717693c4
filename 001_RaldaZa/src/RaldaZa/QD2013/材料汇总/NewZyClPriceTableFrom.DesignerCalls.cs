/*
 * Thin static helpers that each cast untyped object arguments to a DevExpress or Windows Forms
 * type, then read one property, write one property, add a range of items or subscribe one event
 * handler. Getters such as GetOptionsBehavior, GetOptionsView, GetColumnAppearanceCell and
 * GetTextOptions return a nested options or appearance object as object. The matching setters take
 * that object back, so a setting is reached by passing a getter's result into a setter, for
 * example GetOptionsView then SetShowRoot. The helpers keep no state of their own, and every
 * change lands on the control, column, band or item passed in. A wrong runtime type makes a cast
 * throw InvalidCastException before anything is changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.QD2013.材料汇总.主要材料价格表;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// 主要材料价格表窗体类
    /// </summary>
    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, IZyclPriceView
    {
        /// <summary>
        /// Marked NoInlining, like every helper here, so the JIT keeps each one as a separate call.
        /// The string cast accepts null and passes it on as the skin name, while a non-string
        /// argument throws before the skin changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinName(object lookAndFeel, object skinName)
        {
            ((UserLookAndFeel)lookAndFeel).SkinName = (string)skinName;
        }

        /// <summary>
        /// With true, DevExpress lets this look-and-feel follow the application-wide default
        /// instead of its own SkinName, so a skin set through SetSkinName shows only while this
        /// flag is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// Returns the TreeList's behavior options as object. SetAllowExpandOnDblClick,
        /// SetResizeNodes, SetShowToolTips, SetEditorShowMode, SetAutoNodeHeight and
        /// SetPopulateServiceColumns cast that object to TreeListOptionsBehavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object treeList)
        {
            return ((TreeList)treeList).OptionsBehavior;
        }

        /// <summary>
        /// Takes the options object, not the TreeList, so passing the tree list itself here throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowExpandOnDblClick(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).AllowExpandOnDblClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeNodes(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).ResizeNodes = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowToolTips(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).ShowToolTips = value;
        }

        /// <summary>
        /// Customization options feed SetAllowBandMoving, SetAllowColumnMoving and
        /// SetCustomizationAllowSort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsCustomization(object treeList)
        {
            return ((TreeList)treeList).OptionsCustomization;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowBandMoving(object options, bool value)
        {
            ((TreeListOptionsCustomization)options).AllowBandMoving = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnMoving(object options, bool value)
        {
            ((TreeListOptionsCustomization)options).AllowColumnMoving = value;
        }

        /// <summary>
        /// Sets the tree-wide AllowSort on TreeListOptionsCustomization, whereas SetColumnAllowSort
        /// sets the per-column AllowSort on TreeListOptionsColumn. The two take different options
        /// objects, and passing one in place of the other throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationAllowSort(object options, bool value)
        {
            ((TreeListOptionsCustomization)options).AllowSort = value;
        }

        /// <summary>
        /// Menu options feed SetEnableColumnMenu, SetEnableFooterMenu and SetShowAutoFilterRowItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsMenu(object treeList)
        {
            return ((TreeList)treeList).OptionsMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object options, bool value)
        {
            ((TreeListOptionsMenu)options).EnableColumnMenu = value;
        }

        /// <summary>
        /// Selection options feed SetEnableAppearanceFocusedCell, SetKeepSelectedOnClick,
        /// SetMultiSelect and SetUseIndicatorForSelection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object treeList)
        {
            return ((TreeList)treeList).OptionsSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object options, bool value)
        {
            ((TreeListOptionsSelection)options).EnableAppearanceFocusedCell = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepSelectedOnClick(object options, bool value)
        {
            ((TreeListOptionsSelection)options).KeepSelectedOnClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object options, bool value)
        {
            ((TreeListOptionsSelection)options).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseIndicatorForSelection(object options, bool value)
        {
            ((TreeListOptionsSelection)options).UseIndicatorForSelection = value;
        }

        /// <summary>
        /// View options feed SetAutoWidth, SetShowColumns, SetShowFirstLines,
        /// SetColumnHeaderAutoHeight and SetShowRoot.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object treeList)
        {
            return ((TreeList)treeList).OptionsView;
        }

        /// <summary>
        /// With AutoWidth true, DevExpress stretches columns to fill the tree list's width. Widths
        /// from SetColumnWidth and SetBandWidth then act as proportions rather than fixed pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object options, bool value)
        {
            ((TreeListOptionsView)options).AutoWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowColumns(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowFirstLines = value;
        }

        /// <summary>
        /// Accepts any EditorContainer, which TreeList derives from, and returns the repository of
        /// in-place editors that AddRepositoryItems extends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object container)
        {
            return ((EditorContainer)container).RepositoryItems;
        }

        /// <summary>
        /// The array cast is covariant: a RepositoryItemTextEdit[] passes as RepositoryItem[], but
        /// an object[] holding the same items throws. AddRange adds the items in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItems(object collection, object items)
        {
            ((RepositoryItemCollection)collection).AddRange((RepositoryItem[])items);
        }

        /// <summary>
        /// Row height in pixels. It is set on the TreeList itself rather than on an options object,
        /// unlike most tree settings here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object treeList, int value)
        {
            ((TreeList)treeList).RowHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowButtonMode(object treeList, ShowButtonModeEnum value)
        {
            ((TreeList)treeList).ShowButtonMode = value;
        }

        /// <summary>
        /// TreeLevelWidth is the indent in pixels added per nesting level. For example, 18 puts a
        /// grandchild 36 pixels to the right of its root.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeLevelWidth(object treeList, int value)
        {
            ((TreeList)treeList).TreeLevelWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeLineStyle(object treeList, LineStyle value)
        {
            ((TreeList)treeList).TreeLineStyle = value;
        }

        /// <summary>
        /// Returns the band header's appearance. Its alignment is reached through GetTextOptions
        /// and its Use flags through GetAppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandAppearanceHeader(object band)
        {
            return ((TreeListBand)band).AppearanceHeader;
        }

        /// <summary>
        /// DevExpress applies alignment and wrapping set through SetHAlignment, SetVAlignment and
        /// SetWordWrap only while UseTextOptions is true. This flag must therefore be set on the
        /// same appearance for those settings to show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object options, bool value)
        {
            ((AppearanceOptions)options).UseTextOptions = value;
        }

        /// <summary>
        /// Casts to AppearanceObject, the common base of the band, column and panel appearances
        /// returned by the getters here, so any of them can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object appearance)
        {
            return ((AppearanceObject)appearance).TextOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object textOptions, HorzAlignment value)
        {
            ((TextOptions)textOptions).HAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object band, object caption)
        {
            ((TreeListBand)band).Caption = (string)caption;
        }

        /// <summary>
        /// Returns the band's column collection. Columns added to it through AddBandColumn are
        /// shown under that band's header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object band)
        {
            return ((TreeListBand)band).Columns;
        }

        /// <summary>
        /// Both arguments are cast, so passing a band here instead of its Columns collection throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandColumn(object columns, object column)
        {
            ((TreeListBandColumnCollection)columns).Add((TreeListColumn)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandName(object band, object name)
        {
            ((TreeListBand)band).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandWidth(object band, int value)
        {
            ((TreeListBand)band).Width = value;
        }

        /// <summary>
        /// Returns the column's cell appearance. It is typed as AppearanceObjectEx, so it can go to
        /// GetAppearanceOptions as well as GetTextOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceCell(object column)
        {
            return ((TreeListColumn)column).AppearanceCell;
        }

        /// <summary>
        /// Returns Options, the Use flags that SetUseTextOptions and SetUseFont cast to
        /// AppearanceOptions. Options is read only through AppearanceObjectEx, so a plain
        /// AppearanceObject argument throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObjectEx)appearance).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object column)
        {
            return ((TreeListColumn)column).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object column, object caption)
        {
            ((TreeListColumn)column).Caption = (string)caption;
        }

        /// <summary>
        /// Assigns a repository item as the column's in-place editor. Any RepositoryItem subclass
        /// passes the cast, and so does null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object column, object edit)
        {
            ((TreeListColumn)column).ColumnEdit = (RepositoryItem)edit;
        }

        /// <summary>
        /// FieldName binds the column to the data field of that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((TreeListColumn)column).FieldName = (string)fieldName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((TreeListColumn)column).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object column, bool value)
        {
            ((TreeListColumn)column).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object column, int value)
        {
            ((TreeListColumn)column).VisibleIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int value)
        {
            ((TreeListColumn)column).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAutoHeight(object item, bool value)
        {
            ((RepositoryItem)item).AutoHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object item, object name)
        {
            ((RepositoryItem)item).Name = (string)name;
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice with the same handler makes it run twice per
        /// change. The handler must be exactly an EventHandler: a delegate of another type with the
        /// same signature fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object item, object handler)
        {
            ((RepositoryItem)item).EditValueChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Per-column options feed SetColumnAllowEdit, SetColumnReadOnly and SetColumnAllowSort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object column)
        {
            return ((TreeListColumn)column).OptionsColumn;
        }

        /// <summary>
        /// AllowEdit false keeps the cell editor from opening. ReadOnly true, set through
        /// SetColumnReadOnly, lets it open but keeps the value from changing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowEdit(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowEdit = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnReadOnly(object options, bool value)
        {
            ((TreeListOptionsColumn)options).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object band, bool value)
        {
            ((TreeListBand)band).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowSort(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowSort = value;
        }

        /// <summary>
        /// Returns the column's FormatInfo, whose FormatType SetFormatType sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnFormat(object column)
        {
            return ((TreeListColumn)column).Format;
        }

        /// <summary>
        /// FormatType chooses how the column's format string is applied. For example, Numeric
        /// formats the value as a number, and None applies no formatting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object format, FormatType value)
        {
            ((FormatInfo)format).FormatType = value;
        }

        /// <summary>
        /// Returns the fixed system color Gainsboro. Nothing is read or changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGainsboroColor()
        {
            return Color.Gainsboro;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVAlignment(object textOptions, VertAlignment value)
        {
            ((TextOptions)textOptions).VAlignment = value;
        }

        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton; any other control throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Subscribes to Click on any Control. Like the other Add helpers it never unsubscribes, so
        /// repeated calls add repeated handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// EditorShowMode decides which click or key opens a cell editor. A ShowingEditor handler
        /// added through AddShowingEditor can still cancel that opening.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorShowMode(object options, TreeListEditorShowMode value)
        {
            ((TreeListOptionsBehavior)options).EditorShowMode = value;
        }

        /// <summary>
        /// Ascending or Descending sorts nodes by this column, while None takes it out of the sort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnSortOrder(object column, SortOrder value)
        {
            ((TreeListColumn)column).SortOrder = value;
        }

        /// <summary>
        /// ReadOnly on the repository item applies to every column that uses this item as
        /// ColumnEdit. SetColumnReadOnly, by contrast, affects one column only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemReadOnly(object item, bool value)
        {
            ((RepositoryItem)item).ReadOnly = value;
        }

        /// <summary>
        /// TabStop false keeps the Splitter out of the Tab key order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object splitter, bool value)
        {
            ((Splitter)splitter).TabStop = value;
        }

        /// <summary>
        /// Like GetEvenRowAppearance, GetFixedLineAppearance and GetHeaderPanelAppearance, this
        /// takes a TreeListAppearanceCollection, that is, a tree list's Appearance, not the tree
        /// list itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandPanelAppearance(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).BandPanel;
        }

        /// <summary>
        /// WordWrap.Wrap lets long text break onto more lines. When paired with
        /// SetColumnHeaderAutoHeight, headers can grow taller to show those lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object textOptions, WordWrap value)
        {
            ((TextOptions)textOptions).WordWrap = value;
        }

        /// <summary>
        /// Returns the appearance used for even rows, one of the alternating row styles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEvenRowAppearance(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).EvenRow;
        }

        /// <summary>
        /// Returns the fixed system color Linen. Nothing is read or changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLinenColor()
        {
            return Color.Linen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFixedLineAppearance(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).FixedLine;
        }

        /// <summary>
        /// UseFont true makes the appearance use its own Font rather than the inherited one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object options, bool value)
        {
            ((AppearanceOptions)options).UseFont = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderPanelAppearance(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).HeaderPanel;
        }

        /// <summary>
        /// Assigns a ContextMenuStrip. Null passes the cast and detaches any menu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormBounds(object treeList, Rectangle value)
        {
            ((TreeList)treeList).CustomizationFormBounds = value;
        }

        /// <summary>
        /// The condition must be a FilterConditionBase. Condition picks the comparison, and Value1
        /// is the first operand compared with a cell value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilterCondition(object condition, FilterConditionEnum value)
        {
            ((FilterConditionBase)condition).Condition = value;
        }

        /// <summary>
        /// Value1 is stored as given, with no cast or conversion here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilterValue1(object condition, object value)
        {
            ((FilterConditionBase)condition).Value1 = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterConditions(object treeList)
        {
            return ((TreeList)treeList).FilterConditions;
        }

        /// <summary>
        /// Requires a FilterCondition[] or an array of a subclass, and adds the conditions in array
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFilterConditions(object collection, object conditions)
        {
            ((FilterConditionCollection)collection).AddRange((FilterCondition[])conditions);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoNodeHeight(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).AutoNodeHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopulateServiceColumns(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).PopulateServiceColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableFooterMenu(object options, bool value)
        {
            ((TreeListOptionsMenu)options).EnableFooterMenu = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowAutoFilterRowItem(object options, bool value)
        {
            ((TreeListOptionsMenu)options).ShowAutoFilterRowItem = value;
        }

        /// <summary>
        /// ColumnHeaderAutoHeight is a DefaultBoolean, so Default defers to the control's default
        /// rather than forcing True or False.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderAutoHeight(object options, DefaultBoolean value)
        {
            ((TreeListOptionsView)options).ColumnHeaderAutoHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowRoot(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowRoot = value;
        }

        /// <summary>
        /// A CustomNodeCellEdit handler can choose a different editor for each node cell,
        /// overriding the column's ColumnEdit for that cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCustomNodeCellEdit(object treeList, object handler)
        {
            ((TreeList)treeList).CustomNodeCellEdit += (GetCustomNodeCellEditEventHandler)handler;
        }

        /// <summary>
        /// A NodeCellStyle handler can change a cell's appearance for each node, on top of the
        /// appearances set through the other helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddNodeCellStyle(object treeList, object handler)
        {
            ((TreeList)treeList).NodeCellStyle += (GetCustomNodeCellStyleEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFocusedNodeChanged(object treeList, object handler)
        {
            ((TreeList)treeList).FocusedNodeChanged += (FocusedNodeChangedEventHandler)handler;
        }

        /// <summary>
        /// CustomDrawNodeCell is raised while each cell is painted, and a handler can draw the cell
        /// itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCustomDrawNodeCell(object treeList, object handler)
        {
            ((TreeList)treeList).CustomDrawNodeCell += (CustomDrawNodeCellEventHandler)handler;
        }

        /// <summary>
        /// ShowingEditor uses CancelEventHandler, so a handler can set Cancel to keep a cell's
        /// editor from opening.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddShowingEditor(object treeList, object handler)
        {
            ((TreeList)treeList).ShowingEditor += (CancelEventHandler)handler;
        }

        /// <summary>
        /// Through array covariance a ToolStripMenuItem[] passes the ToolStripItem[] cast, while an
        /// object[] throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object collection, object items)
        {
            ((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, Size value)
        {
            ((ToolStripItem)item).Size = value;
        }

        /// <summary>
        /// Tag is stored as given with no cast, so any object, including null, is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        /// <summary>
        /// As with the tool strip tag, any object or null is stored unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemTag(object item, object tag)
        {
            ((RepositoryItem)item).Tag = tag;
        }

        /// <summary>
        /// Buttons exists only on RepositoryItemButtonEdit and its subclasses. The collection
        /// returned is the one AddEditorButtons extends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object item)
        {
            return ((RepositoryItemButtonEdit)item).Buttons;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object collection, object buttons)
        {
            ((EditorButtonCollection)collection).AddRange((EditorButton[])buttons);
        }

        /// <summary>
        /// Casts to object[]. Through array covariance a string[] of item texts passes, while an
        /// int[] throws because arrays of value types are not covariant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object collection, object items)
        {
            ((ComboBoxItemCollection)collection).AddRange((object[])items);
        }

        /// <summary>
        /// TextEditStyle decides whether the button edit's text box accepts typing.
        /// DisableTextEditor leaves only the buttons usable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object item, TextEditStyles value)
        {
            ((RepositoryItemButtonEdit)item).TextEditStyle = value;
        }
    }
}
