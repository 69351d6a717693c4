/*
 * Static helpers that let the rest of NewProjectGuideFrm0 reach document-model, template,
 * file-system, regex and WinForms members through Object-typed arguments. Most methods cast their
 * arguments to one concrete type and forward to a single member or static call, returning any
 * result as Object or a primitive. A wrong runtime type throws InvalidCastException at the cast
 * before anything changes. A null instance target throws NullReferenceException at the member
 * access. Several helpers feed one call's result into the next, such as Document to
 * DocumentHelpers to CljgHelper, or TreeList appearance to its band panel to a back color.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;
using System.Diagnostics;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
	public partial class NewProjectGuideFrm0 : Form
	{
		/// <summary>
		/// Writes a process-wide static setting, so every later reader of
		/// DefaultUserConfigUtils.LastSelectGcFile sees this value; a null argument passes the
		/// string cast and is stored as null.
		/// </summary>
		internal static void SetLastSelectGcFile(Object a)
		{
			RaldaZa.QD2013.QDCommon.DefaultUserConfigUtils.LastSelectGcFile = (string)a;
		}

		/// <summary>
		/// The returned RcCryptInfo is the object SetCryptPassword expects as its first argument.
		/// </summary>
		internal static Object GetRcCryptInfo(Object a)
		{
			return ((RaldaZa.QD2013.Model.Document)a).RcCryptInfo;
		}

		/// <summary>
		/// Passes the password string and the integer to SetPwd unchanged.
		/// </summary>
		internal static void SetCryptPassword(Object a, Object b, Int32 c)
		{
			((RaldaZa.Framework.Core.RcCryptInfo)a).SetPwd((string)b, (System.Int32)c);
		}

		internal static void RaiseDocChanged(Object a)
		{
			((RaldaZa.QD2013.Model.Document)a).OnDocChanged();
		}

		/// <summary>
		/// The result is meant for LoadDefaultGczsmTemplete, which casts it back to Gczsm; anything
		/// else fails there at the cast.
		/// </summary>
		internal static Object GetGczsm(Object a)
		{
			return ((RaldaZa.QD2013.Model.Gcms)a).Gczsm;
		}

		internal static void LoadDefaultGczsmTemplete(Object a)
		{
			((RaldaZa.QD2013.Model.Gczsm)a).LoadDefaultTemplete();
		}

		internal static void RaiseAfterNewDocument(Object a)
		{
			((RaldaZa.QD2013.Model.Document)a).OnAfterNewDocument();
		}

		/// <summary>
		/// The TempleteInfo accessors below all cast their first argument to TempleteInfo, so they
		/// accept only an instance of that type.
		/// </summary>
		internal static Object GetCatalogInfo(Object a)
		{
			return ((RaldaZa.QD2013.Model.GcCatalog)a).Info;
		}

		internal static void SetTempleteRation(Object a, Object b)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)a).Ration = (string)b;
		}

		internal static Object GetTempleteMbmc(Object a)
		{
			return ((RaldaZa.QD2013.Model.TempleteInfo)a).MBMC;
		}

		internal static void SetTempleteMbmc(Object a, Object b)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)a).MBMC = (string)b;
		}

		internal static Object GetTempleteMbid(Object a)
		{
			return ((RaldaZa.QD2013.Model.TempleteInfo)a).MBID;
		}

		internal static void SetTempleteMbid(Object a, Object b)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)a).MBID = (string)b;
		}

		/// <summary>
		/// XXJIndex and JXTBIndex are read and written as 64-bit values with no conversion, so no
		/// range check or truncation happens here.
		/// </summary>
		internal static Int64 GetTempleteXxjIndex(Object a)
		{
			return ((RaldaZa.QD2013.Model.TempleteInfo)a).XXJIndex;
		}

		internal static void SetTempleteXxjIndex(Object a, Int64 b)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)a).XXJIndex = (long)b;
		}

		internal static Int64 GetTempleteJxtbIndex(Object a)
		{
			return ((RaldaZa.QD2013.Model.TempleteInfo)a).JXTBIndex;
		}

		internal static void SetTempleteJxtbIndex(Object a, Int64 b)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)a).JXTBIndex = (long)b;
		}

		internal static void SetTempleteProvince(Object a, Object b)
		{
			((RaldaZa.QD2013.Model.TempleteInfo)a).Province = (string)b;
		}

		internal static Object GetTempleteRation(Object a)
		{
			return ((RaldaZa.QD2013.Model.TempleteInfo)a).Ration;
		}

		/// <summary>
		/// Forwards the document, two strings and two flags in this order to
		/// DocTempleteHelper.ResetFyDe and returns its result as Object; both strings share one
		/// type, so swapped arguments still compile and only change behaviour.
		/// </summary>
		internal static Object ResetDocumentFyDe(Object a, Object b, Object c, Boolean d, Boolean e)
		{
			return RaldaZa.QD2013.TemplateCenter.DocTempleteHelper.ResetFyDe((RaldaZa.QD2013.Model.Document)a, (string)b, (string)c, (bool)d, (bool)e);
		}

		internal static void ResetDwgcFyTablesOnly(Object a, Boolean b)
		{
			RaldaZa.QD2013.TemplateCenter.DocTempleteHelper.ResetDwgcFyTablesOnly((RaldaZa.QD2013.Model.Dwgc)a, (bool)b);
		}

		internal static void RunCatalogQf(Object a, Boolean b)
		{
			((RaldaZa.QD2013.Model.GcCatalog)a).Qf((bool)b);
		}

		/// <summary>
		/// Reads AppSetting on every call, so the result reflects any change made since the
		/// previous read.
		/// </summary>
		internal static RaldaZa.QD2013.QDCommon.枚举.工程汇总方式 GetCurCalcHzFs()
		{
			return RaldaZa.QD2013.QDCommon.AppSetting.CurCalcHzFs;
		}

		/// <summary>
		/// FyTables feeds GetFyCsTable and GetZhdjTable, whose results go into SetAdjustFyTable and
		/// SetAdjustZhdjFyTable; those setters cast to FyTable, so only FyTable instances or null
		/// are accepted.
		/// </summary>
		internal static Object GetCatalogFyTables(Object a)
		{
			return ((RaldaZa.QD2013.Model.GcCatalog)a).FyTables;
		}

		internal static Object GetFyCsTable(Object a)
		{
			return ((RaldaZa.QD2013.Model.FyTableList)a).FyCs();
		}

		internal static void SetAdjustFyTable(Object a, Object b)
		{
			((RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet)a).FyTable = (RaldaZa.QD2013.Model.FyTable)b;
		}

		internal static Object GetZhdjTable(Object a)
		{
			return ((RaldaZa.QD2013.Model.FyTableList)a).Zhdj();
		}

		internal static void SetAdjustZhdjFyTable(Object a, Object b)
		{
			((RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet)a).ZhdjFyTable = (RaldaZa.QD2013.Model.FyTable)b;
		}

		/// <summary>
		/// Completes a ZhWjTzDxSet with its catalog; the value must be a GcCatalog or null.
		/// </summary>
		internal static void SetAdjustGcMl(Object a, Object b)
		{
			((RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm.ZhWjTzDxSet)a).GcMl = (RaldaZa.QD2013.Model.GcCatalog)b;
		}

		internal static void PerformWjtzForCsFy(Object a)
		{
			RaldaZa.QD2013.QDBusiness.WjtzHelper.PerformWjtzForCsFy((RaldaZa.QD2013.Model.Element)a);
		}

		internal static Boolean IsCatalogQdjj(Object a)
		{
			return ((RaldaZa.QD2013.Model.GcCatalog)a).IsQdjj();
		}

		internal static void AddCatalogJrgXms(Object a)
		{
			((RaldaZa.QD2013.Model.GcCatalog)a).AddJRGXMs();
		}

		/// <summary>
		/// The second argument is cast to Document, so the catalog receives the document instance
		/// itself.
		/// </summary>
		internal static void NewCatalogBm(Object a, Object b, Boolean c)
		{
			((RaldaZa.QD2013.Model.GcCatalog)a).NewGcCatalogBm((RaldaZa.QD2013.Model.Document)b, (bool)c);
		}

		internal static Boolean HaveSpecialtyStoredDir(Object a)
		{
			return RaldaZa.QD2013.QDCommon.GcSpecialtyConfig.HaveStoredDir((string)a);
		}

		/// <summary>
		/// DataSource comes back untyped; the two setters below take any ListControl, so they work
		/// on list boxes as well as combo boxes.
		/// </summary>
		internal static Object GetComboDataSource(Object a)
		{
			return ((System.Windows.Forms.ComboBox)a).DataSource;
		}

		internal static void SetDisplayMember(Object a, Object b)
		{
			((System.Windows.Forms.ListControl)a).DisplayMember = (string)b;
		}

		internal static void SetValueMember(Object a, Object b)
		{
			((System.Windows.Forms.ListControl)a).ValueMember = (string)b;
		}

		internal static Int32 GetTemplateItemIdx(Object a)
		{
			return ((RaldaZa.QD2013.TemplateCenter.TemplateInfoItem)a).Idx;
		}

		/// <summary>
		/// Together with LogError and TraceError this lets a caught exception's message go to the
		/// framework log and to the configured trace listeners.
		/// </summary>
		internal static Object GetExceptionMessage(Object a)
		{
			return ((System.Exception)a).Message;
		}

		internal static void LogError(Object a)
		{
			RaldaZa.Framework.Core.LogHelper.LogError((string)a);
		}

		internal static void TraceError(Object a)
		{
			Trace.TraceError((string)a);
		}

		/// <summary>
		/// string.Contains compares ordinally and case-sensitively; an empty second argument
		/// returns true, a null one throws ArgumentNullException.
		/// </summary>
		internal static Boolean StringContains(Object a, Object b)
		{
			return ((string)a).Contains((string)b);
		}

		internal static void SetControlVisible(Object a, Boolean b)
		{
			((System.Windows.Forms.Control)a).Visible = (bool)b;
		}

		internal static Object GetCurrentProvincePath()
		{
			return RaldaZa.QD2013.QDCommon.QdPath.GetCurrentProvincePath();
		}

		internal static Object GetSystemInfoPricePath()
		{
			return RaldaZa.QD2013.QDCommon.QdPath.GetSystemInfoPricePath();
		}

		internal static Boolean DirectoryExists(Object a)
		{
			return System.IO.Directory.Exists((string)a);
		}

		/// <summary>
		/// The second argument is a wildcard search pattern such as "*.xml", not a regex; a missing
		/// directory throws DirectoryNotFoundException, which DirectoryExists can rule out first.
		/// </summary>
		internal static Object GetDirectoryFiles(Object a, Object b)
		{
			return System.IO.Directory.GetFiles((string)a, (string)b);
		}

		/// <summary>
		/// A null or empty char array makes TrimEnd remove trailing whitespace instead; with new[]
		/// { '\\' }, "C:\\data\\\\" becomes "C:\\data".
		/// </summary>
		internal static Object TrimStringEnd(Object a, Object b)
		{
			return ((string)a).TrimEnd((char[])b);
		}

		/// <summary>
		/// SearchOption.AllDirectories extends the search into every subdirectory, TopDirectoryOnly
		/// matches GetDirectoryFiles.
		/// </summary>
		internal static Object GetDirectoryFilesWithOption(Object a, Object b, System.IO.SearchOption c)
		{
			return System.IO.Directory.GetFiles((string)a, (string)b, c);
		}

		/// <summary>
		/// Regex.Match returns a Match object rather than null; when nothing matches, Success is
		/// false. Match derives from Capture, so the result can go straight into GetCaptureValue.
		/// </summary>
		internal static Object RegexMatch(Object a, Object b)
		{
			return System.Text.RegularExpressions.Regex.Match((string)a, (string)b);
		}

		internal static Object GetCaptureValue(Object a)
		{
			return ((System.Text.RegularExpressions.Capture)a).Value;
		}

		/// <summary>
		/// An empty old value throws ArgumentException and a null one ArgumentNullException; a null
		/// replacement removes every occurrence, so "a.b.c" with "." and null gives "abc".
		/// </summary>
		internal static Object StringReplace(Object a, Object b, Object c)
		{
			return ((string)a).Replace((string)b, (string)c);
		}

		internal static Object GetInfoPriceName(Object a)
		{
			return ((RaldaZa.QD2013.QDCommon.InfoPrice)a).Name;
		}

		internal static Object GetSystemInfoPriceFile(Object a, Object b)
		{
			return RaldaZa.QD2013.QDCommon.QdPath.GetSystemInfoPriceFile((string)a, (string)b);
		}

		/// <summary>
		/// Chain GetDocumentHelpers, then GetCljgHelper, then NewXxjInDoc or NewJxtbInDoc to reach
		/// the price lookups on the document's CljgHelper.
		/// </summary>
		internal static Object GetDocumentHelpers(Object a)
		{
			return ((RaldaZa.QD2013.Model.Document)a).GetHelpers();
		}

		internal static Object GetCljgHelper(Object a)
		{
			return ((RaldaZa.QD2013.Model.DocumentHelpers)a).CljgHelper;
		}

		/// <summary>
		/// Despite its name this only returns CljgHelper.GetInfoPriceVersion for the two strings;
		/// NewJxtbInDoc likewise returns GetPriceVersion.
		/// </summary>
		internal static Int64 NewXxjInDoc(Object a, Object b, Object c)
		{
			return ((RaldaZa.QD2013.Model.CljgHelper)a).GetInfoPriceVersion((string)b, (string)c);
		}

		/// <summary>
		/// The string operator compares values ordinally, not references; two nulls count as equal,
		/// while null and "" differ.
		/// </summary>
		internal static Boolean StringsDiffer(Object a, Object b)
		{
			return (string)a != (string)b;
		}

		internal static Int64 NewJxtbInDoc(Object a, Object b, Object c)
		{
			return ((RaldaZa.QD2013.Model.CljgHelper)a).GetPriceVersion((string)b, (string)c);
		}

		/// <summary>
		/// Blocks until the user closes the box and returns the button pressed, so callers can
		/// branch on Yes or OK.
		/// </summary>
		internal static DialogResult ShowMessageBox(Object a, Object b, MessageBoxButtons c, MessageBoxIcon d)
		{
			return System.Windows.Forms.MessageBox.Show((string)a, (string)b, (MessageBoxButtons)c, (MessageBoxIcon)d);
		}

		/// <summary>
		/// Returns true for "C:\\x" and "\\x" but false for a relative "x\\y".
		/// </summary>
		internal static Boolean IsPathRooted(Object a)
		{
			return System.IO.Path.IsPathRooted((string)a);
		}

		/// <summary>
		/// Creates every missing parent directory and does not fail when the directory already
		/// exists; the returned DirectoryInfo is passed back as Object.
		/// </summary>
		internal static Object CreateDirectory(Object a)
		{
			return System.IO.Directory.CreateDirectory((string)a);
		}

		/// <summary>
		/// Sets a process-wide static, affecting all later readers of JjCommon.CurrentPayTaxMode,
		/// not only this form.
		/// </summary>
		internal static void SetCurrentPayTaxMode(RaldaZa.QD2013.Model.GcPayTaxMode a)
		{
			RaldaZa.QD2013.QDCommon.JjCommon.CurrentPayTaxMode = a;
		}

		internal static void SetControlEnabled(Object a, Boolean b)
		{
			((System.Windows.Forms.Control)a).Enabled = (bool)b;
		}

		internal static void SetFormDialogResult(Object a, DialogResult b)
		{
			((System.Windows.Forms.Form)a).DialogResult = (System.Windows.Forms.DialogResult)b;
		}

		/// <summary>
		/// Dispose(bool) is protected and is reachable here only because the helper sits inside the
		/// form class; true also releases managed resources.
		/// </summary>
		internal static void DisposeForm(Object a, Boolean b)
		{
			((NewProjectGuideFrm0)a).Dispose((bool)b);
		}

		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control.
		/// </summary>
		internal static void SuspendControlLayout(Object a)
		{
			((System.Windows.Forms.Control)a).SuspendLayout();
		}

		/// <summary>
		/// BeginInit has to be balanced by EndInit on the same component before it is used.
		/// </summary>
		internal static void BeginInitComponent(Object a)
		{
			((System.ComponentModel.ISupportInitialize)a).BeginInit();
		}

		/// <summary>
		/// Controls placed on a split container go into Panel1 or Panel2 through GetControls and
		/// AddControl, not onto the container itself.
		/// </summary>
		internal static Object GetSplitPanel1(Object a)
		{
			return ((System.Windows.Forms.SplitContainer)a).Panel1;
		}

		internal static Object GetSplitPanel2(Object a)
		{
			return ((System.Windows.Forms.SplitContainer)a).Panel2;
		}

		internal static void SuspendPanelLayout(Object a)
		{
			((System.Windows.Forms.Control)a).SuspendLayout();
		}

		internal static Object GetControls(Object a)
		{
			return ((System.Windows.Forms.Control)a).Controls;
		}

		internal static void AddControl(Object a, Object b)
		{
			((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
		}

		internal static void SetControlDock(Object a, DockStyle b)
		{
			((System.Windows.Forms.Control)a).Dock = (System.Windows.Forms.DockStyle)b;
		}

		internal static void SetControlLocation(Object a, Point b)
		{
			((System.Windows.Forms.Control)a).Location = (System.Drawing.Point)b;
		}

		internal static void SetControlName(Object a, Object b)
		{
			((System.Windows.Forms.Control)a).Name = (string)b;
		}

		/// <summary>
		/// TabControl rejects indexes below -1 with ArgumentOutOfRangeException.
		/// </summary>
		internal static void SetTabSelectedIndex(Object a, Int32 b)
		{
			((System.Windows.Forms.TabControl)a).SelectedIndex = (int)b;
		}

		internal static void SetControlSize(Object a, Size b)
		{
			((System.Windows.Forms.Control)a).Size = (System.Drawing.Size)b;
		}

		internal static void SetTabSizeMode(Object a, TabSizeMode b)
		{
			((System.Windows.Forms.TabControl)a).SizeMode = (System.Windows.Forms.TabSizeMode)b;
		}

		internal static void SetControlTabIndex(Object a, Int32 b)
		{
			((System.Windows.Forms.Control)a).TabIndex = (int)b;
		}

		internal static void SetTabPageLocation(Object a, Point b)
		{
			((System.Windows.Forms.TabPage)a).Location = (System.Drawing.Point)b;
		}

		internal static void SetControlPadding(Object a, Padding b)
		{
			((System.Windows.Forms.Control)a).Padding = (System.Windows.Forms.Padding)b;
		}

		internal static void SetTabPageUseVisualStyleBackColor(Object a, Boolean b)
		{
			((System.Windows.Forms.TabPage)a).UseVisualStyleBackColor = (bool)b;
		}

		internal static Color GetWhiteColor()
		{
			return System.Drawing.Color.White;
		}

		internal static void SetOutlookBarButtonHeight(Object a, Int32 b)
		{
			((RaldaZa.Framework.UIBase.OutlookBar)a).ButtonHeight = (int)b;
		}

		internal static Object GetHandCursor()
		{
			return System.Windows.Forms.Cursors.Hand;
		}

		internal static void SetControlCursor(Object a, Object b)
		{
			((System.Windows.Forms.Control)a).Cursor = (System.Windows.Forms.Cursor)b;
		}

		internal static void SetControlFont(Object a, Object b)
		{
			((System.Windows.Forms.Control)a).Font = (System.Drawing.Font)b;
		}

		internal static void SetControlMargin(Object a, Padding b)
		{
			((System.Windows.Forms.Control)a).Margin = (System.Windows.Forms.Padding)b;
		}

		internal static void SetFormattingEnabled(Object a, Boolean b)
		{
			((System.Windows.Forms.ListControl)a).FormattingEnabled = (bool)b;
		}

		internal static void SetControlAutoSize(Object a, Boolean b)
		{
			((System.Windows.Forms.Control)a).AutoSize = (bool)b;
		}

		internal static void SetLabelTextAlign(Object a, ContentAlignment b)
		{
			((System.Windows.Forms.Label)a).TextAlign = (System.Drawing.ContentAlignment)b;
		}

		internal static Color GetDimGrayColor()
		{
			return System.Drawing.Color.DimGray;
		}

		internal static void SetComboItemHeight(Object a, Int32 b)
		{
			((System.Windows.Forms.ComboBox)a).ItemHeight = (int)b;
		}

		internal static void SetSplitContainerDock(Object a, DockStyle b)
		{
			((System.Windows.Forms.SplitContainer)a).Dock = (System.Windows.Forms.DockStyle)b;
		}

		/// <summary>
		/// SplitContainer rejects a negative distance.
		/// </summary>
		internal static void SetSplitterDistance(Object a, Int32 b)
		{
			((System.Windows.Forms.SplitContainer)a).SplitterDistance = (int)b;
		}

		internal static void SetAllowAutoBestFitRows(Object a, Boolean b)
		{
			((RaldaZa.UIControl.cxTreeList)a).AllowAutoBestFitRows = (bool)b;
		}

		internal static void SetAllowCustomDrawColumnHeader(Object a, Boolean b)
		{
			((RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawColumnHeader = (bool)b;
		}

		internal static void SetAllowCustomDrawIndicatorImage(Object a, Boolean b)
		{
			((RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawIndicatorImage = (bool)b;
		}

		internal static void SetAllowCustomDrawIndicatorText(Object a, Boolean b)
		{
			((RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawIndicatorText = (bool)b;
		}

		/// <summary>
		/// Chain GetTreeListAppearance, GetBandPanelAppearance and SetAppearanceBackColor, for
		/// example with GetGainsboroColor, to colour the band header of a tree list.
		/// </summary>
		internal static Object GetTreeListAppearance(Object a)
		{
			return ((DevExpress.XtraTreeList.TreeList)a).Appearance;
		}

		internal static Object GetBandPanelAppearance(Object a)
		{
			return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).BandPanel;
		}

		internal static Color GetGainsboroColor()
		{
			return System.Drawing.Color.Gainsboro;
		}

		internal static void SetAppearanceBackColor(Object a, Color b)
		{
			((DevExpress.Utils.AppearanceObject)a).BackColor = (System.Drawing.Color)b;
		}

		/// <summary>
		/// Returns the Options object itself, so flags set on the returned value apply to that
		/// appearance.
		/// </summary>
		internal static Object GetAppearanceOptions(Object a)
		{
			return ((DevExpress.Utils.AppearanceObject)a).Options;
		}
	}
}
