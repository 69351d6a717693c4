/*
 * Gives LayoutDesignerForm a set of static helpers that each take untyped object arguments, cast
 * them to a concrete Windows Forms, DevExpress, XML or column-configuration type, and then perform
 * one action: set or read a property, add or remove an event handler, call one method, or return
 * one value. Callers hold only object references, so type checks happen at run time. A wrong
 * argument type throws InvalidCastException inside the helper, and a null target object throws
 * NullReferenceException when its member is accessed. Every helper is marked NoInlining, so the
 * JIT keeps each one as its own call instead of folding it into the caller. The helpers share no
 * state. Any required order comes from the underlying APIs, such as pairing begin-init and
 * suspend-layout calls with their matching end and resume calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using RaldaZa.Framework.Common;
using 全国信息价维护;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 树列表布局设计窗体
    /// </summary>
    public partial class LayoutDesignerForm : Form
    {
        /// <summary>
        /// A null value passes through the string cast as null, but any non-string value throws
        /// InvalidCastException before the assignment happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEditorType(object column, object value)
        {
            ((TreeListColumnConfig)column).EditorType = (string)value;
        }

        /// <summary>
        /// Follows the same cast rule as SetColumnEditorType. GetColumnEditorParameters reads this
        /// property back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnEditorParameters(object column, object value)
        {
            ((TreeListColumnConfig)column).EditorParameters = (string)value;
        }

        /// <summary>
        /// Tag is typed object, so the value is assigned without a cast and may be of any type,
        /// including null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object node, object value)
        {
            ((TreeNode)node).Tag = value;
        }

        /// <summary>
        /// Setting Checked from code still raises the tree's BeforeCheck and AfterCheck events,
        /// with the action reported as TreeViewAction.Unknown, so those handlers run inside this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeChecked(object node, bool value)
        {
            ((TreeNode)node).Checked = value;
        }

        /// <summary>
        /// Passing null clears the selection, because a null reference survives the TreeNode cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedNode(object treeView, object node)
        {
            ((TreeView)treeView).SelectedNode = (TreeNode)node;
        }

        /// <summary>
        /// Index is the position among siblings in the parent's collection, not a position in the
        /// whole tree. For example, the third child of a node reports 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object node)
        {
            return ((TreeNode)node).Index;
        }

        /// <summary>
        /// Creates a new node with the given text, inserts it at the index and returns it. The
        /// caller can then set its Tag, Name or Checked through the other helpers. Index 0 places
        /// the node first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertNodeText(object nodes, int index, object text)
        {
            return ((TreeNodeCollection)nodes).Insert(index, (string)text);
        }

        /// <summary>
        /// An index outside the collection throws ArgumentOutOfRangeException. Later siblings shift
        /// down by one: removing index 1 from A, B, C leaves C at index 1, so an index read earlier
        /// for C is now one too high.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveNodeAt(object nodes, int index)
        {
            ((TreeNodeCollection)nodes).RemoveAt(index);
        }

        /// <summary>
        /// A node that still belongs to a tree must be removed first, or WinForms throws
        /// ArgumentException. For example, moving the node at index 2 up one place means removing
        /// at 2 and then inserting the same node at 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertNode(object nodes, int index, object node)
        {
            ((TreeNodeCollection)nodes).Insert(index, (TreeNode)node);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemEnabled(object item, bool value)
        {
            ((ToolStripItem)item).Enabled = value;
        }

        /// <summary>
        /// ImageIndex picks an image from the button's image list by position, and -1 shows no
        /// image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageIndex(object button, int value)
        {
            ((SimpleButton)button).ImageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTip(object control, object value)
        {
            ((BaseControl)control).ToolTip = (string)value;
        }

        /// <summary>
        /// For list and combo boxes, -1 clears the selection, and any other index outside the item
        /// range throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object listControl, int value)
        {
            ((ListControl)listControl).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetColumnIsFrozen(object column)
        {
            return ((TreeListColumnConfig)column).IsFrozen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnEditorType(object column)
        {
            return ((TreeListColumnConfig)column).EditorType;
        }

        /// <summary>
        /// ToUpper uses the current culture, so the result for letters such as i can differ between
        /// cultures. Null text throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Application.Idle is a static event, so a subscribed handler keeps its target object
        /// alive until it is removed here. Removing a handler that was never added does nothing. A
        /// delegate of another type fails the EventHandler cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveIdleHandler(object handler)
        {
            Application.Idle -= (EventHandler)handler;
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, for example when it is hidden,
        /// disabled or its handle is not yet created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        /// <summary>
        /// Returns the node the tree-view event refers to, such as the node just selected, checked
        /// or collapsed, rather than the tree's current selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventNode(object args)
        {
            return ((TreeViewEventArgs)args).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetNodeChecked(object node)
        {
            return ((TreeNode)node).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnAutoVisible(object column, bool value)
        {
            ((TreeListColumnConfig)column).IsAutoVisibleColumn = value;
        }

        /// <summary>
        /// EnsureVisible expands any collapsed ancestors and scrolls the tree so that the node is
        /// in view.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureNodeVisible(object node)
        {
            ((TreeNode)node).EnsureVisible();
        }

        /// <summary>
        /// PrevNode is the previous sibling at the same level. It is null for a first child and
        /// never steps up to the parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrevNode(object node)
        {
            return ((TreeNode)node).PrevNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetColumnIsExpanded(object column)
        {
            return ((TreeListColumnConfig)column).IsExpanded;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClosePopupEdit(object edit)
        {
            ((PopupBaseEdit)edit).ClosePopup();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnEditorParameters(object column)
        {
            return ((TreeListColumnConfig)column).EditorParameters;
        }

        /// <summary>
        /// An owned form stays above its owner and is minimized and closed together with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormOwner(object form, object owner)
        {
            ((Form)form).Owner = (Form)owner;
        }

        /// <summary>
        /// Together with ShowFormDialog and GetConfigFormParameters, this lets a caller write the
        /// property, show the form modally, and read the property again once ShowDialog returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetConfigFormParameters(object form, object value)
        {
            ((EditorParametersConfigForm)form).EditorParameters = (string)value;
        }

        /// <summary>
        /// ShowDialog blocks until the form closes and returns its DialogResult. A form shown
        /// modally is not disposed on close, so its properties can still be read afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// After a modal form closes, this holds the same value that ShowDialog returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult GetFormDialogResult(object form)
        {
            return ((Form)form).DialogResult;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigFormParameters(object form)
        {
            return ((EditorParametersConfigForm)form).EditorParameters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnCustomizationCaption(object column, object value)
        {
            ((TreeListColumnConfig)column).CustomizationCaption = (string)value;
        }

        /// <summary>
        /// Passes message, caption and default button through to SysUtils.CxMsgYes and returns its
        /// boolean unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AskYes(object message, object caption, MessageBoxDefaultButton defaultButton)
        {
            return SysUtils.CxMsgYes((string)message, (string)caption, defaultButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// KeyCode holds the key without modifier flags, so Ctrl+Delete reports Keys.Delete.
        /// Modifiers must be checked separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// Location is in client coordinates of the control that raised the mouse event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetMouseLocation(object args)
        {
            return ((MouseEventArgs)args).Location;
        }

        /// <summary>
        /// HitTest expects client coordinates of this tree view. A location from GetMouseLocation
        /// fits directly when the mouse event came from the same tree, and GetHitNode then extracts
        /// the node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object HitTestTree(object treeView, Point point)
        {
            return ((TreeView)treeView).HitTest(point);
        }

        /// <summary>
        /// Node is null when the point lies over empty space, such as below the last node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHitNode(object hitInfo)
        {
            return ((TreeViewHitTestInfo)hitInfo).Node;
        }

        /// <summary>
        /// Replaces the current selection with the value, or inserts it at the caret when nothing
        /// is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedText(object textBox, object value)
        {
            ((TextBoxBase)textBox).SelectedText = (string)value;
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for null, empty or invalid paths and for
        /// files it has no permission to see. The file can still disappear before LoadXmlDocument
        /// reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Load replaces the document's whole content. Malformed XML throws XmlException, and a
        /// missing file throws an IO exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadXmlDocument(object document, object path)
        {
            ((XmlDocument)document).Load((string)path);
        }

        /// <summary>
        /// The single argument fills placeholder {0}. For example, "{0} columns" with 5 gives "5
        /// columns", and a null argument appears as an empty string. A format referring to {1}
        /// throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object message, object caption)
        {
            SysUtils.ShowCxMsg((string)message, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((TreeListColumnConfig)column).ColumnName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnPrecisionName(object column, object value)
        {
            ((TreeListColumnConfig)column).PrecisionName = (string)value;
        }

        /// <summary>
        /// FindOrCreateHelper, GetColumnExtAttr and SetExtAttrPrecisionName chain together. This
        /// result is later cast to TreeListExHelper, and its indexer result to ColumnExtAttr.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindOrCreateHelper(object treeList)
        {
            return TreeListExUtils.FindOrCreate((DevExpress.XtraTreeList.TreeList)treeList);
        }

        /// <summary>
        /// Looks the entry up through the helper's string indexer, keyed by the column name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnExtAttr(object helper, object columnName)
        {
            return ((TreeListExHelper)helper)[(string)columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExtAttrPrecisionName(object extAttr, object value)
        {
            ((ColumnExtAttr)extAttr).PrecisionName = (string)value;
        }

        /// <summary>
        /// Dispose(bool) is protected on Form and reachable here only because this helper is a
        /// member of the same class. Passing true also releases managed components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((LayoutDesignerForm)form).Dispose(disposing);
        }

        /// <summary>
        /// Turns a runtime type handle, such as the one behind a typeof expression, into its Type
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// BeginInit defers the component's initialization logic until EndInit, so each BeginInit
        /// call needs exactly one matching EndInit on the same component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// SuspendLayout stops layout passes until ResumeLayout is called, and nested suspensions
        /// need an equal number of resumes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Properties is the repository item that holds the editor's settings, so changes made
        /// through it affect this editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPopupEditProperties(object edit)
        {
            return ((PopupContainerEdit)edit).Properties;
        }

        /// <summary>
        /// Has the same body as SuspendControlLayout, so either helper suspends layout the same
        /// way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonAllowFocus(object button, bool value)
        {
            ((SimpleButton)button).AllowFocus = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonStyle(object button, BorderStyles style)
        {
            ((BaseButton)button).ButtonStyle = style;
        }

        /// <summary>
        /// GetObject returns null when no resource has that name. Passed on to SetOptionsImage,
        /// such a null clears the image instead of failing the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((ResourceManager)resources).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOptionsImage(object options, object image)
        {
            ((ImageOptions)options).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// TabIndex sets the control's place in the Tab-key order among its siblings in the same
        /// parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        /// <summary>
        /// Each call adds another subscription, so adding the same handler twice makes it run twice
        /// per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetErrorProviderContainer(object errorProvider, object container)
        {
            ((ErrorProvider)errorProvider).ContainerControl = (ContainerControl)container;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// The new items appear after the existing ones, in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDropDownOpened(object dropDown, object handler)
        {
            ((ToolStripDropDown)dropDown).Opened += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemVisible(object item, bool value)
        {
            ((ToolStripItem)item).Visible = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control makes this collection's owner its parent, and removes the control from
        /// any container it was in before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOptionsImageIndex(object options, int value)
        {
            ((ImageCollectionImageOptions)options).ImageIndex = value;
        }

        /// <summary>
        /// The image list is assigned without a cast, because the target property accepts any
        /// object. SetOptionsImageIndex then picks an image from it by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetOptionsImageList(object options, object imageList)
        {
            ((SimpleButtonImageOptions)options).ImageList = imageList;
        }

        /// <summary>
        /// Assigning ImageStream replaces the list's images with the serialized set, typically one
        /// read through GetResourceObject.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageStream(object imageList, object stream)
        {
            ((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Pixels of this color are drawn as transparent. Magenta, from GetMagentaColor, is a
        /// common choice for the key color.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTransparentColor(object imageList, Color color)
        {
            ((ImageList)imageList).TransparentColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImages(object imageList)
        {
            return ((ImageList)imageList).Images;
        }

        /// <summary>
        /// Gives the image at the index a string key, so it can also be looked up by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object images, int index, object name)
        {
            ((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
        }

        /// <summary>
        /// Shows a check box beside every node, which makes the state set by SetNodeChecked visible
        /// to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeCheckBoxes(object treeView, bool value)
        {
            ((TreeView)treeView).CheckBoxes = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        /// <summary>
        /// Passing false keeps the selected node highlighted while the tree does not have focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object treeView, bool value)
        {
            ((TreeView)treeView).HideSelection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object treeView, int value)
        {
            ((TreeView)treeView).ItemHeight = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterCollapse(object treeView, object handler)
        {
            ((TreeView)treeView).AfterCollapse += (TreeViewEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The new items are appended in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object newItems)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])newItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEditButtons(object repositoryItem)
        {
            return ((RepositoryItemButtonEdit)repositoryItem).Buttons;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddEditButtons(object buttons, object newButtons)
        {
            ((EditorButtonCollection)buttons).AddRange((EditorButton[])newButtons);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepositoryLookAndFeel(object repositoryItem)
        {
            return ((RepositoryItem)repositoryItem).LookAndFeel;
        }

        /// <summary>
        /// The style is used only when UseDefaultLookAndFeel is false. Otherwise the application's
        /// default look and feel takes over, so SetUseDefaultLookAndFeel must also be set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLookAndFeelStyle(object lookAndFeel, LookAndFeelStyle style)
        {
            ((UserLookAndFeel)lookAndFeel).Style = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseDefaultLookAndFeel(object lookAndFeel, bool value)
        {
            ((UserLookAndFeel)lookAndFeel).UseDefaultLookAndFeel = value;
        }

        /// <summary>
        /// Sets the container control that is displayed inside the editor's dropdown window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopupControl(object repositoryItem, object popupControl)
        {
            ((RepositoryItemPopupContainerEdit)repositoryItem).PopupControl = (PopupContainerControl)popupControl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPopupFormSize(object repositoryItem, Size size)
        {
            ((RepositoryItemPopupBase)repositoryItem).PopupFormSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShowPopupCloseButton(object repositoryItem, bool value)
        {
            ((RepositoryItemPopupContainerEdit)repositoryItem).ShowPopupCloseButton = value;
        }

        /// <summary>
        /// Popup is raised each time the dropdown opens. ClosePopupEdit closes the dropdown from
        /// code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddPopupHandler(object edit, object handler)
        {
            ((PopupBaseEdit)edit).Popup += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// Name is the key used by TreeNodeCollection.Find and by the collection's string indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeName(object node, object name)
        {
            ((TreeNode)node).Name = (string)name;
        }

        /// <summary>
        /// The nodes are appended after the existing ones, in array order. A node that already
        /// belongs to a tree throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTreeNodes(object nodes, object newNodes)
        {
            ((TreeNodeCollection)nodes).AddRange((TreeNode[])newNodes);
        }
    }
}
