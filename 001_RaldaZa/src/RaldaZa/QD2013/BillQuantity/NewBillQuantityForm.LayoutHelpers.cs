using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon.枚举;

// ReSharper disable CheckNamespace

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        /// <summary>
        /// 设置工程类型
        /// </summary>
        /// <param name="xmList">工程项</param>
        private void ReloadWithSelectedMode(RaldaZa.QD2013.Model.XmList xmList)
        {
            // The mode is passed as the combo box's displayed text, not its index, so the item
            // texts must match the mode names that UpdateXmListZjfs accepts.
            UpdateXmListZjfs(xmList, GetToolStripItemText(ModeComboBox));
        }

        #region 辅助方法

        /// <summary>
        /// The helpers below take object and cast inside, so an argument of the wrong type throws
        /// InvalidCastException. A null argument passes the cast and fails at the first member
        /// access.
        /// </summary>
        /// <summary>按计价方式名设置清单各项的组价方式（记入备忘）</summary>
        internal static void UpdateXmListZjfs(object xmList, object mode)
        {
            XmZjfs zjfs = XmZjfsUitls.ParseString((string)mode);
            ((XmList)xmList).ForEachElements<XmItem>(x =>
            {
                MementoMonitorVistor.Notify(() => x.GenerateMemento(MementoKind.ChangedPropValue));
                x.ZJFS = zjfs;
            });
        }

        internal static object GetControls(object control)
        {
            // Returns the live collection, so any change to it changes the control's children at
            // once.
            return ((System.Windows.Forms.Control)control).Controls;
        }

        internal static object GetTreeCaption(object treeList)
        {
            return ((cxTreeList)treeList).LayoutName;
        }

        /// <summary>
        /// A null reference counts as empty. Any non-string argument throws instead of returning
        /// false.
        /// </summary>
        internal static bool IsEmptyText(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static object GetApplicationStartupPath()
        {
            // The path has no trailing separator, so concatenating a file name onto it needs one
            // in between.
            return Application.StartupPath;
        }

        internal static object ConcatStrings(object first, object second)
        {
            // string.Concat treats null as empty, so ("a", null) gives "a" rather than throwing.
            return string.Concat((string)first, (string)second);
        }

        internal static string CombinePaths(object first, object second, object third)
        {
            // Path.Combine throws on a null part. If the second or third part is rooted,
            // everything before it is dropped.
            return System.IO.Path.Combine((string)first, (string)second, (string)third);
        }

        internal static void RunTreeListLayoutDesigner(object treeList, object layoutName)
        {
            CxTreeListUtils.RunLayoutDesigner((cxTreeList)treeList, (string)layoutName);
        }

        internal static void SaveTreeListLayout(object treeList)
        {
            CxTreeListUtils.SaveLayout((cxTreeList)treeList);
        }

        internal static void ShowExpansionLayoutDesigner(object view)
        {
            ((IBaseExpansionView)view).ShowGridLayoutDesigner();
        }

        internal static object GetFbFxOptions()
        {
            return AppConfigHelper.FbFxOptions;
        }

        internal static object GetDefaultCalcMode(object options)
        {
            return ((FbFxOptions)options).DefZjFs;
        }

        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ToolStripComboBox)comboBox).DropDownStyle = style;
        }

        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ToolStripComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void InitExpansionView(object view, object workspace)
        {
            ((BaseExpansionView)view).Init((IDocumentWorkspace)workspace);
        }

        internal static object GetRegionName()
        {
            return AppSetting.CurProvince;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison. Two nulls are equal, and null never equals an empty
        /// string.
        /// </summary>
        internal static bool IsStringEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void SetBandVisible(object band, bool visible)
        {
            ((TreeListBand)band).Visible = visible;
        }

        internal static void ApplyTreeListKey(object treeList, object layoutName)
        {
            ((cxTreeList)treeList).LayoutName = (string)layoutName;
        }

        internal static void LoadTreeListLayout(object treeList)
        {
            CxTreeListUtils.RestoreLayout((cxTreeList)treeList);
        }

        internal static string[] GetRationNames()
        {
            return QdDataCenter.GetRationLibraryNames();
        }

        internal static bool MoveNextItem(object enumerator)
        {
            // Returns false once the end is reached. The caller disposes the enumerator afterwards
            // through DisposeObject.
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ToolStripComboBox)comboBox).Items;
        }

        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        internal static int AddComboItem(object items, object item)
        {
            // Returns the index of the new item. Adding the same object twice gives two entries.
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        internal static bool IsMatchingText(object text, object value)
        {
            // Ordinal and case-sensitive. A null value throws ArgumentNullException, and an empty
            // value always returns true.
            return ((string)text).Contains((string)value);
        }

        /// <summary>
        /// Fires SelectedIndexChanged when the index changes, so a handler attached through
        /// AddSelectedIndexChangedHandler runs here too.
        /// </summary>
        internal static void SetSelectedComboItem(object comboBox, object item)
        {
            ((ToolStripComboBox)comboBox).SelectedItem = item;
        }

        internal static void UpdateViewActions(object view)
        {
            ((BaseExpansionView)view).UpdateActions();
        }

        internal static void AddCatalogChangedHandler(object workspace, object handler)
        {
            ((IDocumentWorkspace)workspace).ActiveCatalogChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Removes one subscription of this handler and does nothing if it was never added. A
        /// handler added twice stays subscribed once.
        /// </summary>
        internal static void RemoveClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click -= (EventHandler)handler;
        }

        internal static object GetHostedControl(object host)
        {
            return ((ToolStripControlHost)host).Control;
        }

        internal static bool GetDefaultCheckedState()
        {
            return AppSetting.NoSyncAutoSumItem;
        }

        internal static void SetCheckedState(object checkBox, bool isChecked)
        {
            ((CheckBox)checkBox).Checked = isChecked;
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static bool IsAdvancedMode()
        {
            return AppSetting.IsNeiMengGu();
        }

        internal static void SetItemVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        internal static void ReleaseNavigationForm(object form)
        {
            ((Form)form).Close();
        }

        internal static void RefreshViewData(object view)
        {
            ((BaseExpansionView)view).RefreshData();
        }

        internal static object GetListOwner(object qlist)
        {
            return ((IQList)qlist).GetOwner();
        }

        internal static object GetWorkspace(object view)
        {
            return ((BaseExpansionView)view).Workspace;
        }

        internal static object GetItemNavigator(object workspace)
        {
            return ((IDocumentWorkspace)workspace).ActiveCatalog;
        }

        internal static void SelectXmItem(object catalog, object item)
        {
            ((GcCatalog)catalog).CurItem = (XmItem)item;
        }

        internal static object GetTabPages(object tabControl)
        {
            return ((XtraTabControl)tabControl).TabPages;
        }

        internal static object GetControlTag(object control)
        {
            return ((System.Windows.Forms.Control)control).Tag;
        }

        internal static void SetSelectedTabPage(object tabControl, object page)
        {
            ((XtraTabControl)tabControl).SelectedTabPage = (XtraTabPage)page;
        }

        internal static void GoToFocusList(object view, object qlist)
        {
            ((BaseExpansionView)view).GoTofocus((IQList)qlist);
        }

        internal static void GoToFocusElement(object view, object element)
        {
            ((BaseExpansionView)view).GoTofocus((RaldaZa.QD2013.Model.Element)element);
        }

        internal static string GetBoundRationName()
        {
            return AppSetting.CurRation;
        }

        internal static void NotifyViewState(object view, ViewNotifyState state)
        {
            ((IBaseExpansionView)view).Notify(state);
        }

        internal static object GetTabPageAt(object pages, int index)
        {
            // The index must lie within the page count. The page is returned whether or not it is
            // visible.
            return ((XtraTabPageCollection)pages)[index];
        }

        internal static int GetCollectionCount(object collection)
        {
            // Works only for collections derived from CollectionBase. Any other collection type
            // throws InvalidCastException.
            return ((CollectionBase)collection).Count;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static object GetNodeTag(object node)
        {
            // The tag may be null or a non-XmItem. The Is*Item helpers below cast it to XmItem, so
            // check it before passing it on.
            return ((TreeListNode)node).Tag;
        }

#if SECOND_COPY
        internal static bool IsTfItem(object item)
        {
            return ((XmItem)item).IsTfDe;
        }
#endif

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

#if SECOND_COPY
        internal static bool IsZcItem(object item)
        {
            return ((XmItem)item).IsZcDe;
        }
#endif

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

#if SECOND_COPY
        internal static bool IsZcYsItem(object item)
        {
            return ((XmItem)item).IsZcYsDe;
        }
#endif

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static ShType GetItemType(object item)
        {
            return ((XmItem)item).Type;
        }

        internal static Color GetDarkGrayColor()
        {
            return Color.DarkGray;
        }

        internal static Color GetDarkRedColor()
        {
            return Color.DarkRed;
        }

        internal static Color CreateColorFromArgb(int red, int green, int blue)
        {
            // Alpha is always 255 despite the name. Each component must lie between 0 and 255, or
            // ArgumentException is thrown.
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetControlParent(object control, object parent)
        {
            ((System.Windows.Forms.Control)control).Parent = (System.Windows.Forms.Control)parent;
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = dock;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((System.Windows.Forms.Control)control).Visible = visible;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }

        internal static object GetAppearancePage(object tabControl)
        {
            return ((XtraTabControl)tabControl).AppearancePage;
        }

        internal static object GetPageClientAppearance(object appearance)
        {
            return ((PageAppearance)appearance).PageClient;
        }

        internal static void SetAppearanceBackColor(object appearance, Color color)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).BackColor = color;
        }

        internal static object GetHeaderActiveAppearance(object appearance)
        {
            return ((PageAppearance)appearance).HeaderActive;
        }

        internal static void SetAppearanceForeColor(object appearance, Color color)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).ForeColor = color;
        }

        internal static object GetAppearanceFont(object appearance)
        {
            return ((DevExpress.Utils.AppearanceObject)appearance).Font;
        }

        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).Font = (Font)font;
        }

        internal static void AddMouseUpHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseUp += (MouseEventHandler)handler;
        }

        internal static void AddSelectedPageChangedHandler(object tabControl, object handler)
        {
            ((XtraTabControl)tabControl).SelectedPageChanged += (TabPageChangedEventHandler)handler;
        }

        internal static 工程汇总方式 GetCurrentCalcSummaryMode()
        {
            return AppSetting.CurCalcHzFs;
        }

        internal static object GetCatalogXmItems(object catalog, XmListType listType)
        {
            return ((GcCatalog)catalog).GetXmItems(listType);
        }

