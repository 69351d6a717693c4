/*
 * Writes information items and project entries into the audit rich-edit document at the current
 * text position. The text written depends on the GcAudit's BzMode, and in template mode the editor
 * may be re-rendered afterwards. The rest of the class is a set of static helpers. Each one takes
 * untyped object arguments, casts them to a concrete editor, dialog, bar-manager, workspace,
 * calculator or GcAudit type, and performs a single property read or write, event subscription or
 * call. A wrong argument type throws InvalidCastException. A null target usually fails with
 * NullReferenceException when the member is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.编制说明;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Units;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Menu;
using DevExpress.XtraRichEdit.Forms;
using Microsoft.Win32;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Localization;

namespace RaldaZa.QD2013.PrepareExplanation
{
    /// <summary>
    /// 审核
    /// </summary>
    public partial class AuditForm : BaseDocumentExpansionView
    {
        /// <summary>
        /// Inserts an info item at the position returned by GetTextPosition, choosing the text by
        /// GcAudit.BzMode.
        /// </summary>
        private void InsertInfoItem(IInfoItem a)
        {
            // AutoTableData returns right after writing, so the template re-render below never
            // runs in that mode.
            if (GcAudit.BzMode == BzsmMode.AutoTableData)
            {
                // Writes the result of Get_Test(a), formatted with the string from
                // YOOnZ6LLN90(406486), instead of the wrapped item text used in the other modes.
                WriteText(rtbDoc.Document, GetTextPosition(rtbDoc.Document), Get_Test(a).ToString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(406486)));
                return;
            }
            // In every other mode, the item text from GetItemText is wrapped between the strings
            // from YOOnZ6LLN90(47672) and YOOnZ6LLN90(47678) before it is written.
            WriteText(rtbDoc.Document, GetTextPosition(rtbDoc.Document), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47672) + GetItemText(a) + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47678));
            // The redisplay happens only when both hold: the mode is UseTemplete and the
            // fxcUseTemplete control is checked. With just one of them, the write above is the
            // only change.
            if ((GcAudit.BzMode == BzsmMode.UseTemplete) && fxcUseTemplete.Checked)
            {
                DisplayRtf(rtbDoc, GetTestData(GcAudit));
            }
        }

        /// <summary>
        /// Follows the same steps as InsertInfoItem, but for a GkXm. GetXmValue is used in
        /// AutoTableData mode and the wrapped GetXmText elsewhere.
        /// </summary>
        private void InsertGkXm(GkXm a)
        {
            if (GcAudit.BzMode == BzsmMode.AutoTableData)
            {
                WriteText(rtbDoc.Document, GetTextPosition(rtbDoc.Document), GetXmValue(a));
                return;
            }
            WriteText(rtbDoc.Document, GetTextPosition(rtbDoc.Document), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47672) + GetXmText(a) + HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(47678));
            if ((GcAudit.BzMode == BzsmMode.UseTemplete) && fxcUseTemplete.Checked)
            {
                DisplayRtf(rtbDoc, GetTestData(GcAudit));
            }
        }

        /// <summary>
        /// Casting b to EventHandler fails if b is a delegate of any other type, even one with a
        /// matching signature.
        /// </summary>
        internal static void AddDocumentLoaded(object a, object b)
        {
            ((RichEditControl)a).DocumentLoaded += (EventHandler)b;
        }

        internal static object GetDocument(object a)
        {
            return ((RichEditControl)a).Document;
        }

        internal static object GetRange(object a)
        {
            return ((SubDocument)a).Range;
        }

        /// <summary>
        /// Returns the CharacterProperties for range b. Set properties on it, for example through
        /// SetFontName, and then pass that same object to EndUpdateCharacters on the same
        /// SubDocument so the changes are applied.
        /// </summary>
        internal static object BeginUpdateCharacters(object a, object b)
        {
            return ((SubDocument)a).BeginUpdateCharacters((DocumentRange)b);
        }

        internal static void SetFontName(object a, object b)
        {
            ((CharacterPropertiesBase)a).FontName = (string)b;
        }

        /// <summary>
        /// Completes a BeginUpdateCharacters call. The cast requires b to be the
        /// CharacterProperties object that BeginUpdateCharacters returned.
        /// </summary>
        internal static void EndUpdateCharacters(object a, object b)
        {
            ((SubDocument)a).EndUpdateCharacters((CharacterProperties)b);
        }

        internal static object GetWorkspace(object a)
        {
            return ((BaseExpansionView)a).Workspace;
        }

        internal static object GetWorkspaceDocument(object a)
        {
            return ((IDocumentWorkspace)a).Document;
        }

        /// <summary>
        /// Reads GcCatalog.DisableCalc, which lets callers check whether calculation is turned off
        /// for a catalog before running any of the Calc helpers.
        /// </summary>
        internal static bool GetDisableCalc(object a)
        {
            return ((GcCatalog)a).DisableCalc;
        }

        internal static object GetCalcer(object a)
        {
            return ((IDocumentWorkspace)a).Calcer;
        }

        /// <summary>
        /// Runs ICalcer.Calc with the given CalcType and flag. CalcActiveCatalog,
        /// CalcRelationActiveCatalog and CalcProject below forward in the same way to narrower
        /// calculator entry points.
        /// </summary>
        internal static void CalcByType(object a, CalcType b, bool c)
        {
            ((ICalcer)a).Calc(b, c);
        }

        internal static object GetGcms(object a)
        {
            return ((GcCatalog)a).Gcms;
        }

        internal static object GetGcAudit(object a)
        {
            return ((Gcms)a).GcAudit;
        }

        internal static object GetCurProvince()
        {
            return AppSetting.CurProvince;
        }

        /// <summary>
        /// Uses string equality, so the contents are compared rather than the references. Two nulls
        /// are equal, and null against any string is false. A non-string argument throws on the
        /// cast.
        /// </summary>
        internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }

        internal static object GetActiveCatalog(object a)
        {
            return ((IDocumentWorkspace)a).ActiveCatalog;
        }

        internal static void CalcRelationActiveCatalog(object a, bool b)
        {
            ((ICalcer)a).CalcRelationActiveCatalog(b);
        }

        internal static void CalcActiveCatalog(object a, bool b)
        {
            ((ICalcer)a).CalcActiveCatalog(b);
        }

        /// <summary>
        /// Each BeginUpdate must be matched by an EndEditorUpdate on the same control. Otherwise
        /// the editor stays in update mode and does not refresh.
        /// </summary>
        internal static void BeginEditorUpdate(object a)
        {
            ((RichEditControl)a).BeginUpdate();
        }

        /// <summary>
        /// Detaching a handler that was never attached does nothing, so this can be called before
        /// AddTextChanged without harm. Pairing the two lets a caller change the text without the
        /// handler firing.
        /// </summary>
        internal static void RemoveTextChanged(object a, object b)
        {
            ((Control)a).TextChanged -= (EventHandler)b;
        }

        internal static void AddTextChanged(object a, object b)
        {
            ((Control)a).TextChanged += (EventHandler)b;
        }

        internal static void EndEditorUpdate(object a)
        {
            ((RichEditControl)a).EndUpdate();
        }

        internal static object GetControlFont(object a)
        {
            return ((Control)a).Font;
        }

        internal static object GetFontFamily(object a)
        {
            return ((System.Drawing.Font)a).FontFamily;
        }

        internal static void SetControlFont(object a, object b)
        {
            ((Control)a).Font = (System.Drawing.Font)b;
        }

        /// <summary>
        /// GetReadOnly, GetModified and the matching setters read and write RichEditControl flags
        /// directly. Setting Modified to false only changes the editor's flag; it saves nothing.
        /// </summary>
        internal static bool GetReadOnly(object a)
        {
            return ((RichEditControl)a).ReadOnly;
        }

        internal static bool GetModified(object a)
        {
            return ((RichEditControl)a).Modified;
        }

        internal static BzsmMode GetBzMode(object a)
        {
            return ((GcAudit)a).BzMode;
        }

        internal static bool GetChecked(object a)
        {
            return ((RadioButton)a).Checked;
        }

        /// <summary>
        /// Returns the whole editor content serialized as RTF. SetDataAsRtf and
        /// SetTempleteDataAsRtf store such strings on the GcAudit.
        /// </summary>
        internal static object GetRtfText(object a)
        {
            return ((RichEditControl)a).RtfText;
        }

        internal static void SetDataAsRtf(object a, object b)
        {
            ((GcAudit)a).DataAsRtf = (string)b;
        }

        internal static void SetTempleteDataAsRtf(object a, object b)
        {
            ((GcAudit)a).TempleteDataAsRtf = (string)b;
        }

        /// <summary>
        /// Calls OnDocChanged on the model Document, which is a different type from the rich-edit
        /// document returned by GetDocument.
        /// </summary>
        internal static void RaiseDocChanged(object a)
        {
            ((RaldaZa.QD2013.Model.Document)a).OnDocChanged();
        }

        internal static void SetModified(object a, bool b)
        {
            ((RichEditControl)a).Modified = b;
        }

        internal static void SetRtfText(object a, object b)
        {
            ((RichEditControl)a).RtfText = (string)b;
        }

        internal static void SetReadOnly(object a, bool b)
        {
            ((RichEditControl)a).ReadOnly = b;
        }

        internal static void SetChecked(object a, bool b)
        {
            ((RadioButton)a).Checked = b;
        }

        internal static void SetEnabled(object a, bool b)
        {
            ((Control)a).Enabled = b;
        }

        internal static void UpdateAuditData(object a)
        {
            ((GcAudit)a).UpdateData();
        }

        /// <summary>
        /// The scroll offset is a long. Reading it before replacing RtfText and writing it back
        /// afterwards lets a caller restore the view position.
        /// </summary>
        internal static long GetVerticalScrollValue(object a)
        {
            return ((RichEditControl)a).VerticalScrollValue;
        }

        internal static object GetDataAsRtf(object a)
        {
            return ((GcAudit)a).DataAsRtf;
        }

        internal static void SetVerticalScrollValue(object a, long b)
        {
            ((RichEditControl)a).VerticalScrollValue = b;
        }

        internal static object GetTempleteDataAsRtf(object a)
        {
            return ((GcAudit)a).TempleteDataAsRtf;
        }

        internal static void SetFilter(object a, object b)
        {
            ((FileDialog)a).Filter = (string)b;
        }

        internal static object GetBzSmTempletePath()
        {
            return QdPath.GetBzSmTempletePath();
        }

        internal static void SetInitialDirectory(object a, object b)
        {
            ((FileDialog)a).InitialDirectory = (string)b;
        }

        /// <summary>
        /// Returns the button the user pressed. The FileName read through GetFileName reflects a
        /// chosen file only when the result is OK.
        /// </summary>
        internal static DialogResult ShowFileDialog(object a)
        {
            return ((CommonDialog)a).ShowDialog();
        }

        internal static object GetFileName(object a)
        {
            return ((FileDialog)a).FileName;
        }

        /// <summary>
        /// Passes the path as a string to GcAudit.LoadTemplete. A null b casts to a null string
        /// rather than failing at the cast.
        /// </summary>
        internal static void LoadAuditTemplete(object a, object b)
        {
            ((GcAudit)a).LoadTemplete((string)b);
        }

        /// <summary>
        /// Throws InvalidCastException for objects that do not implement IDisposable.
        /// </summary>
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        internal static void SetDefaultExt(object a, object b)
        {
            ((FileDialog)a).DefaultExt = (string)b;
        }

        internal static object GetTempleteName(object a)
        {
            return ((GcAudit)a).TempleteName;
        }

        internal static void SetFileName(object a, object b)
        {
            ((FileDialog)a).FileName = (string)b;
        }

        /// <summary>
        /// Saves the editor content to path b in format c, so the caller picks the format instead
        /// of it being inferred from the extension.
        /// </summary>
        internal static void SaveEditorDocument(object a, object b, DevExpress.XtraRichEdit.DocumentFormat c)
        {
            ((RichEditControl)a).SaveDocument((string)b, c);
        }

        internal static void CalcProject(object a, bool b)
        {
            ((ICalcer)a).CalcProject(b);
        }

        internal static object GetData(object a)
        {
            return ((GcAudit)a).Data;
        }

        /// <summary>
        /// Returns true for both null and the empty string. A non-string argument throws instead of
        /// returning false.
        /// </summary>
        internal static bool IsNullOrEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        /// <summary>
        /// Shows a modal message box owned by window a and returns the DialogResult of the button
        /// the user pressed, from the set given by d.
        /// </summary>
        internal static DialogResult ShowMessage(object a, object b, object c, MessageBoxButtons d)
        {
            return MessageBox.Show((IWin32Window)a, (string)b, (string)c, d);
        }

        internal static void SetBzMode(object a, BzsmMode b)
        {
            ((GcAudit)a).BzMode = b;
        }

        internal static void SetData(object a, object b)
        {
            ((GcAudit)a).Data = (string)b;
        }

        /// <summary>
        /// Calls the view's Dispose(bool). Passing true releases managed resources as well as
        /// unmanaged ones.
        /// </summary>
        internal static void DisposeView(object a, bool b)
        {
            ((AuditForm)a).Dispose(b);
        }

        /// <summary>
        /// BeginInit starts batched initialization on an ISupportInitialize component. The matching
        /// EndInit is not among these helpers.
        /// </summary>
        internal static void BeginComponentInit(object a)
        {
            ((ISupportInitialize)a).BeginInit();
        }

        /// <summary>
        /// SuspendControlLayout and SuspendFormLayout do exactly the same thing. Each SuspendLayout
        /// should be matched by a ResumeLayout on the same control so layout runs again.
        /// </summary>
        internal static void SuspendControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        internal static void SuspendFormLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        internal static void SetActiveViewType(object a, DevExpress.XtraRichEdit.RichEditViewType b)
        {
            ((RichEditControl)a).ActiveViewType = b;
        }

        internal static void SetDock(object a, System.Windows.Forms.DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((Control)a).Location = b;
        }

        /// <summary>
        /// The cast to IDXMenuManager fails for any object that does not implement that interface.
        /// </summary>
        internal static void SetMenuManager(object a, object b)
        {
            ((RichEditControl)a).MenuManager = (IDXMenuManager)b;
        }

        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        internal static object GetEditorOptions(object a)
        {
            return ((RichEditControl)a).Options;
        }

        /// <summary>
        /// Takes the options object from GetEditorOptions and returns its Printing section.
        /// SetPrintPreviewFormKind then sets the preview form kind on it.
        /// </summary>
        internal static object GetPrintingOptions(object a)
        {
            return ((RichEditControlOptionsBase)a).Printing;
        }

        internal static void SetPrintPreviewFormKind(object a, DevExpress.XtraRichEdit.PrintPreviewFormKind b)
        {
            ((DevExpress.XtraRichEdit.PrintingOptions)a).PrintPreviewFormKind = b;
        }

        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((Control)a).Size = b;
        }

        internal static void SetTabIndex(object a, int b)
        {
            ((Control)a).TabIndex = b;
        }

        internal static void AddMouseLeave(object a, object b)
        {
            ((Control)a).MouseLeave += (EventHandler)b;
        }

        internal static object GetBars(object a)
        {
            return ((DevExpress.XtraBars.BarManager)a).Bars;
        }

        /// <summary>
        /// Adds the whole Bar array b to the collection in one call. A b of another array type
        /// fails at the cast.
        /// </summary>
        internal static void AddBars(object a, object b)
        {
            ((DevExpress.XtraBars.Bars)a).AddRange((DevExpress.XtraBars.Bar[])b);
        }

        internal static object GetDockControls(object a)
        {
            return ((DevExpress.XtraBars.BarManager)a).DockControls;
        }

        /// <summary>
        /// Returns the index at which the dock control was added to the collection.
        /// </summary>
        internal static int AddDockControl(object a, object b)
        {
            return ((DevExpress.XtraBars.Helpers.Docking.BarDockControls)a).Add((DevExpress.XtraBars.BarDockControl)b);
        }

        /// <summary>
        /// Attaches the bar manager to control b.
        /// </summary>
        internal static void SetBarManagerForm(object a, object b)
        {
            ((DevExpress.XtraBars.BarManager)a).Form = (Control)b;
        }

        internal static object GetBarItems(object a)
        {
            return ((DevExpress.XtraBars.BarManager)a).Items;
        }

        internal static void AddBarItems(object a, object b)
        {
            ((DevExpress.XtraBars.BarItems)a).AddRange((DevExpress.XtraBars.BarItem[])b);
        }

        /// <summary>
        /// Sets the BarManager's MaxItemId to b.
        /// </summary>
        internal static void SetMaxItemId(object a, int b)
        {
            ((DevExpress.XtraBars.BarManager)a).MaxItemId = b;
        }

        /// <summary>
        /// Returns the RepositoryItems collection of a ComponentEditorContainer.
        /// </summary>
        internal static object GetRepositoryItems(object a)
        {
            return ((DevExpress.XtraEditors.Container.ComponentEditorContainer)a).RepositoryItems;
        }
    }
}
