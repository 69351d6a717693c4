/*
 * Gathers static one-line helpers. Each one casts an untyped target to a concrete WinForms or
 * DevExpress type, then reads one property, assigns one property, calls one collection method or
 * attaches one event handler. The getters return sub-objects, such as a TreeList's option groups,
 * a column's appearance, a repository item's buttons or an image list's collection. Those results
 * are passed as the target to the matching setters, so most settings take a get-then-set pair of
 * calls. No helper keeps state between calls. A target of the wrong type throws
 * InvalidCastException, and a null target throws NullReferenceException when its member is
 * reached.
 */
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.HsUI
{
    public partial class GrHsForm2 : Form
    {
        /// <summary>
        /// NoInlining stops the JIT from folding these calls into their callers. The target must be
        /// the behaviour-options object itself: passing the TreeList throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeNodes(object target, bool value)
        {
            ((TreeListOptionsBehavior)target).ResizeNodes = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowToolTips(object target, bool value)
        {
            ((TreeListOptionsBehavior)target).ShowToolTips = value;
        }

        /// <summary>
        /// Returns the customization option group typed as object. SetAllowBandMoving and
        /// SetAllowColumnMoving cast it back to TreeListOptionsCustomization, so their target
        /// should come from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsCustomization(object target)
        {
            return ((TreeList)target).OptionsCustomization;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowBandMoving(object target, bool value)
        {
            ((TreeListOptionsCustomization)target).AllowBandMoving = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnMoving(object target, bool value)
        {
            ((TreeListOptionsCustomization)target).AllowColumnMoving = value;
        }

        /// <summary>
        /// The result is the target for SetEnableColumnMenu, which expects a TreeListOptionsMenu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsMenu(object target)
        {
            return ((TreeList)target).OptionsMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object target, bool value)
        {
            ((TreeListOptionsMenu)target).EnableColumnMenu = value;
        }

        /// <summary>
        /// The returned TreeListOptionsSelection is the target for the four selection setters that
        /// follow: focused-cell appearance, keep-selected-on-click, multi-select and indicator
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object target)
        {
            return ((TreeList)target).OptionsSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object target, bool value)
        {
            ((TreeListOptionsSelection)target).EnableAppearanceFocusedCell = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepSelectedOnClick(object target, bool value)
        {
            ((TreeListOptionsSelection)target).KeepSelectedOnClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object target, bool value)
        {
            ((TreeListOptionsSelection)target).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseIndicatorForSelection(object target, bool value)
        {
            ((TreeListOptionsSelection)target).UseIndicatorForSelection = value;
        }

        /// <summary>
        /// The returned TreeListOptionsView is the target for SetAutoWidth, SetShowCheckBoxes,
        /// SetShowColumns, SetShowFirstLines, SetShowBandsMode and SetShowIndicator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object target)
        {
            return ((TreeList)target).OptionsView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object target, bool value)
        {
            ((TreeListOptionsView)target).AutoWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowCheckBoxes(object target, bool value)
        {
            ((TreeListOptionsView)target).ShowCheckBoxes = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowColumns(object target, bool value)
        {
            ((TreeListOptionsView)target).ShowColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object target, bool value)
        {
            ((TreeListOptionsView)target).ShowFirstLines = value;
        }

        /// <summary>
        /// Casts to EditorContainer rather than TreeList, so any DevExpress editor container is
        /// accepted, a TreeList included. The RepositoryItemCollection it returns is the target for
        /// AddRepositoryItems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object target)
        {
            return ((EditorContainer)target).RepositoryItems;
        }

        /// <summary>
        /// Array covariance matters for the cast. A RepositoryItemButtonEdit[] passes because an
        /// array of a derived reference type converts to RepositoryItem[]. An object[] holding the
        /// same items does not convert and throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItems(object target, object items)
        {
            ((RepositoryItemCollection)target).AddRange((RepositoryItem[])items);
        }

        /// <summary>
        /// Sets the row height of the TreeList itself, not of an option group, so the target here
        /// is the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object target, int value)
        {
            ((TreeList)target).RowHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowButtonMode(object target, ShowButtonModeEnum value)
        {
            ((TreeList)target).ShowButtonMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeLevelWidth(object target, int value)
        {
            ((TreeList)target).TreeLevelWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeLineStyle(object target, DevExpress.XtraTreeList.LineStyle value)
        {
            ((TreeList)target).TreeLineStyle = value;
        }

        /// <summary>
        /// The handler must already be a FocusedNodeChangedEventHandler. A delegate of another type
        /// with a matching signature, such as EventHandler, still fails the cast, because delegate
        /// types never convert to each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFocusedNodeChanged(object target, object handler)
        {
            ((TreeList)target).FocusedNodeChanged += (FocusedNodeChangedEventHandler)handler;
        }

        /// <summary>
        /// The same rule applies: only a FocusedColumnChangedEventHandler instance passes the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFocusedColumnChanged(object target, object handler)
        {
            ((TreeList)target).FocusedColumnChanged += (FocusedColumnChangedEventHandler)handler;
        }

        /// <summary>
        /// Returns the band's header appearance. Pass it to GetTextOptions to reach its alignment
        /// settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandAppearanceHeader(object target)
        {
            return ((TreeListBand)target).AppearanceHeader;
        }

        /// <summary>
        /// DevExpress applies an appearance's text options only while UseTextOptions is true.
        /// Alignment set through GetTextOptions therefore needs this flag set on the same
        /// appearance's options object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object target, bool value)
        {
            ((AppearanceOptions)target).UseTextOptions = value;
        }

        /// <summary>
        /// Takes AppearanceObject, the base type, so results from GetBandAppearanceHeader,
        /// GetColumnAppearanceCell and GetColumnAppearanceHeader are all accepted. The TextOptions
        /// it returns feeds SetHAlignment, SetVAlignment and SetWordWrap.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object target)
        {
            return ((AppearanceObject)target).TextOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object target, HorzAlignment value)
        {
            ((TextOptions)target).HAlignment = value;
        }

        /// <summary>
        /// The value is cast to string: null gives a null caption, and any non-string throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object target, object value)
        {
            ((TreeListBand)target).Caption = (string)value;
        }

        /// <summary>
        /// The TreeListBandColumnCollection returned here is the target that AddBandColumn expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object target)
        {
            return ((TreeListBand)target).Columns;
        }

        /// <summary>
        /// Adds one column per call to the band's column list. The column argument must be a
        /// TreeListColumn instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandColumn(object target, object column)
        {
            ((TreeListBandColumnCollection)target).Add((TreeListColumn)column);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandName(object target, object value)
        {
            ((TreeListBand)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandWidth(object target, int value)
        {
            ((TreeListBand)target).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceCell(object target)
        {
            return ((TreeListColumn)target).AppearanceCell;
        }

        /// <summary>
        /// Casts to AppearanceObjectEx, whose Options is an AppearanceOptionsEx. That type derives
        /// from AppearanceOptions, so the result is a valid target for SetUseTextOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object target)
        {
            return ((AppearanceObjectEx)target).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVAlignment(object target, VertAlignment value)
        {
            ((TextOptions)target).VAlignment = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object target, object value)
        {
            ((TreeListColumn)target).Caption = (string)value;
        }

        /// <summary>
        /// The repository item becomes the in-place editor for the column's cells. Passing null
        /// casts cleanly and clears the assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object target, object value)
        {
            ((TreeListColumn)target).ColumnEdit = (RepositoryItem)value;
        }

        /// <summary>
        /// FieldName is the name of the data-source field whose values this column displays.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object target, object value)
        {
            ((TreeListColumn)target).FieldName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((TreeListColumn)target).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object target, bool value)
        {
            ((TreeListColumn)target).Visible = value;
        }

        /// <summary>
        /// Sets the column's position among the visible columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object target, int value)
        {
            ((TreeListColumn)target).VisibleIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value)
        {
            ((TreeListColumn)target).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object target)
        {
            return ((TreeListColumn)target).AppearanceHeader;
        }

        /// <summary>
        /// The returned TreeListOptionsColumn is the target for SetAllowSort and SetAllowEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object target)
        {
            return ((TreeListColumn)target).OptionsColumn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowSort(object target, bool value)
        {
            ((TreeListOptionsColumn)target).AllowSort = value;
        }

        /// <summary>
        /// Color is a struct, so callers receive their own copy of the named colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGainsboroColor()
        {
            return Color.Gainsboro;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryAutoHeight(object target, bool value)
        {
            ((RepositoryItem)target).AutoHeight = value;
        }

        /// <summary>
        /// Only a RepositoryItemButtonEdit, or a type derived from it, passes this cast. The
        /// returned collection feeds AddButtons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtons(object target)
        {
            return ((RepositoryItemButtonEdit)target).Buttons;
        }

        /// <summary>
        /// As with AddRepositoryItems, an array typed as a subclass of EditorButton passes the
        /// cast, but an object[] does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddButtons(object target, object buttons)
        {
            ((EditorButtonCollection)target).AddRange((EditorButton[])buttons);
        }

        /// <summary>
        /// The handler is attached to the repository item rather than to a single editor. It
        /// therefore hears index changes from in-place editors built from that item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChanged(object target, object handler)
        {
            ((RepositoryItemComboBox)target).SelectedIndexChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// Uses the WinForms SortOrder enum, named in full. Ascending or Descending sorts by this
        /// column, and None leaves it unsorted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnSortOrder(object target, System.Windows.Forms.SortOrder value)
        {
            ((TreeListColumn)target).SortOrder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        /// <summary>
        /// The value is cast to string, so null gives null text and a non-string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// CheckedChanged fires whenever Checked changes, including through SetCheckBoxChecked or
        /// SetCheckState. A handler attached before those setters also runs while the form is being
        /// set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object target, object handler)
        {
            ((System.Windows.Forms.CheckBox)target).CheckedChanged += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageOptions(object target)
        {
            return ((SimpleButton)target).ImageOptions;
        }

        /// <summary>
        /// The value is not cast, because SimpleButtonImageOptions.ImageList is typed object, so
        /// any object is stored as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageList(object target, object value)
        {
            ((SimpleButtonImageOptions)target).ImageList = value;
        }

        /// <summary>
        /// Casts to Control, so any control's Click event can be wired here, not only buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object target, object handler)
        {
            ((Control)target).Click += (System.EventHandler)handler;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has that name. The null then
        /// passes the cast in SetImageStream unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        /// <summary>
        /// Loads the image list's images from the streamer. Do this before SetImageKeyName, since
        /// key names are attached to images by their index in the loaded list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageStream(object target, object value)
        {
            ((ImageList)target).ImageStream = (ImageListStreamer)value;
        }

        /// <summary>
        /// The result is meant as the value argument of SetTransparentColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparentColor(object target, Color value)
        {
            ((ImageList)target).TransparentColor = value;
        }

        /// <summary>
        /// The ImageCollection returned here is the target for SetImageKeyName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImages(object target)
        {
            return ((ImageList)target).Images;
        }

        /// <summary>
        /// The index must address an image already in the collection. For example, a stream that
        /// loaded three images accepts indexes 0 to 2, and SetKeyName throws for 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object target, int index, object name)
        {
            ((ImageList.ImageCollection)target).SetKeyName(index, (string)name);
        }

        /// <summary>
        /// Sets whether the group box takes part in tab navigation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        /// <summary>
        /// With AutoCheck on, setting Checked to true on a RadioButton unchecks the other AutoCheck
        /// radio buttons in the same parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object target, bool value)
        {
            ((RadioButton)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object target, bool value)
        {
            ((RadioButton)target).TabStop = value;
        }

        /// <summary>
        /// This and the next six setters each cast to XmSelectionControl and assign one bool
        /// property of that class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurQdItemsVisible(object target, bool value)
        {
            ((XmSelectionControl)target).CurQdItemsVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurSelectItemsVisible(object target, bool value)
        {
            ((XmSelectionControl)target).CurSelectItemsVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurZfxgcsVisible(object target, bool value)
        {
            ((XmSelectionControl)target).CurZfxgcsVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomSelectVisible(object target, bool value)
        {
            ((XmSelectionControl)target).CustomSelectVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelFanWeiVisible(object target, bool value)
        {
            ((XmSelectionControl)target).LabelFanWeiVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPnlFysVisible(object target, bool value)
        {
            ((XmSelectionControl)target).PnlFysVisible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPnlListTypesVisible(object target, bool value)
        {
            ((XmSelectionControl)target).PnlListTypesVisible = value;
        }

        /// <summary>
        /// Sets how the split container docks within its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerDock(object target, DockStyle value)
        {
            ((SplitContainer)target).Dock = value;
        }

        /// <summary>
        /// SplitContainer checks SplitterDistance against its current size and panel minimum sizes,
        /// and throws for a value out of range. Set it after the container has been sized or
        /// docked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object target, int value)
        {
            ((SplitContainer)target).SplitterDistance = value;
        }

        /// <summary>
        /// Assigns the TreeList's FixedLineWidth as an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedLineWidth(object target, int value)
        {
            ((TreeList)target).FixedLineWidth = value;
        }

        /// <summary>
        /// DefaultBoolean has three states: True and False force band headers on or off, and
        /// Default leaves the choice to the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowBandsMode(object target, DefaultBoolean value)
        {
            ((TreeListOptionsView)target).ShowBandsMode = value;
        }

        /// <summary>
        /// Assigns the ShowIndicator flag on the TreeList's view options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIndicator(object target, bool value)
        {
            ((TreeListOptionsView)target).ShowIndicator = value;
        }

        /// <summary>
        /// As with the combo helper, the handler is attached to the repository item, not to a
        /// single editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object target, object handler)
        {
            ((RepositoryItem)target).EditValueChanged += (System.EventHandler)handler;
        }

        /// <summary>
        /// WordWrap belongs to TextOptions, so its target comes from GetTextOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object target, WordWrap value)
        {
            ((TextOptions)target).WordWrap = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowEdit(object target, bool value)
        {
            ((TreeListOptionsColumn)target).AllowEdit = value;
        }

        /// <summary>
        /// The returned FormatInfo is the target for SetFormatString and SetFormatType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDisplayFormat(object target)
        {
            return ((RepositoryItem)target).DisplayFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatString(object target, object value)
        {
            ((FormatInfo)target).FormatString = (string)value;
        }

        /// <summary>
        /// With FormatType None the format string is not applied. With Numeric and "n2", a value of
        /// 1234.5 displays as 1,234.50 under an en-US culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object target, FormatType value)
        {
            ((FormatInfo)target).FormatType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object target, System.Windows.Forms.BorderStyle value)
        {
            ((Panel)target).BorderStyle = value;
        }

        /// <summary>
        /// The value is stored uncast, since Tag accepts any object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryTag(object target, object value)
        {
            ((RepositoryItem)target).Tag = value;
        }

        /// <summary>
        /// TextEditStyles chooses between a typeable text box (Standard), shown but read-only text
        /// (DisableTextEditor) and hidden text (HideTextEditor) beside the buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object target, TextEditStyles value)
        {
            ((RepositoryItemButtonEdit)target).TextEditStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((System.Windows.Forms.CheckBox)target).Checked = value;
        }

        /// <summary>
        /// CheckState drives Checked. Checked and Indeterminate both make Checked true, and
        /// Unchecked makes it false, so CheckedChanged can fire from this setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object target, System.Windows.Forms.CheckState value)
        {
            ((System.Windows.Forms.CheckBox)target).CheckState = value;
        }

        /// <summary>
        /// Anchor fixes which edges keep their distance to the parent when the parent resizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        /// <summary>
        /// The returned UserLookAndFeel is the target for SetLookAndFeelStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookAndFeel(object target)
        {
            return ((BaseControl)target).LookAndFeel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLookAndFeelStyle(object target, LookAndFeelStyle value)
        {
            ((UserLookAndFeel)target).Style = value;
        }

        /// <summary>
        /// On a form shown modally, clicking a button whose DialogResult is not None closes the
        /// form with that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object target, DialogResult value)
        {
            ((BaseButton)target).DialogResult = value;
        }

        /// <summary>
        /// The button must implement IButtonControl. Pressing Enter on the form then clicks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptButton(object target, object button)
        {
            ((Form)target).AcceptButton = (IButtonControl)button;
        }

        /// <summary>
        /// WinForms compares these dimensions with the current font or DPI dimensions and scales
        /// the form by the ratio, unless AutoScaleMode is None.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        /// <summary>
        /// The button must implement IButtonControl. Pressing Esc on the form then clicks it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelButton(object target, object button)
        {
            ((Form)target).CancelButton = (IButtonControl)button;
        }

        /// <summary>
        /// ClientSize is the form's inner area, excluding the border and title bar, so the outer
        /// window ends up larger than this value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }
    }
}
