/*
 * Static helpers that let other code configure Windows Forms controls, toolbar items, DevExpress
 * tree lists, their appearances, columns, bands and repository editors while holding every object
 * only as an object reference. Each helper casts its arguments to one concrete type and then reads
 * or writes a single member. The getters return live sub-objects, such as child collections,
 * options groups, appearance objects and button collections, which the caller then passes to the
 * matching setter or Add helper. For example, GetOptionsView is followed by SetAutoWidth, and
 * GetTreeListColumns is followed by AddColumns. The class declares no fields here, so the helpers
 * share no state and can be called in any order once the target objects exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace 专业工程暂估价
{
    public partial class 专业工程暂估价窗体 : RaldaZa.QD2013.BaseForm.BaseQtFyExpansionView, IBaseZyzgjFormExpansion
    {
        #region 控件属性设置
        /// <summary>
        /// Every helper takes its targets as object and casts them before use. A target of the
        /// wrong type throws InvalidCastException at the cast, and a null target throws
        /// NullReferenceException at the member access, so callers must pass exactly the kind of
        /// object each helper's parameter name implies.
        /// </summary>
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// Returns the control's own child collection rather than a snapshot, so controls added to
        /// it through AddControl are parented to this control at once.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// The first argument is expected to be a value returned by GetControls; any other
        /// collection type fails the cast.
        /// </summary>
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Hands back the shared default cursor typed as object, so it can be passed to
        /// SetControlCursor, which casts it back to Cursor.
        /// </summary>
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }
        #endregion

        #region 工具栏项设置
        /// <summary>
        /// The display style decides whether the text and image set by the helpers below are drawn,
        /// one without the other, or both.
        /// </summary>
        internal static void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle style)
        {
            ((ToolStripItem)item).DisplayStyle = style;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has this name. Casting null to
        /// Image succeeds, so passing that result to SetToolStripItemImage leaves the item without
        /// an image instead of failing. A resource stored as some other type fails at that cast
        /// instead.
        /// </summary>
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static void SetToolStripItemImage(object item, object image)
        {
            ((ToolStripItem)item).Image = (Image)image;
        }

        /// <summary>
        /// Color is a struct, so the caller receives its own value. Here it pairs with
        /// SetToolStripItemImageTransparentColor, which makes pixels of this color in the item's
        /// image draw as transparent.
        /// </summary>
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetToolStripItemImageTransparentColor(object item, Color color)
        {
            ((ToolStripItem)item).ImageTransparentColor = color;
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        /// <summary>
        /// Tag accepts any object, so unlike the name and text setters this one stores the value
        /// unchanged and applies no cast.
        /// </summary>
        internal static void SetToolStripItemTag(object item, object tag)
        {
            ((ToolStripItem)item).Tag = tag;
        }

        /// <summary>
        /// A null text passes the string cast, but any non-string value, even a number, throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }
        #endregion

        #region 树列表设置
        /// <summary>
        /// Helpers in this region that cast to cxTreeList reject every other control type. Those
        /// that cast to TreeList accept any TreeList or subclass.
        /// </summary>
        internal static void SetAllowAutoBestFitRows(object treeList, bool value)
        {
            ((cxTreeList)treeList).AllowAutoBestFitRows = value;
        }

        internal static void SetAllowCustomDrawColumnHeader(object treeList, bool value)
        {
            ((cxTreeList)treeList).AllowCustomDrawColumnHeader = value;
        }

        internal static void SetAllowCustomDrawIndicatorImage(object treeList, bool value)
        {
            ((cxTreeList)treeList).AllowCustomDrawIndicatorImage = value;
        }

        internal static void SetAllowCustomDrawIndicatorText(object treeList, bool value)
        {
            ((cxTreeList)treeList).AllowCustomDrawIndicatorText = value;
        }

        internal static void SetBandPanelRowHeight(object treeList, int height)
        {
            ((TreeList)treeList).BandPanelRowHeight = height;
        }

        /// <summary>
        /// The items argument must really be a TreeListBand[]. An object[] fails the cast even when
        /// every element is a band, and so does a List of bands.
        /// </summary>
        internal static void AddBands(object bands, object items)
        {
            ((TreeListBandCollection)bands).AddRange((TreeListBand[])items);
        }

        internal static void SetCellState(object treeList, TreeCellState state)
        {
            ((cxTreeList)treeList).CellState = state;
        }

        internal static void SetChangeEditStateOnColHeaderClick(object treeList, bool value)
        {
            ((cxTreeList)treeList).ChangeEditStateOnColHeaderClick = value;
        }

        /// <summary>
        /// The returned collection belongs to the tree, so columns added through AddColumns become
        /// that tree's columns.
        /// </summary>
        internal static object GetTreeListColumns(object treeList)
        {
            return ((TreeList)treeList).Columns;
        }

        /// <summary>
        /// As with AddBands, items must be a TreeListColumn[]; no other array or list type passes
        /// the cast.
        /// </summary>
        internal static void AddColumns(object columns, object items)
        {
            ((TreeListColumnCollection)columns).AddRange((TreeListColumn[])items);
        }

        /// <summary>
        /// The dictionary must be a cxVirtualColorDictionary; null passes the cast and is assigned
        /// as is.
        /// </summary>
        internal static void SetCustomColorDictionary(object treeList, object dictionary)
        {
            ((cxTreeList)treeList).CustomColorDictionary = (cxVirtualColorDictionary)dictionary;
        }

        internal static void SetCustomCursorOfColumnButton(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomCursorOfColumnButton = value;
        }

        internal static void SetCustomCursorOfRowIndicator(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomCursorOfRowIndicator = value;
        }

        internal static void SetCustomDrawTreeLine(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomDrawTreeLine = value;
        }

        internal static void SetCustomNodeIndicator(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomNodeIndicator = value;
        }

        internal static void SetDataSourcePlus(object treeList, object dataSource)
        {
            ((cxTreeList)treeList).DataSourcePlus = dataSource;
        }

        /// <summary>
        /// The column list is passed as a single string rather than as a collection.
        /// </summary>
        internal static void SetDecimalsColumns(object treeList, object columns)
        {
            ((cxTreeList)treeList).DecimalsColumns = (string)columns;
        }

        internal static void SetFixedColCaption(object treeList, object caption)
        {
            ((cxTreeList)treeList).FixedColCaption = (string)caption;
        }

        internal static void SetFixedNodeCellLine(object treeList, bool value)
        {
            ((cxTreeList)treeList).FixedNodeCellLine = value;
        }

        internal static void SetHideButtonWhenEmptyItems(object treeList, bool value)
        {
            ((cxTreeList)treeList).HideButtonWhenEmptyItems = value;
        }

        internal static void SetIndicatorWidth(object treeList, int width)
        {
            ((TreeList)treeList).IndicatorWidth = width;
        }

        internal static void SetKeepAutoControlColumnVisible(object treeList, bool value)
        {
            ((cxTreeList)treeList).KeepAutoControlColumnVisible = value;
        }

        internal static void SetLayoutName(object treeList, object layoutName)
        {
            ((cxTreeList)treeList).LayoutName = (string)layoutName;
        }

        /// <summary>
        /// Returns the tree's own look-and-feel object, which SetSkinName and
        /// SetUseDefaultLookAndFeel then modify in place.
        /// </summary>
        internal static object GetLookAndFeel(object treeList)
        {
            return ((TreeList)treeList).LookAndFeel;
        }

        internal static void SetSkinName(object lookAndFeel, object skinName)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).SkinName = (string)skinName;
        }

        /// <summary>
        /// DevExpress applies a SkinName set on this object only while UseDefaultLookAndFeel is
        /// false; while it is true, the application-wide default look wins.
        /// </summary>
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// This assigns rather than subscribes, so a later call replaces the earlier handler and a
        /// null handler clears it.
        /// </summary>
        internal static void SetOnCustomDoubleClick(object treeList, object handler)
        {
            ((cxTreeList)treeList).OnCustomDoubleClick = (EventHandler)handler;
        }

        internal static void SetRowHeight(object treeList, int height)
        {
            ((TreeList)treeList).RowHeight = height;
        }

        internal static void SetShowButtonMode(object treeList, ShowButtonModeEnum mode)
        {
            ((TreeList)treeList).ShowButtonMode = mode;
        }

        internal static void SetTreeLineStyle(object treeList, LineStyle style)
        {
            ((TreeList)treeList).TreeLineStyle = style;
        }

        /// <summary>
        /// Uses += rather than assignment, so each call adds one more subscription. Calling it
        /// twice with the same handler makes that handler run twice for every ShowingEditor event.
        /// </summary>
        internal static void AddShowingEditorHandler(object treeList, object handler)
        {
            ((TreeList)treeList).ShowingEditor += (CancelEventHandler)handler;
        }

        /// <summary>
        /// The container must be a DevExpress EditorContainer, such as a TreeList, and the returned
        /// collection is that container's own list of repository items.
        /// </summary>
        internal static object GetRepositoryItems(object container)
        {
            return ((DevExpress.XtraEditors.Container.EditorContainer)container).RepositoryItems;
        }

        /// <summary>
        /// Items must be a RepositoryItem[]; the add goes straight into the container's collection
        /// returned by GetRepositoryItems.
        /// </summary>
        internal static void AddRepositoryItems(object collection, object items)
        {
            ((RepositoryItemCollection)collection).AddRange((RepositoryItem[])items);
        }
        #endregion

        #region 外观
        /// <summary>
        /// Each GetAppearance* helper returns one live appearance object from a
        /// TreeListAppearanceCollection. Its colors are then set through SetBackColor, and its
        /// Options object goes to the SetUse* helpers.
        /// </summary>
        internal static object GetAppearanceEmpty(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).Empty;
        }

        /// <summary>
        /// DevExpress uses a font, back color or fore color from an appearance object only when the
        /// matching Use flag is true. A SetBackColor call without SetUseBackColor(true) may
        /// therefore leave the row looking unchanged.
        /// </summary>
        internal static void SetUseFont(object options, bool value)
        {
            ((AppearanceOptions)options).UseFont = value;
        }

        internal static object GetAppearanceEvenRow(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).EvenRow;
        }

        internal static void SetUseBackColor(object options, bool value)
        {
            ((AppearanceOptions)options).UseBackColor = value;
        }

        internal static object GetAppearanceFocusedRow(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).FocusedRow;
        }

        /// <summary>
        /// The three-argument Color.FromArgb builds an opaque color with alpha 255. Each component
        /// must lie from 0 to 255, so a call like (256, 0, 0) throws ArgumentException while (255,
        /// 255, 192) yields a pale yellow.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// The argument must be an AppearanceObject, such as one returned by the GetAppearance*
        /// helpers.
        /// </summary>
        internal static void SetBackColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).BackColor = color;
        }

        internal static void SetUseForeColor(object options, bool value)
        {
            ((AppearanceOptions)options).UseForeColor = value;
        }

        internal static object GetAppearanceHideSelectionRow(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).HideSelectionRow;
        }

        internal static object GetAppearanceHorzLine(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).HorzLine;
        }

        internal static Color GetSilverColor()
        {
            return Color.Silver;
        }

        internal static object GetAppearanceSelectedRow(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).SelectedRow;
        }

        internal static object GetAppearanceVertLine(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).VertLine;
        }
        #endregion

        #region 设置grid属性
        /// <summary>
        /// The options object passed here is a TreeListOptionsBehavior; no helper in this class
        /// returns one, so callers obtain it elsewhere.
        /// </summary>
        internal static void SetAllowExpandOnDblClick(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).AllowExpandOnDblClick = value;
        }

        /// <summary>
        /// The chosen mode decides what user action opens a cell editor, and so when ShowingEditor
        /// handlers added through AddShowingEditorHandler are raised.
        /// </summary>
        internal static void SetEditorShowMode(object options, TreeListEditorShowMode mode)
        {
            ((TreeListOptionsBehavior)options).EditorShowMode = mode;
        }

        internal static void SetResizeNodes(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).ResizeNodes = value;
        }

        /// <summary>
        /// Like the other option getters, this returns the tree's live options object, so the
        /// setters that follow change the tree directly rather than a copy.
        /// </summary>
        internal static object GetOptionsCustomization(object treeList)
        {
            return ((TreeList)treeList).OptionsCustomization;
        }

        internal static void SetAllowBandMoving(object options, bool value)
        {
            ((TreeListOptionsCustomization)options).AllowBandMoving = value;
        }

        internal static void SetAllowColumnMoving(object options, bool value)
        {
            ((TreeListOptionsCustomization)options).AllowColumnMoving = value;
        }

        internal static object GetOptionsMenu(object treeList)
        {
            return ((TreeList)treeList).OptionsMenu;
        }

        internal static void SetEnableColumnMenu(object options, bool value)
        {
            ((TreeListOptionsMenu)options).EnableColumnMenu = value;
        }

        internal static object GetOptionsSelection(object treeList)
        {
            return ((TreeList)treeList).OptionsSelection;
        }

        internal static void SetEnableAppearanceFocusedCell(object options, bool value)
        {
            ((TreeListOptionsSelection)options).EnableAppearanceFocusedCell = value;
        }

        internal static void SetKeepSelectedOnClick(object options, bool value)
        {
            ((TreeListOptionsSelection)options).KeepSelectedOnClick = value;
        }

        /// <summary>
        /// Multi-select controls whether several nodes can be selected at once; KeepSelectedOnClick
        /// and UseIndicatorForSelection refine how clicks change that selection.
        /// </summary>
        internal static void SetMultiSelect(object options, bool value)
        {
            ((TreeListOptionsSelection)options).MultiSelect = value;
        }

        internal static void SetUseIndicatorForSelection(object options, bool value)
        {
            ((TreeListOptionsSelection)options).UseIndicatorForSelection = value;
        }

        internal static object GetOptionsView(object treeList)
        {
            return ((TreeList)treeList).OptionsView;
        }

        /// <summary>
        /// When AutoWidth is true, DevExpress stretches or shrinks columns to fill the view, so
        /// widths from SetColumnWidth and SetBandWidth act as proportions rather than exact pixel
        /// counts.
        /// </summary>
        internal static void SetAutoWidth(object options, bool value)
        {
            ((TreeListOptionsView)options).AutoWidth = value;
        }

        internal static void SetShowColumns(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowColumns = value;
        }

        internal static void SetShowFirstLines(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowFirstLines = value;
        }
        #endregion

        #region 列设置
        /// <summary>
        /// Returns the band's column collection; a column added to it with AddBandColumn is shown
        /// under that band's header.
        /// </summary>
        internal static object GetBandColumns(object band)
        {
            return ((TreeListBand)band).Columns;
        }

        internal static void AddBandColumn(object columns, object column)
        {
            ((TreeListBandColumnCollection)columns).Add((TreeListColumn)column);
        }

        internal static void SetBandWidth(object band, int width)
        {
            ((TreeListBand)band).Width = width;
        }

        internal static object GetAppearanceCell(object column)
        {
            return ((TreeListColumn)column).AppearanceCell;
        }

        /// <summary>
        /// The argument must be an AppearanceObjectEx, the type TreeListColumn.AppearanceCell
        /// returns. An appearance object from the tree-level collection may fail this cast.
        /// </summary>
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObjectEx)appearance).Options;
        }

        /// <summary>
        /// The textOptions argument must be a DevExpress TextOptions object. The same object serves
        /// SetVAlignment and SetWordWrap.
        /// </summary>
        internal static void SetTrimming(object textOptions, Trimming trimming)
        {
            ((TextOptions)textOptions).Trimming = trimming;
        }

        internal static void SetVAlignment(object textOptions, VertAlignment alignment)
        {
            ((TextOptions)textOptions).VAlignment = alignment;
        }

        internal static object GetAppearanceHeader(object column)
        {
            return ((TreeListColumn)column).AppearanceHeader;
        }

        internal static void SetWordWrap(object textOptions, WordWrap wordWrap)
        {
            ((TextOptions)textOptions).WordWrap = wordWrap;
        }

        /// <summary>
        /// The field name ties the column to a field of the data source given through
        /// SetDataSourcePlus; null passes the cast.
        /// </summary>
        internal static void SetFieldName(object column, object fieldName)
        {
            ((TreeListColumn)column).FieldName = (string)fieldName;
        }

        internal static object GetOptionsColumn(object column)
        {
            return ((TreeListColumn)column).OptionsColumn;
        }

        internal static void SetAllowSort(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowSort = value;
        }

        internal static object GetOptionsFilter(object column)
        {
            return ((TreeListColumn)column).OptionsFilter;
        }

        internal static void SetAllowAutoFilter(object options, bool value)
        {
            ((TreeListOptionsColumnFilter)options).AllowAutoFilter = value;
        }

        internal static void SetAllowFilter(object options, bool value)
        {
            ((TreeListOptionsColumnFilter)options).AllowFilter = value;
        }

        /// <summary>
        /// Any type other than Bound makes the column unbound, so its values are not read from the
        /// data source field named by FieldName.
        /// </summary>
        internal static void SetUnboundType(object column, DevExpress.XtraTreeList.Data.UnboundColumnType type)
        {
            ((TreeListColumn)column).UnboundType = type;
        }

        /// <summary>
        /// In DevExpress a negative visible index hides the column, and a non-negative one places
        /// it among the visible columns in that order.
        /// </summary>
        internal static void SetVisibleIndex(object column, int index)
        {
            ((TreeListColumn)column).VisibleIndex = index;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((TreeListColumn)column).Width = width;
        }
        #endregion

        #region 编辑器设置
        /// <summary>
        /// AutoHeight controls whether the editor sizes its own height to its content instead of
        /// keeping a fixed height.
        /// </summary>
        internal static void SetAutoHeight(object repositoryItem, bool value)
        {
            ((RepositoryItem)repositoryItem).AutoHeight = value;
        }

        /// <summary>
        /// Only a RepositoryItemButtonEdit or subclass passes the cast; the returned collection is
        /// then filled through AddEditorButtons.
        /// </summary>
        internal static object GetEditorButtons(object repositoryItem)
        {
            return ((RepositoryItemButtonEdit)repositoryItem).Buttons;
        }

        /// <summary>
        /// Items must be an EditorButton[]; the buttons are appended after any the editor already
        /// has.
        /// </summary>
        internal static void AddEditorButtons(object buttons, object items)
        {
            ((EditorButtonCollection)buttons).AddRange((EditorButton[])items);
        }
        #endregion
    }
}