#if SECOND_COPY
        internal static void SetActionRunner(object panel, object runner)
        {
            ((BaseDynamicPanel)panel).ActionRuner = (IActionRuner)runner;
        }
#endif

#if SECOND_COPY
        internal static void InitDynamicPanel(object panel, object workspace)
        {
            ((BaseDynamicPanel)panel).Init((IDocumentWorkspace)workspace);
        }
#endif

        internal static object GetFocusedNode(object treeList)
        {
            // Null when no node has focus.
            return ((TreeList)treeList).FocusedNode;
        }

        internal static object GetParentNode(object node)
        {
            // Null for a top-level node, so walking up the tree stops there.
            return ((TreeListNode)node).ParentNode;
        }

        internal static object GetTreeListSelection(object treeList)
        {
            return ((TreeList)treeList).Selection;
        }

        internal static int GetSelectionCount(object selection)
        {
            return ((TreeListMultiSelection)selection).Count;
        }

        internal static object GetSelectionAt(object selection, int index)
        {
            // The index must be below GetSelectionCount. Selection order is not tree order.
            return ((TreeListMultiSelection)selection)[index];
        }

        internal static object GetReversedRation(object catalog, bool reverse)
        {
            return ((GcCatalog)catalog).ReversalRation(reverse);
        }

        internal static object GetDocument(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Document;
        }

        internal static bool IsQdjjCatalog(object catalog)
        {
            return ((GcCatalog)catalog).IsQdjj();
        }

        internal static bool IsQdxItem(object item)
        {
            return ((XmItem)item).IsQdx();
        }

        internal static bool IsControlFocused(object control)
        {
            return ((System.Windows.Forms.Control)control).Focused;
        }

        internal static long GetElementIdent(object element)
        {
            return ((RaldaZa.QD2013.Model.Element)element).Ident;
        }

        internal static object GetSelectedTabPage(object tabControl)
        {
            return ((XtraTabControl)tabControl).SelectedTabPage;
        }

        internal static bool IsDexItem(object item)
        {
            return ((XmItem)item).IsDex();
        }

        internal static bool IsTabPageVisible(object page)
        {
            return ((XtraTabPage)page).PageVisible;
        }

        internal static void LogException(object exception)
        {
            LogHelper.LogError((Exception)exception);
        }

        internal static void InvokeEventHandler(object handler, object sender, object args)
        {
            ((EventHandler)handler).Invoke(sender, (EventArgs)args);
        }

        internal static object CombineDelegates(object first, object second)
        {
            // Delegates are immutable. The combined delegate is returned, so the caller must store
            // it, and a null on either side yields the other.
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        internal static object RemoveDelegate(object source, object value)
        {
            // Returns null once the last handler is removed, and the source unchanged if the value
            // is not in it.
            return Delegate.Remove((Delegate)source, (Delegate)value);
        }

        internal static object GetCalcer(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Calcer;
        }

        internal static void RunProjectCalc(object calcer, bool flag)
        {
            ((ICalcer)calcer).CalcProject(flag);
        }

        internal static void RunActiveCatalogCalc(object calcer, bool flag)
        {
            ((ICalcer)calcer).CalcActiveCatalog(flag);
        }

        internal static void RunElementCalc(object calcer, object element, bool flag)
        {
            ((ICalcer)calcer).CalcElement((RaldaZa.QD2013.Model.Element)element, flag);
        }

        #endregion
    }
}
