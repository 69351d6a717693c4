using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using RaldaZa.QD2013.Model;
using DevExpress.Utils;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Controls;

using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Input;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.Utils.Text;
using DevExpress.XtraTab;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using DevExpress.Utils.Drawing;
using RaldaZa.QD2013.BillQuantity;

using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using RaldaZa.QD2013.QdViewShare.基础数据导航;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using System.Windows.Forms.VisualStyles;
using DevExpress.Spreadsheet;
using DevExpress.Data;
namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        /// <summary>
        /// Each helper takes its targets as object and casts them to the type it needs. A wrong
        /// type throws InvalidCastException, and a null target passes the cast but fails on the
        /// member access. NoInlining keeps every helper as its own call that the JIT will not fold
        /// into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationListName(object navigationForm, object listName)
        {
            ((RaldaZa.QD2013.QdViewShare.基础数据导航.Forms.IntelligentDataNavigationFrm)navigationForm).CurListName = (string)listName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitNavigationFrame(object navigationForm, object first, RaldaZa.QD2013.Model.XmElementType elementType, object second)
        {
            ((RaldaZa.QD2013.QdViewShare.基础数据导航.Forms.IntelligentDataNavigationFrm)navigationForm).Init((string)first, elementType, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlVisible(object control)
        {
            return ((System.Windows.Forms.Control)control).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }

        /// <summary>
        /// EditValue is assigned as given, and the editor raises its value-changed events on a
        /// change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEditValue(object edit, object value)
        {
            ((DevExpress.XtraEditors.BaseEdit)edit).EditValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LocateItemByKey(object navigationForm, System.Windows.Forms.Keys key)
        {
            ((RaldaZa.QD2013.QdViewShare.基础数据导航.Forms.IntelligentDataNavigationFrm)navigationForm).LocationItem(key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyNavigationValue(object navigationForm)
        {
            ((RaldaZa.QD2013.QdViewShare.基础数据导航.Forms.IntelligentDataNavigationFrm)navigationForm).SetValue();
        }

        /// <summary>
        /// Setting Cancel to true stops the wheel event's default scrolling in the control that
        /// raised it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMouseWheelCancel(object args, bool cancel)
        {
            ((RaldaZa.UIControl.MouseWheelEventArgs)args).Cancel = cancel;
        }

        /// <summary>
        /// Delta is signed: positive for rolling away from the user and negative toward. One wheel
        /// notch is usually 120, so a single notch down gives -120.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMouseWheelDelta(object args)
        {
            return ((System.Windows.Forms.MouseEventArgs)args).Delta;
        }

        /// <summary>
        /// The delta is passed through unchanged, so its sign decides the scroll direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScrollNavigationItem(object navigationForm, int delta)
        {
            ((RaldaZa.QD2013.QdViewShare.基础数据导航.Forms.IntelligentDataNavigationFrm)navigationForm).ScrollItem(delta);
        }

        /// <summary>
        /// Setting true stops the operation the event announced, for example a close or a
        /// validation step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCancelFlag(object args, bool cancel)
        {
            ((System.ComponentModel.CancelEventArgs)args).Cancel = cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateGlobalFontSize(int size)
        {
            RaldaZa.QD2013.QdViewShare.FontSizeSetting.UpdateSize(size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontFamily(object font)
        {
            return ((System.Drawing.Font)font).FontFamily;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFooterPanelAppearance(object appearances)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)appearances).FooterPanel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemFont(object item, object font)
        {
            ((System.Windows.Forms.ToolStripItem)item).Font = (System.Drawing.Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPageAppearance(object page)
        {
            return ((DevExpress.XtraTab.XtraTabPage)page).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageHeaderAppearance(object appearance)
        {
            return ((DevExpress.XtraTab.PageAppearance)appearance).Header;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyExpansionViewFontSize(object view, int size)
        {
            ((IBaseExpansionView)view).SetFontSize(size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPageImage(object page)
        {
            return ((DevExpress.XtraTab.XtraTabPage)page).Image;
        }

        /// <summary>
        /// GetExecutingAssembly returns the assembly that contains this form. Resource names given
        /// to OpenManifestResource must therefore be ones embedded in this assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrentAssembly()
        {
            return System.Reflection.Assembly.GetExecutingAssembly();
        }

        /// <summary>
        /// GetManifestResourceStream returns null when no resource has that exact, case-sensitive
        /// name. The caller owns the returned stream and must dispose it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenManifestResource(object assembly, object resourceName)
        {
            return ((System.Reflection.Assembly)assembly).GetManifestResourceStream((string)resourceName);
        }

        /// <summary>
        /// The page keeps a reference to the image, so the image must not be disposed while the
        /// page can still draw it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageImage(object page, object image)
        {
            ((DevExpress.XtraTab.XtraTabPage)page).Image = (System.Drawing.Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWorkspaceSelection(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Selection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementXmFilter(object selection)
        {
            return ((IElementSelection)selection).XmFilter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeViewAction(object view, object action)
        {
            return ((BaseExpansionView)view).InvokeAction((string)action);
        }

        /// <summary>
        /// This blocks until the user closes the box and must run on the UI thread. The returned
        /// value tells which button closed it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBox(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((System.Windows.Forms.ToolStripItem)item).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandEditState(object bandHelper, bool editing)
        {
            ((ElementListBandHelper)bandHelper).SetEditState(editing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExpansionEditState(object view, bool editing)
        {
            ((IBaseExpansionView)view).SetEditState(editing);
        }

        /// <summary>
        /// This returns a non-generic enumerator. The collection must not change while it is being
        /// walked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetArrangedElementEnumerator(object elements)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)elements).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsWorkspaceCatalogChanging(object workspace)
        {
            return ((IDocumentWorkspace)workspace).IsCatalogChanging();
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((System.Windows.Forms.Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetIsSpinUp(object args)
        {
            return ((DevExpress.XtraEditors.Controls.SpinEventArgs)args).IsSpinUp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RaiseTreeListMouseWheel(object treeList, bool value)
        {
            ((RaldaZa.UIControl.cxTreeList)treeList).RaiseMouseWheelCoreEvent(value);
        }

        /// <summary>
        /// Both this helper and ApplyDockLayoutReset call ForceResetDock on the view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetDockLayout(object view)
        {
            ((BaseExpansionView)view).ForceResetDock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyDockLayoutReset(object view)
        {
            ((BaseExpansionView)view).ForceResetDock();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetPressedKeyChar(object args)
        {
            return ((System.Windows.Forms.KeyPressEventArgs)args).KeyChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExecuteWorkspaceAction(object view, object action)
        {
            return ((BaseExpansionView)view).PerformAction((IWorkspaceAction)action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyCode(object args)
        {
            return ((System.Windows.Forms.KeyEventArgs)args).KeyCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlKeyDown(object args)
        {
            return ((System.Windows.Forms.KeyEventArgs)args).Control;
        }

        /// <summary>
        /// Handled set to true stops the control from applying its own default handling of the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyHandled(object args, bool handled)
        {
            ((System.Windows.Forms.KeyEventArgs)args).Handled = handled;
        }

        /// <summary>
        /// This reads the app-wide preference; SetEnterMovesNextColumn below applies a value to one
        /// tree list's navigation options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetEnterMovesNextRow()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.EnterMovesNextRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListNavigationOptions(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).OptionsNavigation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnterMovesNextColumn(object options, bool value)
        {
            ((DevExpress.XtraTreeList.TreeListOptionsNavigation)options).EnterMovesNextColumn = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeChecked(object node, bool value)
        {
            ((DevExpress.XtraTreeList.Nodes.TreeListNode)node).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeSelected(object node, bool value)
        {
            ((DevExpress.XtraTreeList.Nodes.TreeListNode)node).Selected = value;
        }

        /// <summary>
        /// NextVisibleNode skips collapsed and hidden nodes and is null after the last visible
        /// node, so loops using it must stop on null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextVisibleNode(object node)
        {
            return ((DevExpress.XtraTreeList.Nodes.TreeListNode)node).NextVisibleNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusedNode(object treeList, object node)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).FocusedNode = (DevExpress.XtraTreeList.Nodes.TreeListNode)node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeListColumns(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object columns, object name)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumnCollection)columns)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusedColumn(object treeList, object column)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).FocusedColumn = (DevExpress.XtraTreeList.Columns.TreeListColumn)column;
        }

        /// <summary>
        /// ShowEditor opens the editor for the tree list's focused node and column. Set those
        /// first, or the editor opens on whatever cell was focused before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OpenTreeListEditor(object treeList)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).ShowEditor();
        }

        /// <summary>
        /// Removing a handler that was never attached is a no-op. Removal only matches a delegate
        /// with the same target and method, so callers must pass an equal delegate to the one
        /// added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveKeyUpHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).KeyUp -= (System.Windows.Forms.KeyEventHandler)handler;
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice per KeyUp. Callers pair this with the
        /// removal above to keep a single subscription.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyUpHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).KeyUp += (System.Windows.Forms.KeyEventHandler)handler;
        }

        /// <summary>
        /// A hidden column reports a VisibleIndex of -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetColumnVisibleIndex(object column)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).VisibleIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVisibleColumns(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).VisibleColumns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetReadOnlyCount(object collection)
        {
            return ((System.Collections.ReadOnlyCollectionBase)collection).Count;
        }

        /// <summary>
        /// Valid indexes run from 0 to one less than the count returned by GetReadOnlyCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVisibleColumnItem(object columns, int index)
        {
            return ((DevExpress.XtraTreeList.ViewInfo.VisibleColumnsList)columns)[index];
        }

        /// <summary>
        /// This writes the app-wide flag only. The per-document copy is written separately through
        /// SetGcNoSyncAutoSumItem, and neither call changes the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNoSyncAutoSumItem(bool value)
        {
            RaldaZa.QD2013.QDCommon.AppSetting.NoSyncAutoSumItem = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentSettings(object document)
        {
            return ((RaldaZa.QD2013.Model.Document)document).Settings;
        }

        /// <summary>
        /// This writes into the given document's own settings object, not the app-wide setting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGcNoSyncAutoSumItem(object settings, bool value)
        {
            ((RaldaZa.QD2013.Model.GcSettings)settings).NoSyncAutoSumItem = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkElementCalced(object element, bool first, bool second)
        {
            ((RaldaZa.QD2013.Model.Element)element).SetCalced(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolTipSelectedControl(object args)
        {
            return ((DevExpress.Utils.ToolTipControllerEventArgsBase)args).SelectedControl;
        }

        /// <summary>
        /// The position is in the selected control's client coordinates, not screen coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Point GetToolTipMousePosition(object args)
        {
            return ((DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs)args).ControlMousePosition;
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string. For example "A", null, "B", "C"
        /// gives "ABC".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipInfo(object args, object info)
        {
            ((DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs)args).Info = (DevExpress.Utils.ToolTipControlInfo)info;
        }

        /// <summary>
        /// A static method cannot call base.Dispose, so this goes through the private instance
        /// wrapper below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeExpansionView(object view, bool disposing)
        {
            ((BillQuantityForm)view).DisposeBase(disposing);
        }

        /// <summary>
        /// This calls the base class Dispose directly, so any Dispose override in this form is not
        /// run by this path. Pass true when disposing from code and false from a finalizer.
        /// </summary>
        private void DisposeBase(bool disposing)
        {
            base.Dispose(disposing);
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return TypeLookup.TypeHandles.GetTypeHandle(token);
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Each SuspendLayout must be matched by a ResumeLayout. Calls nest, and layout runs again
        /// only when every suspend has been resumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// BeginInit must be matched by EndInit on the same component, or the component stays in
        /// its initializing state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// The body is the same as SuspendControlLayout and carries the same pairing rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendDesignLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// AddRange appends the items in array order after any existing items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((System.Windows.Forms.ToolStripItemCollection)items).AddRange((System.Windows.Forms.ToolStripItem[])newItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDropDownOpenedHandler(object dropDown, object handler)
        {
            ((System.Windows.Forms.ToolStripDropDown)dropDown).Opened += (System.EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object item, object name)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object item, System.Drawing.Size size)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item)
        {
            return ((System.Windows.Forms.ToolStripDropDownItem)item).DropDownItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// The associated control is given by name as a string, not by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterAssociatedControl(object splitter, object controlName)
        {
            ((RaldaZa.UIControl.cxSplitter)splitter).AssociatedControl = (string)controlName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLavenderColor()
        {
            return System.Drawing.Color.Lavender;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((System.Windows.Forms.Control)control).Cursor = (System.Windows.Forms.Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterHotZoneStyle(object splitter, RaldaZa.UIControl.cxSplitterHotZoneStyle style)
        {
            ((RaldaZa.UIControl.cxSplitter)splitter).HotZoneStyle = style;
        }

        /// <summary>
        /// MinSize is in pixels and limits how small the splitter lets its target control become.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterMinSize(object splitter, int minSize)
        {
            ((System.Windows.Forms.Splitter)splitter).MinSize = minSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterSizePercent(object splitter, int percent)
        {
            ((RaldaZa.UIControl.cxSplitter)splitter).SizePercent = percent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSplitterTabStop(object splitter, bool tabStop)
        {
            ((System.Windows.Forms.Splitter)splitter).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnCellAppearance(object column)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).AppearanceCell;
        }

        /// <summary>
        /// This is for appearances typed as AppearanceObjectEx, such as a column's AppearanceCell.
        /// Plain AppearanceObject instances go through GetAppearanceOptions instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptionsEx(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObjectEx)appearance).Options;
        }

        /// <summary>
        /// DevExpress applies an appearance's TextOptions (trimming, alignment, word wrap) only
        /// while UseTextOptions is true. Set it before the text option setters below, or their
        /// values have no visible effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object options, bool value)
        {
            ((DevExpress.Utils.AppearanceOptions)options).UseTextOptions = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceTextOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).TextOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextTrimming(object textOptions, DevExpress.Utils.Trimming trimming)
        {
            ((DevExpress.Utils.TextOptions)textOptions).Trimming = trimming;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextHorizontalAlignment(object textOptions, DevExpress.Utils.HorzAlignment alignment)
        {
            ((DevExpress.Utils.TextOptions)textOptions).HAlignment = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextWordWrap(object textOptions, DevExpress.Utils.WordWrap wordWrap)
        {
            ((DevExpress.Utils.TextOptions)textOptions).WordWrap = wordWrap;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCaption(object column, object caption)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Caption = (string)caption;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnFieldName(object column, object fieldName)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).FieldName = (string)fieldName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object name)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Name = (string)name;
        }

        /// <summary>
        /// This takes the column's options object, not the column itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAllowSort(object options, bool allowSort)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListOptionsColumn)options).AllowSort = allowSort;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnWidth(object column, int width)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisible(object column, bool visible)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).Visible = visible;
        }

        /// <summary>
        /// Setting a VisibleIndex of -1 hides the column, and setting a non-negative index shows it
        /// at that position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnVisibleIndex(object column, int visibleIndex)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).VisibleIndex = visibleIndex;
        }
    }
}
