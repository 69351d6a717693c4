/*
 * Static forwarding helpers for the new-project guide form. Most of them take their arguments as
 * object, cast each one to a concrete type, and then make one call or read or write one member.
 * The types include the project catalog, cost table lists, combo boxes, dialogs, controls and
 * image lists. A wrong runtime type fails at the cast with InvalidCastException, and a null target
 * fails on member access. String casts let null pass through to the callee. Defining TRACE here
 * keeps the Trace.TraceError call in TraceError compiled in, because Trace methods are conditional
 * on that symbol.
 */
#define TRACE

using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
	public partial class NewProjectGuideFrm_YN : Form
	{
		internal static object GetFyTables(object catalog)
		{
			return ((GcCatalog)catalog).FyTables;
		}

		internal static object GetFyCs(object fyTables)
		{
			return ((FyTableList)fyTables).FyCs();
		}

		/// <summary>
		/// The same adjustment set object receives FyTable, ZhdjFyTable and GcMl through the three
		/// SetAdjust helpers. Each helper casts it to ZhWjTzDxSet, so all three need an instance of
		/// that type or a subtype.
		/// </summary>
		internal static void SetAdjustFyTable(object adjustSet, object fyTable)
		{
			((RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet)adjustSet).FyTable = (FyTable)fyTable;
		}

		internal static object GetZhdj(object fyTables)
		{
			return ((FyTableList)fyTables).Zhdj();
		}

		internal static void SetAdjustZhdjFyTable(object adjustSet, object fyTable)
		{
			((RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet)adjustSet).ZhdjFyTable = (FyTable)fyTable;
		}

		internal static void SetAdjustGcMl(object adjustSet, object catalog)
		{
			((RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet)adjustSet).GcMl = (GcCatalog)catalog;
		}

		internal static void PerformWjtzForCsFy(object element)
		{
			RaldaZa.QD2013.QDBusiness.WjtzHelper.PerformWjtzForCsFy((Element)element);
		}

		internal static bool IsQdjj(object catalog)
		{
			return ((GcCatalog)catalog).IsQdjj();
		}

		internal static void AddJrgxms(object catalog)
		{
			((GcCatalog)catalog).AddJRGXMs();
		}

		internal static void NewGcCatalogBm(object catalog, object document, bool flag)
		{
			((GcCatalog)catalog).NewGcCatalogBm((Document)document, flag);
		}

		internal static object GetJjms()
		{
			// Reads a static property of DefaultUserConfigUtils, so every caller sees the same
			// shared default. GetQdk, GetBzlx and GetJslx read that class in the same way.
			return DefaultUserConfigUtils.Jjms;
		}

		/// <summary>
		/// Setting DataSource, or changing Items, can raise SelectedIndexChanged. A handler removed
		/// here does not run for such changes until AddSelectedIndexChanged attaches it again.
		/// </summary>
		internal static void RemoveSelectedIndexChanged(object comboBox, object handler)
		{
			((ComboBox)comboBox).SelectedIndexChanged -= (EventHandler)handler;
		}

		internal static object GetValueList(object configItem)
		{
			return ((GcTzConfigItem)configItem).ValueList;
		}

		internal static object SplitText(object text, object separators)
		{
			// String.Split with the given characters, so "a,b" with {','} yields ["a","b"]. An
			// empty string yields one empty element, not an empty array.
			return ((string)text).Split((char[])separators);
		}

		internal static void SetDataSource(object comboBox, object dataSource)
		{
			((ComboBox)comboBox).DataSource = dataSource;
		}

		internal static void AddSelectedIndexChanged(object comboBox, object handler)
		{
			((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
		}

		internal static object GetDefaultValue(object configItem)
		{
			return ((GcTzConfigItem)configItem).DefaultValue;
		}

		internal static object GetQdk()
		{
			return DefaultUserConfigUtils.Qdk;
		}

		internal static object GetOrderList(object configItem)
		{
			return ((GcTzConfigItem)configItem).OrderList;
		}

		internal static object GetItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		/// <summary>
		/// WinForms throws ArgumentException when Items is modified while the combo box has a
		/// DataSource. Clearing or adding items therefore needs DataSource set to null first.
		/// </summary>
		internal static void ClearItems(object items)
		{
			((ComboBox.ObjectCollection)items).Clear();
		}

		internal static object GetDataName(object library)
		{
			return ((BaseLibrary)library).DataName;
		}

		internal static int AddItem(object items, object item)
		{
			// Returns the index where the item was placed, which is the last position unless the
			// combo box is sorted.
			return ((ComboBox.ObjectCollection)items).Add(item);
		}

		internal static bool MoveNext(object enumerator)
		{
			return ((IEnumerator)enumerator).MoveNext();
		}

		internal static int GetItemCount(object items)
		{
			return ((ComboBox.ObjectCollection)items).Count;
		}

		internal static object GetItemAt(object items, int index)
		{
			// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
			return ((ComboBox.ObjectCollection)items)[index];
		}

		internal static object ToStringArray(object list)
		{
			// The result is a string[], which passes the (object[]) cast in AddItemRange through
			// array covariance. This lets the two helpers chain directly.
			return ((List<string>)list).ToArray();
		}

		internal static void AddItemRange(object items, object range)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])range);
		}

		internal static int IndexOfItem(object items, object item)
		{
			// Returns -1 when the item is not in the collection. Passing that -1 to
			// SetSelectedIndex clears the selection instead of throwing.
			return ((ComboBox.ObjectCollection)items).IndexOf(item);
		}

		internal static void SetSelectedIndex(object listControl, int index)
		{
			((ListControl)listControl).SelectedIndex = index;
		}

		internal static object GetBzlx()
		{
			return DefaultUserConfigUtils.Bzlx;
		}

		internal static object GetStoredDirByRation(object rationName)
		{
			return GcSpecialtyConfig.GetStoredDirByRation((string)rationName);
		}

		internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
		{
			((ComboBox)comboBox).DropDownStyle = style;
		}

		internal static int GetSelectedIndex(object listControl)
		{
			return ((ListControl)listControl).SelectedIndex;
		}

		internal static object GetSystemInfoPricePath()
		{
			return QdPath.GetSystemInfoPricePath();
		}

		internal static bool DirectoryExists(object path)
		{
			// Returns false instead of throwing for null, empty or malformed paths. It is usable
			// as a guard before GetFiles, which throws DirectoryNotFoundException for a missing
			// directory.
			return Directory.Exists((string)path);
		}

		internal static object GetFiles(object path, object searchPattern)
		{
			return Directory.GetFiles((string)path, (string)searchPattern);
		}

		internal static object TrimEndChars(object text, object trimChars)
		{
			// Removes only trailing characters from the set. For example, "C:\\data\\" trimmed
			// with {'\\'} gives "C:\\data", and the leading part is untouched.
			return ((string)text).TrimEnd((char[])trimChars);
		}

		internal static object GetDataSource(object comboBox)
		{
			return ((ComboBox)comboBox).DataSource;
		}

		internal static void SetDisplayMember(object listControl, object member)
		{
			((ListControl)listControl).DisplayMember = (string)member;
		}

		internal static void SetValueMember(object listControl, object member)
		{
			((ListControl)listControl).ValueMember = (string)member;
		}

		internal static int GetTemplateIdx(object templateInfoItem)
		{
			return ((TemplateInfoItem)templateInfoItem).Idx;
		}

		internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		internal static bool IsPathRooted(object path)
		{
			// True for "C:\\x" or "\\x", false for a relative "x\\y". A relative path resolves
			// against the process's current directory.
			return Path.IsPathRooted((string)path);
		}

		internal static object CreateDirectory(object path)
		{
			// Creates every missing parent level, does nothing if the directory already exists,
			// and returns the DirectoryInfo as object.
			return Directory.CreateDirectory((string)path);
		}

		internal static void SetCurrentPayTaxMode(GcPayTaxMode mode)
		{
			// Writes a static field of JjCommon, so the mode stays in effect for all later readers
			// after this form closes.
			JjCommon.CurrentPayTaxMode = mode;
		}

		internal static void SetDialogResult(object form, DialogResult result)
		{
			((Form)form).DialogResult = result;
		}

		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		internal static void SetDefaultValue(object configItem, object value)
		{
			((GcTzConfigItem)configItem).DefaultValue = (string)value;
		}

		internal static object GetJslx()
		{
			return DefaultUserConfigUtils.Jslx;
		}

		internal static void SaveDefaultValue()
		{
			// Persists the DefaultUserConfigUtils values. A value changed through SetDefaultValue
			// is only in memory until this is called.
			DefaultUserConfigUtils.SaveDefaultValue();
		}

		internal static bool ContainsText(object text, object value)
		{
			return ((string)text).Contains((string)value);
		}

		internal static void SetVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		internal static object GetShortRationName(object rationName)
		{
			return RationNameKeyValueHelper.GetShortName((string)rationName);
		}

		internal static bool HaveStoredDir(object rationName)
		{
			return GcSpecialtyConfig.HaveStoredDir((string)rationName);
		}

		internal static object GetExtendedStoredDirByRation(object rationName)
		{
			return GcSpecialtyConfig.GetExtendedStoredDirByRation((string)rationName);
		}

		internal static void SetSelectedPath(object dialog, object path)
		{
			((FolderBrowserDialog)dialog).SelectedPath = (string)path;
		}

		/// <summary>
		/// Blocks until the dialog closes. GetSelectedPath is meaningful only after this returns
		/// OK. SetSelectedPath, called beforehand, chooses the folder the dialog opens on.
		/// </summary>
		internal static DialogResult ShowCommonDialog(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		internal static object GetSelectedPath(object dialog)
		{
			return ((FolderBrowserDialog)dialog).SelectedPath;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static void LogError(object message)
		{
			// LogError and TraceError write to separate sinks: LogHelper and the configured Trace
			// listeners. A message sent to only one of them does not reach the other.
			LogHelper.LogError((string)message);
		}

		internal static void TraceError(object message)
		{
			Trace.TraceError((string)message);
		}

		internal static void DisposeForm(object form, bool disposing)
		{
			((NewProjectGuideFrm_YN)form).Dispose(disposing);
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SuspendContainerLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static void SetDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		internal static void SetTabControlSelectedIndex(object tabControl, int index)
		{
			((TabControl)tabControl).SelectedIndex = index;
		}

		internal static void SetTabPageLocation(object tabPage, Point location)
		{
			((TabPage)tabPage).Location = location;
		}

		internal static void SetPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		internal static void SetTabPageTabIndex(object tabPage, int tabIndex)
		{
			((TabPage)tabPage).TabIndex = tabIndex;
		}

		internal static void SetTabPageUseVisualStyleBackColor(object tabPage, bool value)
		{
			((TabPage)tabPage).UseVisualStyleBackColor = value;
		}

		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static void SetTextAlign(object label, ContentAlignment alignment)
		{
			((Label)label).TextAlign = alignment;
		}

		internal static Color GetDimGray()
		{
			return Color.DimGray;
		}

		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void SetEnabled(object control, bool enabled)
		{
			((Control)control).Enabled = enabled;
		}

		internal static object GetResourceObject(object resourceManager, object name)
		{
			// Returns null when the resource manager has no resource with that name.
			// SetImageStream then casts that null without error.
			return ((ResourceManager)resourceManager).GetObject((string)name);
		}

		internal static void SetImageStream(object imageList, object stream)
		{
			((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
		}

		internal static Color GetTransparent()
		{
			return Color.Transparent;
		}

		internal static void SetTransparentColor(object imageList, Color color)
		{
			((ImageList)imageList).TransparentColor = color;
		}

		internal static object GetImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		internal static void SetImageKeyName(object images, int index, object name)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
		}

		internal static void SetButtonDialogResult(object button, DialogResult result)
		{
			((Button)button).DialogResult = result;
		}

		internal static void SetButtonUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static void AddClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetAutoScroll(object control, bool value)
		{
			((ScrollableControl)control).AutoScroll = value;
		}

		internal static Color GetWhite()
		{
			return Color.White;
		}

		internal static void SetButtonHeight(object outlookBar, int height)
		{
			((RaldaZa.Framework.UIBase.OutlookBar)outlookBar).ButtonHeight = height;
		}

		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		internal static void SetCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		internal static void SetMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		internal static void SetAcceptButton(object form, object button)
		{
			((Form)form).AcceptButton = (IButtonControl)button;
		}

		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static void SetCancelButton(object form, object button)
		{
			((Form)form).CancelButton = (IButtonControl)button;
		}

		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}
	}
}
