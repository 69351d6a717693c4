using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using RaldaZa.UIControl;
using System.Drawing;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    /// <summary>
    /// 项目-局部汇总窗口
    /// </summary>
    public partial class 局部汇总窗体 : Form
    {
        /// <summary>
        /// Each helper takes its target as object and casts it to exactly one type. Passing a
        /// different type throws InvalidCastException, and a null target throws
        /// NullReferenceException. Nothing is checked or caught here. NoInlining keeps each helper
        /// as a separate method that is really called. The setters that cast to cxTreeList need
        /// that subclass; those that cast to TreeList accept any TreeList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomColorDictionary(object obj, object value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).CustomColorDictionary = (RaldaZa.UIControl.cxVirtualColorDictionary)value;
        }

        /// <summary>
        /// This takes bool directly, so no unboxing happens. The target must still be a cxTreeList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfColumnButton(object obj, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).CustomCursorOfColumnButton = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfRowIndicator(object obj, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).CustomCursorOfRowIndicator = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomDrawTreeLine(object obj, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).CustomDrawTreeLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomNodeIndicator(object obj, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).CustomNodeIndicator = value;
        }

        /// <summary>
        /// The value is assigned uncast, so any object, including null, reaches DataSourcePlus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSourcePlus(object obj, object value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).DataSourcePlus = value;
        }

        /// <summary>
        /// A null value passes the string cast; any other type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalsColumns(object obj, object value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).DecimalsColumns = (System.String)value;
        }

        /// <summary>
        /// A null value passes the string cast; any other type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedColCaption(object obj, object value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).FixedColCaption = (System.String)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedNodeCellLine(object obj, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).FixedNodeCellLine = value;
        }

        /// <summary>
        /// This casts to Control, so any Windows Forms control accepts it. A null Font makes the
        /// control use its parent's font again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object obj, object value)
        {
            ((System.Windows.Forms.Control)obj).Font = (System.Drawing.Font)value;
        }

        /// <summary>
        /// This casts to TreeList, so the plain DevExpress tree list is enough here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFooterPanelHeight(object obj, int value)
        {
            ((DevExpress.XtraTreeList.TreeList)obj).FooterPanelHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideButtonWhenEmptyItems(object obj, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).HideButtonWhenEmptyItems = value;
        }

        /// <summary>
        /// This casts to TreeList, so any tree list is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(object obj, int value)
        {
            ((DevExpress.XtraTreeList.TreeList)obj).IndicatorWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepAutoControlColumnVisible(object obj, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).KeepAutoControlColumnVisible = value;
        }

        /// <summary>
        /// A null value passes the string cast; any other type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutName(object obj, object value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).LayoutName = (System.String)value;
        }

        /// <summary>
        /// This returns the UserLookAndFeel. Pass that result, not the tree list, to SetSkinName
        /// and SetUseDefaultLookAndFeel, which cast to UserLookAndFeel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookAndFeel(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).LookAndFeel;
        }

        /// <summary>
        /// obj must come from GetLookAndFeel. A null value passes the string cast; any non-string
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinName(object obj, object value)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)obj).SkinName = (System.String)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object obj, bool value)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)obj).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// This returns the new node as object. The int argument picks the parent node by its id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendNode(object obj, object value0, int value1)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).AppendNode(value0, value1);
        }

        /// <summary>
        /// The value must be an EventHandler. This replaces the current handler instead of adding
        /// one, so a second call discards the first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOnCustomDoubleClick(object obj, object value)
        {
            ((RaldaZa.UIControl.cxTreeList)obj).OnCustomDoubleClick = (System.EventHandler)value;
        }

        /// <summary>
        /// This returns the behavior options object that SetAllowExpandOnDblClick,
        /// SetAutoNodeHeight, SetResizeNodes and SetShowToolTips expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).OptionsBehavior;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowExpandOnDblClick(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)obj).AllowExpandOnDblClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoNodeHeight(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)obj).AutoNodeHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeNodes(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)obj).ResizeNodes = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowToolTips(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)obj).ShowToolTips = value;
        }

        /// <summary>
        /// This returns the customization options used by SetAllowBandMoving and
        /// SetAllowColumnMoving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsCustomization(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).OptionsCustomization;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowBandMoving(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsCustomization)obj).AllowBandMoving = value;
        }

        /// <summary>
        /// This returns the menu options object for SetEnableColumnMenu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsMenu(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).OptionsMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsMenu)obj).EnableColumnMenu = value;
        }

        /// <summary>
        /// This returns the navigation options object for SetEnterMovesNextColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsNavigation(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).OptionsNavigation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnterMovesNextColumn(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsNavigation)obj).EnterMovesNextColumn = value;
        }

        /// <summary>
        /// This returns the selection options object. The four selection setters that follow cast
        /// to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).OptionsSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)obj).EnableAppearanceFocusedCell = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepSelectedOnClick(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)obj).KeepSelectedOnClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)obj).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseIndicatorForSelection(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)obj).UseIndicatorForSelection = value;
        }

        /// <summary>
        /// This returns the view options object. SetAutoWidth, SetColumnHeaderAutoHeight,
        /// SetShowColumns and SetShowFirstLines cast to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeList)obj).OptionsView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)obj).AutoWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderAutoHeight(object obj, DevExpress.Utils.DefaultBoolean value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)obj).ColumnHeaderAutoHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowColumns(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)obj).ShowColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)obj).ShowFirstLines = value;
        }

        /// <summary>
        /// The cast is to EditorContainer rather than TreeList, so any editor container works here,
        /// including the tree list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object obj)
        {
            return ((DevExpress.XtraEditors.Container.EditorContainer)obj).RepositoryItems;
        }

        /// <summary>
        /// obj is the collection returned by GetRepositoryItems. Because arrays are covariant, a
        /// RepositoryItemCheckEdit[] also passes the RepositoryItem[] cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItems(object obj, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCollection)obj).AddRange((DevExpress.XtraEditors.Repository.RepositoryItem[])value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object obj, int value)
        {
            ((DevExpress.XtraTreeList.TreeList)obj).RowHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeLevelWidth(object obj, int value)
        {
            ((DevExpress.XtraTreeList.TreeList)obj).TreeLevelWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeLineStyle(object obj, DevExpress.XtraTreeList.LineStyle value)
        {
            ((DevExpress.XtraTreeList.TreeList)obj).TreeLineStyle = value;
        }

        /// <summary>
        /// This subscribes with +=. Calling it twice attaches the handler twice, and it then runs
        /// twice per event. No helper here detaches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCustomNodeCellEdit(object obj, object value)
        {
            ((DevExpress.XtraTreeList.TreeList)obj).CustomNodeCellEdit += (DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler)value;
        }

        /// <summary>
        /// This reads a band's header appearance; the caller passes a TreeListBand, not a column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandAppearanceHeader(object obj)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object obj, DevExpress.Utils.HorzAlignment value)
        {
            ((DevExpress.Utils.TextOptions)obj).HAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrimming(object obj, DevExpress.Utils.Trimming value)
        {
            ((DevExpress.Utils.TextOptions)obj).Trimming = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).Caption = (System.String)value;
        }

        /// <summary>
        /// This returns the band's own column collection, which AddBandColumn takes as its target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object obj)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).Columns;
        }

        /// <summary>
        /// obj is the collection from GetBandColumns, not the band. The value must be a
        /// TreeListColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandColumn(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBandColumnCollection)obj).Add((DevExpress.XtraTreeList.Columns.TreeListColumn)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandName(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).Name = (System.String)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBand(object obj)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).OptionsBand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandFixedWidth(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsBand)obj).FixedWidth = value;
        }

        /// <summary>
        /// This reads a column's cell appearance. The object must be a TreeListColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceCell(object obj)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).AppearanceCell;
        }

