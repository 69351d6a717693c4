/*
 * Static forwarders let code that holds values typed only as object drive the framework. Each one
 * casts its object arguments to a single concrete type and reads, sets or calls one member on it.
 * A value of the wrong type fails with InvalidCastException. A null target passes the cast and
 * then fails with NullReferenceException at the member access. The helpers cover enumerator and
 * regular-expression access, string helpers, control layout and cursors, and tree-list setup:
 * bands, columns, appearances, option objects, editors and event handlers. Getters return
 * sub-objects such as option or appearance collections as object, and a setting is applied by
 * passing such a result into the matching setter.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BaseForm;
using DevExpress.XtraTreeList;
using System.Drawing;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.UIControl;
using System.Text.RegularExpressions;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;

namespace 总承包服务费
{
    public partial class 总承包服务费窗体 : RaldaZa.QD2013.BaseForm.BaseQtFyExpansionView, IBaseZcbfwfFormExpansion, RaldaZa.QD2013.QdViewShare.Common.ISysVarPopup
    {
        /// <summary>
        /// Under the IEnumerator contract, Current is only defined after EnumeratorMoveNext has
        /// returned true. Reading it before the first move, or after a move that returned false, is
        /// outside that contract.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Casts the input to string, so a null input is passed through to Regex.IsMatch, which
        /// rejects null with ArgumentNullException.
        /// </summary>
        internal static bool RegexIsMatch(object regex, object input)
        {
            return ((Regex)regex).IsMatch((string)input);
        }

        /// <summary>
        /// A failed match still returns a Match object, with Success false and an empty Value, so
        /// callers can chain GetMatchGroups without a null check.
        /// </summary>
        internal static object RegexMatch(object regex, object input)
        {
            return ((Regex)regex).Match((string)input);
        }

        internal static object GetMatchGroups(object match)
        {
            return ((Match)match).Groups;
        }

        /// <summary>
        /// Index 0 is the whole match and 1 is the first parenthesised group. For example, the
        /// pattern (\d+)-(\d+) on "12-34" gives "12-34" at 0, "12" at 1 and "34" at 2. An index
        /// past the last group yields an unsuccessful group with an empty value rather than an
        /// exception.
        /// </summary>
        internal static object GetGroupAt(object groups, int index)
        {
            return ((GroupCollection)groups)[index];
        }

        /// <summary>
        /// Group derives from Capture, so the result of GetGroupAt can be passed here directly to
        /// read its text.
        /// </summary>
        internal static object GetCaptureValue(object capture)
        {
            return ((Capture)capture).Value;
        }

        /// <summary>
        /// Forwards to the string extension helper without a cast, so any object, null included, is
        /// handed on unchanged.
        /// </summary>
        internal static object ToStr(object value)
        {
            return ObjExtension.ToStr(value);
        }

        internal static object RemoveLastStr(object text, object last)
        {
            return StringExtension.RemoveLastStr((string)text, (string)last);
        }

        /// <summary>
        /// Must be called, and return true, before each read through GetEnumeratorCurrent. A false
        /// result ends the iteration.
        /// </summary>
        internal static bool EnumeratorMoveNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Works for any object implementing IDisposable, such as an enumerator once iteration is
        /// finished.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// The second argument must be a string array, not any other collection, or the cast fails.
        /// </summary>
        internal static bool StringIn(object text, object values)
        {
            return StringExtension.In((string)text, (string[])values);
        }

        /// <summary>
        /// Setting Cancel to true inside a ShowingEditor handler, attached through
        /// AddShowingEditorHandler, stops the cell editor from opening.
        /// </summary>
        internal static void SetCancel(object args, bool cancel)
        {
            ((CancelEventArgs)args).Cancel = cancel;
        }

        /// <summary>
        /// Being a member of the form class lets this static helper reach the protected
        /// Dispose(bool) overload of a form instance.
        /// </summary>
        internal static void DisposeView(object view, bool disposing)
        {
            ((总承包服务费窗体)view).Dispose(disposing);
        }

        /// <summary>
        /// Turns a runtime type handle, such as one taken from a typeof expression, back into its
        /// Type object.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Starts batch initialisation; the component applies the deferred property changes only
        /// when EndInit is later called on the same object.
        /// </summary>
        internal static void BeginInit(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Any Control is accepted. Layout stays suspended until ResumeLayout is called on that
        /// control.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// The body is identical to SuspendControlLayout, so a panel or any other Control behaves
        /// the same here.
        /// </summary>
        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetRepositoryItemName(object item, object name)
        {
            ((RepositoryItem)item).Name = (string)name;
        }

        /// <summary>
        /// Location, Size and TabIndex below are assigned straight onto the control and take effect
        /// immediately unless its layout is suspended.
        /// </summary>
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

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
        /// The setters that cast to cxTreeList accept only that type. Helpers that cast to TreeList
        /// accept any TreeList.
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

        /// <summary>
        /// The appearance getters return the individual AppearanceObject entries of the collection.
        /// Those entries are the inputs of SetBackColor and the ones whose Options feed the Use
        /// flags below.
        /// </summary>
        internal static object GetAppearanceEmpty(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).Empty;
        }

        /// <summary>
        /// The Use flags mark whether the appearance's own font, back colour or fore colour is
        /// applied instead of the inherited one.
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
        /// Alpha is fixed at 255, so the colour is fully opaque. Each component must lie in 0 to
        /// 255 or Color.FromArgb throws ArgumentException; for example (255, 255, 255) gives opaque
        /// white.
        /// </summary>
        internal static Color ColorFromArgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Accepts any AppearanceObject, including the AppearanceObjectEx returned by
        /// GetAppearanceCell.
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

        internal static void SetBandPanelRowHeight(object treeList, int height)
        {
            ((TreeList)treeList).BandPanelRowHeight = height;
        }

        /// <summary>
        /// The items must be an actual TreeListBand array; an object array holding bands fails the
        /// cast. The same applies to the column and repository-item AddRange helpers.
        /// </summary>
        internal static void AddBands(object bands, object items)
        {
            ((TreeListBandCollection)bands).AddRange((TreeListBand[])items);
        }

        internal static void SetTreeBorderStyle(object treeList, DevExpress.XtraEditors.Controls.BorderStyles style)
        {
            ((TreeList)treeList).BorderStyle = style;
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
        /// Returns the tree list's column collection, the expected first argument of AddColumns.
        /// </summary>
        internal static object GetTreeColumns(object treeList)
        {
            return ((TreeList)treeList).Columns;
        }

        internal static void AddColumns(object columns, object items)
        {
            ((TreeListColumnCollection)columns).AddRange((TreeListColumn[])items);
        }

        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// Pairs with GetDefaultCursor: its result is cast back to Cursor here.
        /// </summary>
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// The dictionary must be a cxVirtualColorDictionary instance.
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
        /// The column list is passed through as one string, unparsed here.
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

        internal static object GetLookAndFeel(object treeList)
        {
            return ((TreeList)treeList).LookAndFeel;
        }

        /// <summary>
        /// The skin name takes effect only while UseDefaultLookAndFeel is false, so the two
        /// look-and-feel setters are used together.
        /// </summary>
        internal static void SetSkinName(object lookAndFeel, object skinName)
        {
            ((UserLookAndFeel)lookAndFeel).SkinName = (string)skinName;
        }

        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// This is a property assignment, not an event subscription, so it stores one handler value
        /// instead of adding to a list.
        /// </summary>
        internal static void SetOnCustomDoubleClick(object treeList, object handler)
        {
            ((cxTreeList)treeList).OnCustomDoubleClick = (EventHandler)handler;
        }

        /// <summary>
        /// Expects the OptionsBehavior object of a tree list.
        /// </summary>
        internal static void SetAllowExpandOnDblClick(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).AllowExpandOnDblClick = value;
        }

        /// <summary>
        /// Controls when a cell editor appears. Opening can still be vetoed per cell by the
        /// ShowingEditor handler.
        /// </summary>
        internal static void SetEditorShowMode(object options, TreeListEditorShowMode mode)
        {
            ((TreeListOptionsBehavior)options).EditorShowMode = mode;
        }

        internal static void SetResizeNodes(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).ResizeNodes = value;
        }

        internal static object GetOptionsCustomization(object treeList)
        {
            return ((TreeList)treeList).OptionsCustomization;
        }

        /// <summary>
        /// Expects the result of GetOptionsCustomization; the menu, selection and view setters
        /// likewise expect the results of their own getters.
        /// </summary>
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
        /// Enables selection of several nodes at once.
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

        /// <summary>
        /// Casts to EditorContainer, the base of TreeList, so a tree list can be passed to reach
        /// its repository items.
        /// </summary>
        internal static object GetRepositoryItems(object container)
        {
            return ((DevExpress.XtraEditors.Container.EditorContainer)container).RepositoryItems;
        }

        internal static void AddRepositoryItems(object collection, object items)
        {
            ((RepositoryItemCollection)collection).AddRange((RepositoryItem[])items);
        }

        internal static void SetRowHeight(object treeList, int height)
        {
            ((TreeList)treeList).RowHeight = height;
        }

        internal static void SetShowButtonMode(object treeList, ShowButtonModeEnum mode)
        {
            ((TreeList)treeList).ShowButtonMode = mode;
        }

        internal static void SetTreeLineStyle(object treeList, DevExpress.XtraTreeList.LineStyle style)
        {
            ((TreeList)treeList).TreeLineStyle = style;
        }

        /// <summary>
        /// Uses +=, so calling a handler-adding helper twice with the same handler subscribes it
        /// twice and it runs twice per event.
        /// </summary>
        internal static void AddCustomDrawNodeCellHandler(object treeList, object handler)
        {
            ((TreeList)treeList).CustomDrawNodeCell += (CustomDrawNodeCellEventHandler)handler;
        }

        internal static void AddShowingEditorHandler(object treeList, object handler)
        {
            ((TreeList)treeList).ShowingEditor += (CancelEventHandler)handler;
        }

        internal static void AddKeyUpHandler(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        internal static void SetTrimming(object textOptions, Trimming trimming)
        {
            ((TextOptions)textOptions).Trimming = trimming;
        }

        internal static void SetWordWrap(object textOptions, WordWrap wordWrap)
        {
            ((TextOptions)textOptions).WordWrap = wordWrap;
        }

        /// <summary>
        /// Returns the band's own column collection, to which AddBandColumn adds one column at a
        /// time.
        /// </summary>
        internal static object GetBandColumns(object band)
        {
            return ((TreeListBand)band).Columns;
        }

        internal static void AddBandColumn(object columns, object column)
        {
            ((TreeListBandColumnCollection)columns).Add((TreeListColumn)column);
        }

        internal static object GetOptionsBand(object band)
        {
            return ((TreeListBand)band).OptionsBand;
        }

        internal static void SetBandFixedWidth(object options, bool value)
        {
            ((TreeListOptionsBand)options).FixedWidth = value;
        }

        /// <summary>
        /// Sets the band width in pixels. SetBandFixedWidth, applied to the band's OptionsBand,
        /// controls whether the user can resize it.
        /// </summary>
        internal static void SetBandWidth(object band, int width)
        {
            ((TreeListBand)band).Width = width;
        }

        /// <summary>
        /// The AppearanceCell result is an AppearanceObjectEx. It can go to GetAppearanceOptions
        /// for its Use flags or straight to SetBackColor.
        /// </summary>
        internal static object GetAppearanceCell(object column)
        {
            return ((TreeListColumn)column).AppearanceCell;
        }

        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObjectEx)appearance).Options;
        }

        /// <summary>
        /// Like SetTrimming and SetWordWrap, this expects a TextOptions object, which the helpers
        /// shown do not fetch from an appearance.
        /// </summary>
        internal static void SetVAlignment(object textOptions, VertAlignment alignment)
        {
            ((TextOptions)textOptions).VAlignment = alignment;
        }
    }
}
