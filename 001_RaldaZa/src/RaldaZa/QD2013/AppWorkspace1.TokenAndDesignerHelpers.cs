#region
using RaldaZa.Framework.Core.CXAPI;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Lock;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Web;
using RaldaZa.QD2013.Report;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.WorkSpace.Units;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.StyleFormatConditions;
using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
#endregion
namespace RaldaZa.QD2013
{
	public partial class AppWorkspace1 : RibbonForm, IAppWorkspace, IEnumerable, IBaseWorkspace, IAppWait
	{
		/// <summary>
		/// Forwarder that joins four values as strings. Each argument is cast to string, so a
		/// non-string argument throws InvalidCastException; a null argument adds nothing, as
		/// string.Concat treats it as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object a, object b, object c, object d)
		{
			return string.Concat(new string[]
			{
				(string)a,
				(string)b,
				(string)c,
				(string)d
			});
		}

		/// <summary>
		/// The first argument must be an AlertInfo and the second a string or null; any other type
		/// throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlertCaption(object a, object b)
		{
			((AlertInfo)a).Caption = (string)b;
		}

		/// <summary>
		/// Passing true lets the collector run before the count is taken, which can pause the
		/// caller; false returns the current estimate at once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long GetTotalMemory(bool a)
		{
			return GC.GetTotalMemory(a);
		}

