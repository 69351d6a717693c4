/*
 * Static helpers that each take a WinForms or DevExpress object typed only as object, cast it to
 * one concrete type, and then read one property, write one property, or add one event handler.
 * They work in chains: a Get method hands back a sub-object still typed as object, such as a tree
 * list's option block, an appearance, its text options or a display format, and a matching Set or
 * Add method casts that back and changes it. For example, GetOptionsSelection feeds
 * SetMultiSelect, and GetDisplayFormat feeds SetFormatString. No state is kept between calls; each
 * call touches only its arguments. A target of the wrong type throws InvalidCastException, and a
 * null target throws NullReferenceException when the member is reached.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
	public partial class _13GrHsForm : Form
	{
        /// <summary>
        /// NoInlining keeps the JIT from folding this helper into its caller, so each call stays
        /// its own frame in stack traces. Every helper below carries the same attribute. The target
        /// must already be a TreeListOptionsBehavior, because this file has no getter that yields
        /// one.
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
        /// The block comes back as plain object. SetAllowBandMoving and SetAllowColumnMoving cast
        /// it back to TreeListOptionsCustomization, so any value passed to them must come from here
        /// or from an equivalent source.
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
        /// The result feeds SetEnableColumnMenu, which casts it back to TreeListOptionsMenu.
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
        /// The result feeds four setters: SetEnableAppearanceFocusedCell, SetKeepSelectedOnClick,
        /// SetMultiSelect and SetUseIndicatorForSelection. Each casts it back to
        /// TreeListOptionsSelection.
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
        /// The result feeds six setters: SetAutoWidth, SetShowCheckBoxes, SetShowColumns,
        /// SetShowFirstLines, SetShowBandsMode and SetShowIndicator. Each casts it back to
        /// TreeListOptionsView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object target)
        {
            return ((TreeList)target).OptionsView;
        }

        /// <summary>
        /// When AutoWidth is true, the tree stretches or shrinks its columns to fill its width.
        /// Widths set through SetColumnWidth or SetBandWidth then act as relative sizes rather than
        /// exact pixels.
        /// </summary>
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
        /// The target only needs to be an EditorContainer, which TreeList derives from. The
        /// collection returned is what AddRepositoryItems expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object target)
        {
            return ((EditorContainer)target).RepositoryItems;
        }

        /// <summary>
        /// The items cast relies on array covariance. A RepositoryItemComboBox[] passes as
        /// RepositoryItem[], but a List&lt;RepositoryItem&gt; or an object[] throws
        /// InvalidCastException. The items are appended after any already registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItems(object target, object items)
        {
            ((RepositoryItemCollection)target).AddRange((RepositoryItem[])items);
        }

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
        internal static void SetTreeLineStyle(object target, LineStyle value)
        {
            ((TreeList)target).TreeLineStyle = value;
        }

        /// <summary>
        /// The handler must be a FocusedNodeChangedEventHandler; any other delegate type fails the
        /// cast. Calling this twice with the same handler subscribes it twice, so it then runs
        /// twice per focus change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFocusedNodeChanged(object target, object handler)
        {
            ((TreeList)target).FocusedNodeChanged += (FocusedNodeChangedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFocusedColumnChanged(object target, object handler)
        {
            ((TreeList)target).FocusedColumnChanged += (FocusedColumnChangedEventHandler)handler;
        }

        /// <summary>
        /// This getter and GetColumnAppearanceCell and GetColumnAppearanceHeader return appearances
        /// as object. Those values are then passed to GetTextOptions, which needs an
        /// AppearanceObject, or to GetAppearanceOptions, which needs the narrower
        /// AppearanceObjectEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandAppearanceHeader(object target)
        {
            return ((TreeListBand)target).AppearanceHeader;
        }
        /// <summary>
        /// The target is an options block such as the one GetAppearanceOptions returns. Text
        /// alignment and wrapping set through SetHAlignment, SetVAlignment and SetWordWrap take
        /// effect on that appearance only while this flag is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object target, bool value)
        {
            ((AppearanceOptions)target).UseTextOptions = value;
        }

        /// <summary>
        /// The TextOptions returned here is the shared target of SetHAlignment, SetVAlignment and
        /// SetWordWrap.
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
        /// The string cast passes null through, but any non-string value throws. The same holds for
        /// SetBandName, SetColumnCaption, SetFieldName and SetColumnName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object target, object value)
        {
            ((TreeListBand)target).Caption = (string)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object target)
        {
            return ((TreeListBand)target).Columns;
        }

        /// <summary>
        /// Each call adds one column to the band's column list. The cast needs a TreeListColumn, so
        /// passing a band or a name throws.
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
        /// This getter demands AppearanceObjectEx, narrower than the AppearanceObject that
        /// GetTextOptions accepts. A plain AppearanceObject works there but fails here.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object target, object value)
        {
            ((TreeListColumn)target).ColumnEdit = (RepositoryItem)value;
        }

        /// <summary>
        /// FieldName is the member of the bound data that this column reads. An empty or unmatched
        /// name leaves the column with no data to show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldName(object target, object value)
        {
            ((TreeListColumn)target).FieldName = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((TreeListColumn)target).Name = (string)value;
        }

        /// <summary>
        /// Visible and VisibleIndex interact in DevExpress: a negative VisibleIndex hides the
        /// column, and setting Visible to true gives it a position. Whichever of SetColumnVisible
        /// and SetColumnVisibleIndex runs last therefore decides the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object target, bool value)
        {
            ((TreeListColumn)target).Visible = value;
        }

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
        /// The result feeds SetAllowSort and SetAllowEdit, both of which cast it to
        /// TreeListOptionsColumn.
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
        /// Color is a struct, so each call returns its own copy of the named system color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGainsboroColor()
        {
            return Color.Gainsboro;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoHeight(object target, bool value)
        {
            ((RepositoryItem)target).AutoHeight = value;
        }

        /// <summary>
        /// The target must be a RepositoryItemButtonEdit or a subclass of it. The returned
        /// collection is what AddEditorButtons expects, and the buttons it adds follow any already
        /// present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditorButtons(object target)
        {
            return ((RepositoryItemButtonEdit)target).Buttons;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditorButtons(object target, object buttons)
        {
            ((EditorButtonCollection)target).AddRange((EditorButton[])buttons);
        }

        /// <summary>
        /// The handler is attached to the repository item, not to a single editor. DevExpress
        /// raises repository-item events from each in-place editor built from that item, so one
        /// subscription covers every cell that uses it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChanged(object target, object handler)
        {
            ((RepositoryItemComboBox)target).SelectedIndexChanged += (EventHandler)handler;
        }
        /// <summary>
        /// SortOrder here is the System.Windows.Forms enum. None removes the column from sorting,
        /// while Ascending or Descending sorts the nodes by that column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSortOrder(object target, SortOrder value)
        {
            ((TreeListColumn)target).SortOrder = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        /// <summary>
        /// WinForms stores a null Text as an empty string, so passing null through the cast clears
        /// the text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object target, object value)
        {
            ((Control)target).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The cast needs a CheckBox, so this helper rejects a RadioButton even though both derive
        /// from ButtonBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChanged(object target, object handler)
        {
            ((CheckBox)target).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageOptions(object target)
        {
            return ((SimpleButton)target).ImageOptions;
        }

        /// <summary>
        /// No cast is applied to value, because the ImageOptions ImageList property is typed
        /// object. Whatever is passed goes in unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageList(object target, object value)
        {
            ((SimpleButtonImageOptions)target).ImageList = value;
        }
        /// <summary>
        /// The target is cast only to Control, so this works for any control, including DevExpress
        /// buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClick(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColorDepth(object target, ColorDepth value)
        {
            ((ImageList)target).ColorDepth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageSize(object target, Size value)
        {
            ((ImageList)target).ImageSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static  Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// Pixels of this color in images added to the list are drawn as see-through. Pairing it
        /// with GetTransparentColor assigns Color.Transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparentColor(object target, Color value)
        {
            ((ImageList)target).TransparentColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object target, bool value)
        {
            ((GroupBox)target).TabStop = value;
        }

        /// <summary>
        /// With the default AutoCheck, checking one RadioButton unchecks the others in the same
        /// parent container. Calling this with true on two buttons in one group leaves only the
        /// later one checked.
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
        /// This and the next six setters each cast to XmSelectionControl and set one boolean
        /// property whose name ends in Visible.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitContainerDock(object target, DockStyle value)
        {
            ((SplitContainer)target).Dock = value;
        }
        /// <summary>
        /// The distance is in pixels from the left edge when the orientation is vertical, or from
        /// the top edge when it is horizontal. SplitContainer rejects values that would break its
        /// panel minimum sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object target, int value)
        {
            ((SplitContainer)target).SplitterDistance = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedLineWidth(object target, int value)
        {
            ((TreeList)target).FixedLineWidth = value;
        }

        /// <summary>
        /// DefaultBoolean has three states. Default lets the tree choose whether to show bands,
        /// unlike a plain bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowBandsMode(object target, DefaultBoolean value)
        {
            ((TreeListOptionsView)target).ShowBandsMode = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowIndicator(object target, bool value)
        {
            ((TreeListOptionsView)target).ShowIndicator = value;
        }

        /// <summary>
        /// As with AddSelectedIndexChanged, the handler attaches at repository-item level. It fires
        /// from each editor created from that item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditValueChanged(object target, object handler)
        {
            ((RepositoryItem)target).EditValueChanged += (EventHandler)handler;
        }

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
        /// The returned FormatInfo feeds SetFormatString and SetFormatType. The string is read
        /// according to the type: with FormatType.Numeric and "n2", 1234.5 displays as 1,234.50
        /// under an en-US culture.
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormatType(object target, FormatType value)
        {
            ((FormatInfo)target).FormatType = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(object target, BorderStyle value)
        {
            ((Panel)target).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemTag(object target, object value)
        {
            ((RepositoryItem)target).Tag = value;
        }

        /// <summary>
        /// TextEditStyles controls whether the text part of a button edit can be typed into. For
        /// example, DisableTextEditor leaves only the buttons working.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextEditStyle(object target, TextEditStyles value)
        {
            ((RepositoryItemButtonEdit)target).TextEditStyle = value;
        }

        /// <summary>
        /// Checked and CheckState are linked. Setting CheckState to Indeterminate makes Checked
        /// read true, and setting Checked to false makes CheckState Unchecked. Whichever of this
        /// and SetCheckState runs last wins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(object target, bool value)
        {
            ((CheckBox)target).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object target, CheckState value)
        {
            ((CheckBox)target).CheckState = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object target, AnchorStyles value)
        {
            ((Control)target).Anchor = value;
        }

        /// <summary>
        /// The returned UserLookAndFeel feeds SetLookAndFeelStyle. DevExpress applies its Style
        /// only while UseDefaultLookAndFeel is false.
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
        /// When a button with a DialogResult other than None is clicked on a form shown modally,
        /// the form closes and returns that result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object target, DialogResult value)
        {
            ((BaseButton)target).DialogResult = value;
        }

        /// <summary>
        /// The value must implement IButtonControl; both WinForms and DevExpress buttons do. The
        /// cancel button is clicked when the user presses Esc, and the accept button set by
        /// SetAcceptButton when the user presses Enter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelButton(object target, object value)
        {
            ((Form)target).CancelButton = (IButtonControl)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAcceptButton(object target, object value)
        {
            ((Form)target).AcceptButton = (IButtonControl)value;
        }

        /// <summary>
        /// AutoScaleDimensions records the size the layout was designed at. With the AutoScaleMode
        /// from SetAutoScaleMode, WinForms scales the controls by the ratio of the current size to
        /// this one.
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
        /// ClientSize excludes the title bar and borders, so the outer size of the form ends up
        /// larger than the value given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }
        /// <summary>
        /// The control collection is returned as object. Adding children to it needs a cast back to
        /// Control.ControlCollection by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object target, bool value)
        {
            ((Form)target).MaximizeBox = value;
        }
    }
}
