using System;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Collections.Generic;
using RaldaZa.UIControl;

namespace 信息价维护
{
	/// <summary>
	/// MatPriceServiceFrm 的摘要说明。
	/// </summary>
	public partial class MatPriceServiceFrm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Casts the untyped arguments to the price-list database and a string before recording the
        /// version; a wrong type throws InvalidCastException at the call, not inside UpdateXXJVer.
        /// </summary>
        internal static void UpdateXxjVersion(object a, object b) { ((global::RaldaZa.QD2013.Data.XxjMaterialDataDb)a).UpdateXXJVer((string)b); }
        internal static bool FocusControl(object a) { return ((global::System.Windows.Forms.Control)a).Focus(); }
        internal static global::System.Windows.Forms.MouseButtons GetMouseButton(object a) { return ((global::System.Windows.Forms.MouseEventArgs)a).Button; }
        internal static int GetMouseX(object a) { return ((global::System.Windows.Forms.MouseEventArgs)a).X; }
        internal static int GetMouseY(object a) { return ((global::System.Windows.Forms.MouseEventArgs)a).Y; }
        /// <summary>
        /// Takes a point in the tree's client coordinates, as MouseEventArgs X and Y give them;
        /// returns null when no node lies under that point, so callers must check before using the
        /// result.
        /// </summary>
        internal static object GetTreeNodeAt(object a, global::System.Drawing.Point b) { return ((global::System.Windows.Forms.TreeView)a).GetNodeAt(b); }
        /// <summary>
        /// Gives a single tree node its own context menu; any object other than a TreeNode or
        /// ContextMenuStrip throws on the cast.
        /// </summary>
        internal static void SetNodeContextMenu(object a, object b) { ((global::System.Windows.Forms.TreeNode)a).ContextMenuStrip = (global::System.Windows.Forms.ContextMenuStrip)b; }
        /// <summary>
        /// Passing true releases managed components as well as unmanaged resources, following the
        /// standard Dispose(bool) pattern.
        /// </summary>
        internal static void DisposeForm(object a, bool b) { ((MatPriceServiceFrm)a).Dispose(b); }
        /// <summary>
        /// Turns an integer token into a runtime type handle through the helper it calls; the
        /// token's meaning is whatever that helper defines, and GetTypeFromHandle below turns the
        /// handle into a Type.
        /// </summary>
#if SECOND_COPY
        internal static global::System.RuntimeTypeHandle ResolveTypeHandle(int token) { return global::tVY4Fg5FqPtCj9eZRUY.aCm37v5lI6VuUWsh0fj.BwujMWq71VECj(token); }
#endif
        internal static global::System.Type GetTypeFromHandle(global::System.RuntimeTypeHandle a) { return global::System.Type.GetTypeFromHandle(a); }
        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout call, so every suspend made during
        /// setup needs a resume or the control will not arrange its children.
        /// </summary>
        internal static void SuspendControlLayout(object a) { ((global::System.Windows.Forms.Control)a).SuspendLayout(); }
        /// <summary>
        /// Each BeginInit must be paired with EndInit after all properties are set, so controls
        /// that apply settings together see the final values at once.
        /// </summary>
        internal static void BeginComponentInit(object a) { ((global::System.ComponentModel.ISupportInitialize)a).BeginInit(); }
        /// <summary>
        /// The two panels of a SplitContainer are fixed child controls, so these return existing
        /// panels rather than creating new ones.
        /// </summary>
        internal static object GetPanel1(object a) { return ((global::System.Windows.Forms.SplitContainer)a).Panel1; }
        internal static object GetPanel2(object a) { return ((global::System.Windows.Forms.SplitContainer)a).Panel2; }
        internal static void SuspendPanelLayout(object a) { ((global::System.Windows.Forms.Control)a).SuspendLayout(); }
        internal static object GetControls(object a) { return ((global::System.Windows.Forms.Control)a).Controls; }
        /// <summary>
        /// A control belongs to only one parent; adding it here removes it from any collection that
        /// held it before.
        /// </summary>
        internal static void AddControl(object a, object b) { ((global::System.Windows.Forms.Control.ControlCollection)a).Add((global::System.Windows.Forms.Control)b); }
        internal static void SetControlDock(object a, global::System.Windows.Forms.DockStyle b) { ((global::System.Windows.Forms.Control)a).Dock = b; }
        internal static void SetControlLocation(object a, global::System.Drawing.Point b) { ((global::System.Windows.Forms.Control)a).Location = b; }
        internal static void SetControlName(object a, object b) { ((global::System.Windows.Forms.Control)a).Name = (string)b; }
        internal static void SetControlSize(object a, global::System.Drawing.Size b) { ((global::System.Windows.Forms.Control)a).Size = b; }
        internal static void SetControlTabIndex(object a, int b) { ((global::System.Windows.Forms.Control)a).TabIndex = b; }
        internal static object GetToolStripItems(object a) { return ((global::System.Windows.Forms.ToolStrip)a).Items; }
        /// <summary>
        /// AddRange keeps the array order, so the order of the array decides the order of the
        /// buttons on the toolbar.
        /// </summary>
        internal static void AddToolStripItems(object a, object b) { ((global::System.Windows.Forms.ToolStripItemCollection)a).AddRange((global::System.Windows.Forms.ToolStripItem[])b); }
        internal static void SetItemDisplayStyle(object a, global::System.Windows.Forms.ToolStripItemDisplayStyle b) { ((global::System.Windows.Forms.ToolStripItem)a).DisplayStyle = b; }
        internal static object GetDropDownItems(object a) { return ((global::System.Windows.Forms.ToolStripDropDownItem)a).DropDownItems; }
        internal static object GetResourceObject(object a, object b) { return ((global::System.Resources.ResourceManager)a).GetObject((string)b); }
        internal static void SetItemImage(object a, object b) { ((global::System.Windows.Forms.ToolStripItem)a).Image = (global::System.Drawing.Image)b; }
        /// <summary>
        /// Magenta is passed as the transparent color for toolbar images, so pixels of exactly that
        /// color in a bitmap are not drawn.
        /// </summary>
        internal static global::System.Drawing.Color GetMagentaColor() { return global::System.Drawing.Color.Magenta; }
        internal static void SetItemImageTransparentColor(object a, global::System.Drawing.Color b) { ((global::System.Windows.Forms.ToolStripItem)a).ImageTransparentColor = b; }
        internal static void SetItemName(object a, object b) { ((global::System.Windows.Forms.ToolStripItem)a).Name = (string)b; }
        internal static void SetItemSize(object a, global::System.Drawing.Size b) { ((global::System.Windows.Forms.ToolStripItem)a).Size = b; }
        /// <summary>
        /// Each call adds another handler; wiring the same item twice makes one click run the
        /// handler twice.
        /// </summary>
        internal static void AddItemClick(object a, object b) { ((global::System.Windows.Forms.ToolStripItem)a).Click += (global::System.EventHandler)b; }
        internal static void SetItemToolTipText(object a, object b) { ((global::System.Windows.Forms.ToolStripItem)a).ToolTipText = (string)b; }
        internal static global::System.Drawing.Color GetRedColor() { return global::System.Drawing.Color.Red; }
        internal static void SetItemForeColor(object a, global::System.Drawing.Color b) { ((global::System.Windows.Forms.ToolStripItem)a).ForeColor = b; }
        internal static void SetComboBoxDropDownStyle(object a, global::System.Windows.Forms.ComboBoxStyle b) { ((global::System.Windows.Forms.ToolStripComboBox)a).DropDownStyle = b; }
        /// <summary>
        /// Leave and KeyDown are raised by the control hosted in the toolbar, such as the combo
        /// box, not by the toolbar itself.
        /// </summary>
        internal static void AddHostLeave(object a, object b) { ((global::System.Windows.Forms.ToolStripControlHost)a).Leave += (global::System.EventHandler)b; }
        internal static void AddHostKeyDown(object a, object b) { ((global::System.Windows.Forms.ToolStripControlHost)a).KeyDown += (global::System.Windows.Forms.KeyEventHandler)b; }
        internal static void SetSplitContainerDock(object a, global::System.Windows.Forms.DockStyle b) { ((global::System.Windows.Forms.SplitContainer)a).Dock = b; }
        /// <summary>
        /// SplitterDistance must fit within the container's current size and panel minimums,
        /// otherwise setting it throws; it should be set after Dock and Size are applied.
        /// </summary>
        internal static void SetSplitterDistance(object a, int b) { ((global::System.Windows.Forms.SplitContainer)a).SplitterDistance = b; }
        internal static void SetControlContextMenu(object a, object b) { ((global::System.Windows.Forms.Control)a).ContextMenuStrip = (global::System.Windows.Forms.ContextMenuStrip)b; }
        internal static void SetTreeFullRowSelect(object a, bool b) { ((global::System.Windows.Forms.TreeView)a).FullRowSelect = b; }
        /// <summary>
        /// With LabelEdit on, users can rename tree nodes in place by clicking a selected node.
        /// </summary>
        internal static void SetTreeLabelEdit(object a, bool b) { ((global::System.Windows.Forms.TreeView)a).LabelEdit = b; }
        /// <summary>
        /// BeforeSelect runs before the selection changes and can cancel it through the event
        /// arguments; AfterSelect runs only once the change has happened.
        /// </summary>
        internal static void AddTreeBeforeSelect(object a, object b) { ((global::System.Windows.Forms.TreeView)a).BeforeSelect += (global::System.Windows.Forms.TreeViewCancelEventHandler)b; }
        internal static void AddTreeAfterSelect(object a, object b) { ((global::System.Windows.Forms.TreeView)a).AfterSelect += (global::System.Windows.Forms.TreeViewEventHandler)b; }
        internal static void AddControlMouseDown(object a, object b) { ((global::System.Windows.Forms.Control)a).MouseDown += (global::System.Windows.Forms.MouseEventHandler)b; }
        internal static void SetControlAutoSize(object a, bool b) { ((global::System.Windows.Forms.Control)a).AutoSize = b; }
        internal static global::System.Drawing.Color GetLightSeaGreenColor() { return global::System.Drawing.Color.LightSeaGreen; }
        internal static void SetControlForeColor(object a, global::System.Drawing.Color b) { ((global::System.Windows.Forms.Control)a).ForeColor = b; }
        internal static void SetControlAnchor(object a, global::System.Windows.Forms.AnchorStyles b) { ((global::System.Windows.Forms.Control)a).Anchor = b; }
        internal static void AddControlKeyDown(object a, object b) { ((global::System.Windows.Forms.Control)a).KeyDown += (global::System.Windows.Forms.KeyEventHandler)b; }
        internal static void SetAllowAutoBestFitRows(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).AllowAutoBestFitRows = b; }
        internal static void SetAllowCustomDrawColumnHeader(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawColumnHeader = b; }
        internal static void SetAllowCustomDrawIndicatorImage(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawIndicatorImage = b; }
        internal static void SetAllowCustomDrawIndicatorText(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawIndicatorText = b; }
        internal static object GetTreeListAppearance(object a) { return ((global::DevExpress.XtraTreeList.TreeList)a).Appearance; }
        internal static object GetFocusedRowAppearance(object a) { return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)a).FocusedRow; }
        /// <summary>
        /// DevExpress applies BackColor and ForeColor from an appearance only when the matching Use
        /// flags in its Options are true, so color setters are paired with SetUseBackColor and
        /// SetUseForeColor.
        /// </summary>
        internal static void SetAppearanceBackColor(object a, global::System.Drawing.Color b) { ((global::DevExpress.Utils.AppearanceObject)a).BackColor = b; }
        internal static void SetAppearanceForeColor(object a, global::System.Drawing.Color b) { ((global::DevExpress.Utils.AppearanceObject)a).ForeColor = b; }
        internal static object GetAppearanceOptions(object a) { return ((global::DevExpress.Utils.AppearanceObject)a).Options; }
        internal static void SetUseBackColor(object a, bool b) { ((global::DevExpress.Utils.AppearanceOptions)a).UseBackColor = b; }
        internal static void SetUseForeColor(object a, bool b) { ((global::DevExpress.Utils.AppearanceOptions)a).UseForeColor = b; }
        internal static object GetHideSelectionRowAppearance(object a) { return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)a).HideSelectionRow; }
        internal static object GetHorzLineAppearance(object a) { return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)a).HorzLine; }
        internal static global::System.Drawing.Color GetSilverColor() { return global::System.Drawing.Color.Silver; }
        internal static object GetSelectedRowAppearance(object a) { return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)a).SelectedRow; }
        internal static object GetVertLineAppearance(object a) { return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)a).VertLine; }
        /// <summary>
        /// Row heights are in pixels; BandPanelRowHeight sizes the band header rows, separate from
        /// the data rows sized by SetRowHeight.
        /// </summary>
        internal static void SetBandPanelRowHeight(object a, int b) { ((global::DevExpress.XtraTreeList.TreeList)a).BandPanelRowHeight = b; }
        internal static void SetCellState(object a, global::RaldaZa.UIControl.TreeCellState b) { ((global::RaldaZa.UIControl.cxTreeList)a).CellState = b; }
        internal static void SetChangeEditStateOnColHeaderClick(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).ChangeEditStateOnColHeaderClick = b; }
        internal static object GetTreeListColumns(object a) { return ((global::DevExpress.XtraTreeList.TreeList)a).Columns; }
        /// <summary>
        /// Columns are added in array order, which sets their starting left-to-right order in the
        /// grid.
        /// </summary>
        internal static void AddTreeListColumns(object a, object b) { ((global::DevExpress.XtraTreeList.Columns.TreeListColumnCollection)a).AddRange((global::DevExpress.XtraTreeList.Columns.TreeListColumn[])b); }
        internal static object GetDefaultCursor() { return global::System.Windows.Forms.Cursors.Default; }
        internal static void SetControlCursor(object a, object b) { ((global::System.Windows.Forms.Control)a).Cursor = (global::System.Windows.Forms.Cursor)b; }
        internal static void SetCustomColorDictionary(object a, object b) { ((global::RaldaZa.UIControl.cxTreeList)a).CustomColorDictionary = (global::RaldaZa.UIControl.cxVirtualColorDictionary)b; }
        internal static void SetCustomCursorOfColumnButton(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).CustomCursorOfColumnButton = b; }
        internal static void SetCustomCursorOfRowIndicator(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).CustomCursorOfRowIndicator = b; }
        internal static void SetCustomDrawTreeLine(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).CustomDrawTreeLine = b; }
        internal static void SetCustomNodeIndicator(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).CustomNodeIndicator = b; }
        /// <summary>
        /// DataSourcePlus is a property of the grid control shown here; its value is passed through
        /// without a cast.
        /// </summary>
        internal static void SetDataSourcePlus(object a, object b) { ((global::RaldaZa.UIControl.cxTreeList)a).DataSourcePlus = b; }
        /// <summary>
        /// The string is given to the grid unchanged; its format is whatever the grid's
        /// DecimalsColumns property expects.
        /// </summary>
        internal static void SetDecimalsColumns(object a, object b) { ((global::RaldaZa.UIControl.cxTreeList)a).DecimalsColumns = (string)b; }
        internal static void SetFixedColCaption(object a, object b) { ((global::RaldaZa.UIControl.cxTreeList)a).FixedColCaption = (string)b; }
        internal static void SetFixedNodeCellLine(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).FixedNodeCellLine = b; }
        internal static void SetHideButtonWhenEmptyItems(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).HideButtonWhenEmptyItems = b; }
        internal static void SetIndicatorWidth(object a, int b) { ((global::DevExpress.XtraTreeList.TreeList)a).IndicatorWidth = b; }
        internal static void SetKeepAutoControlColumnVisible(object a, bool b) { ((global::RaldaZa.UIControl.cxTreeList)a).KeepAutoControlColumnVisible = b; }
        /// <summary>
        /// LayoutName is passed to the grid as a plain string and used by the grid under that name.
        /// </summary>
        internal static void SetLayoutName(object a, object b) { ((global::RaldaZa.UIControl.cxTreeList)a).LayoutName = (string)b; }
        /// <summary>
        /// This assigns the handler instead of adding to it, so a later call replaces any earlier
        /// handler.
        /// </summary>
        internal static void SetOnCustomDoubleClick(object a, object b) { ((global::RaldaZa.UIControl.cxTreeList)a).OnCustomDoubleClick = (global::System.EventHandler)b; }
        internal static object GetOptionsBehavior(object a) { return ((global::DevExpress.XtraTreeList.TreeList)a).OptionsBehavior; }
        /// <summary>
        /// With PopulateServiceColumns off, the grid does not create hidden columns for service
        /// fields of the data source.
        /// </summary>
        internal static void SetPopulateServiceColumns(object a, bool b) { ((global::DevExpress.XtraTreeList.TreeListOptionsBehavior)a).PopulateServiceColumns = b; }
        internal static object GetOptionsMenu(object a) { return ((global::DevExpress.XtraTreeList.TreeList)a).OptionsMenu; }
        /// <summary>
        /// Turning off EnableColumnMenu stops the column header menu from showing when a header is
        /// right-clicked.
        /// </summary>
        internal static void SetEnableColumnMenu(object a, bool b) { ((global::DevExpress.XtraTreeList.TreeListOptionsMenu)a).EnableColumnMenu = b; }
        internal static object GetOptionsView(object a) { return ((global::DevExpress.XtraTreeList.TreeList)a).OptionsView; }
        /// <summary>
        /// With AutoWidth on, columns shrink or grow to fill the grid width, so a column's set
        /// Width is only a share and not a fixed size.
        /// </summary>
        internal static void SetAutoWidth(object a, bool b) { ((global::DevExpress.XtraTreeList.TreeListOptionsView)a).AutoWidth = b; }
        internal static void SetShowFirstLines(object a, bool b) { ((global::DevExpress.XtraTreeList.TreeListOptionsView)a).ShowFirstLines = b; }
        internal static void SetShowRoot(object a, bool b) { ((global::DevExpress.XtraTreeList.TreeListOptionsView)a).ShowRoot = b; }
        internal static void SetRowHeight(object a, int b) { ((global::DevExpress.XtraTreeList.TreeList)a).RowHeight = b; }
        internal static object GetColumnAppearanceHeader(object a) { return ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).AppearanceHeader; }
        /// <summary>
        /// UseTextOptions must be true for the HAlignment set through TextOptions to take effect on
        /// the column header.
        /// </summary>
        internal static void SetUseTextOptions(object a, bool b) { ((global::DevExpress.Utils.AppearanceOptions)a).UseTextOptions = b; }
        internal static object GetTextOptions(object a) { return ((global::DevExpress.Utils.AppearanceObject)a).TextOptions; }
        internal static void SetHAlignment(object a, global::DevExpress.Utils.HorzAlignment b) { ((global::DevExpress.Utils.TextOptions)a).HAlignment = b; }
        internal static void SetColumnCaption(object a, object b) { ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).Caption = (string)b; }
        /// <summary>
        /// FieldName ties the column to a data field by name; a name the data source does not have
        /// gives an empty column, not an error.
        /// </summary>
        internal static void SetColumnFieldName(object a, object b) { ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)a).FieldName = (string)b; }
    }
}
