using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    public enum ControlResizeMethod { None, ListViewToParent }
    public enum LayoutView { Layout1 }
    public enum FocusedNodeChangedType { CurrentChanged, NodeRemoved }

    // The options the forms set on the tree; most map onto the tree's own options.
    public partial class cxTreeList
    {
        public enum IndicatorShowType { None, ShowModifiedMark }

        public class cxMarkOptions { public string FieldName { get; set; } = ""; public bool Visible { get; set; } }
        public class cxNodeAllocationOptions { public int IndentWidth { get; set; } }
        public class cxPopuper { public bool IsShortcutSelectMode { get; set; } }
        public class cxBehaviorPlus { public FocusedNodeChangedType FocusedNodeChangedType { get; set; } }
        public class cxIncOptions
        {
            private readonly TreeList tree;
            public cxIncOptions(TreeList tree) { this.tree = tree; }
            public bool EnterMoveNextColumn { get => tree.OptionsNavigation.EnterMovesNextColumn; set => tree.OptionsNavigation.EnterMovesNextColumn = value; }
            public bool ShowAutoDropDown { get; set; }
            public bool ShowShortStringExtension { get; set; }
            public bool ShowWhenPaintIndexIndicator { get; set; }
        }

        private cxIncOptions optionsInc;
        public cxIncOptions OptionsInc => optionsInc ?? (optionsInc = new cxIncOptions(this));
        public cxMarkOptions MarkOptions { get; } = new cxMarkOptions();
        public cxNodeAllocationOptions OptionsNodeAllocation { get; } = new cxNodeAllocationOptions();
        public cxPopuper Popuper { get; } = new cxPopuper();
        public cxBehaviorPlus BehaviorPlus { get; } = new cxBehaviorPlus();

        // Editing.
        public bool IsReadOnly { get => OptionsBehavior.ReadOnly; set => OptionsBehavior.ReadOnly = value; }
        public bool AllowEdit { get => OptionsBehavior.Editable; set => OptionsBehavior.Editable = value; }
        public void SetEnabled(bool enabled) => AllowEdit = enabled;
        public bool IsEditing { get => ActiveEditor != null; set { if (!value) CloseEditor(); } }
        public bool ImmediatePost { get => OptionsBehavior.ImmediateEditor; set => OptionsBehavior.ImmediateEditor = value; }
        public bool EnableEnterMove { get => OptionsNavigation.EnterMovesNextColumn; set => OptionsNavigation.EnterMovesNextColumn = value; }
        public bool CustomEditable { get; set; }
        public string EditColumnName { get; set; }

        // View.
        public bool CheckBoxVisible { get => OptionsView.ShowCheckBoxes; set => OptionsView.ShowCheckBoxes = value; }
        public bool DisplayFocusRect { get => OptionsView.ShowFocusedFrame; set => OptionsView.ShowFocusedFrame = value; }
        public bool HighlightFocusedNode { get => OptionsSelection.EnableAppearanceFocusedRow; set => OptionsSelection.EnableAppearanceFocusedRow = value; }
        public bool FullRowSelect { get => !OptionsSelection.EnableAppearanceFocusedCell; set => OptionsSelection.EnableAppearanceFocusedCell = !value; }
        public bool LineVisible { get => OptionsView.ShowTreeLines == DefaultBoolean.True; set => OptionsView.ShowTreeLines = value ? DefaultBoolean.True : DefaultBoolean.False; }
        public bool ColumnAutoWidth { get => OptionsView.AutoWidth; set => OptionsView.AutoWidth = value; }
        public bool ColumnAutoHeight { get => OptionsView.ColumnHeaderAutoHeight == DefaultBoolean.True; set => OptionsView.ColumnHeaderAutoHeight = value ? DefaultBoolean.True : DefaultBoolean.False; }
        public bool DisplayHint { get => OptionsBehavior.ShowToolTips; set => OptionsBehavior.ShowToolTips = value; }
        public bool CustomDrawCell { get; set; }
        public bool CustomDrawBand { get; set; }
        public bool CustomDrawFooter { get; set; }
        public bool CustomFooter { get; set; }
        public bool HaveSumLine { get; set; }
        public bool IsCreateTotalRow { get; set; }
        public bool AutoUpdateTotalSummary { get; set; }
        public bool DisplayLevel { get; set; }
        public bool DisplayLevelColor { get; set; }
        public bool DisplayCode { get; set; }
        public bool LineWrap { get; set; }
        public int LevelIndent { get => TreeLevelWidth; set => TreeLevelWidth = value; }
        public bool LevelAutoIndent { get; set; }
        public int CellIndent { get; set; }
        public int LeftIndent { get; set; }
        public int ImageIndexLevel { get; set; }
        public System.Drawing.Color ColumnsBackColor { get => Appearance.HeaderPanel.BackColor; set => Appearance.HeaderPanel.BackColor = value; }
        public bool AllowHorzScrollBar { get => !OptionsView.AutoWidth; set => OptionsView.AutoWidth = !value; }
        public ControlResizeMethod ControlResizeMethod { get; set; }
        public LayoutView LayoutView { get; set; }

        // Sorting, sizing, expanding.
        public bool AllowSort { get => OptionsCustomization.AllowSort; set => OptionsCustomization.AllowSort = value; }
        public bool AllowResize { get => OptionsCustomization.AllowColumnResizing; set => OptionsCustomization.AllowColumnResizing = value; }
        public bool AllowResizeRow { get => OptionsBehavior.ResizeNodes; set => OptionsBehavior.ResizeNodes = value; }
        public bool DblClickExpand { get => OptionsBehavior.AllowExpandOnDblClick; set => OptionsBehavior.AllowExpandOnDblClick = value; }
        public bool DefaultExpanded { get; set; }
        public bool CustomExpand { get; set; }
        public bool MultiLevel { get; set; }
        public bool AllowSelect { get; set; }
        public bool IncrementalSearch { get; set; }
        public bool KeyNavigation { get; set; } = true;

        // Checking.
        public bool LeafCheckable { get; set; }
        public bool CheckChildren { get; set; }
        public bool CheckOnClick { get; set; }
        public bool LevelCheck { get; set; }
        public int CheckLevel { get; set; }
        public bool SwitchTreeCheckItemRecStatus { get; set; }

        // Clipboard, add, delete, drag.
        public bool AllowCopy { get; set; }
        public bool AllowCut { get; set; }
        public bool AllowPaste { get; set; }
        public bool EnableUndo { get; set; }
        public bool ImportEnabled { get; set; }
        public bool AllowDelete { get; set; }
        public bool DelKeyEnabled { get; set; }
        public bool DeleteConfirm { get; set; }
        public bool DeleteChildren { get; set; }
        public bool AllowAddNode { get; set; }
        public bool AllowAddChild { get; set; }
        public bool AllowInsert { get; set; }
        public bool AllowAutoAddNode { get; set; }
        public bool FocusNewNode { get; set; }
        public bool AllowDragNode { get; set; }
        public bool AllowMoveNode { get; set; }
        public bool AllowRefresh { get; set; } = true;
        public bool DisableRefresh { get => !AllowRefresh; set => AllowRefresh = !value; }
        public bool IncludeHidden { get; set; }
        public bool LazyLoading { get; set; }
        public bool LockUpdate { get; set; }
        public bool EnableRowFilterEvent { get; set; }
        public bool LayoutAutoSave { get; set; }
        public bool LayoutLoadOnInit { get; set; }

        // Data and links.
        public object Data { get; set; }
        public object db { get; set; }
        public DataTable DataTable { get; set; }
        public DataTable SourceTable { get; set; }
        public DataTable DisplayTable { get; set; }
        public DataView SourceView { get; set; }
        public object NodesDataSource { get; set; }
        public string DataTableName { get; set; }
        public string DataTextField { get; set; }
        public string DisplayFieldName { get; set; }
        public string DisplayMember { get; set; }
        public string DisplayTitle { get; set; }
        public string ExcelTitle { get; set; }
        public string GridId { get; set; }
        public object CustomColumns { get; set; }
        public IComparer CustomComparer { get; set; }
        public object EditingManager { get; set; }
        public object DisplayFormatter { get; set; }
        public object DisplayProvider { get; set; }
        public object NodeFormatter { get; set; }
        public TreeListColumn LevelColumn { get; set; }
        public TreeListColumn CustomProgresssBarColumn { get; set; }
        public ImageList NodeImages { get; set; }
        public ImageList IndicatorImages { get; set; }
        public ImageList DisplayStateImageList { get; set; }
        public Control LinkedView { get; set; }
        public Control LinkControl { get; set; }
        public TreeList LinkedTreeList { get; set; }
        public TreeList PostTreeList { get; set; }
        public Form ListFrm { get; set; }
        public TreeListExHelper ColumnExtAttrs => TreeListExUtils.FindOrCreate(this);

        // Callbacks the forms clear in their designers.
        public EventHandler DoAfterEdit { get; set; }
        public EventHandler DoBeforeEdit { get; set; }
        public EventHandler OnAfterEdit { get; set; }
        public EventHandler OnAfterEditNode { get; set; }
        public EventHandler LoadNodeChildren { get; set; }
        public EventHandler OnCellValueChanged { get; set; }
        public EventHandler OnCheckNode { get; set; }
        public EventHandler OnGetNodeEnable { get; set; }
        public EventHandler OnBrowserRefreshCompleted { get; set; }
        public EventHandler OnFormatNodeValue { get; set; }

        public event GetCustomNodeCellStyleEventHandler RowCellStyle { add => NodeCellStyle += value; remove => NodeCellStyle -= value; }
        public event GetCustomNodeCellStyleEventHandler GetCustomNodeCellStyle { add => NodeCellStyle += value; remove => NodeCellStyle -= value; }
    }
}
