using RaldaZa.Framework.Common;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WorkFeature = 工作特征和工作内容.WorkFeature;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>
    /// 工程特征视图
    /// </summary>
    public partial class WorkFeaturesFrm : BaseGclExpansionView
    {
        private IHistoryMemento CreateHistoryMemento(IDocumentWorkspace docWs)
        {
            // The first argument is resolved at run time from the integer key, and DHlTDD8DQaN is
            // passed as the second; the docWs parameter is not read here.
            return new ElementHistoryMemento(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(352718), DHlTDD8DQaN);
        }

        /// <summary>
        /// Has no other effect shown here beyond the call below.
        /// </summary>
        internal static void InitializeRuntimeSupport()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }

        /// <summary>
        /// 获取系统设置表里的字号
        /// </summary>
        /// <returns></returns>
        internal static int GetSettingFontSize()
        {
            return AppSetting.FontSizeAsInt;
        }

        internal static void ApplyViewFontSize(object view, int size)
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

        internal static object GetTreeLayoutName(object tree)
        {
            return ((cxTreeList)tree).LayoutName;
        }

        /// <summary>
        /// Each wrapper below takes object and casts it to the expected type. A wrong type throws
        /// InvalidCastException, and a null target throws NullReferenceException when the member is
        /// used.
        /// </summary>
        internal static bool IsNullOrEmptyText(object text)
        {
            // The argument must be a string or null. A null argument returns true.
            return string.IsNullOrEmpty((string)text);
        }

        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        internal static object ConcatText(object first, object second)
        {
            // string.Concat treats a null argument as empty, so ConcatText(null, "x") returns "x"
            // rather than throwing.
            return string.Concat((string)first, (string)second);
        }

        internal static object CombinePath(object first, object second, object third)
        {
            // Path.Combine throws on a null part. If the second or third part is rooted,
            // everything before it is discarded, so the result is not always under the first part.
            return System.IO.Path.Combine((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// The flag is passed unchanged to the layout designer.
        /// </summary>
        internal static void RunTreeLayoutDesigner(object tree, object layoutFile, bool flag)
        {
            CxTreeListUtils.RunLayoutDesigner((cxTreeList)tree, (string)layoutFile, flag);
        }

        internal static object GetViewWorkspace(object view)
        {
            return ((BaseExpansionView)view).Workspace;
        }

        internal static object GetWorkspaceSelection(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Selection;
        }

        internal static object GetSelectionXmFilter(object selection)
        {
            return ((IElementSelection)selection).XmFilter;
        }

        internal static object GetFilterSelectItem(object filter)
        {
            return ((IXmSelectionFilter)filter).SelectItem;
        }

        internal static bool IsQdxItem(object item)
        {
            return ((XmItem)item).IsQdx();
        }

        internal static bool IsDexItem(object item)
        {
            return ((XmItem)item).IsDex();
        }

        internal static bool IsTopXmItem(object item)
        {
            return ((XmItem)item).IsTopXm();
        }

        internal static object GetItemXmTz(object item)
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

        internal static void SetXmTzUseText(object xmTz, bool useText)
        {
            ((XmTz)xmTz).UseText = useText;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// AppendText adds the text at the end and moves the caret there, and does not replace
        /// existing text.
        /// </summary>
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

        internal static object GetTreeNodes(object tree)
        {
            return ((DevExpress.XtraTreeList.TreeList)tree).Nodes;
        }

        internal static void ClearTreeNodes(object nodes)
        {
            ((DevExpress.XtraTreeList.Nodes.TreeListNodes)nodes).Clear();
        }

        /// <summary>
        /// Removing a delegate that was never added does nothing. Pairing this with
        /// AddCheckedChangedHandler lets Checked be set in code without running the handler.
        /// </summary>
        internal static void RemoveCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged -= (EventHandler)handler;
        }

        /// <summary>
        /// Clearing empties Text, which raises TextChanged on the box.
        /// </summary>
        internal static void ClearTextBox(object textBox)
        {
            ((System.Windows.Forms.TextBoxBase)textBox).Clear();
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value actually changes, including any
        /// handler still attached.
        /// </summary>
        internal static void SetRadioChecked(object radioButton, bool isChecked)
        {
            ((System.Windows.Forms.RadioButton)radioButton).Checked = isChecked;
        }

        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        /// <summary>
        /// Start and length are character positions in Text. Selecting does not scroll, so
        /// ScrollTextBoxToCaret is needed to bring the selection into view.
        /// </summary>
        internal static void SelectTextBoxRange(object textBox, int start, int length)
        {
            ((System.Windows.Forms.TextBoxBase)textBox).Select(start, length);
        }

        internal static void ScrollTextBoxToCaret(object textBox)
        {
            ((System.Windows.Forms.TextBoxBase)textBox).ScrollToCaret();
        }

        internal static object GetItemBH(object item)
        {
            return ((XmItem)item).BH;
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice per change, so each add must be
        /// balanced by a removal.
        /// </summary>
        internal static void AddCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        internal static object GetItemYbh(object item)
        {
            return ((XmItem)item).GetYbh();
        }

        internal static object GetWorkspaceDocument(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Document;
        }

        internal static object GetDocumentGcInfo(object document)
        {
            return ((Document)document).GcInfo;
        }

        internal static object GetGcInfoListing(object gcInfo)
        {
            return ((GcInfo)gcInfo).Listing;
        }

        internal static object GetListingIdByBH(object listing, object bh)
        {
            // bh is cast to string, so the item's BH must be a string or null.
            return ((ListingNavigationManager)listing).GetListingIDByBH((string)bh);
        }

        internal static object GetListingProperties(object listing, object listingId)
        {
            return ((ListingNavigationManager)listing).GetListingPropertiesData((string)listingId);
        }

        internal static void ClearWorkFeatureList(object list)
        {
            ((List<WorkFeature>)list).Clear();
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static int GetDataCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static object GetRowAt(object rows, int index)
        {
            // The index must be between zero and Count minus one.
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// Throws ArgumentException when the table has no column of that name. A database null
        /// comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValue(object row, object columnName)
        {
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

        internal static void ApplyViewEditState(object view, bool state)
        {
            ((BaseExpansionView)view).SetEditState(state);
        }

        internal static bool IsRadioChecked(object radioButton)
        {
            return ((System.Windows.Forms.RadioButton)radioButton).Checked;
        }

        /// <summary>
        /// The flag is passed straight through to the workspace.
        /// </summary>
        internal static void RefreshWorkspaceView(object workspace, bool flag)
        {
            ((IBaseDocumentWorkspace)workspace).RefreshView(flag);
        }

        internal static void RaiseDocChanged(object document)
        {
            ((Document)document).OnDocChanged();
        }

        internal static object GetWorkspaceRunner(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Runer;
        }

        /// <summary>
        /// propertyNames must be a string array or null, because any other type fails the cast.
        /// </summary>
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
            ((BaseExpansionView)view).BandControls((System.Windows.Forms.ToolStripItemCollection)items);
        }

        internal static object GetConfigRw()
        {
            return RaldaZa.QD2013.QDCommon.AppSetting.ConfigRw;
        }

        internal static void ShowMessage(object message, object caption)
        {
            global::RaldaZa.Framework.Common.SysUtils.ShowCxMsg((string)message, (string)caption);
        }

        internal static bool IsZbQdFrozen(object document)
        {
            return ((RaldaZa.QD2013.Model.Document)document).FrozenZbQd;
        }

        /// <summary>
        /// Ends any open in-place edit in the tree, so that a pending cell value is applied before
        /// the tree is read.
        /// </summary>
        internal static void CloseTreeEditor(object tree)
        {
            ((DevExpress.XtraTreeList.TreeList)tree).CloseEditor();
        }

        /// <summary>
        /// Enabling starts the timer's Tick events and disabling stops them. Setting the value it
        /// already has changes nothing.
        /// </summary>
        internal static void SetTimerEnabled(object timer, bool enabled)
        {
            ((System.Windows.Forms.Timer)timer).Enabled = enabled;
        }

        internal static object GetNodeEventColumn(object eventArgs)
        {
            return ((RaldaZa.UIControl.CxNodeBaseEventArgs)eventArgs).Column;
        }

        internal static object GetColumnFieldName(object column)
        {
            return ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).FieldName;
        }

        internal static bool TextEquals(object first, object second)
        {
            // Compares with the string equality operator, which is ordinal and case-sensitive. Two
            // null references compare equal, and a null never equals the empty string.
            return (string)first == (string)second;
        }

        internal static object GetComboBoxItems(object repositoryItem)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemComboBox)repositoryItem).Items;
        }

        internal static void ClearCollection(object collection)
        {
            ((System.Collections.CollectionBase)collection).Clear();
        }

        internal static object GetFocusedNode(object tree)
        {
            return ((DevExpress.XtraTreeList.TreeList)tree).FocusedNode;
        }

        internal static object GetNodeTag(object node)
        {
            return ((DevExpress.XtraTreeList.Nodes.TreeListNode)node).Tag;
        }

        internal static object GetKeyValueMC(object keyValue)
        {
            return ((GcKeyValue)keyValue).MC;
        }

        internal static object GetWorkFeatureContent(object feature)
        {
            return ((WorkFeature)feature).Content;
        }

        internal static object SplitText(object text, object separators)
        {
            // A null or empty separator array makes Split break on white space instead. Adjacent
            // separators yield empty entries, so "a,,b" split on ',' gives three parts, the middle
            // one empty.
            return ((string)text).Split((char[])separators);
        }

        internal static int AddComboBoxItem(object items, object item)
        {
            // Returns the index at which the item was added. Callers that need a fixed position
            // use InsertComboBoxItem instead.
            return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).Add(item);
        }

        internal static object GetKeyValueValue(object keyValue)
        {
            return ((GcKeyValue)keyValue).Value;
        }

        /// <summary>
        /// The index must lie between zero and the current count, otherwise the collection throws.
        /// </summary>
        internal static void InsertComboBoxItem(object items, int index, object item)
        {
            ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)items).Insert(index, item);
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((System.Collections.CollectionBase)collection).Count;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
        }

        internal static object GetTreeAppearance(object tree)
        {
            return ((DevExpress.XtraTreeList.TreeList)tree).Appearance;
        }

        internal static object GetRowAppearance(object appearance)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)appearance).Row;
        }

        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((DevExpress.Utils.AppearanceObject)appearance).Font = (System.Drawing.Font)font;
        }

        internal static object GetArrangedElementEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Valid only after MoveEnumeratorNext has returned true. Reading it before the first
            // move or after the end does not give a usable element.
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static void SetToolStripItemEnabled(object item, bool enabled)
        {
            ((System.Windows.Forms.ToolStripItem)item).Enabled = enabled;
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            // Returns false once the collection is exhausted. Callers must stop reading Current at
            // that point.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Disposes whatever is passed. The object must not be used afterwards.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// The argument is passed on to the band helper under the name readOnly.
        /// </summary>
        internal static void SetBandHelperEditState(object helper, bool readOnly)
        {
            ((ElementListBandHelper)helper).SetEditState(readOnly);
        }

        internal static void SetTextBoxReadOnly(object textBox, bool readOnly)
        {
            ((System.Windows.Forms.TextBoxBase)textBox).ReadOnly = readOnly;
        }

        /// <summary>
        /// The item must be a drop-down item such as a menu or split button, or the cast fails.
        /// </summary>
        internal static void ShowItemDropDown(object item)
        {
            ((System.Windows.Forms.ToolStripDropDownItem)item).ShowDropDown();
        }

        internal static System.Windows.Forms.Keys GetKeyCode(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).KeyCode;
        }

        internal static bool IsControlKeyPressed(object eventArgs)
        {
            return ((KeyEventArgs)eventArgs).Control;
        }

        /// <summary>
        /// Handled set to true stops the key from reaching the control's default processing.
        /// </summary>
        internal static void SetKeyHandled(object eventArgs, bool handled)
        {
            ((KeyEventArgs)eventArgs).Handled = handled;
        }

        internal static bool PerformViewAction(object view, object action)
        {
            return ((BaseExpansionView)view).PerformAction((IWorkspaceAction)action);
        }

        /// <summary>
        /// Routes to the view's own Dispose(bool). Pass true only from an explicit dispose path.
        /// </summary>
        internal static void DisposeView(object view, bool disposing)
        {
            ((WorkFeaturesFrm)view).Dispose(disposing);
        }

