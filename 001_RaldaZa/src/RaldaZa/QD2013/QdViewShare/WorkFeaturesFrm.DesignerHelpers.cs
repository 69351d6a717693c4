namespace RaldaZa.QD2013.QdViewShare
{
    public partial class WorkFeaturesFrm : BaseGclExpansionView
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((global::System.Windows.Forms.Control)target).Name = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object target, global::System.Drawing.Size value)
        {
            ((global::System.Windows.Forms.Control)target).Size = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value)
        {
            ((global::System.Windows.Forms.Control)target).TabIndex = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value)
        {
            ((global::System.Windows.Forms.Control)target).AutoSize = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetControlTextColor()
        {
            return global::System.Drawing.SystemColors.ControlText;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object target, global::System.Drawing.Color value)
        {
            ((global::System.Windows.Forms.Control)target).ForeColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value)
        {
            ((global::System.Windows.Forms.Control)target).Text = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object target, bool value)
        {
            ((global::System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object target, bool value)
        {
            ((global::System.Windows.Forms.RadioButton)target).TabStop = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object target, global::System.Drawing.ContentAlignment value)
        {
            ((global::System.Windows.Forms.Label)target).TextAlign = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object target, global::System.Drawing.Size value)
        {
            ((global::System.Windows.Forms.Control)target).MinimumSize = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeAllowAutoBestFitRows(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).AllowAutoBestFitRows = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeAllowCustomDrawColumnHeader(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).AllowCustomDrawColumnHeader = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeAllowCustomDrawIndicatorImage(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).AllowCustomDrawIndicatorImage = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeAllowCustomDrawIndicatorText(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).AllowCustomDrawIndicatorText = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEmptyAppearance(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)target).Empty;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object target)
        {
            return ((global::DevExpress.Utils.AppearanceObject)target).Options;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object target, bool value)
        {
            ((global::DevExpress.Utils.AppearanceOptions)target).UseFont = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEvenRowAppearance(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)target).EvenRow;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetBisqueColor()
        {
            return global::System.Drawing.Color.Bisque;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object target, global::System.Drawing.Color value)
        {
            ((global::DevExpress.Utils.AppearanceObject)target).BackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object target, bool value)
        {
            ((global::DevExpress.Utils.AppearanceOptions)target).UseBackColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHorzLineAppearance(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)target).HorzLine;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Drawing.Color GetSilverColor()
        {
            return global::System.Drawing.Color.Silver;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVertLineAppearance(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeListAppearanceCollection)target).VertLine;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandPanelRowHeight(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.TreeList)target).BandPanelRowHeight = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeBands(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).Bands;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBandRange(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListBandCollection)target).AddRange((global::DevExpress.XtraTreeList.Columns.TreeListBand[])value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeCellState(object target, global::RaldaZa.UIControl.TreeCellState value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).CellState = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeChangeEditStateOnColHeaderClick(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).ChangeEditStateOnColHeaderClick = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeColumns(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).Columns;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumnCollection)target).AddRange((global::DevExpress.XtraTreeList.Columns.TreeListColumn[])value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return global::System.Windows.Forms.Cursors.Default;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object target, object value)
        {
            ((global::System.Windows.Forms.Control)target).Cursor = (global::System.Windows.Forms.Cursor)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeCustomColorDictionary(object target, object value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).CustomColorDictionary = (global::RaldaZa.UIControl.cxVirtualColorDictionary)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeCustomCursorOfColumnButton(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).CustomCursorOfColumnButton = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeCustomCursorOfRowIndicator(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).CustomCursorOfRowIndicator = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeCustomDrawTreeLine(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).CustomDrawTreeLine = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeCustomNodeIndicator(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).CustomNodeIndicator = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeDataSourcePlus(object target, object value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).DataSourcePlus = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeDecimalsColumns(object target, object value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).DecimalsColumns = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeFixedColCaption(object target, object value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).FixedColCaption = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeFixedNodeCellLine(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).FixedNodeCellLine = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeHideButtonWhenEmptyItems(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).HideButtonWhenEmptyItems = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeIndicatorWidth(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.TreeList)target).IndicatorWidth = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeKeepAutoControlColumnVisible(object target, bool value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).KeepAutoControlColumnVisible = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeLayoutName(object target, object value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).LayoutName = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeLookAndFeel(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).LookAndFeel;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLookAndFeelSkinName(object target, object value)
        {
            ((global::DevExpress.LookAndFeel.UserLookAndFeel)target).SkinName = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object target, bool value)
        {
            ((global::DevExpress.LookAndFeel.UserLookAndFeel)target).UseDefaultLookAndFeel = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginTreeUnboundLoad(object target)
        {
            ((global::DevExpress.XtraTreeList.TreeList)target).BeginUnboundLoad();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AppendTreeNode(object target, object nodeData, int parentNodeId)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).AppendNode(nodeData, parentNodeId);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndTreeUnboundLoad(object target)
        {
            ((global::DevExpress.XtraTreeList.TreeList)target).EndUnboundLoad();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeOnCustomDoubleClick(object target, object value)
        {
            ((global::RaldaZa.UIControl.cxTreeList)target).OnCustomDoubleClick = (global::System.EventHandler)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeOptionsBehavior(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).OptionsBehavior;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowExpandOnDblClick(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsBehavior)target).AllowExpandOnDblClick = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEditorShowMode(object target, global::DevExpress.XtraTreeList.TreeListEditorShowMode value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsBehavior)target).EditorShowMode = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetResizeNodes(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsBehavior)target).ResizeNodes = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeOptionsCustomization(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).OptionsCustomization;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowBandMoving(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsCustomization)target).AllowBandMoving = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnMoving(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsCustomization)target).AllowColumnMoving = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeOptionsMenu(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).OptionsMenu;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsMenu)target).EnableColumnMenu = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeOptionsSelection(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).OptionsSelection;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsSelection)target).EnableAppearanceFocusedCell = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKeepSelectedOnClick(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsSelection)target).KeepSelectedOnClick = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsSelection)target).MultiSelect = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseIndicatorForSelection(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsSelection)target).UseIndicatorForSelection = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeOptionsView(object target)
        {
            return ((global::DevExpress.XtraTreeList.TreeList)target).OptionsView;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsView)target).AutoWidth = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowColumns(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsView)target).ShowColumns = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsView)target).ShowFirstLines = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowRoot(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.TreeListOptionsView)target).ShowRoot = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object target)
        {
            return ((global::DevExpress.XtraEditors.Container.EditorContainer)target).RepositoryItems;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItemRange(object target, object value)
        {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItemCollection)target).AddRange((global::DevExpress.XtraEditors.Repository.RepositoryItem[])value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeRowHeight(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.TreeList)target).RowHeight = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTreeShowButtonMode(object target, global::DevExpress.XtraTreeList.ShowButtonModeEnum value)
        {
            ((global::DevExpress.XtraTreeList.TreeList)target).ShowButtonMode = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlKeyDown(object target, object value)
        {
            ((global::System.Windows.Forms.Control)target).KeyDown += (global::System.Windows.Forms.KeyEventHandler)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandAppearanceHeader(object target)
        {
            return ((global::DevExpress.XtraTreeList.Columns.TreeListBand)target).AppearanceHeader;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object target, bool value)
        {
            ((global::DevExpress.Utils.AppearanceOptions)target).UseTextOptions = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppearanceTextOptions(object target)
        {
            return ((global::DevExpress.Utils.AppearanceObject)target).TextOptions;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object target, global::DevExpress.Utils.HorzAlignment value)
        {
            ((global::DevExpress.Utils.TextOptions)target).HAlignment = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListBand)target).Caption = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object target)
        {
            return ((global::DevExpress.XtraTreeList.Columns.TreeListBand)target).Columns;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddBandColumn(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListBandColumnCollection)target).Add((global::DevExpress.XtraTreeList.Columns.TreeListColumn)value);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandMinWidth(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListBand)target).MinWidth = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandName(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListBand)target).Name = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBandWidth(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListBand)target).Width = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object target)
        {
            return ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).AppearanceHeader;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).Caption = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).ColumnEdit = (global::DevExpress.XtraEditors.Repository.RepositoryItem)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).FieldName = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnMinWidth(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).MinWidth = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object target, object value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).Name = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnOptions(object target)
        {
            return ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).OptionsColumn;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowMove(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)target).AllowMove = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowSort(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)target).AllowSort = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object target, bool value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).Visible = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).VisibleIndex = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object target, int value)
        {
            ((global::DevExpress.XtraTreeList.Columns.TreeListColumn)target).Width = value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object target, object value)
        {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItem)target).Name = (string)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComboBoxAutoComplete(object target, bool value)
        {
            ((global::DevExpress.XtraEditors.Repository.RepositoryItemComboBox)target).AutoComplete = value;
        }
    }
}
