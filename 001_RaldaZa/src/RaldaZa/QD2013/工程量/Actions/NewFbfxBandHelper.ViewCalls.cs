using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.Model;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Helper;
using RaldaZa.QD2013.QdViewShare.用户补充数据导航;
using RaldaZa.QD2013.基础单价;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using RaldaZa.Framework.Common;
using System.Windows.Forms;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
        /// <summary>
        /// Each helper is marked NoInlining so the JIT keeps it as its own call frame. Every
        /// parameter is typed object and cast inside, so a wrong argument type throws
        /// InvalidCastException here, not at the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeByRowIndex(object treeList, int rowIndex)
        {
            return ((cxTreeList)treeList).GetNodeByRowIndex(rowIndex);
        }

        /// <summary>
        /// Clears only the multi-selection state and leaves FocusedNode unchanged; set focus
        /// separately if needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeselectAll(object treeList)
        {
            ((cxTreeList)treeList).DeselectAll();
        }

        /// <summary>
        /// Setting FocusedNode raises the tree's focus-change events synchronously, so handlers run
        /// before this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusedNode(object treeList, object node)
        {
            ((DevExpress.XtraTreeList.TreeList)treeList).FocusedNode = (TreeListNode)node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedNode(object treeList)
        {
            return ((DevExpress.XtraTreeList.TreeList)treeList).FocusedNode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNodeSelected(object node, bool selected)
        {
            ((TreeListNode)node).Selected = selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNodeTag(object node)
        {
            return ((TreeListNode)node).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetActiveXmItem(object form, object item)
        {
            ((BillQuantityForm)form).ActiveXmItem = (XmItem)item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsYanGongDoc()
        {
            return AppSetting.IsYanGongDoc();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventBand(object args)
        {
            return ((NodeValueChangeExtandEventArgs)args).Band;
        }

        /// <summary>
        /// Returns null for a top-level band, so callers walking up the band tree must stop on
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentBand(object band)
        {
            return ((TreeListBand)band).ParentBand;
        }

        /// <summary>
        /// Returns the same property as GetBandCaptionText; both read TreeListBand.Caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandCaption(object band)
        {
            return ((TreeListBand)band).Caption;
        }

        /// <summary>
        /// Regex.IsMatch throws ArgumentNullException on a null input; the string cast itself lets
        /// null through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RegexIsMatch(object regex, object input)
        {
            return ((Regex)regex).IsMatch((string)input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandCaptionText(object band)
        {
            return ((TreeListBand)band).Caption;
        }

        /// <summary>
        /// Regex.Match never returns null. Callers must check Success, because a failed match still
        /// exposes groups whose values are empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RegexMatch(object regex, object input)
        {
            return ((Regex)regex).Match((string)input);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMatchGroups(object match)
        {
            return ((System.Text.RegularExpressions.Match)match).Groups;
        }

        /// <summary>
        /// Index 0 is the whole match and capturing groups start at 1. An index past the last group
        /// returns a group that did not succeed, with an empty Value, and does not throw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupAt(object groups, int index)
        {
            return ((GroupCollection)groups)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCaptureValue(object capture)
        {
            return ((System.Text.RegularExpressions.Capture)capture).Value;
        }

        /// <summary>
        /// The parse is delegated to StringExtension.ToInt, so how malformed or empty text is
        /// handled is decided there, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringToInt(object text)
        {
            return StringExtension.ToInt((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventElement(object args)
        {
            return ((NodeValueChangeExtandEventArgs)args).Element;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventFieldName(object args)
        {
            return ((NodeValueChangeExtandEventArgs)args).FieldName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewWorkspace(object view)
        {
            return ((BaseExpansionView)view).GetWorkspace();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetJjlx(object gcInfo)
        {
            return ((GcInfo)gcInfo).JJLX;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQdYbh(object bh)
        {
            return QdBmUtils.GetYbh((string)bh);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullQd(object manager, object bh)
        {
            return ((DataProcess.ListingNavigationManager)manager).GetFullQd((string)bh);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListingBh(object listing)
        {
            return ((ListingData)listing).BH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformAction(object helper, object action)
        {
            ((ElementListBandHelper)helper).PerformAction((DocumentWorkspaceAction)action);
        }

        /// <summary>
        /// Converts through ObjExtension.ToStr, so null handling is that helper's, not
        /// string.ToString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ObjToStr(object value)
        {
            return ObjExtension.ToStr(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRationFormWorkspace(object form, object workspace)
        {
            ((AddCustomRationDataForm)form).Workspace = (IDocumentWorkspace)workspace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitRationForm(object form, object text)
        {
            ((AddCustomRationDataForm)form).Init((string)text);
        }

        /// <summary>
        /// Blocks until the modal form closes. Read results such as XmItem from the form only after
        /// this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Read only after ShowFormDialog has returned and the result was checked; before that the
        /// form has not been filled in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRationFormXmItem(object form)
        {
            return ((AddCustomRationDataForm)form).XmItem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConvertRationData(object rationData, object item, bool flag)
        {
            DataConvertUtils.Data2RationData((RationData)rationData, (XmItem)item, flag);
        }

        /// <summary>
        /// Throws NullReferenceException on a null string; test with IsNullOrEmptyString first when
        /// the text may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigRw()
        {
            return AppSetting.ConfigRw;
        }

        /// <summary>
        /// Returns -1 when the char is absent, and the search is ordinal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StringIndexOf(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so this never returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormRationDatas(object form)
        {
            return ((BillQuantityForm)form).GetRationDatas();
        }
#endif

        /// <summary>
        /// These Count helpers throw on null lists, so an absent list must be checked before
        /// counting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRationDataCount(object list)
        {
            return ((List<RationData>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConfigJssAndBl(object args)
        {
            return ((NodeValueChangeExtandEventArgs)args).ConfigJssAndBl();
        }

        /// <summary>
        /// Sets ChangeOther on the event args; set it before the args are handed on if later
        /// handlers are to see the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChangeOther(object args, bool value)
        {
            ((NodeValueChangeExtandEventArgs)args).ChangeOther = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowMessage(object message, object caption)
        {
            SysUtils.ShowCxMsg((string)message, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFrozenZbQd(object document)
        {
            return ((Model.Document)document).FrozenZbQd;
        }

        /// <summary>
        /// Hashes the string by its chars, so callers can compare against precomputed constants.
        /// Keep the algorithm byte-for-byte identical, or every stored constant stops matching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetStringHash(object text)
        {
            return ComputeStringHash((string)text);
        }

        /// <summary>
        /// Computes the 32-bit FNV-1a hash: start from the offset basis 2166136261, then for each
        /// UTF-16 char XOR it in and multiply by the prime 16777619. A null string returns 0, while
        /// an empty string returns the offset basis, so the two never collide.
        /// </summary>
        private static uint ComputeStringHash(string text)
        {
            uint hash = 0;
            if (text != null)
            {
                // The seed is set only inside the null check, so null keeps hash at 0 and skips
                // the loop.
                hash = 2166136261u;
                for (int i = 0; i < text.Length; i++)
                {
                    // The multiply relies on unchecked uint wraparound, the C# default. Built with
                    // checked arithmetic, this line would throw OverflowException on almost any
                    // input. XOR must come before multiply; swapping them gives a different hash
                    // that no longer matches values computed elsewhere.
                    hash = (text[i] ^ hash) * 16777619u;
                }
            }
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmSq(object item)
        {
            return ((XmItem)item).SQ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventValue(object args)
        {
            return ((NodeValueChangeExtandEventArgs)args).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStoreMc(object store, object value)
        {
            ((XmValueStoreInfo)store).MC = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStoreDw(object store, object value)
        {
            ((XmValueStoreInfo)store).DW = (string)value;
        }

        /// <summary>
        /// Converts through ObjExtension.ToFloat, so a null or non-numeric cell value follows that
        /// helper's rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ObjToFloat(object value)
        {
            return ObjExtension.ToFloat(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStoreSl(object store, double value)
        {
            ((XmValueStoreInfo)store).SL = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCalcState(object element, bool value)
        {
            ((Model.Element)element).SetCalcState(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStoreDj(object store, double value)
        {
            ((XmValueStoreInfo)store).DJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmKzj(object item)
        {
            return ((XmItem)item).KZJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClMc(object clItem)
        {
            return ((ClItem)clItem).MC;
        }

        /// <summary>
        /// A null format throws ArgumentNullException. Null args format as empty, and a placeholder
        /// above {1} throws FormatException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        /// <summary>
        /// Returns true only for a Yes answer. The default button decides what a bare Enter press
        /// does.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConfirmYes(object message, object caption, MessageBoxDefaultButton defaultButton)
        {
            return SysUtils.CxMsgYes((string)message, (string)caption, defaultButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsYunNanSheng()
        {
            return AppSetting.IsYunNanSheng();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMajorVersionTag()
        {
            return AppSetting.MajorVersionTag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHlItemCount(object list)
        {
            return ((List<HLItem>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetXmSl(object item)
        {
            return ((XmItem)item).SL;
        }

        /// <summary>
        /// Uses DoubleExtensions.IsNotEqZero instead of a plain != 0 test, so the tolerance it
        /// applies is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotEqZero(double value)
        {
            return DoubleExtensions.IsNotEqZero(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateFormView(object form, object view)
        {
            ((NewUpdateDjOfZcAndSbForm)form).View = (BillQuantityForm)view;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateAllCl(object form, bool value)
        {
            ((NewUpdateDjOfZcAndSbForm)form).UpdateAllCl = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUpdateFormWorkspace(object form, object workspace)
        {
            ((NewUpdateDjOfZcAndSbForm)form).Workspace = (IDocumentWorkspace)workspace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BandUpdateForm(object form)
        {
            ((NewUpdateDjOfZcAndSbForm)form).Band();
        }

        /// <summary>
        /// Parsing is delegated to StringExtension.ToParseDouble, so its treatment of bad text
        /// applies here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            return StringExtension.ToParseDouble((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmMc(object item)
        {
            return ((XmItem)item).MC;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClMc(object clItem, object value)
        {
            ((ClItem)clItem).MC = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmBh(object item)
        {
            return ((XmItem)item).BH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGcClbhByDeBh(object deBh)
        {
            return ClBmUtils.GetGcClbhByDeBh((string)deBh);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClBh(object clItem, object value)
        {
            ((ClItem)clItem).BH = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmDw(object item)
        {
            return ((XmItem)item).DW;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClDw(object clItem, object value)
        {
            ((ClItem)clItem).DW = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClDj(object clItem, double value)
        {
            ((ClItem)clItem).DJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClLb(object clItem, object value)
        {
            ((ClItem)clItem).LB = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHlJcSlExp(object hlItem, object value)
        {
            ((HLItem)hlItem).JcSlExp = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHlIsJj(object hlItem, bool value)
        {
            ((HLItem)hlItem).IsJj = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentHelpers(object document)
        {
            return ((Model.Document)document).GetHelpers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCljgHelper(object helpers)
        {
            return ((DocumentHelpers)helpers).CljgHelper;
        }

        /// <summary>
        /// The two flags are passed straight through to FindAndNewMaterial in the order given; keep
        /// that order when calling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindAndNewMaterial(object cljgHelper, object clItem, bool first, bool second)
        {
            return ((Model.CljgHelper)cljgHelper).FindAndNewMaterial((ClItem)clItem, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetClBh(object clItem)
        {
            return ((ClItem)clItem).BH;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SynchronizeJj(object hlItem, double dj, object document)
        {
            JjHelper.SynchronizeJj((HLItem)hlItem, dj, (Model.Document)document);
        }

        /// <summary>
        /// The field names passed in select which values the snapshot records, so fields left out
        /// are not restored on undo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GenerateMemento(object element, MementoKind kind, object fields)
        {
            return ((Model.Element)element).GenerateMemento(kind, (string[])fields);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRuner(object helper)
        {
            return ((ElementListBandHelper)helper).Runer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementDocument(object element)
        {
            return ((Model.Element)element).GetDocument();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMementoCount(object list)
        {
            return ((List<IMemento>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGclSetting()
        {
            return AppSetting.GclSetting;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOnlyUpdateBh(object setting)
        {
            return ((GclSetting)setting).OnlyUpdateBh;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPropertyValue(object obj, object propertyName)
        {
            return ((RaldaZa.Framework.Core.QObject)obj).GetPropertyValue((string)propertyName);
        }

        /// <summary>
        /// ToUpper uses the current culture, so results for some letters depend on the machine's
        /// locale.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToUpperString(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Null and "" are treated alike here, unlike the other string helpers, which throw on
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyString(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        /// <summary>
        /// Returns which button was pressed; compare it against the DialogResult values that the
        /// chosen MessageBoxButtons can produce.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// StartsWith(string) is culture-sensitive, and a null prefix throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Compares by value, ordinal, and a null equals only another null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool JudgeYbm(object bh)
        {
            return QdBmUtils.JudgeYbm((string)bh);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetQdBh(object bh)
        {
            return QdBmUtils.GetBh((string)bh);
        }

        /// <summary>
        /// Returns the bool result of QObject.SetPropertyValue, so callers can tell whether the
        /// assignment went through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetPropertyValue(object obj, object propertyName, object value)
        {
            return ((RaldaZa.Framework.Core.QObject)obj).SetPropertyValue((string)propertyName, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewQdXh(object item)
        {
            ((XmItem)item).NewQdXh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIsCustomQd(object item, bool value)
        {
            ((XmItem)item).IsCustomQd = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmLb(object catalog)
        {
            return ((GcCatalog)catalog).GetXmLb();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGcLb(object item, object value)
        {
            ((XmItem)item).GCLB = (string)value;
        }

        /// <summary>
        /// May return null for the first element in the list; check before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrevElement(object element)
        {
            return ((Model.Element)element).PrevElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGsxj(object item)
        {
            return ((XmItem)item).IsGsxj();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCsGs(object item, object value)
        {
            ((XmItem)item).CsGs = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNeiMengGu()
        {
            return AppSetting.IsNeiMengGu();
        }

        /// <summary>
        /// The object overload calls ToString on each argument and treats null as empty. For
        /// example, ("A", 3) gives "A3".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            return string.Concat(first, second);
        }
    }
}