#if SECOND_COPY
        /// <summary>
        /// obj must be an AppearanceObjectEx; a plain appearance object fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object obj)
        {
            return ((DevExpress.Utils.AppearanceObjectEx)obj).Options;
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVAlignment(object obj, DevExpress.Utils.VertAlignment value)
        {
            ((DevExpress.Utils.TextOptions)obj).VAlignment = value;
        }

        /// <summary>
        /// This reads a column's header appearance, distinct from the band header read by
        /// GetBandAppearanceHeader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object obj)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).Caption = (System.String)value;
        }

        /// <summary>
        /// The value must be a RepositoryItem or null. Another type throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).FieldName = (System.String)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).Name = (System.String)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object obj)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).OptionsColumn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowSort(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)obj).AllowSort = value;
        }

        /// <summary>
        /// UnboundColumnType is passed as the enum itself, so no unboxing occurs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUnboundType(object obj, DevExpress.XtraTreeList.Data.UnboundColumnType value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).UnboundType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).Visible = value;
        }

        /// <summary>
        /// VisibleIndex is an int position among the visible columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object obj, int value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).VisibleIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemAutoHeight(object obj, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)obj).AutoHeight = value;
        }

        /// <summary>
        /// This subscribes with +=. Repeated calls stack handlers, so each CheckedChanged runs the
        /// handler once per call made here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object obj, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)obj).CheckedChanged += (System.EventHandler)value;
        }

        /// <summary>
        /// Width is applied to a TreeListBand; a column needs SetColumnWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandWidth(object obj, int value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEdit(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)obj).AllowEdit = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object obj, int value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).Width = value;
        }

        /// <summary>
        /// Tag is stored without any cast, so any object or null is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemTag(object obj, object value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)obj).Tag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptsReturn(object obj, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit)obj).AcceptsReturn = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object obj, System.Windows.Forms.ScrollBars value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit)obj).ScrollBars = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValidateOnEnterKey(object obj, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)obj).ValidateOnEnterKey = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCustomizationCaption(object obj, object value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).CustomizationCaption = (System.String)value;
        }

        /// <summary>
        /// This returns the editor button collection that AddButtons takes as its target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtons(object obj)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)obj).Buttons;
        }

        /// <summary>
        /// The value must be an EditorButton array. A single button or a list fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtons(object obj, object value)
        {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)obj).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object obj, DevExpress.XtraEditors.Controls.TextEditStyles value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)obj).TextEditStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItemAppearance(object obj)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItem)obj).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemReadOnly(object obj, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)obj).ReadOnly = value;
        }

        /// <summary>
        /// This returns the combo box item collection that AddComboBoxItems takes as its target.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboBoxItems(object obj)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)obj).Items;
        }

        /// <summary>
        /// Any reference-type array passes the Object[] cast because arrays are covariant. For
        /// example, a string[] { "a", "b" } adds two items. A List&lt;string&gt; throws instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboBoxItems(object obj, object value)
        {
            ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)obj).AddRange((System.Object[])value);
        }

        /// <summary>
        /// MinWidth is applied to a band; SetColumnMinWidth handles columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandMinWidth(object obj, int value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)obj).MinWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnMinWidth(object obj, int value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)obj).MinWidth = value;
        }

        /// <summary>
        /// This is a fixed named color, independent of the system theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLinenColor()
        {
            return System.Drawing.Color.Linen;
        }

        /// <summary>
        /// SystemColors.WindowText follows the user's Windows color settings when called. Linen and
        /// SlateGray stay the same whatever the theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowTextColor()
        {
            return System.Drawing.SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object obj, DevExpress.XtraEditors.Controls.BorderStyles value)
        {
            ((DevExpress.XtraTreeList.TreeList)obj).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnMoving(object obj, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsCustomization)obj).AllowColumnMoving = value;
        }

        /// <summary>
        /// Only a RepositoryItemPopupContainerEdit is accepted. Other popup items throw on the
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowPopupCloseButton(object obj, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit)obj).ShowPopupCloseButton = value;
        }

        /// <summary>
        /// This casts to RepositoryItemPopupBase, so it works on any popup editor item.
        /// SetShowPopupCloseButton needs the narrower RepositoryItemPopupContainerEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowPopupShadow(object obj, bool value)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemPopupBase)obj).ShowPopupShadow = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderPanelBackground(object obj)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)obj).HeaderPanelBackground;
        }

        /// <summary>
        /// This is a fixed named color, independent of the system theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetSlateGrayColor()
        {
            return System.Drawing.Color.SlateGray;
        }

        /// <summary>
        /// This casts to ListView, so only a WinForms ListView is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHideSelection(object obj, bool value)
        {
            ((System.Windows.Forms.ListView)obj).HideSelection = value;
        }

        /// <summary>
        /// obj must be the ListView's Items collection, not the ListView itself. The value must be
        /// a ListViewItem[]; a List&lt;ListViewItem&gt; fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddListViewItems(object obj, object value)
        {
            ((System.Windows.Forms.ListView.ListViewItemCollection)obj).AddRange((System.Windows.Forms.ListViewItem[])value);
        }

        /// <summary>
        /// The value must be an ImageList or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLargeImageList(object obj, object value)
        {
            ((System.Windows.Forms.ListView)obj).LargeImageList = (System.Windows.Forms.ImageList)value;
        }
    }
}
