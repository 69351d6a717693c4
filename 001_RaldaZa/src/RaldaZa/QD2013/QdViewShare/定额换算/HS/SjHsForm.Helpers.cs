/*
 * Thin forwarding helpers for the form: each takes its arguments as object, casts them with `as`
 * to a WinForms, DevExpress, regex or model type, and forwards to exactly one property, method,
 * indexer or event of that type. Callers therefore carry only object references and rely on these
 * helpers for every typed access. The helpers fall into groups: tree-list focus, node and editor
 * access; DataGridView selection and row painting; regex matching and text formatting; popup and
 * dialog control; and a long run of setters that configure a tree list's layout, appearance and
 * behaviour. Every helper except GetSilverColor and GetDefaultCursor casts its first argument, so
 * when that argument is null or of another type the cast yields null and the member access throws
 * NullReferenceException. IsNullOrEmptyText is the exception, since string.IsNullOrEmpty accepts
 * null.
 */
namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.UIControl;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    public partial class SjHsForm : Form
    {
        /// <summary>
        /// The int comes straight from TreeList.SetFocusedNode and is passed back unchanged.
        /// </summary>
        internal static int SetFocusedTreeNode(object treeList, object node) => 
            (treeList as TreeList).SetFocusedNode(node as TreeListNode);

        /// <summary>
        /// Opens a batch of changes on a repository item; each call should be paired with
        /// EndRepositoryItemUpdate so the batched changes are applied.
        /// </summary>
        internal static void BeginRepositoryItemUpdate(object item)
        {
            (item as RepositoryItem).BeginUpdate();
        }

        /// <summary>
        /// Reads the column from cell event args. Together with GetEventNode and
        /// SetCustomCellEditItem, this lets a CustomNodeCellEdit handler inspect a cell and pick
        /// its editor.
        /// </summary>
        internal static object GetCellColumn(object args) => 
            (args as CellEventArgs).Column;

        internal static object GetEventNode(object args) => 
            (args as NodeEventArgs).Node;

        /// <summary>
        /// GetChildNodes, GetNodeCount and GetParentNode together allow walking a node's children
        /// by count or climbing towards the root, where ParentNode is null.
        /// </summary>
        internal static object GetChildNodes(object node) => 
            (node as TreeListNode).Nodes;

        internal static int GetNodeCount(object nodes) => 
            (nodes as TreeListNodes).Count;

        /// <summary>
        /// Assigning RepositoryItem inside a CustomNodeCellEdit handler sets the editor for that
        /// one cell, overriding the column's editor.
        /// </summary>
        internal static void SetCustomCellEditItem(object args, object item)
        {
            (args as GetCustomNodeCellEditEventArgs).RepositoryItem = item as RepositoryItem;
        }

        internal static object GetParentNode(object node) => 
            (node as TreeListNode).ParentNode;

        /// <summary>
        /// Reads BHBM from an XmItem and returns it as object, so the caller must cast the result
        /// back.
        /// </summary>
        internal static object GetItemBhbm(object item) => 
            (item as XmItem).BHBM;

        /// <summary>
        /// Closes the batch opened by BeginRepositoryItemUpdate.
        /// </summary>
        internal static void EndRepositoryItemUpdate(object item)
        {
            (item as RepositoryItem).EndUpdate();
        }

        internal static object GetExceptionMessage(object exception) => 
            (exception as Exception).Message;

        /// <summary>
        /// MessageBox.Show with only text gives a single OK button, so the returned result is OK
        /// once the user dismisses the box.
        /// </summary>
        internal static DialogResult ShowMessage(object text) => 
            MessageBox.Show(text as string);

        /// <summary>
        /// On a form shown modally, setting DialogResult to anything but None also closes it, so
        /// CloseForm is not needed after this call.
        /// </summary>
        internal static void SetDialogResult(object form, DialogResult result)
        {
            (form as Form).DialogResult = result;
        }

        internal static void CloseForm(object form)
        {
            (form as Form).Close();
        }

        internal static void CloseTreeEditor(object treeList)
        {
            (treeList as TreeList).CloseEditor();
        }

        internal static object GetSelectedRows(object grid) => 
            (grid as DataGridView).SelectedRows;

        /// <summary>
        /// Takes any BaseCollection; the DataGridViewSelectedRowCollection returned by
        /// GetSelectedRows derives from it, so the two give the count of selected rows.
        /// </summary>
        internal static int GetCollectionCount(object collection) => 
            (collection as BaseCollection).Count;

        /// <summary>
        /// The index must be from 0 up to one less than the count from GetCollectionCount. For
        /// example, with 3 selected rows the valid indexes are 0, 1 and 2.
        /// </summary>
        internal static object GetSelectedRow(object rows, int index) => 
            (rows as DataGridViewSelectedRowCollection)[index];

        /// <summary>
        /// DataBoundItem is the source object behind a bound row and is null for a row with no
        /// bound item, so the caller must check before casting to SjHsMaterial.
        /// </summary>
        internal static object GetDataBoundItem(object row) => 
            (row as DataGridViewRow).DataBoundItem;

        internal static object GetMaterialMcgg(object material) => 
            (material as SjHsMaterial).MCGG;

        /// <summary>
        /// Setting Value in a QueryResultValue handler gives the popup editor the value it takes on
        /// when its popup closes.
        /// </summary>
        internal static void SetQueryResultValue(object args, object value)
        {
            (args as QueryResultValueEventArgs).Value = value;
        }

        internal static object GetMaterialBh(object material) => 
            (material as SjHsMaterial).BH;

        /// <summary>
        /// A non-string argument becomes null under the cast, so IsNullOrEmptyText(5) returns true,
        /// just as null and "" do.
        /// </summary>
        internal static bool IsNullOrEmptyText(object text) => 
            string.IsNullOrEmpty(text as string);

        /// <summary>
        /// A null input string makes Regex throw ArgumentNullException, and so does any non-string
        /// input after the cast.
        /// </summary>
        internal static bool RegexIsMatch(object regex, object input) => 
            (regex as Regex).IsMatch(input as string);

        internal static object RegexMatch(object regex, object input) => 
            (regex as Regex).Match(input as string);

        internal static object GetMatchGroups(object match) => 
            (match as Match).Groups;

        /// <summary>
        /// A group name that the pattern does not define still returns a Group, with Success false
        /// and an empty Value, rather than null.
        /// </summary>
        internal static object GetGroupByName(object groups, object groupName) => 
            (groups as GroupCollection)[groupName as string];

        /// <summary>
        /// Pads on the left up to totalWidth and leaves longer text as it is; "7" padded to 3 with
        /// '0' gives "007", while "1234" stays "1234".
        /// </summary>
        internal static object PadTextLeft(object text, int totalWidth, char paddingChar) => 
            (text as string).PadLeft(totalWidth, paddingChar);

        /// <summary>
        /// The format string may use placeholders {0} to {2} only; a higher index throws
        /// FormatException.
        /// </summary>
        internal static object FormatText(object format, object arg0, object arg1, object arg2) => 
            string.Format(format as string, arg0, arg1, arg2);

        internal static object GetSelectedTreeNode(object treeView) => 
            (treeView as TreeView).SelectedNode;

        /// <summary>
        /// Tag holds whatever object was stored on the tree node, so the caller must cast it to the
        /// type it expects.
        /// </summary>
        internal static object GetTreeNodeTag(object node) => 
            (node as TreeNode).Tag;

        /// <summary>
        /// Assigning a new data source rebuilds the grid's rows from it, so earlier selections no
        /// longer apply.
        /// </summary>
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            (grid as DataGridView).DataSource = dataSource;
        }

        internal static void RefreshControl(object control)
        {
            (control as Control).Refresh();
        }

        /// <summary>
        /// GetRowBounds, GetPaintGraphics and GetPaintRowIndex read the three values a RowPostPaint
        /// handler has for the row just painted; RowIndex is zero-based.
        /// </summary>
        internal static Rectangle GetRowBounds(object args) => 
            (args as DataGridViewRowPostPaintEventArgs).RowBounds;

        internal static int GetRowHeadersWidth(object grid) => 
            (grid as DataGridView).RowHeadersWidth;

        internal static object GetPaintGraphics(object args) => 
            (args as DataGridViewRowPostPaintEventArgs).Graphics;

        internal static int GetPaintRowIndex(object args) => 
            (args as DataGridViewRowPostPaintEventArgs).RowIndex;

        /// <summary>
        /// GetRowHeadersStyle, GetStyleFont and GetStyleForeColor give the header font and colour
        /// that DrawRowText can reuse.
        /// </summary>
        internal static object GetRowHeadersStyle(object grid) => 
            (grid as DataGridView).RowHeadersDefaultCellStyle;

        internal static object GetStyleFont(object style) => 
            (style as DataGridViewCellStyle).Font;

        internal static Color GetStyleForeColor(object style) => 
            (style as DataGridViewCellStyle).ForeColor;

        /// <summary>
        /// TextRenderer draws with GDI and lays out the text inside bounds according to flags, such
        /// as centring or ellipsis flags.
        /// </summary>
        internal static void DrawRowText(object deviceContext, object text, object font, Rectangle bounds, Color foreColor, TextFormatFlags flags)
        {
            TextRenderer.DrawText(deviceContext as IDeviceContext, text as string, font as Font, bounds, foreColor, flags);
        }

        /// <summary>
        /// GetPopupOwnerEdit and ClosePopupEdit together let code in a popup container close the
        /// edit control that owns it.
        /// </summary>
        internal static object GetPopupOwnerEdit(object popupControl) => 
            (popupControl as PopupContainerControl).OwnerEdit;

        internal static void ClosePopupEdit(object edit)
        {
            (edit as PopupBaseEdit).ClosePopup();
        }

        /// <summary>
        /// Dispose(bool) is protected, and this static member of SjHsForm can call it only because
        /// it is declared inside that class.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            (form as SjHsForm).Dispose(disposing);
        }

        /// <summary>
        /// This is the BeginInit half of ISupportInitialize; EndInit should follow once the
        /// component's properties are set.
        /// </summary>
        internal static void BeginComponentInit(object component)
        {
            (component as ISupportInitialize).BeginInit();
        }

        /// <summary>
        /// SuspendLayout defers layout until ResumeLayout is called, so property changes in between
        /// do not each trigger a relayout.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            (control as Control).SuspendLayout();
        }

        /// <summary>
        /// Does the same as SuspendControlLayout, accepting any Control.
        /// </summary>
        internal static void SuspendContainerLayout(object control)
        {
            (control as Control).SuspendLayout();
        }

        /// <summary>
        /// The cxTreeList setters need the object to be a cxTreeList, while those cast to TreeList
        /// accept any TreeList.
        /// </summary>
        internal static void SetAllowAutoBestFitRows(object treeList, bool value)
        {
            (treeList as cxTreeList).AllowAutoBestFitRows = value;
        }

        internal static void SetAllowCustomDrawColumnHeader(object treeList, bool value)
        {
            (treeList as cxTreeList).AllowCustomDrawColumnHeader = value;
        }

        internal static void SetAllowCustomDrawIndicatorImage(object treeList, bool value)
        {
            (treeList as cxTreeList).AllowCustomDrawIndicatorImage = value;
        }

        internal static void SetAllowCustomDrawIndicatorText(object treeList, bool value)
        {
            (treeList as cxTreeList).AllowCustomDrawIndicatorText = value;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            (control as Control).Anchor = anchor;
        }

        internal static object GetTreeAppearance(object treeList) => 
            (treeList as TreeList).Appearance;

        internal static object GetHorzLineAppearance(object appearance) => 
            (appearance as TreeListAppearanceCollection).HorzLine;

        internal static Color GetSilverColor() => 
            Color.Silver;

        /// <summary>
        /// An appearance's BackColor is honoured only while Options.UseBackColor is true, which is
        /// why GetAppearanceOptions and SetUseBackColor exist alongside this setter.
        /// </summary>
        internal static void SetAppearanceBackColor(object appearance, Color color)
        {
            (appearance as AppearanceObject).BackColor = color;
        }

        internal static object GetAppearanceOptions(object appearance) => 
            (appearance as AppearanceObject).Options;

        internal static void SetUseBackColor(object options, bool value)
        {
            (options as AppearanceOptions).UseBackColor = value;
        }

        internal static object GetVertLineAppearance(object appearance) => 
            (appearance as TreeListAppearanceCollection).VertLine;

        internal static void SetBandPanelRowHeight(object treeList, int height)
        {
            (treeList as TreeList).BandPanelRowHeight = height;
        }

        internal static void SetCellState(object treeList, TreeCellState state)
        {
            (treeList as cxTreeList).CellState = state;
        }

        internal static void SetChangeEditStateOnColHeaderClick(object treeList, bool value)
        {
            (treeList as cxTreeList).ChangeEditStateOnColHeaderClick = value;
        }

        internal static object GetTreeColumns(object treeList) => 
            (treeList as TreeList).Columns;

        /// <summary>
        /// The items must be a TreeListColumn array, or an array of a type derived from it; any
        /// other object becomes null under the cast.
        /// </summary>
        internal static void AddTreeColumns(object columns, object items)
        {
            (columns as TreeListColumnCollection).AddRange(items as TreeListColumn[]);
        }

        internal static object GetDefaultCursor() => 
            Cursors.Default;

        internal static void SetCursor(object control, object cursor)
        {
            (control as Control).Cursor = cursor as Cursor;
        }

        /// <summary>
        /// The dictionary must be a cxVirtualColorDictionary; any other value is stored as null.
        /// </summary>
        internal static void SetCustomColorDictionary(object treeList, object dictionary)
        {
            (treeList as cxTreeList).CustomColorDictionary = dictionary as cxVirtualColorDictionary;
        }

        internal static void SetCustomCursorOfColumnButton(object treeList, bool value)
        {
            (treeList as cxTreeList).CustomCursorOfColumnButton = value;
        }

        internal static void SetCustomCursorOfRowIndicator(object treeList, bool value)
        {
            (treeList as cxTreeList).CustomCursorOfRowIndicator = value;
        }

        internal static void SetCustomDrawTreeLine(object treeList, bool value)
        {
            (treeList as cxTreeList).CustomDrawTreeLine = value;
        }

        internal static void SetCustomNodeIndicator(object treeList, bool value)
        {
            (treeList as cxTreeList).CustomNodeIndicator = value;
        }

        internal static void SetDataSourcePlus(object treeList, object dataSource)
        {
            (treeList as cxTreeList).DataSourcePlus = dataSource;
        }

        internal static void SetDecimalsColumns(object treeList, object columns)
        {
            (treeList as cxTreeList).DecimalsColumns = columns as string;
        }

        internal static void SetFixedColCaption(object treeList, object caption)
        {
            (treeList as cxTreeList).FixedColCaption = caption as string;
        }

        internal static void SetFixedNodeCellLine(object treeList, bool value)
        {
            (treeList as cxTreeList).FixedNodeCellLine = value;
        }

        internal static void SetHideButtonWhenEmptyItems(object treeList, bool value)
        {
            (treeList as cxTreeList).HideButtonWhenEmptyItems = value;
        }

        internal static void SetIndicatorWidth(object treeList, int width)
        {
            (treeList as TreeList).IndicatorWidth = width;
        }

        internal static void SetKeepAutoControlColumnVisible(object treeList, bool value)
        {
            (treeList as cxTreeList).KeepAutoControlColumnVisible = value;
        }

        internal static void SetLayoutName(object treeList, object layoutName)
        {
            (treeList as cxTreeList).LayoutName = layoutName as string;
        }

        internal static void SetLocation(object control, Point location)
        {
            (control as Control).Location = location;
        }

        internal static object GetTreeLookAndFeel(object treeList) => 
            (treeList as TreeList).LookAndFeel;

        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            (lookAndFeel as UserLookAndFeel).UseDefaultLookAndFeel = value;
        }

        internal static void SetControlName(object control, object name)
        {
            (control as Control).Name = name as string;
        }

        /// <summary>
        /// Plain assignment, so it replaces any handler set earlier rather than adding to it.
        /// </summary>
        internal static void SetOnCustomDoubleClick(object treeList, object handler)
        {
            (treeList as cxTreeList).OnCustomDoubleClick = handler as EventHandler;
        }

        internal static object GetOptionsBehavior(object treeList) => 
            (treeList as TreeList).OptionsBehavior;

        internal static void SetEditorShowMode(object options, TreeListEditorShowMode mode)
        {
            (options as TreeListOptionsBehavior).EditorShowMode = mode;
        }

        internal static object GetOptionsCustomization(object treeList) => 
            (treeList as TreeList).OptionsCustomization;

        internal static void SetAllowBandMoving(object options, bool value)
        {
            (options as TreeListOptionsCustomization).AllowBandMoving = value;
        }

        internal static void SetAllowColumnMoving(object options, bool value)
        {
            (options as TreeListOptionsCustomization).AllowColumnMoving = value;
        }

        internal static object GetOptionsSelection(object treeList) => 
            (treeList as TreeList).OptionsSelection;

        internal static void SetEnableAppearanceFocusedCell(object options, bool value)
        {
            (options as TreeListOptionsSelection).EnableAppearanceFocusedCell = value;
        }

        internal static object GetOptionsView(object treeList) => 
            (treeList as TreeList).OptionsView;

        internal static void SetAutoWidth(object options, bool value)
        {
            (options as TreeListOptionsView).AutoWidth = value;
        }

        /// <summary>
        /// DefaultBoolean has three states, so Default leaves the choice to the tree list, unlike a
        /// plain bool.
        /// </summary>
        internal static void SetShowBandsMode(object options, DefaultBoolean value)
        {
            (options as TreeListOptionsView).ShowBandsMode = value;
        }

        internal static void SetShowFirstLines(object options, bool value)
        {
            (options as TreeListOptionsView).ShowFirstLines = value;
        }

        internal static void SetShowIndicator(object options, bool value)
        {
            (options as TreeListOptionsView).ShowIndicator = value;
        }

        internal static object GetRepositoryItems(object container) => 
            (container as EditorContainer).RepositoryItems;

        /// <summary>
        /// Expects a RepositoryItem array; each item added becomes available to the container's
        /// editors.
        /// </summary>
        internal static void AddRepositoryItems(object collection, object items)
        {
            (collection as RepositoryItemCollection).AddRange(items as RepositoryItem[]);
        }

        internal static void SetRowHeight(object treeList, int height)
        {
            (treeList as TreeList).RowHeight = height;
        }

        internal static void SetSize(object control, Size size)
        {
            (control as Control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            (control as Control).TabIndex = tabIndex;
        }

        internal static void SetTreeLineStyle(object treeList, LineStyle style)
        {
            (treeList as TreeList).TreeLineStyle = style;
        }

        /// <summary>
        /// Uses +=, so each call adds the handler again and registering the same handler twice
        /// makes it run twice per cell.
        /// </summary>
        internal static void AddCustomNodeCellEditHandler(object treeList, object handler)
        {
            (treeList as TreeList).CustomNodeCellEdit += (handler as GetCustomNodeCellEditEventHandler);
        }
    }
}
