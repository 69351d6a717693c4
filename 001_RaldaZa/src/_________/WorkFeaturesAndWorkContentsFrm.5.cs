/*
 * Provides flat static helpers that configure the form's Windows Forms controls and its DevExpress
 * tree list. Each helper takes its targets as object, casts them to a concrete control,
 * appearance, options or collection type, then reads one member or assigns one property. Getters
 * such as GetBands, GetOptionsView or GetAppearanceOptions hand back a property's object, which a
 * caller then passes into a matching setter, so configuration runs getter first, setter second.
 * The helpers keep no state of their own. A wrong argument type fails at the cast with
 * InvalidCastException, and every helper is marked NoInlining so the runtime keeps it as a
 * separate call.
 */
using RaldaZa.QD2013;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace 工作特征和工作内容
{
    /// <summary>  
    /// 工作特征和工作内容
    /// </summary>
    public partial class WorkFeaturesAndWorkContentsFrm : BaseGclExpansionView
    {
        /// <summary>
        /// Returns the control's child collection as object; AddControl expects exactly this value
        /// and casts it back to Control.ControlCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adds child to a collection from GetControls; if either argument has the wrong type, a
        /// cast throws InvalidCastException before anything is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object child)
        {
            ((Control.ControlCollection)controls).Add((Control)child);
        }

        /// <summary>
        /// DockStyle is an enum passed by value, so only the target needs a cast here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// Point and Size are structs passed by value, so later changes to the caller's copy never
        /// reach the control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// The name cast is a reference cast: a null name passes through as null, while any
        /// non-string object throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// TabIndex orders keyboard focus among siblings under the same parent, so the number only
        /// matters relative to the other children added through AddControl.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// Returns SystemColors.ControlText, which follows the user's Windows colour scheme, unlike
        /// the fixed colours from GetBisqueColor and GetSilverColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        /// <summary>
        /// Any Color is accepted, including the theme colour from GetControlTextColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// The same string cast rule as SetName applies: null is passed on, and a non-string
        /// throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Casts to ButtonBase, so Button, CheckBox and RadioButton all qualify; a Label or other
        /// non-button control throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// TabStop exists on every Control, but this helper casts to RadioButton, so it accepts
        /// only radio buttons and their subclasses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        /// <summary>
        /// Only a Label or a subclass passes the cast; the ContentAlignment enum value is assigned
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).TextAlign = alignment;
        }

        /// <summary>
        /// MinimumSize takes a Size struct by value, like SetSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object control, Size size)
        {
            ((Control)control).MinimumSize = size;
        }

        /// <summary>
        /// This and the next three helpers cast to cxTreeList, not DevExpress TreeList, so the
        /// target must be a cxTreeList or derive from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowAutoBestFitRows(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowAutoBestFitRows = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawColumnHeader(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowCustomDrawColumnHeader = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorImage(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowCustomDrawIndicatorImage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorText(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).AllowCustomDrawIndicatorText = value;
        }

        /// <summary>
        /// Returns the Empty entry of a TreeListAppearanceCollection, the appearance for the tree
        /// list's empty area; pass it to GetAppearanceOptions or SetAppearanceBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmptyAppearance(object appearances)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)appearances).Empty;
        }

        /// <summary>
        /// Returns an appearance's Options object; SetUseFont, SetUseBackColor and
        /// SetUseTextOptions all cast their first argument to AppearanceOptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).Options;
        }

        /// <summary>
        /// Takes an options object from GetAppearanceOptions, not the appearance itself; passing
        /// the appearance fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseFont = value;
        }

        /// <summary>
        /// Returns the EvenRow appearance, which the colour and options helpers below accept like
        /// any other AppearanceObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEvenRowAppearance(object appearances)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)appearances).EvenRow;
        }

        /// <summary>
        /// A fixed named colour, independent of the system theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBisqueColor()
        {
            return Color.Bisque;
        }

        /// <summary>
        /// Sets the background colour on any AppearanceObject, such as one from GetEmptyAppearance,
        /// GetEvenRowAppearance, GetHorzLineAppearance or GetVertLineAppearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAppearanceBackColor(object appearance, Color color)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).BackColor = color;
        }

        /// <summary>
        /// Like SetUseFont, it takes the options object, not the appearance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseBackColor = value;
        }

        /// <summary>
        /// Returns the appearance used for horizontal grid lines; its BackColor is set through
        /// SetAppearanceBackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHorzLineAppearance(object appearances)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)appearances).HorzLine;
        }

        /// <summary>
        /// A fixed named colour, like GetBisqueColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetSilverColor()
        {
            return Color.Silver;
        }

        /// <summary>
        /// Counterpart of GetHorzLineAppearance for vertical grid lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVertLineAppearance(object appearances)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)appearances).VertLine;
        }

        /// <summary>
        /// Casts to the base DevExpress TreeList, so a plain TreeList is accepted here as well as a
        /// cxTreeList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandPanelRowHeight(object treeList, int height)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).BandPanelRowHeight = height;
        }

        /// <summary>
        /// Returns the tree list's band collection; AddBandRange casts it back to
        /// TreeListBandCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBands(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).Bands;
        }

        /// <summary>
        /// items must be an array whose runtime type is TreeListBand[] or, by array covariance, an
        /// array of a derived band type; a List or a single band throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandRange(object bands, object items)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBandCollection)bands).AddRange((DevExpress.XtraTreeList.Columns.TreeListBand[])items);
        }

        /// <summary>
        /// TreeCellState comes from RaldaZa.UIControl and is assigned unchanged to the cxTreeList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellState(object treeList, RaldaZa.UIControl.TreeCellState state)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CellState = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChangeEditStateOnColHeaderClick(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).ChangeEditStateOnColHeaderClick = value;
        }

        /// <summary>
        /// Returns the column collection that AddColumnRange casts to TreeListColumnCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeColumns(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).Columns;
        }

        /// <summary>
        /// The same array rule as AddBandRange applies: items must be a TreeListColumn[] at
        /// runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnRange(object columns, object items)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumnCollection)columns).AddRange((DevExpress.XtraTreeList.Columns.TreeListColumn[])items);
        }

        /// <summary>
        /// Returns the shared default cursor object, typed as object so it can be passed straight
        /// to SetCursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        /// <summary>
        /// The cursor must be a Cursor; null passes the cast and is assigned as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// The dictionary must be a cxVirtualColorDictionary; null passes the cast unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomColorDictionary(object treeList, object dictionary)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomColorDictionary = (RaldaZa.UIControl.cxVirtualColorDictionary)dictionary;
        }

        /// <summary>
        /// This and the next helpers up to SetCustomNodeIndicator set cxTreeList flags, so the
        /// target must be a cxTreeList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfColumnButton(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomCursorOfColumnButton = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomCursorOfRowIndicator(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomCursorOfRowIndicator = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomDrawTreeLine(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomDrawTreeLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomNodeIndicator(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).CustomNodeIndicator = value;
        }

        /// <summary>
        /// Unlike most setters, the value is passed as object with no cast, so any object, null
        /// included, reaches DataSourcePlus unchecked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDataSourcePlus(object treeList, object dataSource)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).DataSourcePlus = dataSource;
        }

        /// <summary>
        /// The column list is given as one string, cast like the other string setters, so null
        /// passes and a non-string throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDecimalsColumns(object treeList, object columns)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).DecimalsColumns = (string)columns;
        }

        /// <summary>
        /// Caption text is cast to string before assignment to FixedColCaption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedColCaption(object treeList, object caption)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).FixedColCaption = (string)caption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFixedNodeCellLine(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).FixedNodeCellLine = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideButtonWhenEmptyItems(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).HideButtonWhenEmptyItems = value;
        }

        /// <summary>
        /// Casts to the base TreeList, unlike its cxTreeList neighbours, so any DevExpress tree
        /// list is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIndicatorWidth(object treeList, int width)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).IndicatorWidth = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepAutoControlColumnVisible(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).KeepAutoControlColumnVisible = value;
        }

        /// <summary>
        /// The layout name is cast to string; null passes through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLayoutName(object treeList, object layoutName)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).LayoutName = (string)layoutName;
        }

        /// <summary>
        /// Returns the tree list's UserLookAndFeel, which SetSkinName and SetUseDefaultLookAndFeel
        /// both cast back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLookAndFeel(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).LookAndFeel;
        }

        /// <summary>
        /// Takes the look-and-feel object from GetLookAndFeel, not the tree list itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSkinName(object lookAndFeel, object skinName)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).SkinName = (string)skinName;
        }

        /// <summary>
        /// When UseDefaultLookAndFeel is true the control follows the application-wide look and
        /// feel, so a skin name set through SetSkinName takes effect only when this is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((DevExpress.LookAndFeel.UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// Opens a batch of unbound node loading; it must be matched by EndUnboundLoad after the
        /// AppendNode calls so the tree list leaves its loading state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginUnboundLoad(object treeList)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).BeginUnboundLoad();
        }

        /// <summary>
        /// Appends a node with nodeData as its cell values under the node whose Id is parentNodeId,
        /// and returns the new node as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendNode(object treeList, object nodeData, int parentNodeId)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).AppendNode(nodeData, parentNodeId);
        }

        /// <summary>
        /// Closes the batch opened by BeginUnboundLoad; call it once, after the last AppendNode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndUnboundLoad(object treeList)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).EndUnboundLoad();
        }

        /// <summary>
        /// Assigns the handler rather than subscribing with +=, unlike AddKeyDownHandler; the value
        /// must be an EventHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOnCustomDoubleClick(object treeList, object handler)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).OnCustomDoubleClick = (EventHandler)handler;
        }

        /// <summary>
        /// Returns the behaviour options object that the next three setters cast to
        /// TreeListOptionsBehavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsBehavior(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsBehavior;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowExpandOnDblClick(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)options).AllowExpandOnDblClick = value;
        }

        /// <summary>
        /// EditorShowMode is a DevExpress enum that sets when a cell editor opens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditorShowMode(object options, DevExpress.XtraTreeList.TreeListEditorShowMode mode)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)options).EditorShowMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetResizeNodes(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsBehavior)options).ResizeNodes = value;
        }

        /// <summary>
        /// Returns the customization options used by SetAllowBandMoving and SetAllowColumnMoving.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsCustomization(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsCustomization;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowBandMoving(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsCustomization)options).AllowBandMoving = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowColumnMoving(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsCustomization)options).AllowColumnMoving = value;
        }

        /// <summary>
        /// Returns the menu options used by SetEnableColumnMenu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsMenu(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableColumnMenu(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsMenu)options).EnableColumnMenu = value;
        }

        /// <summary>
        /// Returns the selection options that the next four setters cast to
        /// TreeListOptionsSelection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsSelection(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsSelection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnableAppearanceFocusedCell(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)options).EnableAppearanceFocusedCell = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeepSelectedOnClick(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)options).KeepSelectedOnClick = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)options).MultiSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseIndicatorForSelection(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsSelection)options).UseIndicatorForSelection = value;
        }

        /// <summary>
        /// Returns the view options that the next four setters cast to TreeListOptionsView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsView(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoWidth(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)options).AutoWidth = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowColumns(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)options).ShowColumns = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowFirstLines(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)options).ShowFirstLines = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowRoot(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsView)options).ShowRoot = value;
        }

        /// <summary>
        /// Accepts any DevExpress EditorContainer, a tree list included, and returns its repository
        /// item collection for AddRepositoryItemRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryItems(object container)
        {
            return ((DevExpress.XtraEditors.Container.EditorContainer)container).RepositoryItems;
        }

        /// <summary>
        /// items must be a RepositoryItem[] at runtime; the repository items added here can then be
        /// attached to columns through SetColumnEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRepositoryItemRange(object repositoryItems, object items)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItemCollection)repositoryItems).AddRange((DevExpress.XtraEditors.Repository.RepositoryItem[])items);
        }

        /// <summary>
        /// Sets the row height on the base TreeList, so any DevExpress tree list is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object treeList, int height)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).RowHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowButtonMode(object treeList, DevExpress.XtraTreeList.ShowButtonModeEnum mode)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).ShowButtonMode = mode;
        }

        /// <summary>
        /// Subscribes with +=, so calling it twice with the same handler attaches it twice and it
        /// runs twice for each key press.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        /// <summary>
        /// Returns a band's header appearance; use GetAppearanceOptions and GetTextOptions on it to
        /// set header text alignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandAppearanceHeader(object band)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListBand)band).AppearanceHeader;
        }

        /// <summary>
        /// Sets UseTextOptions on the options object from GetAppearanceOptions, not on the
        /// TextOptions object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseTextOptions = value;
        }

        /// <summary>
        /// Returns the TextOptions object of an appearance, which SetHAlignment expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).TextOptions;
        }

        /// <summary>
        /// HorzAlignment is a DevExpress enum value assigned unchanged to the text options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHAlignment(object textOptions, DevExpress.Utils.HorzAlignment alignment)
        {
            ((DevExpress.Utils.TextOptions)textOptions).HAlignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandCaption(object band, object caption)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)band).Caption = (string)caption;
        }

        /// <summary>
        /// Returns the band's own column collection, cast to TreeListBandColumnCollection by
        /// AddBandColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandColumns(object band)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListBand)band).Columns;
        }

        /// <summary>
        /// Adds one column to a band; the column must be a TreeListColumn, and the collection must
        /// come from GetBandColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBandColumn(object bandColumns, object column)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBandColumnCollection)bandColumns).Add((DevExpress.XtraTreeList.Columns.TreeListColumn)column);
        }

        /// <summary>
        /// Band width values are passed as int and assigned unchanged to MinWidth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandMinWidth(object band, int width)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)band).MinWidth = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandName(object band, object name)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)band).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandWidth(object band, int width)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)band).Width = width;
        }

        /// <summary>
        /// Column counterpart of GetBandAppearanceHeader, returning the column header's
        /// AppearanceObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnAppearanceHeader(object column)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).AppearanceHeader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object column, object caption)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Caption = (string)caption;
        }

        /// <summary>
        /// The editor must be a RepositoryItem or a subclass; null passes the cast and is assigned
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEdit(object column, object repositoryItem)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).ColumnEdit = (DevExpress.XtraEditors.Repository.RepositoryItem)repositoryItem;
        }

        /// <summary>
        /// FieldName is cast to string like the other text setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFieldName(object column, object fieldName)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).FieldName = (string)fieldName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnMinWidth(object column, int width)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).MinWidth = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Name = (string)name;
        }

        /// <summary>
        /// Returns the per-column options object that SetAllowMove and SetAllowSort cast to
        /// TreeListOptionsColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOptionsColumn(object column)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).OptionsColumn;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowMove(object options, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)options).AllowMove = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowSort(object options, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)options).AllowSort = value;
        }

        /// <summary>
        /// Visible is set on the column itself, not on the options object from GetOptionsColumn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object column, bool value)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Visible = value;
        }
    }
}
