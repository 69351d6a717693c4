using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Units;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.编制说明;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit.Design;
using System.Runtime.CompilerServices;
namespace RaldaZa.QD2013.PrepareExplanation
{
	public partial class AuditForm : BaseDocumentExpansionView
	{
		/// <summary>
		/// Every helper here takes its target as object and casts it, so a wrong type throws
		/// InvalidCastException at the cast. NoInlining keeps each one a separate call in the JIT.
		/// Array arguments must be RepositoryItem[] or an array of a derived type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRepositoryItems(object a, object b)
		{
			((RepositoryItemCollection)a).AddRange((RepositoryItem[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarDockCol(object a, int b)
		{
			((Bar)a).DockCol = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarDockRow(object a, int b)
		{
			((Bar)a).DockRow = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarDockStyle(object a, BarDockStyle b)
		{
			((Bar)a).DockStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBarLinksPersistInfo(object a)
		{
			return ((Bar)a).LinksPersistInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLinkPersistInfos(object a, object b)
		{
			((LinksInfo)a).AddRange((LinkPersistInfo[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarItemId(object a, int b)
		{
			((BarItem)a).Id = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarItemName(object a, object b)
		{
			((BarItem)a).Name = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarEditItemEdit(object a, object b)
		{
			((BarEditItem)a).Edit = (RepositoryItem)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemAutoHeight(object a, bool b)
		{
			((RepositoryItem)a).AutoHeight = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetButtonEditButtons(object a)
		{
			return ((RepositoryItemButtonEdit)a).Buttons;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddEditorButtons(object a, object b)
		{
			((EditorButtonCollection)a).AddRange((EditorButton[])b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemName(object a, object b)
		{
			((RepositoryItem)a).Name = (string)b;
		}

		/// <summary>
		/// Binds the font-size list to this editor, so it shows and changes the size at that
		/// editor's selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFontSizeEditControl(object a, object b)
		{
			((RepositoryItemRichEditFontSizeEdit)a).Control = (RichEditControl)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLinkContainerLinksPersistInfo(object a)
		{
			return ((BarLinkContainerItem)a).LinksPersistInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStyleEditControl(object a, object b)
		{
			((RepositoryItemRichEditStyleEdit)a).Control = (RichEditControl)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCausesValidation(object a, bool b)
		{
			((Control)a).CausesValidation = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarDockControlDock(object a, DockStyle b)
		{
			((BarDockControl)a).Dock = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarDockControlLocation(object a, Point b)
		{
			((BarDockControl)a).Location = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCustomControlManager(object a, object b)
		{
			((DevExpress.XtraBars.Controls.CustomControl)a).Manager = (BarManager)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBarDockControlSize(object a, Size b)
		{
			((BarDockControl)a).Size = b;
		}

		/// <summary>
		/// Alpha is always 255. Each part must be 0 to 255 or FromArgb throws ArgumentException.
		/// (255, 255, 255) gives opaque white.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ColorFromRgb(int a, int b, int c)
		{
			return Color.FromArgb(a, b, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object a, Color b)
		{
			((Control)a).BackColor = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPanelBorderStyle(object a, System.Windows.Forms.BorderStyle b)
		{
			((Panel)a).BorderStyle = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
		{
			return ((Control)a).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b)
		{
			((Control.ControlCollection)a).Add((Control)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object a, object b)
		{
			((Control)a).Text = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object a, bool b)
		{
			((Control)a).AutoSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object a, bool b)
		{
			((ButtonBase)a).UseVisualStyleBackColor = b;
		}

		/// <summary>
		/// CheckedChanged fires both when a radio button is checked and when it is cleared. Each
		/// call subscribes again, so a repeated call makes the handler run twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCheckedChangedHandler(object a, object b)
		{
			((RadioButton)a).CheckedChanged += (EventHandler)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioButtonTabStop(object a, bool b)
		{
			((RadioButton)a).TabStop = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object a, object b)
		{
			((Control)a).Click += (EventHandler)b;
		}

		/// <summary>
		/// With AutoScaleMode.Font the form scales by the running font size over these dimensions.
		/// If it was designed at (6F, 12F) and is shown at (7F, 14F), sizes grow by about 1.17.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object a, SizeF b)
		{
			((ContainerControl)a).AutoScaleDimensions = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object a, AutoScaleMode b)
		{
			((ContainerControl)a).AutoScaleMode = b;
		}

		/// <summary>
		/// Sets the area inside the borders and title bar. The outer form size grows to fit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object a, Size b)
		{
			((Form)a).ClientSize = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object a)
		{
			return ((Control)a).Controls;
		}

#if SECOND_COPY
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
		{
			((Control)a).Name = (string)b;
		}
#endif

		/// <summary>
		/// Ends the initialization begun by BeginInit on the same object. Deferred property changes
		/// apply here, so call it before resuming layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInit(object a)
		{
			((ISupportInitialize)a).EndInit();
		}

		/// <summary>
		/// With b false no layout happens here, so PerformControlLayout must follow for the pending
		/// changes to apply.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object a)
		{
			((Control)a).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object a, bool b)
		{
			((Control)a).ResumeLayout(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformFormLayout(object a)
		{
			((Control)a).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCaretPosition(object a)
		{
			return ((DevExpress.XtraRichEdit.API.Native.Document)a).CaretPosition;
		}

		/// <summary>
		/// Returns the value as a double directly, without the boxing the other getters use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetInfoItemValue(object a)
		{
			return ((IInfoItem)a).Value;
		}

		/// <summary>
		/// Returns the range the new text now fills, typed as object, so callers must cast it back
		/// to DocumentRange.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InsertDocumentText(object a, object b, object c)
		{
			return ((SubDocument)a).InsertText((DocumentPosition)b, (string)c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInfoName(object a)
		{
			return ((IInfoBase)a).Name;
		}

		/// <summary>
		/// A null argument adds nothing, because string concatenation treats null as empty. ("A", "
		/// = ", "12.5") gives "A = 12.5". Any non-string argument throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object a, object b, object c)
		{
			return (string)a + (string)b + (string)c;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetElementDocument(object a)
		{
			return ((RaldaZa.QD2013.Model.Element)a).GetDocument();
		}

		/// <summary>
		/// Both arguments are cast before the call, so a wrong type throws here instead of inside
		/// the update.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UpdateExplanationText(object a, object b)
		{
			UpdateShBg.DoUpdateBZSMRTF((RichEditControl)a, (RaldaZa.QD2013.Model.Document)b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGkXmValue(object a)
		{
			return ((GkXm)a).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGkXmBl(object a)
		{
			return ((GkXm)a).Bl;
		}
	}
}
