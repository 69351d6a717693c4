/*
 * Exposes single WinForms and DevExpress TreeList property writes, event subscriptions and layout
 * calls as static helpers for the form. Every parameter is typed object, and each helper first
 * casts it to the concrete type it needs. A cast to the wrong type throws InvalidCastException,
 * and a null target throws NullReferenceException when the member is used. Nested settings are
 * reached in two steps: a Get helper returns an options or appearance object, and the matching Set
 * helper casts that object back to the same type.
 */
using System;
using System.Windows.Forms;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class BzzjFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The target must be a cxTreeList, not just any TreeList, and the caption must be a string
        /// or null.
        /// </summary>
        internal static void SetFixedColCaption(object a, object b)
        {
            ((cxTreeList)a).FixedColCaption = (string)b;
        }
        internal static void SetFixedNodeCellLine(object a, bool b)
        {
            ((cxTreeList)a).FixedNodeCellLine = b;
        }
        /// <summary>
        /// Casts to the TreeList base type, so this works on a cxTreeList as well as on any other
        /// TreeList.
        /// </summary>
        internal static void SetFooterPanelHeight(object a, int b)
        {
            ((TreeList)a).FooterPanelHeight = b;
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
        internal static void SetLayoutName(object a, object b)
        {
            ((cxTreeList)a).LayoutName = (string)b;
        }
        /// <summary>
        /// Returns the tree's UserLookAndFeel. SetSkinName and SetUseDefaultLookAndFeel take this
        /// result as their first argument.
        /// </summary>
        internal static object GetLookAndFeel(object a)
        {
            return ((TreeList)a).LookAndFeel;
        }
        /// <summary>
        /// A skin name set here normally shows only when UseDefaultLookAndFeel is false on the same
        /// object.
        /// </summary>
        internal static void SetSkinName(object a, object b)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)a).SkinName = (string)b;
        }
        internal static void SetUseDefaultLookAndFeel(object a, bool b)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)a).UseDefaultLookAndFeel = b;
        }
        /// <summary>
        /// Assigns the delegate rather than adding to it, so any handler stored earlier in
        /// OnCustomDoubleClick is replaced. Passing null clears it.
        /// </summary>
        internal static void SetOnCustomDoubleClick(object a, object b)
        {
            ((cxTreeList)a).OnCustomDoubleClick = (EventHandler)b;
        }
        /// <summary>
        /// Returns the behavior options as object. The following four setters cast their first
        /// argument to TreeListOptionsBehavior, which is the type returned here.
        /// </summary>
        internal static object GetOptionsBehavior(object a)
        {
            return ((TreeList)a).OptionsBehavior;
        }
        internal static void SetAllowExpandOnDblClick(object a, bool b)
        {
            ((TreeListOptionsBehavior)a).AllowExpandOnDblClick = b;
        }
        internal static void SetAutoNodeHeight(object a, bool b)
        {
            ((TreeListOptionsBehavior)a).AutoNodeHeight = b;
        }
        internal static void SetResizeNodes(object a, bool b)
        {
            ((TreeListOptionsBehavior)a).ResizeNodes = b;
        }
        internal static void SetShowToolTips(object a, bool b)
        {
            ((TreeListOptionsBehavior)a).ShowToolTips = b;
        }
        /// <summary>
        /// The result is the first argument of SetAllowBandMoving.
        /// </summary>
        internal static object GetOptionsCustomization(object a)
        {
            return ((TreeList)a).OptionsCustomization;
        }
        internal static void SetAllowBandMoving(object a, bool b)
        {
            ((TreeListOptionsCustomization)a).AllowBandMoving = b;
        }
        /// <summary>
        /// The result is the first argument of SetEnableColumnMenu.
        /// </summary>
        internal static object GetOptionsMenu(object a)
        {
            return ((TreeList)a).OptionsMenu;
        }
        internal static void SetEnableColumnMenu(object a, bool b)
        {
            ((TreeListOptionsMenu)a).EnableColumnMenu = b;
        }
        /// <summary>
        /// The result is the first argument of SetEnterMovesNextColumn.
        /// </summary>
        internal static object GetOptionsNavigation(object a)
        {
            return ((TreeList)a).OptionsNavigation;
        }
        internal static void SetEnterMovesNextColumn(object a, bool b)
        {
            ((TreeListOptionsNavigation)a).EnterMovesNextColumn = b;
        }
        /// <summary>
        /// The result goes to the four selection setters below, which all cast to
        /// TreeListOptionsSelection.
        /// </summary>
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
        /// <summary>
        /// The result goes to SetAutoWidth, SetShowColumns and SetShowFirstLines.
        /// </summary>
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
        /// <summary>
        /// Casts to EditorContainer, the DevExpress base of TreeList, and returns its
        /// RepositoryItemCollection for AddRepositoryItems.
        /// </summary>
        internal static object GetRepositoryItems(object a)
        {
            return ((EditorContainer)a).RepositoryItems;
        }
        /// <summary>
        /// The second argument must be an array whose element type is RepositoryItem or derives
        /// from it. Because C# arrays are covariant, a RepositoryItemCheckEdit[] also passes the
        /// cast, but a List&lt;RepositoryItem&gt; does not.
        /// </summary>
        internal static void AddRepositoryItems(object a, object b)
        {
            ((RepositoryItemCollection)a).AddRange((RepositoryItem[])b);
        }
        internal static void SetRowHeight(object a, int b)
        {
            ((TreeList)a).RowHeight = b;
        }
        internal static void SetTreeLevelWidth(object a, int b)
        {
            ((TreeList)a).TreeLevelWidth = b;
        }
        internal static void SetTreeLineStyle(object a, LineStyle b)
        {
            ((TreeList)a).TreeLineStyle = b;
        }
        /// <summary>
        /// Adds to the CustomNodeCellEdit event instead of replacing its handlers, so calling this
        /// twice with the same delegate subscribes it twice.
        /// </summary>
        internal static void AddCustomNodeCellEdit(object a, object b)
        {
            ((TreeList)a).CustomNodeCellEdit += (GetCustomNodeCellEditEventHandler)b;
        }
        /// <summary>
        /// Returns the band header's AppearanceObject, which is passed to GetTextOptions. Its
        /// Options object goes to SetUseTextOptions.
        /// </summary>
        internal static object GetBandAppearanceHeader(object a)
        {
            return ((TreeListBand)a).AppearanceHeader;
        }
        /// <summary>
        /// In DevExpress appearances, TextOptions values such as alignment and wrapping are applied
        /// only when UseTextOptions is true. Set this flag as well as the alignment values.
        /// </summary>
        internal static void SetUseTextOptions(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseTextOptions = b;
        }
        /// <summary>
        /// Casts to AppearanceObject, so it accepts both band and column appearances.
        /// AppearanceObjectEx, which GetAppearanceOptions requires, derives from AppearanceObject.
        /// </summary>
        internal static object GetTextOptions(object a)
        {
            return ((DevExpress.Utils.AppearanceObject)a).TextOptions;
        }
        internal static void SetHAlignment(object a, DevExpress.Utils.HorzAlignment b)
        {
            ((DevExpress.Utils.TextOptions)a).HAlignment = b;
        }
        internal static void SetTrimming(object a, DevExpress.Utils.Trimming b)
        {
            ((DevExpress.Utils.TextOptions)a).Trimming = b;
        }
        internal static void SetWordWrap(object a, DevExpress.Utils.WordWrap b)
        {
            ((DevExpress.Utils.TextOptions)a).WordWrap = b;
        }
        internal static void SetBandCaption(object a, object b)
        {
            ((TreeListBand)a).Caption = (string)b;
        }
        /// <summary>
        /// Returns the band's column collection. AddBandColumn takes this as its first argument,
        /// together with a TreeListColumn.
        /// </summary>
        internal static object GetBandColumns(object a)
        {
            return ((TreeListBand)a).Columns;
        }
        internal static void AddBandColumn(object a, object b)
        {
            ((TreeListBandColumnCollection)a).Add((TreeListColumn)b);
        }
        internal static void SetBandName(object a, object b)
        {
            ((TreeListBand)a).Name = (string)b;
        }
        /// <summary>
        /// The result goes to SetBandFixedWidth, which casts it to TreeListOptionsBand.
        /// </summary>
        internal static object GetOptionsBand(object a)
        {
            return ((TreeListBand)a).OptionsBand;
        }
        internal static void SetBandFixedWidth(object a, bool b)
        {
            ((TreeListOptionsBand)a).FixedWidth = b;
        }
        internal static void SetBandWidth(object a, int b)
        {
            ((TreeListBand)a).Width = b;
        }
        /// <summary>
        /// The cell appearance goes to GetAppearanceOptions and GetTextOptions, for example to set
        /// SetVAlignment on cell text.
        /// </summary>
        internal static object GetColumnAppearanceCell(object a)
        {
            return ((TreeListColumn)a).AppearanceCell;
        }
        /// <summary>
        /// Requires AppearanceObjectEx, the type of column AppearanceCell and AppearanceHeader. A
        /// plain AppearanceObject fails this cast.
        /// </summary>
        internal static object GetAppearanceOptions(object a)
        {
            return ((DevExpress.Utils.AppearanceObjectEx)a).Options;
        }
        internal static void SetVAlignment(object a, DevExpress.Utils.VertAlignment b)
        {
            ((DevExpress.Utils.TextOptions)a).VAlignment = b;
        }
        internal static object GetColumnAppearanceHeader(object a)
        {
            return ((TreeListColumn)a).AppearanceHeader;
        }
        internal static void SetColumnCaption(object a, object b)
        {
            ((TreeListColumn)a).Caption = (string)b;
        }
        /// <summary>
        /// Assigns the editor used for this column's cells. Pass a RepositoryItem that is also in
        /// the tree's RepositoryItems collection so the tree owns it.
        /// </summary>
        internal static void SetColumnEdit(object a, object b)
        {
            ((TreeListColumn)a).ColumnEdit = (RepositoryItem)b;
        }
        internal static void SetFieldName(object a, object b)
        {
            ((TreeListColumn)a).FieldName = (string)b;
        }
        internal static void SetColumnName(object a, object b)
        {
            ((TreeListColumn)a).Name = (string)b;
        }
        /// <summary>
        /// The result goes to SetAllowSort, SetColumnFixedWidth and SetAllowEdit. All three cast to
        /// the same TreeListOptionsColumn type.
        /// </summary>
        internal static object GetOptionsColumn(object a)
        {
            return ((TreeListColumn)a).OptionsColumn;
        }
        internal static void SetAllowSort(object a, bool b)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)a).AllowSort = b;
        }
        internal static void SetColumnFixedWidth(object a, bool b)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)a).FixedWidth = b;
        }
        /// <summary>
        /// Setting UnboundType marks the column as unbound, with values supplied by code rather
        /// than by the FieldName lookup.
        /// </summary>
        internal static void SetUnboundType(object a, DevExpress.XtraTreeList.Data.UnboundColumnType b)
        {
            ((TreeListColumn)a).UnboundType = b;
        }
        internal static void SetColumnVisible(object a, bool b)
        {
            ((TreeListColumn)a).Visible = b;
        }
        /// <summary>
        /// In DevExpress trees, a VisibleIndex of -1 hides the column and values of 0 or more set
        /// its order. This helper and SetColumnVisible both affect visibility.
        /// </summary>
        internal static void SetVisibleIndex(object a, int b)
        {
            ((TreeListColumn)a).VisibleIndex = b;
        }
        internal static void SetColumnWidth(object a, int b)
        {
            ((TreeListColumn)a).Width = b;
        }
        /// <summary>
        /// The target must be a RepositoryItemCheckEdit. The handler is added, so an earlier
        /// CheckedChanged subscription stays in place.
        /// </summary>
        internal static void AddCheckedChanged(object a, object b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)a).CheckedChanged += (EventHandler)b;
        }
        internal static void SetBandVisible(object a, bool b)
        {
            ((TreeListBand)a).Visible = b;
        }
        internal static void SetAllowEdit(object a, bool b)
        {
            ((TreeListOptionsColumn)a).AllowEdit = b;
        }
        /// <summary>
        /// Returns the child band collection of a band, so nested header bands can be reached from
        /// a parent band.
        /// </summary>
        internal static object GetBands(object a)
        {
            return ((TreeListBand)a).Bands;
        }
        internal static void SetCustomizationCaption(object a, object b)
        {
            ((TreeListBand)a).CustomizationCaption = (string)b;
        }
        internal static void SetReadOnly(object a, bool b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).ReadOnly = b;
        }
        /// <summary>
        /// GetFormControls has the same body. Both return the ControlCollection that AddControl
        /// takes as its first argument.
        /// </summary>
        internal static object GetControls(object a)
        {
            return ((Control)a).Controls;
        }
        /// <summary>
        /// Adding a control to a collection sets that collection's owner as the control's parent.
        /// </summary>
        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }
        internal static void SetGroupBoxTabStop(object a, bool b)
        {
            ((System.Windows.Forms.GroupBox)a).TabStop = b;
        }
        internal static void SetChecked(object a, bool b)
        {
            ((CheckBox)a).Checked = b;
        }
        /// <summary>
        /// In WinForms, setting CheckState to Checked or Indeterminate also makes Checked true, and
        /// Unchecked makes it false. This and SetChecked overlap.
        /// </summary>
        internal static void SetCheckState(object a, System.Windows.Forms.CheckState b)
        {
            ((CheckBox)a).CheckState = b;
        }
        internal static void SetEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }
        /// <summary>
        /// Tag accepts any object and is not cast, so a caller can attach any value to the control.
        /// </summary>
        internal static void SetTag(object a, object b)
        {
            ((Control)a).Tag = b;
        }
        /// <summary>
        /// Returns the system ButtonFace color, which follows the current Windows color scheme
        /// rather than a fixed RGB value. It is meant for SetBackColor.
        /// </summary>
        internal static System.Drawing.Color GetButtonFaceColor()
        {
            return System.Drawing.SystemColors.ButtonFace;
        }
        internal static void SetBackColor(object a, System.Drawing.Color b)
        {
            ((Control)a).BackColor = b;
        }
        internal static void AddClick(object a, object b)
        {
            ((Control)a).Click += (EventHandler)b;
        }
        internal static void SetForeColor(object a, System.Drawing.Color b)
        {
            ((Control)a).ForeColor = b;
        }
        /// <summary>
        /// AutoScaleDimensions, together with AutoScaleMode, sets the design-time reference that
        /// WinForms uses to scale the container at run time.
        /// </summary>
        internal static void SetAutoScaleDimensions(object a, System.Drawing.SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }
        internal static void SetAutoScaleMode(object a, System.Windows.Forms.AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }
        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer form size also depends on the
        /// value passed to SetFormBorderStyle.
        /// </summary>
        internal static void SetClientSize(object a, System.Drawing.Size b)
        {
            ((Form)a).ClientSize = b;
        }
        internal static object GetFormControls(object a)
        {
            return ((Control)a).Controls;
        }
        internal static void SetFormBorderStyle(object a, System.Windows.Forms.FormBorderStyle b)
        {
            ((Form)a).FormBorderStyle = b;
        }
        internal static void SetMaximizeBox(object a, bool b)
        {
            ((Form)a).MaximizeBox = b;
        }
        internal static void SetMinimizeBox(object a, bool b)
        {
            ((Form)a).MinimizeBox = b;
        }
        internal static void SetName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }
        internal static void SetShowInTaskbar(object a, bool b)
        {
            ((Form)a).ShowInTaskbar = b;
        }
        internal static void SetStartPosition(object a, System.Windows.Forms.FormStartPosition b)
        {
            ((Form)a).StartPosition = b;
        }
        /// <summary>
        /// Ends a batch initialization begun with BeginInit on the same ISupportInitialize object.
        /// A target that does not implement the interface fails the cast.
        /// </summary>
        internal static void EndInit(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }
        /// <summary>
        /// The same as ResumeFormLayout. Passing true runs any pending layout right away, while
        /// false only re-enables layout logic.
        /// </summary>
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }
        /// <summary>
        /// Forces a layout pass. It is usually called after a resume with false so that pending
        /// changes are applied once.
        /// </summary>
        internal static void PerformControlLayout(object a)
        {
            ((Control)a).PerformLayout();
        }
        /// <summary>
        /// Same body as ResumeControlLayout, casting to Control, so it also accepts the form
        /// itself.
        /// </summary>
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }
        /// <summary>
        /// Same body as PerformControlLayout. It is called on the form after its child controls
        /// have resumed layout.
        /// </summary>
        internal static void PerformFormLayout(object a)
        {
            ((Control)a).PerformLayout();
        }
    }
}