#if SECOND_COPY
        /// <summary>
        /// The token is resolved at run time. The result goes to ResolveTypeFromHandle to obtain
        /// the Type.
        /// </summary>
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return BrJmaAKt9iJwMMiNonl.B7ZhccKJM7BHr1OpWdU.Y5I8L3cIkec1v(token);
        }
#endif

        internal static System.Type ResolveTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            // An uninitialised handle yields null rather than a Type.
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Every SuspendLayout needs a matching ResumeLayout, or layout stays deferred for this
        /// control.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        /// <summary>
        /// Must be paired with EndInit once the designer properties have been set.
        /// </summary>
        internal static void BeginControlInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        internal static object GetSplitPanel1(object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel1;
        }

        /// <summary>
        /// Same as SuspendControlLayout. It still needs its own ResumeLayout.
        /// </summary>
        internal static void SuspendPanelLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static System.Drawing.Color ColorFromRgb(int red, int green, int blue)
        {
            // The colour is fully opaque with alpha 255. Each component must be between 0 and 255,
            // otherwise Color.FromArgb throws ArgumentException.
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }

        internal static void SetPanelBorderStyle(object panel, BorderStyle style)
        {
            ((System.Windows.Forms.Panel)panel).BorderStyle = style;
        }

        internal static object GetControlCollection(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has another parent moves it to this collection.
        /// </summary>
        internal static void AddChildControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = dock;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }
    }
}
