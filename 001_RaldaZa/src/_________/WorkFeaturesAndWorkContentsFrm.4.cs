using RaldaZa.QD2013;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using HwHp17KdMbb9H16exS3;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace 工作特征和工作内容
{
    /// <summary>
    /// 文件名称:WorkFeaturesAndWorkContentsFrm.cs
    /// 
    /// 文件机能描述:工作特征和工作内容扩展视图
    /// </summary>
    public partial class WorkFeaturesAndWorkContentsFrm : BaseGclExpansionView
    {
        #region 方法区
        private IHistoryMemento CreateHistoryMemento(IDocumentWorkspace workspace)
        {
            // The workspace argument is not used here. The memento is built from the fixed name
            // and the element held in RqDal041Id3.
            return new ElementHistoryMemento(H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(352718), RqDal041Id3);
        }
        internal static void InitializeRuntime()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }
        internal static int GetAppFontSize()
        {
            return AppSetting.FontSizeAsInt;
        }
        internal static void SetViewFontSize(object view, int size)
        {
            ((BaseExpansionView)view).SetFontSize(size);
        }
        internal static bool ReturnTrue()
        {
            return true;
        }
        internal static bool ReturnFalse()
        {
            return false;
        }
        internal static object GetLayoutName(object treeList)
        {
            return ((cxTreeList)treeList).LayoutName;
        }
        internal static bool IsNullOrEmptyString(object value)
        {
            // A null value casts to a null string and counts as empty. A non-string value throws
            // InvalidCastException instead of returning false.
            return string.IsNullOrEmpty((string)value);
        }
        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }
        internal static object ConcatStrings(object first, object second)
        {
            // String concatenation treats a null operand as empty, so this never yields null. For
            // example, null + "x" gives "x".
            return (string)first + (string)second;
        }
        internal static object CombinePath(object first, object second, object third)
        {
            // Path.Combine throws ArgumentNullException if any part is null. If a later part is
            // rooted, the parts before it are dropped.
            return System.IO.Path.Combine((string)first, (string)second, (string)third);
        }
        internal static void RunLayoutDesigner(object treeList, object layoutName, bool flag)
        {
            CxTreeListUtils.RunLayoutDesigner((cxTreeList)treeList, (string)layoutName, flag);
        }
        internal static object GetWorkspace(object view)
        {
            return ((BaseExpansionView)view).Workspace;
        }
        internal static object GetSelection(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Selection;
        }
        internal static object GetXmFilter(object selection)
        {
            return ((IElementSelection)selection).XmFilter;
        }
        internal static object GetSelectItem(object filter)
        {
            return ((IXmSelectionFilter)filter).SelectItem;
        }
        internal static bool IsQdx(object item)
        {
            return ((XmItem)item).IsQdx();
        }
        internal static bool IsDex(object item)
        {
            return ((XmItem)item).IsDex();
        }
        internal static bool IsTopXm(object item)
        {
            return ((XmItem)item).IsTopXm();
        }
        internal static object GetXmTz(object item)
        {
            return ((XmItem)item).XmTz;
        }
        internal static object GetXmTzText(object xmTz)
        {
            return ((XmTz)xmTz).Text;
        }
        internal static void SetXmTzText(object xmTz, object text)
        {
            ((XmTz)xmTz).Text = (string)text;
        }
        internal static bool GetXmTzUseText(object xmTz)
        {
            return ((XmTz)xmTz).UseText;
        }
        internal static void SetXmTzUseText(object xmTz, bool value)
        {
            ((XmTz)xmTz).UseText = value;
        }
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }
        internal static void AppendTextBoxText(object textBox, object text)
        {
            ((TextBoxBase)textBox).AppendText((string)text);
        }
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }
        internal static long GetElementIdent(object element)
        {
            return ((Element)element).Ident;
        }
        internal static void RefreshViewData(object view)
        {
            ((BaseExpansionView)view).RefreshData();
        }
        internal static bool IsControlFocused(object control)
        {
            return ((Control)control).Focused;
        }
        internal static object GetGznrs(object item)
        {
            return ((XmItem)item).GZNRS;
        }
        internal static object GetParentXm(object item)
        {
            return ((XmItem)item).ParentXm;
        }
        internal static void RemoveCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged -= (EventHandler)handler;
        }
        internal static void ClearTextBox(object textBox)
        {
            ((TextBoxBase)textBox).Clear();
        }
        internal static void SetRadioChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }
        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }
        internal static void SelectTextBoxRange(object textBox, int start, int length)
        {
            ((TextBoxBase)textBox).Select(start, length);
        }
        internal static void ScrollTextBoxToCaret(object textBox)
        {
            ((TextBoxBase)textBox).ScrollToCaret();
        }
        internal static object GetXmBh(object item)
        {
            return ((XmItem)item).BH;
        }
        internal static void AddCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }
        internal static object GetXmYbh(object item)
        {
            return ((XmItem)item).GetYbh();
        }
        internal static object GetDocument(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Document;
        }
        internal static object GetGcInfo(object document)
        {
            return ((Document)document).GcInfo;
        }
        internal static object GetListing(object gcInfo)
        {
            return ((GcInfo)gcInfo).Listing;
        }
        internal static object GetListingIdByBh(object manager, object bh)
        {
            return ((ListingNavigationManager)manager).GetListingIDByBH((string)bh);
        }
        internal static object GetListingPropertiesData(object manager, object listingId)
        {
            return ((ListingNavigationManager)manager).GetListingPropertiesData((string)listingId);
        }
        internal static void ClearWorkFeatures(object list)
        {
            ((List<WorkFeature>)list).Clear();
        }
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }
        internal static int GetRowCount(object rows)
        {
            // DataRowCollection derives from InternalDataCollectionBase, so the rows returned by
            // GetTableRows fit this cast.
            return ((InternalDataCollectionBase)rows).Count;
        }
        internal static object GetRowAt(object rows, int index)
        {
            // The index must lie in 0..Count-1, otherwise ArgumentOutOfRangeException is thrown.
            return ((DataRowCollection)rows)[index];
        }
        internal static object GetRowValue(object row, object columnName)
        {
            // A database null comes back as DBNull.Value, not null. Callers must check for it
            // before casting to string. An unknown column name throws ArgumentException.
            return ((DataRow)row)[(string)columnName];
        }
        internal static void SetWorkFeatureName(object feature, object name)
        {
            ((WorkFeature)feature).Name = (string)name;
        }
        internal static void SetWorkFeatureContent(object feature, object content)
        {
            ((WorkFeature)feature).Content = (string)content;
        }
        internal static void SetViewEditState(object view, bool state)
        {
            ((BaseExpansionView)view).SetEditState(state);
        }
        internal static bool IsFrozenZbQd(object document)
        {
            return ((Document)document).FrozenZbQd;
        }
        internal static void ShowMessage(object message, object caption)
        {
            RaldaZa.Framework.Common.SysUtils.ShowCxMsg((string)message, (string)caption);
        }
        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }
        internal static void RefreshWorkspaceView(object workspace, bool value)
        {
            ((IBaseDocumentWorkspace)workspace).RefreshView(value);
        }
        internal static void RaiseDocChanged(object document)
        {
            ((Document)document).OnDocChanged();
        }
        internal static object GetRuner(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Runer;
        }
        internal static object GenerateElementMemento(object element, MementoKind kind, object propertyNames)
        {
            return ((Element)element).GenerateMemento(kind, (string[])propertyNames);
        }
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }
        internal static void BandViewControls(object view, object items)
        {
            ((BaseExpansionView)view).BandControls((ToolStripItemCollection)items);
        }
        internal static object GetConfigRw()
        {
            return AppSetting.ConfigRw;
        }
        internal static void CloseTreeEditor(object treeList)
        {
            ((TreeList)treeList).CloseEditor();
        }
        internal static void SetTimerEnabled(object timer, bool enabled)
        {
            ((Timer)timer).Enabled = enabled;
        }
        internal static object GetEventColumn(object args)
        {
            return ((CxNodeBaseEventArgs)args).Column;
        }
        internal static object GetColumnFieldName(object column)
        {
            return ((TreeListColumn)column).FieldName;
        }
        /// <summary>
        /// Used to test column FieldName values, which are compared exactly.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            // The == operator on strings compares by ordinal value and is case-sensitive. Two
            // nulls compare equal, and null never equals "".
            return ((string)first) == (string)second;
        }
        internal static object GetComboBoxItems(object repositoryItem)
        {
            return ((RepositoryItemComboBox)repositoryItem).Items;
        }
        internal static void ClearCollection(object collection)
        {
            ((System.Collections.CollectionBase)collection).Clear();
        }
        internal static object GetFocusedNode(object treeList)
        {
            return ((TreeList)treeList).FocusedNode;
        }
        internal static object GetNodeTag(object node)
        {
            return ((TreeListNode)node).Tag;
        }
        internal static object GetKeyValueMc(object keyValue)
        {
            return ((GcKeyValue)keyValue).MC;
        }
        internal static object GetWorkFeatureContent(object feature)
        {
            return ((WorkFeature)feature).Content;
        }
        internal static object SplitString(object text, object separators)
        {
            // Empty entries are kept. For example, "a,,b" split on ',' gives three parts, the
            // middle one "".
            return ((string)text).Split((char[])separators);
        }
        internal static int AddComboBoxItem(object items, object item)
        {
            // Returns the index at which the item was appended.
            return ((ComboBoxItemCollection)items).Add(item);
        }
        internal static object GetKeyValueValue(object keyValue)
        {
            return ((GcKeyValue)keyValue).Value;
        }
        internal static void InsertComboBoxItem(object items, int index, object item)
        {
            ((ComboBoxItemCollection)items).Insert(index, item);
        }
        internal static int GetCollectionCount(object collection)
        {
            return ((System.Collections.CollectionBase)collection).Count;
        }
        internal static void UpdateFontSize(int size)
        {
            FontSizeSetting.UpdateSize(size);
        }
        internal static object GetTreeAppearance(object treeList)
        {
            return ((TreeList)treeList).Appearance;
        }
        internal static object GetRowAppearance(object appearance)
        {
            return ((TreeListAppearanceCollection)appearance).Row;
        }
        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((AppearanceObject)appearance).Font = (System.Drawing.Font)font;
        }
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (System.Drawing.Font)font;
        }
        internal static object GetControlsEnumerator(object collection)
        {
            // Control.ControlCollection derives from ArrangedElementCollection, so a control's
            // Controls collection can be passed here.
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Valid only after MoveNext has returned true. Reading it before the first MoveNext or
            // after the end throws InvalidOperationException.
            return ((System.Collections.IEnumerator)enumerator).Current;
        }
        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((ToolStripItem)item).Enabled = enabled;
        }
        internal static bool MoveEnumeratorNext(object enumerator)
        {
            // Returns false once the collection is exhausted. Changing the collection while
            // walking it makes the next call throw.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }
        internal static void SetBandHelperEditState(object helper, bool state)
        {
            ((ElementListBandHelper)helper).SetEditState(state);
        }
        internal static void SetTextBoxReadOnly(object textBox, bool readOnly)
        {
            ((TextBoxBase)textBox).ReadOnly = readOnly;
        }
        internal static void ShowItemDropDown(object item)
        {
            ((ToolStripDropDownItem)item).ShowDropDown();
        }
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }
        internal static bool IsControlKeyPressed(object args)
        {
            return ((KeyEventArgs)args).Control;
        }
        internal static void SetKeyHandled(object args, bool handled)
        {
            ((KeyEventArgs)args).Handled = handled;
        }
        internal static bool PerformViewAction(object view, object action)
        {
            return ((BaseExpansionView)view).PerformAction((IWorkspaceAction)action);
        }
        internal static void DisposeView(object view, bool disposing)
        {
            ((WorkFeaturesAndWorkContentsFrm)view).Dispose(disposing);
        }
#if SECOND_COPY
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return BrJmaAKt9iJwMMiNonl.B7ZhccKJM7BHr1OpWdU.Y5I8L3cIkec1v(token);
        }
#endif
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            // Converts a handle from ResolveTypeHandle into its System.Type.
            return System.Type.GetTypeFromHandle(handle);
        }
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        internal static void BeginComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }
        internal static object GetSplitPanel1(object splitContainer)
        {
            return ((System.Windows.Forms.SplitContainer)splitContainer).Panel1;
        }
        internal static object GetSplitPanel2(object splitContainer)
        {
            return ((System.Windows.Forms.SplitContainer)splitContainer).Panel2;
        }
        internal static void SuspendPanelLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
        {
            // Each channel must be in 0..255, otherwise ArgumentException is thrown. Alpha is
            // always 255 (opaque).
            return System.Drawing.Color.FromArgb(red, green, blue);
        }
        internal static void SetControlBackColor(object control, System.Drawing.Color color)
        {
            ((Control)control).BackColor = color;
        }
        internal static void SetPanelBorderStyle(object panel, System.Windows.Forms.BorderStyle style)
        {
            ((Panel)panel).BorderStyle = style;
        }
        #endregion
    }
}