		/// <summary>
		/// Math.Round with this overload uses banker's rounding, so RoundValue(2.125, 2) gives 2.12
		/// rather than 2.13. The digit count must be 0 to 15, or ArgumentOutOfRangeException is
		/// thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundValue(double a, int b)
		{
			return Math.Round(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemForeColor(object a, Color b)
		{
			((ToolStripItem)a).ForeColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBurlyWoodColor()
		{
			return Color.BurlyWood;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetCornflowerBlueColor()
		{
			return Color.CornflowerBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetYyCxOptions()
		{
			return AppConfigHelper.YyCxOptions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMainIconPath(object a)
		{
			return ((YyCxOptions)a).MainIconPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormIcon(object a, object b)
		{
			((Form)a).Icon = (Icon)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckYunNanSheng20Project()
		{
			return AppSetting.IsYunNanSheng20Project();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckYunNanSheng13Project()
		{
			return AppSetting.IsYunNanSheng13Project();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsOnline()
		{
			return AppSetting.IsOnline;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetLoginTime()
		{
			return QDCommon.UserInfo.LoginTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		/// <summary>
		/// The second argument must be an object array, not a single value. A format item whose
		/// index is past the end of that array throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object a, object b)
		{
			return string.Format((string)a, (object[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool PerformDocumentAction(object a, object b)
		{
			return ((IDocumentWorkspace)a).PerformAction((IWorkspaceAction)b);
		}

		/// <summary>
		/// The first argument must be a UcSysAPI and the second the token string; the validity rule
		/// is decided inside IsTokenValid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckTokenValid(object a, object b)
		{
			return ((UcSysAPI)a).IsTokenValid((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUseOnLineTimeout(object a)
		{
			return ((UcSysAPI)a).UseOnLineTimeout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetMaxUseOnLineTimeout(object a)
		{
			return ((UcSysAPI)a).MaxUseOnLineTimeout;
		}

		/// <summary>
		/// Encoding.Default follows the system ANSI code page, so the same text can give different
		/// bytes on machines with different regional settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultEncoding()
		{
			return Encoding.Default;
		}

		/// <summary>
		/// The byte count returned here, not the string length, is what a request's ContentLength
		/// must match when the two differ for non-ASCII text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEncodedBytes(object a, object b)
		{
			return ((Encoding)a).GetBytes((string)b);
		}

		/// <summary>
		/// Builds a handle value from an int; on a 64-bit process the value is widened.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr ToIntPtr(int a)
		{
			return new IntPtr(a);
		}

		/// <summary>
		/// Compares handle values only, not what they point to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IntPtrNotEqual(IntPtr a, IntPtr b)
		{
			return a != b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLoginUserName()
		{
			return QDCommon.UserInfo.Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLoginUserPassword()
		{
			return QDCommon.UserInfo.Pwd;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// The encoding given decides the bytes before Base64, so UTF8 and Default give different
		/// output for non-ASCII text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object EncodeBase64(object a, object b)
		{
			return Base64Helper.Base64Encode((Encoding)a, (string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatArray(object a)
		{
			return string.Concat((string[])a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetXxjOn(object a)
		{
			JjCommon.xxj_on = (string)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object a)
		{
			return MessageBox.Show((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckNotNullOrEmpty(object a)
		{
			return ((string)a).IsNotNullOrEmpty();
		}

		/// <summary>
		/// Splitting keeps empty entries, as no StringSplitOptions is passed; "a,,b" split on ","
		/// gives three parts with an empty middle one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitString(object a, object b)
		{
			return ((string)a).Split((string[])b);
		}

		/// <summary>
		/// In is an extension from the framework library; the match rule for case and null is set
		/// there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckStringIn(object a, object b)
		{
			return ((string)a).In((string[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CheckYunNanSheng()
		{
			return AppSetting.IsYunNanSheng();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsOffLine()
		{
			return QDCommon.UserInfo.IsOffLine;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXxjRefreshToken()
		{
			return XXJLoginedInfos.Xxj_RefreshToken;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTokenRefreshToken(object a)
		{
			return ((XQ_Token1)a).refresh_token;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetXxjRefreshToken(object a)
		{
			XXJLoginedInfos.Xxj_RefreshToken = (string)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTokenAccessToken(object a)
		{
			return ((XQ_Token1)a).access_token;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetXxjToken(object a)
		{
			XXJLoginedInfos.Xxj_Token = (string)a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExchangeTokenAddress()
		{
			return XXJLoginedInfos.ExchangeToken_Address;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAsciiEncoding()
		{
			return Encoding.ASCII;
		}

		/// <summary>
		/// WebRequest.Create picks the request type from the URI scheme, so an http or https
		/// address yields an HttpWebRequest. A malformed address throws UriFormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateWebRequest(object a)
		{
			return WebRequest.Create((string)a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRequestMethod(object a, object b)
		{
			((WebRequest)a).Method = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRequestContentType(object a, object b)
		{
			((WebRequest)a).ContentType = (string)b;
		}

		/// <summary>
		/// ContentLength must be set before GetRequestStream is called and must equal the bytes
		/// written; writing more or fewer makes the request fail.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRequestContentLength(object a, long b)
		{
			((WebRequest)a).ContentLength = b;
		}

		/// <summary>
		/// Opening the request stream begins the connection, so Method, ContentType and
		/// ContentLength must all be set before this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebRequestStream(object a)
		{
			return ((WebRequest)a).GetRequestStream();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteStream(object a, object b, int c, int d)
		{
			((System.IO.Stream)a).Write((byte[])b, c, d);
		}

		/// <summary>
		/// GetResponse throws WebException for failed connections and for error status codes, so
		/// callers need a handler around it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebResponse(object a)
		{
			return ((WebRequest)a).GetResponse();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWebResponseStream(object a)
		{
			return ((WebResponse)a).GetResponseStream();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadAllText(object a)
		{
			return ((System.IO.TextReader)a).ReadToEnd();
		}

		/// <summary>
		/// Closing the response releases its connection; a response left open can stall later
		/// requests to the same host.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseWebResponse(object a)
		{
			((WebResponse)a).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StopSameAccountKickOutCheck()
		{
			JjLockCheckHelper.结束检测同一帐号踢出();
		}

		/// <summary>
		/// The first argument must be a Document; the index set here is what other period code
		/// reads back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurrentPeriodIndex(object a, int b)
		{
			((Document)a).CurrentPeriosdIdx = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCurPeriodNo()
		{
			return AppSetting.CurPeriodNo;
		}

#if SECOND_COPY
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDocumentElementPeriod(object a, int b)
		{
			((Document)a).AddElementPeriod(b);
		}
#endif

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDocumentYgColumn(object a)
		{
			((IDocumentWorkspace)a).AddYgColunm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowDocumentCurrentYgColumn(object a)
		{
			((IDocumentWorkspace)a).ShowCurrentYgColunm();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBarEditValue(object a)
		{
			return ((BarEditItem)a).EditValue;
		}

		/// <summary>
		/// IndexOf returns -1 when the value is not in the combo list, and callers must check for
		/// that before using the result as an index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfComboItem(object a, object b)
		{
			return ((DevExpress.XtraEditors.Controls.ComboBoxItemCollection)a).IndexOf(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPeriodStartTime(object a)
		{
			return ((Periosd)a).StartTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPeriodEndTime(object a)
		{
			return ((Periosd)a).EndTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarItemEnabled(object a, bool b)
		{
			((BarItem)a).Enabled = b;
		}

#if SECOND_COPY
		/// <summary>
		/// Passing true also releases managed components; the form cannot be shown again after
		/// this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeXtraForm(object a, bool b)
		{
			((DevExpress.XtraEditors.XtraForm)a).Dispose(b);
		}
#endif

#if SECOND_COPY
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return BrJmaAKt9iJwMMiNonl.B7ZhccKJM7BHr1OpWdU.Y5I8L3cIkec1v(token);
		}
#endif

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type TypeFromHandle(RuntimeTypeHandle a)
		{
			return Type.GetTypeFromHandle(a);
		}

		/// <summary>
		/// BeginInit must be matched by EndInit on the same component, or deferred layout and
		/// settings are never applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginComponentInit(object a)
		{
			((System.ComponentModel.ISupportInitialize)a).BeginInit();
		}

		/// <summary>
		/// Each channel must lie between 0 and 255, or ArgumentException is thrown; alpha is fixed
		/// at 255, so the colour is fully opaque.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int a, int b, int c)
		{
			return Color.FromArgb(a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripBackColor(object a, Color b)
		{
			((ToolStrip)a).BackColor = b;
		}

		/// <summary>
		/// AddRange moves each item from any strip that already holds it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToolStripItems(object a, object b)
		{
			((ToolStripItemCollection)a).AddRange((ToolStripItem[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object a, Point b)
		{
			((Control)a).Location = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object a, Size b)
		{
			((Control)a).Size = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object a, int b)
		{
			((Control)a).TabIndex = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemAutoSize(object a, bool b)
		{
			((ToolStripItem)a).AutoSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStatusLabelBorderSides(object a, ToolStripStatusLabelBorderSides b)
		{
			((ToolStripStatusLabel)a).BorderSides = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStatusLabelBorderStyle(object a, Border3DStyle b)
		{
			((ToolStripStatusLabel)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemName(object a, object b)
		{
			((ToolStripItem)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemSize(object a, Size b)
		{
			((ToolStripItem)a).Size = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object a)
		{
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddChildControl(object a, object b)
		{
			((Control.ControlCollection)a).Add((Control)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object a, bool b)
		{
			((Control)a).AutoSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetImageScalingSize(object a, Size b)
		{
			((ToolStrip)a).ImageScalingSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemBackColor(object a, Color b)
		{
			((ToolStripItem)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemDisplayStyle(object a, ToolStripItemDisplayStyle b)
		{
			((ToolStripItem)a).DisplayStyle = b;
		}

		/// <summary>
		/// GetObject returns null when the name is not in the resources, so SetItemImage would then
		/// clear the image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetResourceObject(object a, object b)
		{
			return ((ResourceManager)a).GetObject((string)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemImage(object a, object b)
		{
			((ToolStripItem)a).Image = (Image)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetMagentaColor()
		{
			return Color.Magenta;
		}

		/// <summary>
		/// Pixels of this colour in the item image are drawn see-through; magenta is the usual mask
		/// colour for toolbar bitmaps.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemImageTransparentColor(object a, Color b)
		{
			((ToolStripItem)a).ImageTransparentColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemTag(object a, object b)
		{
			((ToolStripItem)a).Tag = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetItemTextImageRelation(object a, TextImageRelation b)
		{
			((ToolStripItem)a).TextImageRelation = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelBorderStyle(object a, System.Windows.Forms.BorderStyle b)
		{
			((Panel)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlertAllowHtmlText(object a, bool b)
		{
			((AlertControl)a).AllowHtmlText = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlertShowingEffect(object a, AlertFormShowingEffect b)
		{
			((AlertControl)a).FormShowingEffect = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAlertLookAndFeel(object a)
		{
			return ((AlertControl)a).LookAndFeel;
		}

		/// <summary>
		/// The skin name only takes effect when UseDefaultLookAndFeel is false; while it is true
		/// the application-wide skin is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLookAndFeelSkinName(object a, object b)
		{
			((UserLookAndFeel)a).SkinName = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseDefaultLookAndFeel(object a, bool b)
		{
			((UserLookAndFeel)a).UseDefaultLookAndFeel = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAlertShowPinButton(object a, bool b)
		{
			((AlertControl)a).ShowPinButton = b;
		}

		/// <summary>
		/// Handlers are added, never removed, so calling this twice makes the handler run twice for
		/// each alert.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddAlertBeforeFormShowHandler(object a, object b)
		{
			((AlertControl)a).BeforeFormShow += (AlertFormEventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object a, int b)
		{
			((System.Windows.Forms.Timer)a).Interval = b;
		}

		/// <summary>
		/// Like the alert handler above, repeated calls add the same tick handler again. The
		/// interval must be above zero, or setting it throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTimerTickHandler(object a, object b)
		{
			((System.Windows.Forms.Timer)a).Tick += (EventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowMinimizeRibbon(object a, bool b)
		{
			((RibbonControl)a).AllowMinimizeRibbon = b;
		}

		/// <summary>
		/// The object passed must be a control type the ribbon accepts as a drop-down for its
		/// application button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetApplicationButtonDropDownControl(object a, object b)
		{
			((RibbonControl)a).ApplicationButtonDropDownControl = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetApplicationButtonText(object a, object b)
		{
			((RibbonControl)a).ApplicationButtonText = (string)b;
		}
	}
}
