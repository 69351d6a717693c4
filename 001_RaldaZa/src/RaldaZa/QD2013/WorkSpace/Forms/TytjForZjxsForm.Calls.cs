/*
 * Static pass-through helpers for this partial form class, each taking its arguments typed as
 * object (or as a simple value), casting them to one concrete workspace, calculator,
 * price-adjustment, WinForms or DevExpress type, and performing exactly one call, property read or
 * property write. The helpers keep no state of their own, and any state they touch lives in the
 * objects handed to them. Several are meant to be used together in sequence: a getter's object
 * result is the receiver of a later setter, as with appearance, enumerator and calculator pairs. A
 * wrong argument type raises InvalidCastException at the cast, before the member is reached.
 */
using RaldaZa;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.统一调价;
using RaldaZa.QD2013.QDBusiness.自动调价;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
	public partial class TytjForZjxsForm : Form
	{
		/// <summary>
		/// Returns a constant; NoInlining keeps it a real call, so the JIT cannot fold the constant
		/// into the calling code.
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
		/// Takes no input and returns nothing; any effect happens entirely inside the static method
		/// it forwards to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
		}

		/// <summary>
		/// Reads the calculator from a workspace and returns it as object; CalcerCalc below casts
		/// that same object back to ICalcer, so the two are used as a get-then-run pair on one
		/// workspace.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCalcer(object a)
        {
            return ((IDocumentWorkspace)a).Calcer;
		}

		/// <summary>
		/// The bool is passed straight through to ICalcer.Calc beside the CalcType, unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CalcerCalc(object a, CalcType b, bool c)
        {
            ((ICalcer)a).Calc(b, c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocument(object a)
        {
            return ((IDocumentWorkspace)a).Document;
		}

		/// <summary>
		/// Four untyped arguments are cast in order to the price-adjustment helper, the tree list,
		/// the Document and a flag; passing them in another order fails at the first mismatched
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BandCatalog(object a, object b, object c, bool d)
        {
            ((RaldaZa.QD2013.QDBusiness.统一调价.AdjustPriceHelper)a).BandCatalog((RaldaZa.UIControl.cxTreeList)b, (Document)c, d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Text = (string)b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object a, bool b)
        {
            ((System.Windows.Forms.CheckBox)a).Checked = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).Enabled = b;
		}

		/// <summary>
		/// Returns the control's ControlCollection; GetElementEnumerator accepts it because
		/// ControlCollection derives from ArrangedElementCollection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetElementEnumerator(object a)
        {
            return ((ArrangedElementCollection)a).GetEnumerator();
		}

		/// <summary>
		/// Per the IEnumerator contract, Current is only meaningful after EnumeratorMoveNext has
		/// returned true; reading it before the first MoveNext or after it returns false is not
		/// valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object a)
		{
			return ((IEnumerator)a).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNumericValue(object a, decimal b)
        {
            ((System.Windows.Forms.NumericUpDown)a).Value = b;
		}

		/// <summary>
		/// Returns false once the collection is exhausted, which is the point at which a loop over
		/// GetEnumeratorCurrent must stop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EnumeratorMoveNext(object a)
        {
            return ((IEnumerator)a).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
		}

		/// <summary>
		/// DoubleBuffered is a protected Control property; it can be set here only because this
		/// method lives inside the form's own class and casts to TytjForZjxsForm, so other form
		/// types fail the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDoubleBuffered(object a, bool b)
        {
            ((TytjForZjxsForm)a).DoubleBuffered = b;
        }

		/// <summary>
		/// A Form must have TopLevel set to false before AddControl puts it into another control's
		/// collection; WinForms rejects adding a top-level form with an ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormTopLevel(object a, bool b)
		{
			((Form)a).TopLevel = b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlDock(object a, DockStyle b)
        {
            ((System.Windows.Forms.Control)a).Dock = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object a, FormBorderStyle b)
        {
            ((Form)a).FormBorderStyle = b;
        }

		/// <summary>
		/// Adds the control as a child of the collection's owner; together with SetFormTopLevel,
		/// SetFormBorderStyle, SetControlDock and ShowControl this is what embeds a form inside
		/// another container.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object a)
        {
            ((System.Windows.Forms.Control)a).Show();
        }

		/// <summary>
		/// Blocks until the form closes and returns the DialogResult it was closed with, for
		/// example the value stored through SetDialogResult.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog(object a)
        {
            return ((Form)a).ShowDialog();
        }

		/// <summary>
		/// Performs the same modal ShowDialog call as ShowFormDialog and returns the form's closing
		/// result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogForm(object a)
        {
            return ((Form)a).ShowDialog();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearTreeNodes(object a)
        {
            ((TreeList)a).ClearNodes();
        }

		/// <summary>
		/// Must be paired with EndTreeUnboundLoad on the same tree list; nodes added between the
		/// two calls are loaded as one batch instead of refreshing the tree after each addition.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginTreeUnboundLoad(object a)
        {
            ((TreeList)a).BeginUnboundLoad();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndTreeUnboundLoad(object a)
        {
            ((TreeList)a).EndUnboundLoad();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeEventColumn(object a)
        {
            return ((CxNodeBaseEventArgs)a).Column;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnFieldName(object a)
        {
            return ((TreeListColumn)a).FieldName;
        }

		/// <summary>
		/// The property name is taken as a string, so a column's FieldName from GetColumnFieldName
		/// can be passed directly to read the matching value from a QObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPropertyValue(object a, object b)
        {
            return ((QObject)a).GetPropertyValue((string)b);
        }

		/// <summary>
		/// Writes the value the tree list will display for the node and column in a get-value
		/// event; GetSetNodeValue below reads the value the user entered in the matching set-value
		/// event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGetNodeValue(object a, object b)
        {
            ((GetNodeValueEventArgs)a).Val = b;
        }

		/// <summary>
		/// String == compares values ordinally, so two nulls are equal and null against any
		/// non-null string is false; a non-string argument throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object a, object b)
        {
            return (string)a == (string)b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSetNodeValue(object a)
        {
            return ((SetNodeValueEventArgs)a).Val;
        }

		/// <summary>
		/// Convert.ToBoolean returns false for null, treats any non-zero number as true and parses
		/// "True"/"False" case-insensitively; any other string throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ToBoolean(object a)
        {
            return Convert.ToBoolean(a);
        }

		/// <summary>
		/// Sets the selection flag on a price-adjustment catalog entry; GetTzSelect reads the same
		/// flag back from the same kind of object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTzSelect(object a, bool b)
        {
            ((AdjustPriceCatalog)a).TzSelect = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCatalog(object a)
        {
            return ((AdjustPriceCatalog)a).catalog;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeEventNode(object a)
        {
            return ((CxNodeBaseEventArgs)a).Node;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetTzSelect(object a)
        {
            return ((AdjustPriceCatalog)a).TzSelect;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object a)
        {
            ((System.Windows.Forms.Control)a).Refresh();
        }

		/// <summary>
		/// Ends any open in-place editor so the value being typed is committed before the tree's
		/// data is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseTreeEditor(object a)
        {
            ((TreeList)a).CloseEditor();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object a, DialogResult b)
        {
            ((Form)a).DialogResult = b;
        }

		/// <summary>
		/// Returns the IsBackup flag from an UpdateForm, which is only meaningful after that form
		/// has been shown and closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBfFile(object a)
        {
            return ((UpdateForm)a).IsBackup;
        }

		/// <summary>
		/// Returns the bool result of the helper's BackUpFile call for the given workspace
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool BackUpFile(object a, object b)
        {
            return ((AdjustPriceHelper)a).BackUpFile((IDocumentWorkspace)b);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodes(object a)
        {
            return ((TreeList)a).Nodes;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AdjustValueTo(object a, AdjustValueType b, double c)
        {
            ((ClItem)a).AdjustValueTo(b, c);
        }

		/// <summary>
		/// Sets the 是否强制计算 field on the CalcParams object passed in; it takes effect only if that
		/// same object is later handed to ProjectCalc.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForceCalc(object a, bool b)
        {
            ((CalcParams)a).是否强制计算 = b;
        }

		/// <summary>
		/// Reads the application-wide 不同步自动汇总项 setting, independent of any form or document
		/// instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetNotSyncAutoSummary()
		{
			return AppSetting.不同步自动汇总项;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSyncAutoSummary(object a, bool b)
        {
            ((CalcParams)a).是否同步自动汇总项 = b;
        }

		/// <summary>
		/// Only the helper and the parameters are cast; the second argument reaches
		/// ProjectCalcHelper.Calc still typed as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ProjectCalc(object a, object b, object c)
        {
            ((ProjectCalcHelper)a).Calc(b, (CalcParams)c);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetClItemPrice(object a)
        {
            return ((ClItem)a).DJ;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAccuracySetting()
		{
			return ProjectCalcAccuracyHelper.AccuracySetting;
		}

		/// <summary>
		/// The three strings are forwarded in the given order to AccuracySetting.GetAccuracyRule,
		/// and GetAccuracyRuleValue then reads the rule's integer Value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAccuracyRule(object a, object b, object c, object d)
        {
            return ((AccuracySetting)a).GetAccuracyRule((string)b, (string)c, (string)d);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetAccuracyRuleValue(object a)
        {
            return ((AccuracyRule)a).Value;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void OpenBackUpFile(object a, object b)
        {
            ((AdjustPriceHelper)a).OpenBackUpFile((IAppWorkspace)b);
        }

		/// <summary>
		/// Reads the node from a node event argument; unlike GetNodeEventNode it takes DevExpress's
		/// own NodeEventArgs rather than CxNodeBaseEventArgs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNode(object a)
        {
            return ((NodeEventArgs)a).Node;
        }

		/// <summary>
		/// Returns the cell's AppearanceObject for the custom cell-style event; colours set on it
		/// via SetForeColor apply to that one cell being styled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellStyleAppearance(object a)
        {
            return ((GetCustomNodeCellStyleEventArgs)a).Appearance;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCellColumn(object a)
        {
            return ((CellEventArgs)a).Column;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetTzPrice(object a)
        {
            return ((AdjustPriceModel)a).TzPrice;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object a, Color b)
        {
            ((AppearanceObject)a).ForeColor = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		/// <summary>
		/// Works only on a List of GcCatalog; any other list or collection type throws at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCatalogCount(object a)
        {
            return ((List<GcCatalog>)a).Count;
        }

		/// <summary>
		/// Forwards two strings unchanged to SysUtils.CxMsgWarning, in the same order they were
		/// given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowWarning(object a, object b)
        {
            SysUtils.CxMsgWarning((string)a, (string)b);
        }

		/// <summary>
		/// Dispose(bool) is protected on Form and reachable only because this method is inside the
		/// form's own class; the bool passes straight through as the disposing flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object a, bool b)
        {
            ((TytjForZjxsForm)a).Dispose(b);
        }

		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control, so no child
		/// layout happens in between.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

		/// <summary>
		/// Per the ISupportInitialize contract, each BeginInit must be followed by an EndInit on
		/// the same object before it is used normally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object a)
        {
            ((ISupportInitialize)a).BeginInit();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanel1(object a)
        {
            return ((SplitContainer)a).Panel1;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanel2(object a)
        {
            return ((SplitContainer)a).Panel2;
        }

		/// <summary>
		/// Same call as SuspendControlLayout, here applied to a SplitContainer panel from GetPanel1
		/// or GetPanel2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendPanelLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object a, Point b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object a, Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAutoSize(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).AutoSize = b;
        }

		/// <summary>
		/// Returns the band header's AppearanceObject, the starting point for the
		/// GetAppearanceOptions and GetTextOptions chains below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBandAppearanceHeader(object a)
        {
            return ((TreeListBand)a).AppearanceHeader;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAppearanceOptions(object a)
        {
            return ((AppearanceObject)a).Options;
        }

		/// <summary>
		/// The text options of a DevExpress appearance only take effect while UseTextOptions is
		/// true, so this must be set as well as the alignment from SetHAlignment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseTextOptions(object a, bool b)
        {
            ((AppearanceOptions)a).UseTextOptions = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTextOptions(object a)
        {
            return ((AppearanceObject)a).TextOptions;
        }

		/// <summary>
		/// Sets the horizontal alignment on the TextOptions taken from GetTextOptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHAlignment(object a, HorzAlignment b)
        {
            ((TextOptions)a).HAlignment = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandCaption(object a, object b)
        {
            ((TreeListBand)a).Caption = (string)b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandName(object a, object b)
        {
            ((TreeListBand)a).Name = (string)b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object a, bool b)
        {
            ((TreeListBand)a).Visible = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandWidth(object a, int b)
        {
            ((TreeListBand)a).Width = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGainsboroColor()
		{
			return Color.Gainsboro;
		}

		/// <summary>
		/// Like text options, the colour applies only when SetUseBackColor sets UseBackColor to
		/// true on the same appearance's Options.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAppearanceBackColor(object a, Color b)
        {
            ((AppearanceObject)a).BackColor = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseBackColor(object a, bool b)
        {
            ((AppearanceOptions)a).UseBackColor = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object a, object b)
        {
            ((TreeListColumn)a).Name = (string)b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRepositoryItemName(object a, object b)
        {
            ((RepositoryItem)a).Name = (string)b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((ButtonBase)a).UseVisualStyleBackColor = b;
        }

		/// <summary>
		/// Subscribes with +=, so calling it twice with the same delegate makes the handler run
		/// twice per click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Click += (EventHandler)b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitContainerDock(object a, DockStyle b)
        {
            ((SplitContainer)a).Dock = b;
        }

		/// <summary>
		/// SplitterDistance must fit within the container's current size and panel minimums;
		/// WinForms throws when the value is out of range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSplitterDistance(object a, int b)
        {
            ((SplitContainer)a).SplitterDistance = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowAutoBestFitRows(object a, bool b)
        {
            ((cxTreeList)a).AllowAutoBestFitRows = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowCustomDrawColumnHeader(object a, bool b)
        {
            ((cxTreeList)a).AllowCustomDrawColumnHeader = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowCustomDrawIndicatorImage(object a, bool b)
        {
            ((cxTreeList)a).AllowCustomDrawIndicatorImage = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAllowCustomDrawIndicatorText(object a, bool b)
        {
            ((cxTreeList)a).AllowCustomDrawIndicatorText = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeAppearance(object a)
        {
            return ((TreeList)a).Appearance;
        }

		/// <summary>
		/// Returns the appearance used for horizontal grid lines; GetVertLine returns the one for
		/// vertical lines, and either can then take a colour such as Silver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHorzLine(object a)
        {
            return ((TreeListAppearanceCollection)a).HorzLine;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSilverColor()
		{
			return Color.Silver;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetVertLine(object a)
        {
            return ((TreeListAppearanceCollection)a).VertLine;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandPanelRowHeight(object a, int b)
        {
            ((TreeList)a).BandPanelRowHeight = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellState(object a, TreeCellState b)
        {
            ((cxTreeList)a).CellState = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetChangeEditStateOnColHeaderClick(object a, bool b)
        {
            ((cxTreeList)a).ChangeEditStateOnColHeaderClick = b;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeColumns(object a)
        {
            return ((TreeList)a).Columns;
        }

		/// <summary>
		/// Requires an actual TreeListColumn array; a List or other collection of columns fails the
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumnRange(object a, object b)
        {
            ((TreeListColumnCollection)a).AddRange((TreeListColumn[])b);
        }

		/// <summary>
		/// Returns the system's shared default cursor object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultCursor()
		{
			return Cursors.Default;
		}
	}
}
