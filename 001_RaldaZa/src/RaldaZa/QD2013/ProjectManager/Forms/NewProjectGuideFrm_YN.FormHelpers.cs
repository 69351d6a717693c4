/*
 * Static forwarding helpers for the new-project guide form. Each helper takes its operands as
 * object, casts them to the concrete WinForms, OutlookBar, model or configuration type, and makes
 * exactly one property access, method call or static call, returning the result as object or as a
 * value type. The helpers keep no state of their own; shared state sits in the static settings
 * they read and write, such as AppSetting's current ration, province and summary mode and
 * WjtzHelper.Document. An argument of the wrong runtime type fails with InvalidCastException at
 * the cast, and every method is marked NoInlining so each stays a separate call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
	public partial class NewProjectGuideFrm_YN : Form
	{
		/// <summary>
		/// Returns a constant, and NoInlining stops the JIT from folding it into the caller, so the
		/// caller still makes a real call; AlwaysFalse below works the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Both arguments are cast to Form. A null owner passes the cast and clears the form's
		/// Owner, while a non-Form object throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOwner(object form, object owner)
		{
			((Form)form).Owner = (Form)owner;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppWorkspace()
		{
			return Global.AppWorkspace;
		}

		/// <summary>
		/// The owner is cast to IWin32Window, so any window wrapper is accepted, not only a Form.
		/// The call blocks until the dialog closes and then returns its DialogResult.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogWithOwner(object form, object owner)
		{
			return ((Form)form).ShowDialog((IWin32Window)owner);
		}

		/// <summary>
		/// Gives static access to an instance method: the argument must be a NewProjectGuideFrm_YN,
		/// and its InternalGenerateNewDocument result is returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GenerateNewDocument(object guide)
		{
			return ((NewProjectGuideFrm_YN)guide).InternalGenerateNewDocument();
		}

		/// <summary>
		/// Casting null to IDisposable yields null, so a null argument throws
		/// NullReferenceException instead of being skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object obj)
		{
			((IDisposable)obj).Dispose();
		}

		/// <summary>
		/// The three-argument Color.FromArgb fixes alpha at 255, and each component must lie in 0
		/// to 255 or ArgumentException is thrown; for example (255, 255, 255) gives opaque white.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		/// <summary>
		/// This setter and the five after it assign the OutlookBar's normal, hover and selected
		/// gradient colours, each as a dark and light pair, and differ only in the property they
		/// set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGradientButtonNormalDark(object bar, Color color)
		{
			((OutlookBar)bar).GradientButtonNormalDark = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGradientButtonNormalLight(object bar, Color color)
		{
			((OutlookBar)bar).GradientButtonNormalLight = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGradientButtonHoverDark(object bar, Color color)
		{
			((OutlookBar)bar).GradientButtonHoverDark = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGradientButtonHoverLight(object bar, Color color)
		{
			((OutlookBar)bar).GradientButtonHoverLight = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGradientButtonSelectedDark(object bar, Color color)
		{
			((OutlookBar)bar).GradientButtonSelectedDark = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGradientButtonSelectedLight(object bar, Color color)
		{
			((OutlookBar)bar).GradientButtonSelectedLight = color;
		}

		/// <summary>
		/// The handler must be an OutlookBar.ButtonClickEventHandler or the cast throws;
		/// AddOutlookBarClick further down attaches the same delegate type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RemoveOutlookBarClick(object bar, object handler)
		{
			((OutlookBar)bar).Click -= (OutlookBar.ButtonClickEventHandler)handler;
		}

		/// <summary>
		/// The returned Buttons object is later cast to CollectionBase by GetCollectionCount and
		/// ClearCollection and to OutlookBar.OutlookBarButtons by AddOutlookBarButton and
		/// GetOutlookBarButtonAt, so it must satisfy both casts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOutlookBarButtons(object bar)
		{
			return ((OutlookBar)bar).Buttons;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearCollection(object collection)
		{
			((CollectionBase)collection).Clear();
		}

		/// <summary>
		/// The GcSpecialty accessors here and below read Visible, ImageSrc and Name, one property
		/// per call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsSpecialtyVisible(object specialty)
		{
			return ((GcSpecialty)specialty).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpecialtyImageSrc(object specialty)
		{
			return ((GcSpecialty)specialty).ImageSrc;
		}

		/// <summary>
		/// Maps a specialty's ImageSrc string to a full icon path through QdPath's ZjKy variant.
		/// GetFullGcIconFileName further down is the other variant and takes the same kind of
		/// input.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetZjKyFullGcIconFileName(object imageSrc)
		{
			return QdPath.GetZjKyFullGcIconFileName((string)imageSrc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSpecialtyItemName(object specialty)
		{
			return ((GcSpecialty)specialty).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonText(object button, object text)
		{
			((OutlookBarButton)button).Text = (string)text;
		}

		/// <summary>
		/// File.Exists returns false for null, empty or malformed paths instead of throwing, so a
		/// missing icon file yields false rather than an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		/// <summary>
		/// The image must be an Image or null, since a null reference passes the cast and is
		/// assigned as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object button, object image)
		{
			((OutlookBarButton)button).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddOutlookBarButton(object buttons, object button)
		{
			((OutlookBar.OutlookBarButtons)buttons).Add((OutlookBarButton)button);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurRation()
		{
			return AppSetting.CurRation;
		}

		/// <summary>
		/// A non-string argument throws at the cast instead of being reported as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty(object text)
		{
			return string.IsNullOrEmpty((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupSpecialtyName(object province, object specialty)
		{
			return GcSpecialtyConfig.GetSpecialtyName((string)province, (string)specialty);
		}

		/// <summary>
		/// Uses string ==, which compares by value with ordinal rules and treats two nulls as
		/// equal, so StringEquals(null, null) is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object left, object right)
		{
			return (string)left == (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFullGcIconFileName(object imageSrc)
		{
			return QdPath.GetFullGcIconFileName((string)imageSrc);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedButton(object bar, object button)
		{
			((OutlookBar)bar).SelectedButton = (OutlookBarButton)button;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object collection)
		{
			return ((CollectionBase)collection).Count;
		}

		/// <summary>
		/// The index must lie between 0 and Count - 1, where Count is what GetCollectionCount
		/// reports for the same collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOutlookBarButtonAt(object buttons, int index)
		{
			return ((OutlookBar.OutlookBarButtons)buttons)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedButton(object bar)
		{
			return ((OutlookBar)bar).SelectedButton;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonText(object button)
		{
			return ((OutlookBarButton)button).Text;
		}

		/// <summary>
		/// string.Concat treats a null operand as empty, so ConcatStrings(null, "x") returns "x".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddOutlookBarClick(object bar, object handler)
		{
			((OutlookBar)bar).Click += (OutlookBar.ButtonClickEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetButtonHeight(object bar)
		{
			return ((OutlookBar)bar).ButtonHeight;
		}

		/// <summary>
		/// This setter and SetControlHeightValue below make the same assignment to Control.Height.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object control, int height)
		{
			((Control)control).Height = height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeightValue(object control, int height)
		{
			((Control)control).Height = height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object control)
		{
			return ((Control)control).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// A null argument passes the cast and then throws NullReferenceException at Trim.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString(object text)
		{
			return ((string)text).Trim();
		}

		/// <summary>
		/// Looks up the extension configured in GcSpecialtyConfig for a province and ration pair.
		/// GetDefaultExt below reads one that needs no key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRationExt(object province, object ration)
		{
			return GcSpecialtyConfig.GetRationExt((string)province, (string)ration);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultExt()
		{
			return GcSpecialtyConfig.GetDefaultExt();
		}

		/// <summary>
		/// Path.Combine returns the second part alone when it is rooted and throws
		/// ArgumentNullException when either part is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombinePath(object first, object second)
		{
			return System.IO.Path.Combine((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateProjectFile()
		{
			return QdProjectHelper.CreateProjectFile();
		}

		/// <summary>
		/// SelectedItem is null when no item is selected; passing that to GetTemplateItemId casts
		/// successfully and then throws when ID is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComboSelectedItem(object comboBox)
		{
			return ((ComboBox)comboBox).SelectedItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTemplateItemId(object item)
		{
			return ((TemplateInfoItem)item).ID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetJjyj(object document)
		{
			return ((Document)document).Jjyj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoAqwmsgf(object jjyj, bool value)
		{
			((Jjyj)jjyj).AutoAqwmsgf = value;
		}

		/// <summary>
		/// Converts a pay-tax mode string to the GcPayTaxMode enum through QdProjectHelper.
		/// SetPayTaxMode below takes the enum value, not the string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static GcPayTaxMode ConvertPayTaxMode(object mode)
		{
			return QdProjectHelper.ConvertPayTaxModeToEnum((string)mode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPayTaxMode(object document, GcPayTaxMode mode)
		{
			((Document)document).PayTaxMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurProvince()
		{
			return AppSetting.CurProvince;
		}

		/// <summary>
		/// DateTime.Now is local time and is read again on each call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// Exactly three arguments are supplied, so placeholders {0} to {2} are valid and {3}
		/// throws FormatException; for example "{0}-{1}-{2}" with 1, 2 and 3 gives "1-2-3".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object format, object arg0, object arg1, object arg2)
		{
			return string.Format((string)format, arg0, arg1, arg2);
		}

		/// <summary>
		/// Writes the static summary mode in AppSetting that GetCurCalcHzFs at the end reads back,
		/// so the value is shared by all callers rather than held per document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurCalcHzFs(RaldaZa.QD2013.QDCommon.枚举.工程汇总方式 mode)
		{
			AppSetting.CurCalcHzFs = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetProject(object document, object demoName)
		{
			DocTempleteHelper.ResetProject((Document)document, (string)demoName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigRw()
		{
			return AppSetting.ConfigRw;
		}

		/// <summary>
		/// Reads a value by key from the ConfigRw object that GetConfigRw returns; config must be
		/// that type or the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigValue(object config, object key)
		{
			return ((ConfigRw)config).GetValue((string)key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDocCalcMode(object document, object mode)
		{
			((Document)document).DocCalcMode = (string)mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogGcms(object catalog)
		{
			return ((GcCatalog)catalog).Gcms;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGcInfo(object document)
		{
			return ((Document)document).GcInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBzlb(object gcInfo)
		{
			return ((RaldaZa.QD2013.Model.GcInfo)gcInfo).BZLB;
		}

		/// <summary>
		/// The Value and MC of a GcKeyValue are set through two separate calls, this one and
		/// SetKeyValueMc below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyValueValue(object keyValue, object value)
		{
			((GcKeyValue)keyValue).Value = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyValueMc(object keyValue, object name)
		{
			((GcKeyValue)keyValue).MC = (string)name;
		}

		/// <summary>
		/// The parameterless ToUpper uses the current culture, so the same input can give different
		/// results under different locales.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToUpperString(object text)
		{
			return ((string)text).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetElementName(object element, object name)
		{
			((Element)element).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetJsgzInfo(object document)
		{
			return ((Document)document).JsgzInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurDefConfigFile(object name)
		{
			return QdPath.GetCurDefConfigFile((string)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrintsetInfo(object document)
		{
			return ((Document)document).PrintsetInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetReportOptionsFile()
		{
			return QdPath.GetReportOptionsFile();
		}

		/// <summary>
		/// Sets the static WjtzHelper.Document, which the parameterless LoadWjtzXms and
		/// ResetWjtzXmDocument calls below have no argument to override. The value stays set for
		/// every later caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWjtzDocument(object document)
		{
			WjtzHelper.Document = (Document)document;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadWjtzXms()
		{
			WjtzHelper.LoadWjtzXms();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetWjtzXmDocument()
		{
			WjtzHelper.ResetWjtzXmDocument();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsYunNanSheng20Project()
		{
			return AppSetting.IsYunNanSheng20Project();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetReportScheme(object document, object scheme)
		{
			((Document)document).ReportScheme = (string)scheme;
		}

		/// <summary>
		/// Returns the bool result of QObject.SaveToFile. The option is cast or unboxed to
		/// QObjSaveOption, so it must hold exactly that type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveToFile(object obj, object fileName, object option)
		{
			return ((QObject)obj).SaveToFile((string)fileName, (QObjSaveOption)option);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLastSelectGcFile(object fileName)
		{
			DefaultUserConfigUtils.LastSelectGcFile = (string)fileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRcCryptInfo(object document)
		{
			return ((Document)document).RcCryptInfo;
		}

		/// <summary>
		/// The integer type is passed unchanged to RcCryptInfo.SetPwd together with the password
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPassword(object cryptInfo, object password, int type)
		{
			((RcCryptInfo)cryptInfo).SetPwd((string)password, type);
		}

		/// <summary>
		/// Raises the document's change notification. RaiseAfterNewDocument below does the same for
		/// the after-new-document notification, and neither helper adds any logic of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseDocChanged(object document)
		{
			((Document)document).OnDocChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGczsm(object gcms)
		{
			return ((Gcms)gcms).Gczsm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadDefaultTemplete(object gczsm)
		{
			((Gczsm)gczsm).LoadDefaultTemplete();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseAfterNewDocument(object document)
		{
			((Document)document).OnAfterNewDocument();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalogInfo(object catalog)
		{
			return ((GcCatalog)catalog).Info;
		}

		/// <summary>
		/// This setter and the TempleteInfo accessors after it come in get and set pairs. XXJIndex
		/// and JXTBIndex are long and pass without boxing, while the string fields go through
		/// object casts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteRation(object info, object ration)
		{
			((TempleteInfo)info).Ration = (string)ration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTempleteMbmc(object info)
		{
			return ((TempleteInfo)info).MBMC;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteMbmc(object info, object name)
		{
			((TempleteInfo)info).MBMC = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTempleteMbid(object info)
		{
			return ((TempleteInfo)info).MBID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteMbid(object info, object id)
		{
			((TempleteInfo)info).MBID = (string)id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetXxjIndex(object info)
		{
			return ((TempleteInfo)info).XXJIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetXxjIndex(object info, long index)
		{
			((TempleteInfo)info).XXJIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetJxtbIndex(object info)
		{
			return ((TempleteInfo)info).JXTBIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetJxtbIndex(object info, long index)
		{
			((TempleteInfo)info).JXTBIndex = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTempleteProvince(object info, object province)
		{
			((TempleteInfo)info).Province = (string)province;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTempleteRation(object info)
		{
			return ((TempleteInfo)info).Ration;
		}

		/// <summary>
		/// Passes both strings and both flags, in order, to DocTempleteHelper.ResetFyDe and returns
		/// its result as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResetFyDe(object document, object first, object second, bool flag1, bool flag2)
		{
			return DocTempleteHelper.ResetFyDe((Document)document, (string)first, (string)second, flag1, flag2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetDwgcFyTablesOnly(object dwgc, bool flag)
		{
			DocTempleteHelper.ResetDwgcFyTablesOnly((Dwgc)dwgc, flag);
		}

		/// <summary>
		/// Passes the flag straight to GcCatalog.Qf; the catalog must be a GcCatalog or the cast
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CalculateCatalog(object catalog, bool flag)
		{
			((GcCatalog)catalog).Qf(flag);
		}

		/// <summary>
		/// Reads back the static summary mode that SetCurCalcHzFs writes, returning the enum value
		/// without boxing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RaldaZa.QD2013.QDCommon.枚举.工程汇总方式 GetCurCalcHzFs()
		{
			return AppSetting.CurCalcHzFs;
		}
	}
}
