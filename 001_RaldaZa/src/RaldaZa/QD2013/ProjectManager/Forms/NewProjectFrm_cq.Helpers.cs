/*
 * Gathers small static forwarders for the new-project form; most take their arguments as object,
 * cast them to the concrete type a member needs, and make a single call or property access. The
 * targets are form controls, the OutlookBar and its buttons, ComboBox item collections, a Document
 * and its parts, and static holders such as Global, AppSetting, QdPath, DefaultUserConfigUtils and
 * WjtzHelper. The forwarders keep no state of their own; any state they change lives in the
 * objects passed in or in those static holders. Because the casts are explicit, a wrong argument
 * type fails with InvalidCastException at the call. A null receiver passes the cast and then fails
 * with NullReferenceException on the member access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.WorkSpace;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    public partial class NewProjectFrm_cq : Form
    {
        internal static void SetGkTzPanelTopInvisible(object a)
        {
            ((GkTzCtrl)a).SetPnlTopInVisible();
        }
        internal static bool AlwaysTrue()
        {
            return true;
        }
        internal static bool AlwaysFalse()
        {
            return false;
        }
        /// <summary>
        /// Setting Owner keeps the owned form above its owner and closes it along with the owner;
        /// casting a null b to Form succeeds, so passing null clears the ownership.
        /// </summary>
        internal static void SetFormOwner(object a, object b)
        {
            ((Form)a).Owner = (Form)b;
        }
        internal static object GetAppWorkspace()
        {
            return Global.AppWorkspace;
        }
        /// <summary>
        /// ShowDialog blocks until the form is closed and then returns its DialogResult; b is the
        /// owner window, and a null owner is accepted, in which case WinForms uses the currently
        /// active window.
        /// </summary>
        internal static DialogResult ShowFormDialog(object a, object b)
        {
            return ((Form)a).ShowDialog((IWin32Window)b);
        }
        /// <summary>
        /// Lets static code reach the instance method InternalGenerateNewDocument, so a must be a
        /// NewProjectFrm_cq or the cast throws.
        /// </summary>
        internal static object CallInternalGenerateNewDocument(object a)
        {
            return ((NewProjectFrm_cq)a).InternalGenerateNewDocument();
        }
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }
        /// <summary>
        /// The three-argument FromArgb gives a fully opaque colour (alpha 255), e.g. (255, 0, 0)
        /// yields opaque red; any component outside 0–255 throws ArgumentException.
        /// </summary>
        internal static Color ColorFromRgb(int a, int b, int c)
        {
            return Color.FromArgb(a, b, c);
        }
        internal static void SetBackColor(object a, Color b)
        {
            ((Control)a).BackColor = b;
        }
        internal static void SetGradientButtonNormalDark(object a, Color b)
        {
            ((OutlookBar)a).GradientButtonNormalDark = b;
        }
        internal static void SetGradientButtonNormalLight(object a, Color b)
        {
            ((OutlookBar)a).GradientButtonNormalLight = b;
        }
        internal static void SetGradientButtonHoverDark(object a, Color b)
        {
            ((OutlookBar)a).GradientButtonHoverDark = b;
        }
        internal static void SetGradientButtonHoverLight(object a, Color b)
        {
            ((OutlookBar)a).GradientButtonHoverLight = b;
        }
        internal static void SetGradientButtonSelectedDark(object a, Color b)
        {
            ((OutlookBar)a).GradientButtonSelectedDark = b;
        }
        internal static void SetGradientButtonSelectedLight(object a, Color b)
        {
            ((OutlookBar)a).GradientButtonSelectedLight = b;
        }
        internal static void RemoveOutlookBarClick(object a, object b)
        {
            ((OutlookBar)a).Click -= (OutlookBar.ButtonClickEventHandler)b;
        }
        internal static object GetOutlookBarButtons(object a)
        {
            return ((OutlookBar)a).Buttons;
        }
        /// <summary>
        /// CollectionBase.Clear runs the collection's OnClear and OnClearComplete hooks around
        /// emptying the inner list, so any clearing logic in a derived collection still applies.
        /// </summary>
        internal static void ClearCollection(object a)
        {
            ((System.Collections.CollectionBase)a).Clear();
        }
        internal static bool IsSpecialtyVisible(object a)
        {
            return ((GcSpecialty)a).Visible;
        }
        internal static object GetSpecialtyImageSrc(object a)
        {
            return ((GcSpecialty)a).ImageSrc;
        }
        internal static object GetZjKyFullGcIconFileName(object a)
        {
            return QdPath.GetZjKyFullGcIconFileName((string)a);
        }
        internal static object GetSpecialtyName(object a)
        {
            return ((GcSpecialty)a).Name;
        }
        internal static void SetOutlookBarButtonText(object a, object b)
        {
            ((OutlookBarButton)a).Text = (string)b;
        }
        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or invalid path and when
        /// the caller lacks permission, so false does not prove the file is absent.
        /// </summary>
        internal static bool FileExists(object a)
        {
            return File.Exists((string)a);
        }
        internal static void SetOutlookBarButtonImage(object a, object b)
        {
            ((OutlookBarButton)a).Image = (Image)b;
        }
        internal static void AddOutlookBarButton(object a, object b)
        {
            ((OutlookBar.OutlookBarButtons)a).Add((OutlookBarButton)b);
        }
        internal static object GetCurRation()
        {
            return AppSetting.CurRation;
        }
        /// <summary>
        /// A null a gives true here, because casting null to string succeeds; a non-string object
        /// throws InvalidCastException.
        /// </summary>
        internal static bool IsNullOrEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }
        internal static object GetSpecialtyNameFromConfig(object a, object b)
        {
            return GcSpecialtyConfig.GetSpecialtyName((string)a, (string)b);
        }
        /// <summary>
        /// Both operands are cast to string, so == compares their contents rather than references:
        /// two nulls are equal, while null and "" are not.
        /// </summary>
        internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }
        internal static object GetFullGcIconFileName(object a)
        {
            return QdPath.GetFullGcIconFileName((string)a);
        }
        internal static void SetSelectedButton(object a, object b)
        {
            ((OutlookBar)a).SelectedButton = (OutlookBarButton)b;
        }
        internal static int GetCollectionCount(object a)
        {
            return ((System.Collections.CollectionBase)a).Count;
        }
        internal static object GetOutlookBarButtonAt(object a, int b)
        {
            return ((OutlookBar.OutlookBarButtons)a)[b];
        }
        internal static object GetSelectedButton(object a)
        {
            return ((OutlookBar)a).SelectedButton;
        }
        internal static object GetOutlookBarButtonText(object a)
        {
            return ((OutlookBarButton)a).Text;
        }
        /// <summary>
        /// String concatenation treats null as empty, so ConcatStrings(null, "x") returns "x"
        /// rather than throwing.
        /// </summary>
        internal static object ConcatStrings(object a, object b)
        {
            return (string)a + (string)b;
        }
        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }
        internal static void AddOutlookBarClick(object a, object b)
        {
            ((OutlookBar)a).Click += (OutlookBar.ButtonClickEventHandler)b;
        }
        internal static int GetButtonHeight(object a)
        {
            return ((OutlookBar)a).ButtonHeight;
        }
        internal static void SetControlHeight(object a, int b)
        {
            ((Control)a).Height = b;
        }
        internal static object GetControlText(object a)
        {
            return ((Control)a).Text;
        }
        /// <summary>
        /// Trim strips leading and trailing whitespace; unlike the concatenation above, a null
        /// string throws NullReferenceException.
        /// </summary>
        internal static object TrimString(object a)
        {
            return ((string)a).Trim();
        }
        internal static object GetRationExt(object a, object b)
        {
            return GcSpecialtyConfig.GetRationExt((string)a, (string)b);
        }
        internal static object GetDefaultExt()
        {
            return GcSpecialtyConfig.GetDefaultExt();
        }
        /// <summary>
        /// If b is rooted, Path.Combine returns b alone: ("C:\dir", "f.txt") gives "C:\dir\f.txt",
        /// but ("C:\dir", "D:\f.txt") gives "D:\f.txt"; a null argument throws
        /// ArgumentNullException.
        /// </summary>
        internal static object CombinePath(object a, object b)
        {
            return Path.Combine((string)a, (string)b);
        }
        internal static object CreateProjectFile()
        {
            return QdProjectHelper.CreateProjectFile();
        }
        /// <summary>
        /// SelectedItem is null when nothing is selected, and passing that null to GetTemplateId
        /// fails on the .ID access.
        /// </summary>
        internal static object GetComboSelectedItem(object a)
        {
            return ((ComboBox)a).SelectedItem;
        }
        internal static object GetTemplateId(object a)
        {
            return ((TemplateInfoItem)a).ID;
        }
        internal static object GetDocumentJjyj(object a)
        {
            return ((Document)a).Jjyj;
        }
        internal static void SetAutoAqwmsgf(object a, bool b)
        {
            ((Jjyj)a).AutoAqwmsgf = b;
        }
        internal static GcPayTaxMode ConvertPayTaxMode(object a)
        {
            return QdProjectHelper.ConvertPayTaxModeToEnum((string)a);
        }
        internal static void SetPayTaxMode(object a, GcPayTaxMode b)
        {
            ((Document)a).PayTaxMode = b;
        }
        internal static object GetCurProvince()
        {
            return AppSetting.CurProvince;
        }
        /// <summary>
        /// DateTime.Now is local time, with Kind set to Local.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }
        /// <summary>
        /// The format takes exactly three items: "{0}_{1}_{2}" with ("a", 1, "b") gives "a_1_b",
        /// while a placeholder such as {3} throws FormatException.
        /// </summary>
        internal static object FormatString(object a, object b, object c, object d)
        {
            return string.Format((string)a, b, c, d);
        }
        /// <summary>
        /// The value is written to a static setting, so every later reader of
        /// AppSetting.CurCalcHzFs sees it.
        /// </summary>
        internal static void SetCurCalcHzFs(工程汇总方式 a)
        {
            AppSetting.CurCalcHzFs = a;
        }
        internal static void ResetProject(object a, object b)
        {
            DocTempleteHelper.ResetProject((Document)a, (string)b);
        }
        internal static object GetGcms(object a)
        {
            return ((GcCatalog)a).Gcms;
        }
        internal static object GetGcInfo(object a)
        {
            return ((Document)a).GcInfo;
        }
        internal static object GetBzlb(object a)
        {
            return ((GcInfo)a).BZLB;
        }
        internal static void SetKeyValueValue(object a, object b)
        {
            ((GcKeyValue)a).Value = (string)b;
        }
        internal static void SetKeyValueMc(object a, object b)
        {
            ((GcKeyValue)a).MC = (string)b;
        }
        /// <summary>
        /// ToUpper uses the current culture, so the same input can uppercase differently on
        /// machines with different culture settings.
        /// </summary>
        internal static object ToUpperString(object a)
        {
            return ((string)a).ToUpper();
        }
        internal static void SetElementName(object a, object b)
        {
            ((Element)a).Name = (string)b;
        }
        internal static object GetJsgzInfo(object a)
        {
            return ((Document)a).JsgzInfo;
        }
        internal static object GetCurDefConfigFile(object a)
        {
            return QdPath.GetCurDefConfigFile((string)a);
        }
        internal static object GetPrintsetInfo(object a)
        {
            return ((Document)a).PrintsetInfo;
        }
        internal static object GetReportOptionsFile()
        {
            return QdPath.GetReportOptionsFile();
        }
        /// <summary>
        /// WjtzHelper.Document is static, so this assignment persists across calls and is shared
        /// with every other user of WjtzHelper until it is set again.
        /// </summary>
        internal static void SetWjtzDocument(object a)
        {
            WjtzHelper.Document = (Document)a;
        }
        internal static void LoadWjtzXms()
        {
            WjtzHelper.LoadWjtzXms();
        }
        internal static void ResetWjtzXmDocument()
        {
            WjtzHelper.ResetWjtzXmDocument();
        }
        internal static bool SaveObjectToFile(object a, object b, object c)
        {
            return ((QObject)a).SaveToFile((string)b, (QObjSaveOption)c);
        }
        internal static void SetLastSelectGcFile(object a)
        {
            DefaultUserConfigUtils.LastSelectGcFile = (string)a;
        }
        internal static object GetRcCryptInfo(object a)
        {
            return ((Document)a).RcCryptInfo;
        }
        internal static void SetCryptPassword(object a, object b, int c)
        {
            ((RcCryptInfo)a).SetPwd((string)b, c);
        }
        internal static void RaiseDocChanged(object a)
        {
            ((Document)a).OnDocChanged();
        }
        internal static object GetGczsm(object a)
        {
            return ((Gcms)a).Gczsm;
        }
        internal static void LoadDefaultTemplete(object a)
        {
            ((Gczsm)a).LoadDefaultTemplete();
        }
        internal static void RaiseAfterNewDocument(object a)
        {
            ((Document)a).OnAfterNewDocument();
        }
        internal static object GetDefaultGclx()
        {
            return DefaultUserConfigUtils.Gclx;
        }
        internal static object GetDefaultJslx()
        {
            return DefaultUserConfigUtils.Jslx;
        }
        internal static object GetValueList(object a)
        {
            return ((GcTzConfigItem)a).ValueList;
        }
        /// <summary>
        /// Split keeps empty entries: "a,,b" on ',' gives ["a", "", "b"], and a null or empty
        /// separator array splits on whitespace. The resulting string[] can be passed as object[]
        /// to AddComboItemRange through array covariance.
        /// </summary>
        internal static object SplitString(object a, object b)
        {
            return ((string)a).Split((char[])b);
        }
        /// <summary>
        /// While DataSource is non-null, the ComboBox's Items cannot be changed directly; Add,
        /// AddRange and Clear on it throw ArgumentException until DataSource is set back to null.
        /// </summary>
        internal static void SetComboDataSource(object a, object b)
        {
            ((ComboBox)a).DataSource = b;
        }
        internal static object GetDefaultValue(object a)
        {
            return ((GcTzConfigItem)a).DefaultValue;
        }
        internal static object GetDefaultJjms()
        {
            return DefaultUserConfigUtils.Jjms;
        }
        /// <summary>
        /// Removing a handler that is not attached does nothing. Removing and then re-adding the
        /// same handler leaves it attached once, whereas adding it twice makes it run twice per
        /// selection change.
        /// </summary>
        internal static void RemoveSelectedIndexChanged(object a, object b)
        {
            ((ComboBox)a).SelectedIndexChanged -= (System.EventHandler)b;
        }
        internal static void AddSelectedIndexChanged(object a, object b)
        {
            ((ComboBox)a).SelectedIndexChanged += (System.EventHandler)b;
        }
        internal static object GetDefaultQdk()
        {
            return DefaultUserConfigUtils.Qdk;
        }
        internal static object GetOrderList(object a)
        {
            return ((GcTzConfigItem)a).OrderList;
        }
        internal static object GetComboItems(object a)
        {
            return ((ComboBox)a).Items;
        }
        internal static void ClearComboItems(object a)
        {
            ((ComboBox.ObjectCollection)a).Clear();
        }
        internal static object GetLibraryDataName(object a)
        {
            return ((BaseLibrary)a).DataName;
        }
        /// <summary>
        /// Add returns the index the item landed at, which on a sorted ComboBox is its sorted
        /// position rather than the end of the list.
        /// </summary>
        internal static int AddComboItem(object a, object b)
        {
            return ((ComboBox.ObjectCollection)a).Add(b);
        }
        /// <summary>
        /// MoveNext returns false once past the last element; standard enumerators throw
        /// InvalidOperationException if their collection was modified after the enumerator was
        /// created.
        /// </summary>
        internal static bool MoveNext(object a)
        {
            return ((System.Collections.IEnumerator)a).MoveNext();
        }
        internal static int GetComboItemCount(object a)
        {
            return ((ComboBox.ObjectCollection)a).Count;
        }
        internal static object GetComboItemAt(object a, int b)
        {
            return ((ComboBox.ObjectCollection)a)[b];
        }
        internal static void AddComboItemRange(object a, object b)
        {
            ((ComboBox.ObjectCollection)a).AddRange((object[])b);
        }
        /// <summary>
        /// IndexOf matches items by Equals and returns -1 when none matches.
        /// </summary>
        internal static int IndexOfComboItem(object a, object b)
        {
            return ((ComboBox.ObjectCollection)a).IndexOf(b);
        }
        /// <summary>
        /// An index of -1 clears the selection, so a missing item's -1 from IndexOfComboItem can be
        /// passed straight in. Any other value outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object a, int b)
        {
            ((ListControl)a).SelectedIndex = b;
        }
        internal static object GetCurAreaConfigFile()
        {
            return QdPath.GetCurAreaConfigFile();
        }
        /// <summary>
        /// The result of AreaInfo.GetCityList is returned as object, so callers must cast it back
        /// to the type that method declares before using it.
        /// </summary>
        internal static object GetCityList(object a)
        {
            return ((AreaInfo)a).GetCityList();
        }
        internal static object GetDefaultCity()
        {
            return DefaultUserConfigUtils.City;
        }
    }
}
