/*
 * Static forwarding helpers for the new-project guide form, each taking its arguments as object,
 * casting them to the concrete type and doing exactly one thing: a property read or write, an
 * event subscription, or a call into the framework, path, config, template and document classes.
 * Together they cover styling and filling the OutlookBar with specialty buttons, building file
 * names and paths, creating and resetting a project document, copying template metadata and wiring
 * fee tables. Some of them read or write static settings on AppSetting, WjtzHelper and
 * DefaultUserConfigUtils, so those changes apply to the whole process, not to one form. A wrong
 * argument type throws InvalidCastException at the cast.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace RaldaZa.QD2013.ProjectManager.Forms
{
	public partial class NewProjectGuideFrm : Form
	{
		/// <summary>
		/// Takes no arguments and returns nothing, so any failure appears only as an exception
		/// thrown from ProtectionLoader.Runtime.Initialize.
		/// </summary>
		internal static void InitializeRuntime()
		{
			ProtectionLoader.Runtime.Initialize();
		}
		/// <summary>
		/// Returns a constant, so a condition built on it always takes the same branch.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}
		internal static bool AlwaysFalse()
		{
			return false;
		}
		/// <summary>
		/// Both arguments must be Forms; passing null as the second casts to a null Form, and
		/// assigning it clears the owner.
		/// </summary>
		internal static void SetFormOwner(object value, object value2)
		{
			((Form)value).Owner = (Form)value2;
		}
		internal static object GetAppWorkspace()
		{
			return Global.AppWorkspace;
		}
		/// <summary>
		/// Blocks until the dialog closes, using the second argument as the owner window, and
		/// returns the DialogResult it was closed with.
		/// </summary>
		internal static DialogResult ShowFormDialog(object value, object value2)
		{
			return ((Form)value).ShowDialog((IWin32Window)value2);
		}
		/// <summary>
		/// The only helper here that reaches an instance member of this form; the first argument
		/// must be a NewProjectGuideFrm.
		/// </summary>
		internal static object CallInternalGenerateNewDocument(object value)
		{
			return ((NewProjectGuideFrm)value).InternalGenerateNewDocument();
		}
		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}
		/// <summary>
		/// The three-argument Color.FromArgb gives alpha 255, so ColorFromRgb(240, 240, 240) is
		/// fully opaque; a component outside 0–255 throws ArgumentException.
		/// </summary>
		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}
		internal static void SetBackColor(object value, Color value2)
		{
			((Control)value).BackColor = value2;
		}
		/// <summary>
		/// This setter and the five after it set the dark and light gradient ends for the normal,
		/// hover and selected button states.
		/// </summary>
		internal static void SetGradientButtonNormalDark(object value, Color value2)
		{
			((OutlookBar)value).GradientButtonNormalDark = value2;
		}
		internal static void SetGradientButtonNormalLight(object value, Color value2)
		{
			((OutlookBar)value).GradientButtonNormalLight = value2;
		}
		internal static void SetGradientButtonHoverDark(object value, Color value2)
		{
			((OutlookBar)value).GradientButtonHoverDark = value2;
		}
		internal static void SetGradientButtonHoverLight(object value, Color value2)
		{
			((OutlookBar)value).GradientButtonHoverLight = value2;
		}
		internal static void SetGradientButtonSelectedDark(object value, Color value2)
		{
			((OutlookBar)value).GradientButtonSelectedDark = value2;
		}
		internal static void SetGradientButtonSelectedLight(object value, Color value2)
		{
			((OutlookBar)value).GradientButtonSelectedLight = value2;
		}
		/// <summary>
		/// The second argument must be an OutlookBar.ButtonClickEventHandler; removing a handler
		/// before adding it again keeps it from being attached twice.
		/// </summary>
		internal static void RemoveOutlookBarClick(object value, object value2)
		{
			((OutlookBar)value).Click -= (OutlookBar.ButtonClickEventHandler)value2;
		}
		internal static object GetOutlookBarButtons(object value)
		{
			return ((OutlookBar)value).Buttons;
		}
		/// <summary>
		/// Works on any CollectionBase, including the OutlookBar button list returned by
		/// GetOutlookBarButtons.
		/// </summary>
		internal static void ClearCollection(object value)
		{
			((CollectionBase)value).Clear();
		}
		internal static bool GetSpecialtyVisible(object value)
		{
			return ((GcSpecialty)value).Visible;
		}
		internal static object GetSpecialtyImageSrc(object value)
		{
			return ((GcSpecialty)value).ImageSrc;
		}
		/// <summary>
		/// Resolves the icon file through the ZjKy variant of the lookup; GetFullGcIconFileName
		/// below uses the plain variant.
		/// </summary>
		internal static object GetZjKyFullGcIconFileName(object specialty)
		{
			return QdPath.GetZjKyFullGcIconFileName((string)specialty);
		}
		internal static object GetGcSpecialtyName(object value)
		{
			return ((GcSpecialty)value).Name;
		}
		internal static void SetOutlookBarButtonText(object value, object value2)
		{
			((OutlookBarButton)value).Text = (string)value2;
		}
		/// <summary>
		/// File.Exists returns false rather than throwing for null, empty or invalid paths and for
		/// files the process cannot access.
		/// </summary>
		internal static bool FileExists(object value)
		{
			return File.Exists((string)value);
		}
		internal static void SetOutlookBarButtonImage(object value, object value2)
		{
			((OutlookBarButton)value).Image = (Image)value2;
		}
		internal static void AddOutlookBarButton(object value, object value2)
		{
			((OutlookBar.OutlookBarButtons)value).Add((OutlookBarButton)value2);
		}
		internal static object GetCurRation()
		{
			return AppSetting.CurRation;
		}
		/// <summary>
		/// Null and the empty string both return true; a non-string argument throws at the cast.
		/// </summary>
		internal static bool IsNullOrEmptyString(object value)
		{
			return string.IsNullOrEmpty((string)value);
		}
		internal static object GetConfigSpecialtyName(object specialty, object curRation)
		{
			return GcSpecialtyConfig.GetSpecialtyName((string)specialty, (string)curRation);
		}
		/// <summary>
		/// Compares the two strings by value with ordinal equality: two nulls are equal, but null
		/// and the empty string are not.
		/// </summary>
		internal static bool StringEquals(object value, object value2)
		{
			return (string)value == (string)value2;
		}
		internal static object GetFullGcIconFileName(object value)
		{
			return QdPath.GetFullGcIconFileName((string)value);
		}
		internal static void SetSelectedButton(object value, object value2)
		{
			((OutlookBar)value).SelectedButton = (OutlookBarButton)value2;
		}
		/// <summary>
		/// Together with GetOutlookBarButtonAt this allows walking the buttons with indices from 0
		/// to Count - 1.
		/// </summary>
		internal static int GetCollectionCount(object value)
		{
			return ((CollectionBase)value).Count;
		}
		internal static object GetOutlookBarButtonAt(object value, int index)
		{
			return ((OutlookBar.OutlookBarButtons)value)[index];
		}
		internal static object GetSelectedButton(object value)
		{
			return ((OutlookBar)value).SelectedButton;
		}
		internal static object GetOutlookBarButtonText(object value)
		{
			return ((OutlookBarButton)value).Text;
		}
		/// <summary>
		/// String concatenation treats null as empty, so null plus "a" yields "a".
		/// </summary>
		internal static object ConcatStrings(object value, object value2)
		{
			return (string)value + (string)value2;
		}
		internal static void SetControlText(object value, object value2)
		{
			((Control)value).Text = (string)value2;
		}
		internal static void AddOutlookBarClick(object value, object value2)
		{
			((OutlookBar)value).Click += (OutlookBar.ButtonClickEventHandler)value2;
		}
		internal static int GetButtonHeight(object value)
		{
			return ((OutlookBar)value).ButtonHeight;
		}
		/// <summary>
		/// Does the same thing as SetContainerHeight; both set Control.Height.
		/// </summary>
		internal static void SetControlHeight(object value, int value2)
		{
			((Control)value).Height = value2;
		}
		internal static void SetContainerHeight(object value, int value2)
		{
			((Control)value).Height = value2;
		}
		internal static int GetControlHeight(object value)
		{
			return ((Control)value).Height;
		}
		internal static object GetControlText(object value)
		{
			return ((Control)value).Text;
		}
		/// <summary>
		/// Throws NullReferenceException when the argument is null, unlike ConcatStrings.
		/// </summary>
		internal static object TrimString(object value)
		{
			return ((string)value).Trim();
		}
		internal static object GetRationExt(object specialty, object curRation)
		{
			return GcSpecialtyConfig.GetRationExt((string)specialty, (string)curRation);
		}
		internal static object GetDefaultExt()
		{
			return GcSpecialtyConfig.GetDefaultExt();
		}
		/// <summary>
		/// Path.Combine("dir", "name") gives "dir\name" on Windows; if the second part is rooted it
		/// is returned unchanged, and a null part throws ArgumentNullException.
		/// </summary>
		internal static object CombinePath(object value, object value2)
		{
			return Path.Combine((string)value, (string)value2);
		}
		internal static object CreateProjectFile()
		{
			return QdProjectHelper.CreateProjectFile();
		}
		internal static object GetComboSelectedItem(object value)
		{
			return ((ComboBox)value).SelectedItem;
		}
		/// <summary>
		/// The first argument is expected to be a combo box item of type TemplateInfoItem, as
		/// returned by GetComboSelectedItem.
		/// </summary>
		internal static object GetTemplateInfoItemId(object value)
		{
			return ((TemplateInfoItem)value).ID;
		}
		internal static object GetDocumentJjyj(object value)
		{
			return ((Document)value).Jjyj;
		}
		internal static void SetAutoAqwmsgf(object value, bool value2)
		{
			((Jjyj)value).AutoAqwmsgf = value2;
		}
		/// <summary>
		/// Turns the pay-tax mode string into the GcPayTaxMode enum, which SetDocumentPayTaxMode
		/// then stores on the Document.
		/// </summary>
		internal static GcPayTaxMode ConvertPayTaxMode(object value)
		{
			return QdProjectHelper.ConvertPayTaxModeToEnum((string)value);
		}
		internal static void SetDocumentPayTaxMode(object value, GcPayTaxMode value2)
		{
			((Document)value).PayTaxMode = value2;
		}
		internal static object GetCurProvince()
		{
			return AppSetting.CurProvince;
		}
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}
		/// <summary>
		/// Only placeholders {0} to {2} are filled; a format string that refers to {3} or higher
		/// throws FormatException.
		/// </summary>
		internal static object FormatString(object format, object arg0, object arg, object arg2)
		{
			return string.Format((string)format, arg0, arg, arg2);
		}
		/// <summary>
		/// Writes the static AppSetting.CurCalcHzFs, which GetCurCalcHzFs reads back, so the new
		/// value is seen by all later readers in the process.
		/// </summary>
		internal static void SetCurCalcHzFs(工程汇总方式 value)
		{
			AppSetting.CurCalcHzFs = value;
		}
		internal static void ResetProject(object value, object value2)
		{
			DocTempleteHelper.ResetProject((Document)value, (string)value2);
		}
		internal static object GetCatalogGcms(object value)
		{
			return ((GcCatalog)value).Gcms;
		}
		internal static object GetDocumentGcInfo(object value)
		{
			return ((Document)value).GcInfo;
		}
		internal static object GetGcInfoBzlb(object value)
		{
			return ((GcInfo)value).BZLB;
		}
		internal static void SetKeyValueValue(object value, object value2)
		{
			((GcKeyValue)value).Value = (string)value2;
		}
		internal static void SetKeyValueMc(object value, object value2)
		{
			((GcKeyValue)value).MC = (string)value2;
		}
		/// <summary>
		/// ToUpper uses the current culture, so the result can differ between machine locales.
		/// </summary>
		internal static object ToUpperString(object value)
		{
			return ((string)value).ToUpper();
		}
		internal static void SetElementName(object value, object value2)
		{
			((Element)value).Name = (string)value2;
		}
		internal static object GetDocumentJsgzInfo(object value)
		{
			return ((Document)value).JsgzInfo;
		}
		internal static object GetCurDefConfigFile(object value)
		{
			return QdPath.GetCurDefConfigFile((string)value);
		}
		internal static object GetDocumentPrintsetInfo(object value)
		{
			return ((Document)value).PrintsetInfo;
		}
		internal static object GetReportOptionsFile()
		{
			return QdPath.GetReportOptionsFile();
		}
		/// <summary>
		/// WjtzHelper.Document is static, so the assigned Document replaces any earlier one
		/// process-wide.
		/// </summary>
		internal static void SetWjtzDocument(object value)
		{
			WjtzHelper.Document = (Document)value;
		}
		internal static void LoadWjtzXms()
		{
			WjtzHelper.LoadWjtzXms();
		}
		internal static void ResetWjtzXmDocument()
		{
			WjtzHelper.ResetWjtzXmDocument();
		}
		/// <summary>
		/// The third argument must box a QObjSaveOption; the bool from SaveToFile is passed
		/// straight through to the caller.
		/// </summary>
		internal static bool SaveObjectToFile(object value, object value2, object value3)
		{
			return ((QObject)value).SaveToFile((string)value2, (QObjSaveOption)value3);
		}
		internal static void SetLastSelectGcFile(object value)
		{
			DefaultUserConfigUtils.LastSelectGcFile = (string)value;
		}
		internal static object GetDocumentRcCryptInfo(object value)
		{
			return ((Document)value).RcCryptInfo;
		}
		/// <summary>
		/// Passes the password string and the integer unchanged to RcCryptInfo.SetPwd.
		/// </summary>
		internal static void SetCryptPassword(object value, object value2, int value3)
		{
			((RcCryptInfo)value).SetPwd((string)value2, value3);
		}
		internal static void RaiseDocChanged(object value)
		{
			((Document)value).OnDocChanged();
		}
		internal static object GetGczsm(object value)
		{
			return ((Gcms)value).Gczsm;
		}
		internal static void LoadDefaultTemplete(object value)
		{
			((Gczsm)value).LoadDefaultTemplete();
		}
		/// <summary>
		/// Raises the Document's after-new-document notification; RaiseDocChanged above raises its
		/// change notification.
		/// </summary>
		internal static void RaiseAfterNewDocument(object value)
		{
			((Document)value).OnAfterNewDocument();
		}
		internal static object GetCatalogInfo(object value)
		{
			return ((GcCatalog)value).Info;
		}
		/// <summary>
		/// This setter and the accessors after it copy template metadata (ration, name, id,
		/// indices, province) on a TempleteInfo.
		/// </summary>
		internal static void SetTempleteRation(object value, object value2)
		{
			((TempleteInfo)value).Ration = (string)value2;
		}
		internal static object GetTempleteMbmc(object value)
		{
			return ((TempleteInfo)value).MBMC;
		}
		internal static void SetTempleteMbmc(object value, object value2)
		{
			((TempleteInfo)value).MBMC = (string)value2;
		}
		internal static object GetTempleteMbid(object value)
		{
			return ((TempleteInfo)value).MBID;
		}
		internal static void SetTempleteMbid(object value, object value2)
		{
			((TempleteInfo)value).MBID = (string)value2;
		}
		/// <summary>
		/// XXJIndex and JXTBIndex are long values, passed through without conversion.
		/// </summary>
		internal static long GetXxjIndex(object value)
		{
			return ((TempleteInfo)value).XXJIndex;
		}
		internal static void SetXxjIndex(object value, long value2)
		{
			((TempleteInfo)value).XXJIndex = value2;
		}
		internal static long GetJxtbIndex(object value)
		{
			return ((TempleteInfo)value).JXTBIndex;
		}
		internal static void SetJxtbIndex(object value, long value2)
		{
			((TempleteInfo)value).JXTBIndex = value2;
		}
		internal static void SetTempleteProvince(object value, object value2)
		{
			((TempleteInfo)value).Province = (string)value2;
		}
		internal static object GetTempleteRation(object value)
		{
			return ((TempleteInfo)value).Ration;
		}
		/// <summary>
		/// Passes the Document, two strings and two flags to DocTempleteHelper.ResetFyDe and
		/// returns its result as object.
		/// </summary>
		internal static object ResetFyDe(object value, object value2, object value3, bool value4, bool value5)
		{
			return DocTempleteHelper.ResetFyDe((Document)value, (string)value2, (string)value3, value4, value5);
		}
		internal static void ResetDwgcFyTablesOnly(object value, bool value2)
		{
			DocTempleteHelper.ResetDwgcFyTablesOnly((Dwgc)value, value2);
		}
		internal static void CatalogQf(object value, bool value2)
		{
			((GcCatalog)value).Qf(value2);
		}
		/// <summary>
		/// Reads the same static setting that SetCurCalcHzFs writes.
		/// </summary>
		internal static 工程汇总方式 GetCurCalcHzFs()
		{
			return AppSetting.CurCalcHzFs;
		}
		internal static object GetCatalogFyTables(object value)
		{
			return ((GcCatalog)value).FyTables;
		}
		/// <summary>
		/// GetFyCs and GetZhdj pick tables from a FyTableList, which SetZhFyTable and
		/// SetZhdjFyTable then assign to a ZhWjTzDxSet.
		/// </summary>
		internal static object GetFyCs(object value)
		{
			return ((FyTableList)value).FyCs();
		}
		internal static void SetZhFyTable(object value, object value2)
		{
			((ZhWjTzDxSet)value).FyTable = (FyTable)value2;
		}
		internal static object GetZhdj(object value)
		{
			return ((FyTableList)value).Zhdj();
		}
		internal static void SetZhdjFyTable(object value, object value2)
		{
			((ZhWjTzDxSet)value).ZhdjFyTable = (FyTable)value2;
		}
	}
}
