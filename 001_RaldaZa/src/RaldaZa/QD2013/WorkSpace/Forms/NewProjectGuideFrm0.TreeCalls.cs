using RaldaZa.UIControl;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class NewProjectGuideFrm0 : Form
    {
        /// <summary>
        /// Each helper in this class takes object and casts it to the concrete DevExpress or
        /// Windows Forms type. A wrong argument type throws InvalidCastException at the cast, and a
        /// null target throws NullReferenceException on the member access. NoInlining keeps each
        /// helper as its own frame, so such exceptions name the helper in the stack trace.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object options, bool value)
        {
            ((AppearanceOptions)options).UseBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedCellAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).FocusedCell;
        }

        /// <summary>
        /// Color is a struct, so each caller gets its own copy, and changing that copy affects
        /// nothing else.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object appearance, Color value)
        {
            ((AppearanceObject)appearance).ForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseForeColor(object options, bool value)
        {
            ((AppearanceOptions)options).UseForeColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedRowAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).FocusedRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLavenderColor()
        {
            return Color.Lavender;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).SelectedRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandPanelRowHeight(object treeList, int value)
        {
            ((TreeList)treeList).BandPanelRowHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeBorderStyle(object treeList, BorderStyles value)
        {
            ((TreeList)treeList).BorderStyle = value;
        }

        /// <summary>
        /// These setters cast to cxTreeList, while others here cast to TreeList. A control that is
        /// only a TreeList works with the latter and throws in these.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellState(object treeList, TreeCellState value)
        {
            ((cxTreeList)treeList).CellState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChangeEditStateOnColHeaderClick(object treeList, bool value)
        {
            ((cxTreeList)treeList).ChangeEditStateOnColHeaderClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeColumns(object treeList)
        {
            return ((TreeList)treeList).Columns;
        }

        /// <summary>
        /// The items argument must be created as a TreeListColumn[] or an array of a column
        /// subtype. An object[] holding columns still fails the cast, because an array cast checks
        /// the runtime array type, not the elements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object columns, object items)
        {
            ((TreeListColumnCollection)columns).AddRange((TreeListColumn[])items);
        }

        /// <summary>
        /// Returned as object, so callers cast it back to Cursor before assigning it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomColorDictionary(object treeList, object value)
        {
            ((cxTreeList)treeList).CustomColorDictionary = (cxVirtualColorDictionary)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfColumnButton(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomCursorOfColumnButton = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfRowIndicator(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomCursorOfRowIndicator = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomDrawTreeLine(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomDrawTreeLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomNodeIndicator(object treeList, bool value)
        {
            ((cxTreeList)treeList).CustomNodeIndicator = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSourcePlus(object treeList, object value)
        {
            ((cxTreeList)treeList).DataSourcePlus = value;
        }

        /// <summary>
        /// A null value passes the string cast unchanged and reaches the property as null; the
        /// other string setters here behave the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalsColumns(object treeList, object value)
        {
            ((cxTreeList)treeList).DecimalsColumns = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedColCaption(object treeList, object value)
        {
            ((cxTreeList)treeList).FixedColCaption = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedNodeCellLine(object treeList, bool value)
        {
            ((cxTreeList)treeList).FixedNodeCellLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideButtonWhenEmptyItems(object treeList, bool value)
        {
            ((cxTreeList)treeList).HideButtonWhenEmptyItems = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(object treeList, int value)
        {
            ((TreeList)treeList).IndicatorWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepAutoControlColumnVisible(object treeList, bool value)
        {
            ((cxTreeList)treeList).KeepAutoControlColumnVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutName(object treeList, object value)
        {
            ((cxTreeList)treeList).LayoutName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeLookAndFeel(object treeList)
        {
            return ((TreeList)treeList).LookAndFeel;
        }

        /// <summary>
        /// A skin set through SetSkinName applies only once this is false; while true the control
        /// follows the application-wide look and feel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// Only an EventHandler instance passes the cast. A delegate of another type with the same
        /// signature, such as one built as a MouseEventHandler, throws, since delegate types do not
        /// convert into each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOnCustomDoubleClick(object treeList, object value)
        {
            ((cxTreeList)treeList).OnCustomDoubleClick = (EventHandler)value;
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object treeList)
        {
            return ((TreeList)treeList).OptionsSelection;
        }

        /// <summary>
        /// When false, the grid does not use the appearance returned by GetFocusedCellAppearance,
        /// so colours set there show only with this option on.
        /// </summary>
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
        internal static void SetUseIndicatorForSelection(object options, bool value)
        {
            ((TreeListOptionsSelection)options).UseIndicatorForSelection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object treeList)
        {
            return ((TreeList)treeList).OptionsView;
        }

        /// <summary>
        /// With AutoWidth on, columns are stretched to fill the grid width, so widths from
        /// SetColumnWidth act as proportions rather than exact pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object options, bool value)
        {
            ((TreeListOptionsView)options).AutoWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowFirstLines = value;
        }

        /// <summary>
        /// TreeList derives from EditorContainer, so the tree list itself can be passed here to
        /// reach its editor repository.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object container)
        {
            return ((EditorContainer)container).RepositoryItems;
        }

        /// <summary>
        /// Array covariance lets a RepositoryItemButtonEdit[] pass as RepositoryItem[], but an
        /// object[] of editors fails the cast and nothing is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItemRange(object collection, object items)
        {
            ((RepositoryItemCollection)collection).AddRange((RepositoryItem[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object treeList, int value)
        {
            ((TreeList)treeList).RowHeight = value;
        }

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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object column)
        {
            return ((TreeListColumn)column).AppearanceHeader;
        }

        /// <summary>
        /// HAlignment, Trimming and WordWrap set on the matching TextOptions take effect only when
        /// this flag is true on the same appearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object options, bool value)
        {
            ((AppearanceOptions)options).UseTextOptions = value;
        }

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
        internal static void SetColumnCaption(object column, object value)
        {
            ((TreeListColumn)column).Caption = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object column, object value)
        {
            ((TreeListColumn)column).ColumnEdit = (RepositoryItem)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldName(object column, object value)
        {
            ((TreeListColumn)column).FieldName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnMinWidth(object column, int value)
        {
            ((TreeListColumn)column).MinWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object value)
        {
            ((TreeListColumn)column).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object column)
        {
            return ((TreeListColumn)column).OptionsColumn;
        }

        /// <summary>
        /// AllowEdit false keeps the in-place editor from opening; ReadOnly lets it open for
        /// viewing and copying but blocks changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEdit(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowEdit = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowMove(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowMove = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowSort(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowSort = value;
        }

        /// <summary>
        /// A column with FixedWidth keeps its width while AutoWidth shares out the remaining space
        /// among the other columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedWidth(object options, bool value)
        {
            ((TreeListOptionsColumn)options).FixedWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object options, bool value)
        {
            ((TreeListOptionsColumn)options).ReadOnly = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object column, bool value)
        {
            ((TreeListColumn)column).Visible = value;
        }

        /// <summary>
        /// A negative visible index hides the column, so passing -1 here has the same visible
        /// result as SetColumnVisible with false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisibleIndex(object column, int value)
        {
            ((TreeListColumn)column).VisibleIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int value)
        {
            ((TreeListColumn)column).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object item, object value)
        {
            ((RepositoryItem)item).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceCell(object column)
        {
            return ((TreeListColumn)column).AppearanceCell;
        }

#if SECOND_COPY
        /// <summary>
        /// Only accepts AppearanceObjectEx or a subclass. A column's AppearanceCell qualifies, but
        /// a plain AppearanceObject handed in throws InvalidCastException instead of returning its
        /// options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObjectEx)appearance).Options;
        }
#endif

        /// <summary>
        /// When false, the editor does not make rows taller to fit itself, leaving row height to
        /// SetRowHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoHeight(object item, bool value)
        {
            ((RepositoryItem)item).AutoHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtons(object item)
        {
            return ((RepositoryItemButtonEdit)item).Buttons;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtonRange(object buttons, object items)
        {
            ((EditorButtonCollection)buttons).AddRange((EditorButton[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMask(object item)
        {
            return ((RepositoryItemTextEdit)item).Mask;
        }

        /// <summary>
        /// The mask string is read according to MaskType, so the same text means different rules
        /// under a Numeric mask and a RegEx mask; set both on the same MaskProperties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditMask(object mask, object value)
        {
            ((MaskProperties)mask).EditMask = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaskType(object mask, MaskType value)
        {
            ((MaskProperties)mask).MaskType = value;
        }

        /// <summary>
        /// Works on Windows Forms ButtonBase controls, not on editor buttons added through
        /// AddButtonRange. While true, the visual style painting replaces a custom BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The result stays typed as object until SetButtonImage casts it to Image, so a resource
        /// of another type fails there rather than here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstResourceImage()
        {
            return RaldaZa.QD2013.WorkSpace.Properties.Resources.nNHZVnSJRWr();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object value)
        {
            ((ButtonBase)button).Image = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondResourceImage()
        {
            return RaldaZa.QD2013.WorkSpace.Properties.Resources.s0yZ39sreXe();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEvenRowAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).EvenRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetLinenColor()
        {
            return Color.Linen;
        }

        /// <summary>
        /// Unlike the fixed named colours returned beside it, this follows the Windows colour
        /// scheme in effect when it is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderPanelBackgroundAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).HeaderPanelBackground;
        }

        /// <summary>
        /// Applies to selected rows while the tree list does not have input focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHideSelectionRowAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).HideSelectionRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHorzLineAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).HorzLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSilverColor()
        {
            return Color.Silver;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVertLineAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).VertLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBands(object treeList)
        {
            return ((TreeList)treeList).Bands;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandRange(object bands, object items)
        {
            ((TreeListBandCollection)bands).AddRange((TreeListBand[])items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinName(object lookAndFeel, object value)
        {
            ((UserLookAndFeel)lookAndFeel).SkinName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object treeList)
        {
            return ((TreeList)treeList).OptionsBehavior;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowExpandOnDblClick(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).AllowExpandOnDblClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object options, bool value)
        {
            ((TreeListOptionsSelection)options).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowColumns(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandAppearanceHeader(object band)
        {
            return ((TreeListBand)band).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrimming(object textOptions, Trimming value)
        {
            ((TextOptions)textOptions).Trimming = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object textOptions, WordWrap value)
        {
            ((TextOptions)textOptions).WordWrap = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object band, object value)
        {
            ((TreeListBand)band).Caption = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object band)
        {
            return ((TreeListBand)band).Columns;
        }
    }
}
