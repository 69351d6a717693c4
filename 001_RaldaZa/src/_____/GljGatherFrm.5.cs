/*
 * Most helpers take their target typed as object, cast it to a concrete WinForms, DevExpress or
 * cxTreeList type, and do one thing with it: read or write one property, add to a collection, or
 * call EndInit. Getters hand back sub-objects such as a tree list's OptionsView, a column's
 * AppearanceCell or a control's Controls collection. The matching setters cast that same object
 * back, so a getter feeds a setter, as in GetOptionsView followed by SetAutoWidth. The color and
 * cursor getters take no target and return fixed values for SetBackColor, SetForeColor or
 * SetCursor. No helper keeps state. A target of the wrong type throws InvalidCastException, and a
 * null target passes the cast but then throws NullReferenceException at the member access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.UIControl;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BaseGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraPrinting;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using FastReport;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Linq.Expressions;

namespace 工料机汇总
{
    public partial class GljGatherFrm : BaseGclExpansionView
    {
        /// <summary>
        /// Casts to cxTreeList, so a TreeList that is not a cxTreeList throws InvalidCastException;
        /// the same holds for every cxTreeList setter below.
        /// </summary>
        internal static void SetAllowCustomDrawIndicatorImage(object a, bool b)
        {
            ((cxTreeList)a).AllowCustomDrawIndicatorImage = b;
        }

        internal static void SetAllowCustomDrawIndicatorText(object a, bool b)
        {
            ((cxTreeList)a).AllowCustomDrawIndicatorText = b;
        }

        internal static object GetFocusedCell(object a)
        {
            // Returns the AppearanceObject held by the tree list's appearance collection itself,
            // so colors set on it through SetBackColor or SetForeColor change that tree list's
            // focused-cell look directly.
            return ((TreeListAppearanceCollection)a).FocusedCell;
        }

        internal static System.Drawing.Color GetWhite()
        {
            // The value comes back as a Color struct ready for SetBackColor or SetForeColor;
            // GetBlack, GetLightSteelBlue, GetSilver and GetGainsboro work the same way.
            return System.Drawing.Color.White;
        }

        /// <summary>
        /// The painter uses this BackColor in place of the skin or default color only while the
        /// object's UseBackColor option is true, and SetUseBackColor reaches that flag through
        /// GetAppearanceOptions.
        /// </summary>
        internal static void SetBackColor(object a, System.Drawing.Color b)
        {
            ((AppearanceObject)a).BackColor = b;
        }

        internal static System.Drawing.Color GetBlack()
        {
            return System.Drawing.Color.Black;
        }

        internal static void SetForeColor(object a, System.Drawing.Color b)
        {
            ((AppearanceObject)a).ForeColor = b;
        }

        internal static object GetAppearanceOptions(object a)
        {
            // Hands out the options object that SetUseBackColor, SetUseForeColor and
            // SetUseTextOptions cast back to AppearanceOptions.
            return ((AppearanceObject)a).Options;
        }

        internal static void SetUseBackColor(object a, bool b)
        {
            ((AppearanceOptions)a).UseBackColor = b;
        }

        internal static void SetUseForeColor(object a, bool b)
        {
            ((AppearanceOptions)a).UseForeColor = b;
        }

        internal static object GetFocusedRow(object a)
        {
            return ((TreeListAppearanceCollection)a).FocusedRow;
        }

        internal static System.Drawing.Color GetLightSteelBlue()
        {
            return System.Drawing.Color.LightSteelBlue;
        }

        internal static object GetHideSelectionRow(object a)
        {
            // HideSelectionRow is the appearance of selected rows while the tree list does not
            // have focus, kept apart from SelectedRow, which applies while it does.
            return ((TreeListAppearanceCollection)a).HideSelectionRow;
        }

        internal static System.Drawing.Color ColorFromArgb(int a, int b, int c)
        {
            // Color.FromArgb with three arguments sets alpha to 255, and each component must lie
            // in 0 to 255: (240, 240, 240) gives an opaque light gray, while (256, 0, 0) throws
            // ArgumentException.
            return System.Drawing.Color.FromArgb(a, b, c);
        }

        internal static object GetHorzLine(object a)
        {
            return ((TreeListAppearanceCollection)a).HorzLine;
        }

        internal static System.Drawing.Color GetSilver()
        {
            return System.Drawing.Color.Silver;
        }

        internal static object GetSelectedRow(object a)
        {
            return ((TreeListAppearanceCollection)a).SelectedRow;
        }

        internal static object GetVertLine(object a)
        {
            return ((TreeListAppearanceCollection)a).VertLine;
        }

        internal static void SetBandPanelRowHeight(object a, int b)
        {
            ((TreeList)a).BandPanelRowHeight = b;
        }

        /// <summary>
        /// b must be an array whose runtime type is TreeListBand[] or an array of a derived band
        /// type; an object[] holding only bands still fails the cast with InvalidCastException.
        /// AddTreeColumns and AddRepositoryItems follow the same rule.
        /// </summary>
        internal static void AddBands(object a, object b)
        {
            ((TreeListBandCollection)a).AddRange((TreeListBand[])b);
        }

        internal static void SetCellState(object a, TreeCellState b)
        {
            ((cxTreeList)a).CellState = b;
        }

        internal static void SetChangeEditStateOnColHeaderClick(object a, bool b)
        {
            ((cxTreeList)a).ChangeEditStateOnColHeaderClick = b;
        }

        internal static object GetTreeColumns(object a)
        {
            return ((TreeList)a).Columns;
        }

        internal static void AddTreeColumns(object a, object b)
        {
            ((TreeListColumnCollection)a).AddRange((TreeListColumn[])b);
        }

        internal static object GetDefaultCursor()
        {
            // Returns the shared Cursors.Default instance typed as object, which SetCursor casts
            // back to Cursor.
            return Cursors.Default;
        }

        internal static void SetCursor(object a, object b)
        {
            ((Control)a).Cursor = (Cursor)b;
        }

        /// <summary>
        /// A reference cast lets null through, so a null b assigns null instead of failing; the
        /// string-taking setters behave the same way.
        /// </summary>
        internal static void SetCustomColorDictionary(object a, object b)
        {
            ((cxTreeList)a).CustomColorDictionary = (cxVirtualColorDictionary)b;
        }

        internal static void SetCustomCursorOfColumnButton(object a, bool b)
        {
            ((cxTreeList)a).CustomCursorOfColumnButton = b;
        }

        internal static void SetCustomCursorOfRowIndicator(object a, bool b)
        {
            ((cxTreeList)a).CustomCursorOfRowIndicator = b;
        }

        internal static void SetCustomDrawTreeLine(object a, bool b)
        {
            ((cxTreeList)a).CustomDrawTreeLine = b;
        }

        internal static void SetCustomNodeIndicator(object a, bool b)
        {
            ((cxTreeList)a).CustomNodeIndicator = b;
        }

        /// <summary>
        /// b is passed on untouched, so unlike the other setters any type reaches this cxTreeList
        /// property without a cast in this helper.
        /// </summary>
        internal static void SetDataSourcePlus(object a, object b)
        {
            ((cxTreeList)a).DataSourcePlus = b;
        }

        /// <summary>
        /// A non-string b throws InvalidCastException here; the string's content is handed to the
        /// property as is.
        /// </summary>
        internal static void SetDecimalsColumns(object a, object b)
        {
            ((cxTreeList)a).DecimalsColumns = (string)b;
        }

        internal static void SetDock(object a, DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        internal static void SetFixedColCaption(object a, object b)
        {
            ((cxTreeList)a).FixedColCaption = (string)b;
        }

        internal static void SetFixedNodeCellLine(object a, bool b)
        {
            ((cxTreeList)a).FixedNodeCellLine = b;
        }

        internal static void SetHideButtonWhenEmptyItems(object a, bool b)
        {
            ((cxTreeList)a).HideButtonWhenEmptyItems = b;
        }

        internal static void SetIndicatorWidth(object a, int b)
        {
            ((TreeList)a).IndicatorWidth = b;
        }

        internal static void SetKeepAutoControlColumnVisible(object a, bool b)
        {
            ((cxTreeList)a).KeepAutoControlColumnVisible = b;
        }

        /// <summary>
        /// While Dock is anything other than None, docking sets the bounds, so a Location set
        /// through this helper is overridden during layout.
        /// </summary>
        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((Control)a).Location = b;
        }

        internal static object GetLookAndFeel(object a)
        {
            // A SkinName set on the returned UserLookAndFeel normally shows only after
            // SetUseDefaultLookAndFeel sets UseDefaultLookAndFeel to false; otherwise the
            // application-wide default look is used.
            return ((TreeList)a).LookAndFeel;
        }

        internal static void SetSkinName(object a, object b)
        {
            ((UserLookAndFeel)a).SkinName = (string)b;
        }

        internal static void SetUseDefaultLookAndFeel(object a, bool b)
        {
            ((UserLookAndFeel)a).UseDefaultLookAndFeel = b;
        }

        internal static void SetName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        /// <summary>
        /// This is plain assignment, not +=, so any handler the member held before is replaced, and
        /// passing null clears it.
        /// </summary>
        internal static void SetOnCustomDoubleClick(object a, object b)
        {
            ((cxTreeList)a).OnCustomDoubleClick = (EventHandler)b;
        }

        internal static object GetOptionsBehavior(object a)
        {
            // SetAllowExpandOnDblClick, SetResizeNodes and SetShowToolTips cast this returned
            // object back. The other option getters pair with their setters the same way:
            // GetOptionsCustomization, GetOptionsMenu, GetOptionsSelection and GetOptionsView.
            return ((TreeList)a).OptionsBehavior;
        }

        internal static void SetAllowExpandOnDblClick(object a, bool b)
        {
            ((TreeListOptionsBehavior)a).AllowExpandOnDblClick = b;
        }

        internal static void SetResizeNodes(object a, bool b)
        {
            ((TreeListOptionsBehavior)a).ResizeNodes = b;
        }

        internal static void SetShowToolTips(object a, bool b)
        {
            ((TreeListOptionsBehavior)a).ShowToolTips = b;
        }

        internal static object GetOptionsCustomization(object a)
        {
            return ((TreeList)a).OptionsCustomization;
        }

        internal static void SetAllowBandMoving(object a, bool b)
        {
            ((TreeListOptionsCustomization)a).AllowBandMoving = b;
        }

        internal static void SetAllowColumnMoving(object a, bool b)
        {
            ((TreeListOptionsCustomization)a).AllowColumnMoving = b;
        }

        internal static object GetOptionsMenu(object a)
        {
            return ((TreeList)a).OptionsMenu;
        }

        internal static void SetEnableColumnMenu(object a, bool b)
        {
            ((TreeListOptionsMenu)a).EnableColumnMenu = b;
        }

        internal static object GetOptionsSelection(object a)
        {
            return ((TreeList)a).OptionsSelection;
        }

        internal static void SetEnableAppearanceFocusedCell(object a, bool b)
        {
            ((TreeListOptionsSelection)a).EnableAppearanceFocusedCell = b;
        }

        internal static void SetKeepSelectedOnClick(object a, bool b)
        {
            ((TreeListOptionsSelection)a).KeepSelectedOnClick = b;
        }

        internal static void SetMultiSelect(object a, bool b)
        {
            ((TreeListOptionsSelection)a).MultiSelect = b;
        }

        internal static void SetUseIndicatorForSelection(object a, bool b)
        {
            ((TreeListOptionsSelection)a).UseIndicatorForSelection = b;
        }

        internal static object GetOptionsView(object a)
        {
            return ((TreeList)a).OptionsView;
        }

        internal static void SetAutoWidth(object a, bool b)
        {
            ((TreeListOptionsView)a).AutoWidth = b;
        }

        internal static void SetShowColumns(object a, bool b)
        {
            ((TreeListOptionsView)a).ShowColumns = b;
        }

        internal static void SetShowFirstLines(object a, bool b)
        {
            ((TreeListOptionsView)a).ShowFirstLines = b;
        }

        internal static object GetRepositoryItems(object a)
        {
            // TreeList derives from EditorContainer, so a tree list passes this cast; the returned
            // collection holds the editors that columns can point to through SetColumnEdit.
            return ((EditorContainer)a).RepositoryItems;
        }

        internal static void AddRepositoryItems(object a, object b)
        {
            ((RepositoryItemCollection)a).AddRange((RepositoryItem[])b);
        }

        internal static void SetRowHeight(object a, int b)
        {
            ((TreeList)a).RowHeight = b;
        }

        internal static void SetShowButtonMode(object a, ShowButtonModeEnum b)
        {
            ((TreeList)a).ShowButtonMode = b;
        }

        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((Control)a).Size = b;
        }

        internal static void SetTabIndex(object a, int b)
        {
            ((Control)a).TabIndex = b;
        }

        internal static void SetTreeLevelWidth(object a, int b)
        {
            ((TreeList)a).TreeLevelWidth = b;
        }

        internal static void SetTreeLineStyle(object a, DevExpress.XtraTreeList.LineStyle b)
        {
            ((TreeList)a).TreeLineStyle = b;
        }

        internal static object GetBandAppearanceHeader(object a)
        {
            return ((TreeListBand)a).AppearanceHeader;
        }

        /// <summary>
        /// Text settings such as the HAlignment set through GetTextOptions and SetHAlignment take
        /// effect only while UseTextOptions is true, so centering a header needs both calls.
        /// </summary>
        internal static void SetUseTextOptions(object a, bool b)
        {
            ((AppearanceOptions)a).UseTextOptions = b;
        }

        internal static object GetTextOptions(object a)
        {
            return ((AppearanceObject)a).TextOptions;
        }

        internal static void SetHAlignment(object a, HorzAlignment b)
        {
            ((DevExpress.Utils.TextOptions)a).HAlignment = b;
        }

        internal static object GetBandColumns(object a)
        {
            // This is the band's own column list; AddBandColumn places a column under this band
            // header, which is separate from adding it to the tree list's Columns through
            // AddTreeColumns.
            return ((TreeListBand)a).Columns;
        }

        internal static void AddBandColumn(object a, object b)
        {
            ((TreeListBandColumnCollection)a).Add((TreeListColumn)b);
        }

        internal static void SetBandWidth(object a, int b)
        {
            ((TreeListBand)a).Width = b;
        }

        internal static void SetColumnCaption(object a, object b)
        {
            ((TreeListColumn)a).Caption = (string)b;
        }

        internal static void SetColumnEdit(object a, object b)
        {
            ((TreeListColumn)a).ColumnEdit = (RepositoryItem)b;
        }

        internal static void SetFieldName(object a, object b)
        {
            ((TreeListColumn)a).FieldName = (string)b;
        }

        internal static void SetColumnVisible(object a, bool b)
        {
            ((TreeListColumn)a).Visible = b;
        }

        /// <summary>
        /// A VisibleIndex of -1 hides the column, while 0 and up set its position among the visible
        /// columns, so this setter and SetColumnVisible both change visibility.
        /// </summary>
        internal static void SetVisibleIndex(object a, int b)
        {
            ((TreeListColumn)a).VisibleIndex = b;
        }

        internal static void SetColumnWidth(object a, int b)
        {
            ((TreeListColumn)a).Width = b;
        }

        internal static object GetAppearanceCell(object a)
        {
            // Cell appearance here is an AppearanceObjectEx, whose options are fetched through
            // GetAppearanceExOptions, not GetAppearanceOptions.
            return ((TreeListColumn)a).AppearanceCell;
        }

        internal static object GetAppearanceExOptions(object a)
        {
            return ((AppearanceObjectEx)a).Options;
        }

        internal static object GetColumnAppearanceHeader(object a)
        {
            return ((TreeListColumn)a).AppearanceHeader;
        }

        internal static object GetOptionsColumn(object a)
        {
            return ((TreeListColumn)a).OptionsColumn;
        }

        internal static void SetAllowEdit(object a, bool b)
        {
            ((TreeListOptionsColumn)a).AllowEdit = b;
        }

        internal static void SetAllowSort(object a, bool b)
        {
            ((TreeListOptionsColumn)a).AllowSort = b;
        }

        internal static object GetColumnFormat(object a)
        {
            return ((TreeListColumn)a).Format;
        }

        /// <summary>
        /// FormatType decides how the FormatInfo from GetColumnFormat applies its format string;
        /// FormatType.Numeric, for instance, formats cell values as numbers.
        /// </summary>
        internal static void SetFormatType(object a, DevExpress.Utils.FormatType b)
        {
            ((DevExpress.Utils.FormatInfo)a).FormatType = b;
        }

        internal static System.Drawing.Color GetGainsboro()
        {
            return System.Drawing.Color.Gainsboro;
        }

        /// <summary>
        /// A repository item can be shared by several columns, so ReadOnly here affects every
        /// column whose ColumnEdit points at this item. Blocking edits in a single column is
        /// SetAllowEdit on that column's options.
        /// </summary>
        internal static void SetReadOnly(object a, bool b)
        {
            ((RepositoryItem)a).ReadOnly = b;
        }

        /// <summary>
        /// Records the scale base the layout was built for, and WinForms scales by the ratio of the
        /// current value to it: with AutoScaleMode.Dpi and (96, 96), a 144 DPI screen gives a
        /// factor of 1.5.
        /// </summary>
        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        /// <summary>
        /// Casts to Form, so a target that is only a Control or UserControl throws
        /// InvalidCastException, unlike SetSize, which accepts any Control.
        /// </summary>
        internal static void SetClientSize(object a, System.Drawing.Size b)
        {
            ((Form)a).ClientSize = b;
        }

        internal static object GetControls(object a)
        {
            // Returns the child collection itself, which AddControl takes as its first argument
            // instead of the parent control.
            return ((Control)a).Controls;
        }

        /// <summary>
        /// Adding makes b a child of the collection's owner, placed by its Location or Dock.
        /// </summary>
        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        /// <summary>
        /// Has the same effect as SetName, since both write Control.Name.
        /// </summary>
        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        internal static void SetText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        /// <summary>
        /// Ends a batch of changes on a component that implements ISupportInitialize, such as a
        /// TreeList; a target that does not implement the interface throws InvalidCastException.
        /// </summary>
        internal static void EndInit(object a)
        {
            ((ISupportInitialize)a).EndInit();
        }
    }
}
