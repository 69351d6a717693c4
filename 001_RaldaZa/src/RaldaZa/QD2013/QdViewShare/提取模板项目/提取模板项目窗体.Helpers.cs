/*
 * Static forwarding helpers for the 提取模板项目窗体 form: each method takes its arguments as object,
 * casts them to one concrete type, and makes a single call, property read or property write on
 * that object. The helpers chain together through their return values: workspace to runer to
 * element add, a regex chain from a Match through its groups to a parsed double, item and element
 * setters, and form and tree list setup applied while the controls are built. The class keeps no
 * state of its own here, so a getter's object result is handed straight into the matching setter.
 * Casts are direct casts, so an argument of the wrong type throws InvalidCastException, and a null
 * target passes the cast but throws NullReferenceException at the member access. NoInlining on
 * each method stops the JIT from folding the body into its caller, so every call keeps its own
 * frame.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    public partial class 提取模板项目窗体 : Form, ICombineInterface, IWorkspaceAction, IBaseAction
    {
        /// <summary>
        /// Reads the workspace's Runer and returns it untyped; the result is the value
        /// PerformElementAdd expects as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRuner(object obj0) => ((IDocumentWorkspace)obj0).Runer;

        /// <summary>
        /// Expects the runer from GetRuner first and an Element second; swapping the two arguments
        /// fails the casts rather than calling anything. The bool comes back unchanged from
        /// IRuner.PerformElementAdd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PerformElementAdd(object obj0, object obj1) => ((IRuner)obj0).PerformElementAdd((Element)obj1);

        /// <summary>
        /// Argument order is fixed by the casts: first a RationData, then an XmItem. Both go to
        /// DataConvertUtils.Data2DeItem in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Data2DeItem(object obj0, object obj1) => DataConvertUtils.Data2DeItem((RationData)obj0, (XmItem)obj1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDW(object obj0) => ((XmItem)obj0).DW;

        /// <summary>
        /// Starts the regex chain: the Match returned here feeds GetMatchGroups, then GetGroupCount
        /// and GetGroup, then GetCaptureValue and finally ToParseDouble. A null input string makes
        /// Regex.Match throw ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RegexMatch(object obj0, object obj1) => ((Regex)obj0).Match((string)obj1);

        /// <summary>
        /// A failed match still returns a Match object, so this never yields null for a real Match;
        /// it yields a group collection whose groups hold no captured text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatchGroups(object obj0) => ((Match)obj0).Groups;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEqZero(double num) => DoubleExtensions.IsEqZero(num);

        /// <summary>
        /// The count includes group 0, the whole match, so a pattern with two parenthesized groups
        /// gives 3, and valid indexes for GetGroup run from 0 to Count minus 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGroupCount(object obj0) => ((GroupCollection)obj0).Count;

        /// <summary>
        /// An integer index outside the collection does not throw; .NET returns a failed Group
        /// whose Value is an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroup(object obj0, int num) => ((GroupCollection)obj0)[num];

        /// <summary>
        /// Works on a Group as well as a Capture, because Group derives from Capture; Value is the
        /// matched text, or an empty string for a group that did not match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCaptureValue(object obj0) => ((Capture)obj0).Value;

        /// <summary>
        /// Casts to string before calling StringExtension.ToParseDouble, so feeding it a Capture
        /// value from GetCaptureValue works directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToParseDouble(object obj0) => StringExtension.ToParseDouble((string)obj0);

        /// <summary>
        /// Null is a valid string cast result, so passing null stores a null SLBDS rather than
        /// throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSLBDS(object obj0, object obj1) => ((XmItem)obj0).SLBDS = (string)obj1;

        /// <summary>
        /// Returns the element's long Ident, the same type SetCsMbItem1Identy and
        /// SetCsMbItem2Identy take, so no conversion is needed between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetIdent(object obj0) => ((Element)obj0).Ident;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCsMbItem1Identy(object obj0, long num) => ((XmItem)obj0).CsMbItem1Identy = num;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCsMbItem2Identy(object obj0, long num) => ((XmItem)obj0).CsMbItem2Identy = num;

        /// <summary>
        /// Forwards the flag to Element.SetCalcState; the target must be an Element, not an XmItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCalcState(object obj0, bool flag) => ((Element)obj0).SetCalcState(flag);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetYBH(object obj0) => ((XmItem)obj0).YBH;

        /// <summary>
        /// Casts its argument to string, so a non-string value, for example whatever GetYBH returns
        /// if it is not a string, throws here before the check runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DeIsTfGc(object obj0) => 土石方工程配置帮助者.DeIsTfGc((string)obj0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetJqKwl(object obj0, bool flag) => ((XmItem)obj0).JqKwl = flag;

        /// <summary>
        /// The second argument must be a string array; a List or other sequence of strings fails
        /// the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformWjtzForDe(object obj0, object obj1) => WjtzHelper.PerformWjtzForDe((XmItem)obj0, (string[])obj1);

        /// <summary>
        /// Can reach the form's protected Dispose(bool) because the helper is a member of the same
        /// class. Passing true follows the dispose pattern of releasing managed resources as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object obj0, bool disposing) => ((提取模板项目窗体)obj0).Dispose(disposing);

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control, so property
        /// changes made in between do not each trigger a relayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object obj0) => ((Control)obj0).SuspendLayout();

        /// <summary>
        /// BeginInit is paired with an EndInit on the same object once its properties are set, so a
        /// control such as a tree list can apply them as one batch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitSupport(object obj0) => ((ISupportInitialize)obj0).BeginInit();

        /// <summary>
        /// Same body as SuspendControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout2(object obj0) => ((Control)obj0).SuspendLayout();

        /// <summary>
        /// Returns the control's child collection untyped; AddControl expects exactly this
        /// collection as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object obj0) => ((Control)obj0).Controls;

        /// <summary>
        /// In WinForms, adding a control that already belongs to another parent moves it into this
        /// collection and removes it from the old one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object obj0, object obj1) => ((Control.ControlCollection)obj0).Add((Control)obj1);

        /// <summary>
        /// Point and Size are structs passed by value, so the caller's copy is unaffected by later
        /// layout changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object obj0, Point location) => ((Control)obj0).Location = location;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object obj0, object obj1) => ((Control)obj0).Name = (string)obj1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object obj0, Size size) => ((Control)obj0).Size = size;

        /// <summary>
        /// WinForms rejects a negative TabIndex with ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object obj0, int num) => ((Control)obj0).TabIndex = num;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object obj0, bool flag) => ((ListControl)obj0).FormattingEnabled = flag;

        /// <summary>
        /// Uses +=, so calling this twice with the same handler subscribes it twice and the handler
        /// then runs twice per selection change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object obj0, object obj1) => ((ComboBox)obj0).SelectedIndexChanged += (EventHandler)obj1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object obj0, bool flag) => ((Control)obj0).AutoSize = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object obj0, object obj1) => ((Control)obj0).Text = (string)obj1;

        /// <summary>
        /// This and the other cxTreeList setters cast to cxTreeList, while helpers such as
        /// GetAppearance cast to TreeList; the argument has to fit the cast each helper uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowAutoBestFitRows(object obj0, bool flag) => ((cxTreeList)obj0).AllowAutoBestFitRows = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawColumnHeader(object obj0, bool flag) => ((cxTreeList)obj0).AllowCustomDrawColumnHeader = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorImage(object obj0, bool flag) => ((cxTreeList)obj0).AllowCustomDrawIndicatorImage = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorText(object obj0, bool flag) => ((cxTreeList)obj0).AllowCustomDrawIndicatorText = flag;

        /// <summary>
        /// AnchorStyles is a flags enum: Top | Left | Right, for example, keeps the control's
        /// distance to three edges so it stretches horizontally when the form is resized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object obj0, AnchorStyles value) => ((Control)obj0).Anchor = value;

        /// <summary>
        /// Returns the appearance collection whose entries are read by GetFocusedCellAppearance,
        /// GetFocusedRowAppearance and the other appearance getters below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearance(object obj0) => ((TreeList)obj0).Appearance;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedCellAppearance(object obj0) => ((TreeListAppearanceCollection)obj0).FocusedCell;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorWhite() => Color.White;

        /// <summary>
        /// Sets the color on one AppearanceObject; the UseBackColor flag on its options, set via
        /// GetAppearanceOptions and SetUseBackColor, decides whether the color is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object obj0, Color value) => ((AppearanceObject)obj0).BackColor = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorBlack() => Color.Black;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object obj0, Color value) => ((AppearanceObject)obj0).ForeColor = value;

        /// <summary>
        /// Returns the options object that SetUseBackColor and SetUseForeColor expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object obj0) => ((AppearanceObject)obj0).Options;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object obj0, bool flag) => ((AppearanceOptions)obj0).UseBackColor = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseForeColor(object obj0, bool flag) => ((AppearanceOptions)obj0).UseForeColor = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedRowAppearance(object obj0) => ((TreeListAppearanceCollection)obj0).FocusedRow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorLightSteelBlue() => Color.LightSteelBlue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHideSelectionRowAppearance(object obj0) => ((TreeListAppearanceCollection)obj0).HideSelectionRow;

        /// <summary>
        /// The three-argument overload builds an opaque color with alpha 255; each component must
        /// lie in 0 to 255 or Color.FromArgb throws ArgumentException, so (255, 255, 255) gives
        /// white.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromArgb(int num1, int num2, int num3) => Color.FromArgb(num1, num2, num3);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHorzLineAppearance(object obj0) => ((TreeListAppearanceCollection)obj0).HorzLine;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetColorSilver() => Color.Silver;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAppearance(object obj0) => ((TreeListAppearanceCollection)obj0).SelectedRow;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVertLineAppearance(object obj0) => ((TreeListAppearanceCollection)obj0).VertLine;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandPanelRowHeight(object obj0, int num) => ((TreeList)obj0).BandPanelRowHeight = num;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBands(object obj0) => ((TreeList)obj0).Bands;

        /// <summary>
        /// The argument must be an array whose runtime type is compatible with TreeListBand[]; a
        /// List of bands fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandRange(object obj0, object obj1) => ((TreeListBandCollection)obj0).AddRange((TreeListBand[])obj1);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellState(object obj0, TreeCellState cellState) => ((cxTreeList)obj0).CellState = cellState;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChangeEditStateOnColHeaderClick(object obj0, bool flag) => ((cxTreeList)obj0).ChangeEditStateOnColHeaderClick = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object obj0) => ((TreeList)obj0).Columns;

        /// <summary>
        /// Same cast rule as AddBandRange, here for a TreeListColumn[] added to the collection from
        /// GetColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object obj0, object obj1)
        {
            ((TreeListColumnCollection)obj0).AddRange((TreeListColumn[])obj1);
        }

        /// <summary>
        /// Returns the shared Default cursor untyped, for use as the second argument of SetCursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor() => Cursors.Default;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object obj0, object obj1) => ((Control)obj0).Cursor = (Cursor)obj1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomColorDictionary(object obj0, object obj1) => ((cxTreeList)obj0).CustomColorDictionary = (cxVirtualColorDictionary)obj1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfColumnButton(object obj0, bool flag) => ((cxTreeList)obj0).CustomCursorOfColumnButton = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfRowIndicator(object obj0, bool flag) => ((cxTreeList)obj0).CustomCursorOfRowIndicator = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomDrawTreeLine(object obj0, bool flag) => ((cxTreeList)obj0).CustomDrawTreeLine = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomizationFormBounds(object obj0, Rectangle customizationFormBounds) => ((TreeList)obj0).CustomizationFormBounds = customizationFormBounds;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomNodeIndicator(object obj0, bool flag) => ((cxTreeList)obj0).CustomNodeIndicator = flag;

        /// <summary>
        /// Unlike the other setters, the value is not cast, so any object, including null, is
        /// handed to DataSourcePlus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSourcePlus(object obj0, object obj1) => ((cxTreeList)obj0).DataSourcePlus = obj1;

        /// <summary>
        /// Stores the string as given; null passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalsColumns(object obj0, object obj1) => ((cxTreeList)obj0).DecimalsColumns = (string)obj1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedColCaption(object obj0, object obj1) => ((cxTreeList)obj0).FixedColCaption = (string)obj1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedNodeCellLine(object obj0, bool flag) => ((cxTreeList)obj0).FixedNodeCellLine = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideButtonWhenEmptyItems(object obj0, bool flag) => ((cxTreeList)obj0).HideButtonWhenEmptyItems = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(object obj0, int num) => ((TreeList)obj0).IndicatorWidth = num;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepAutoControlColumnVisible(object obj0, bool flag) => ((cxTreeList)obj0).KeepAutoControlColumnVisible = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutName(object obj0, object obj1) => ((cxTreeList)obj0).LayoutName = (string)obj1;

        /// <summary>
        /// Returns the tree list's own look-and-feel object; a SkinName set through it takes effect
        /// only when UseDefaultLookAndFeel is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookAndFeel(object obj0) => ((TreeList)obj0).LookAndFeel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinName(object obj0, object obj1) => ((UserLookAndFeel)obj0).SkinName = (string)obj1;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object obj0, bool flag) => ((UserLookAndFeel)obj0).UseDefaultLookAndFeel = flag;

        /// <summary>
        /// Uses plain assignment, so a second call replaces the handler stored earlier instead of
        /// adding to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOnCustomDoubleClick(object obj0, object obj1) => ((cxTreeList)obj0).OnCustomDoubleClick = (EventHandler)obj1;

        /// <summary>
        /// Returns the behavior options object that SetAllowExpandOnDblClick, SetEditorShowMode,
        /// SetPopulateServiceColumns, SetResizeNodes and SetShowToolTips expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object obj0) => ((TreeList)obj0).OptionsBehavior;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowExpandOnDblClick(object obj0, bool flag) => ((TreeListOptionsBehavior)obj0).AllowExpandOnDblClick = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorShowMode(object obj0, TreeListEditorShowMode editorShowMode) => ((TreeListOptionsBehavior)obj0).EditorShowMode = editorShowMode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopulateServiceColumns(object obj0, bool flag) => ((TreeListOptionsBehavior)obj0).PopulateServiceColumns = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeNodes(object obj0, bool flag) => ((TreeListOptionsBehavior)obj0).ResizeNodes = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowToolTips(object obj0, bool flag) => ((TreeListOptionsBehavior)obj0).ShowToolTips = flag;

        /// <summary>
        /// Returns the customization options read by SetAllowBandMoving and SetAllowColumnMoving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsCustomization(object obj0) => ((TreeList)obj0).OptionsCustomization;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowBandMoving(object obj0, bool flag) => ((TreeListOptionsCustomization)obj0).AllowBandMoving = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnMoving(object obj0, bool flag) => ((TreeListOptionsCustomization)obj0).AllowColumnMoving = flag;

        /// <summary>
        /// Returns the menu options object that SetEnableColumnMenu expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsMenu(object obj0) => ((TreeList)obj0).OptionsMenu;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object obj0, bool flag) => ((TreeListOptionsMenu)obj0).EnableColumnMenu = flag;

        /// <summary>
        /// Returns the selection options used by SetEnableAppearanceFocusedCell,
        /// SetKeepSelectedOnClick, SetMultiSelect and SetUseIndicatorForSelection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object obj0) => ((TreeList)obj0).OptionsSelection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object obj0, bool flag) => ((TreeListOptionsSelection)obj0).EnableAppearanceFocusedCell = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepSelectedOnClick(object obj0, bool flag) => ((TreeListOptionsSelection)obj0).KeepSelectedOnClick = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object obj0, bool flag) => ((TreeListOptionsSelection)obj0).MultiSelect = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseIndicatorForSelection(object obj0, bool flag) => ((TreeListOptionsSelection)obj0).UseIndicatorForSelection = flag;

        /// <summary>
        /// Returns the view options object that SetAutoWidth, SetShowColumns and SetShowFirstLines
        /// expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object obj0) => ((TreeList)obj0).OptionsView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object obj0, bool flag) => ((TreeListOptionsView)obj0).AutoWidth = flag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowColumns(object obj0, bool flag) => ((TreeListOptionsView)obj0).ShowColumns = flag;

        /// <summary>
        /// Like the other options setters, this needs the object from the matching getter; a
        /// TreeList passed directly fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object obj0, bool flag) => ((TreeListOptionsView)obj0).ShowFirstLines = flag;
    }
}
