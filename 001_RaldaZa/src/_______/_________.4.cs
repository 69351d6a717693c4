/*
 * Static pass-through helpers for the 暂列金额明细表 form: each takes its arguments as object, casts them
 * to the concrete WinForms, DevExpress or project type, and does a single read, write or call. The
 * class has no fields, so the helpers share no state. Values flow through the caller instead,
 * which keeps each returned object and hands it to the next helper, for example
 * GetTreeListAppearance, then GetRowAppearance, then SetForeColor, or GetActiveCatalog, then
 * GetFyTables, GetZljTable and GetFyItems. An argument of the wrong type throws
 * InvalidCastException at the cast.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using RaldaZa.UIControl;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.Framework.Extension;
using 暂列金额明细表.Actions;

namespace 暂列金额明细表
{
    /// <summary>
    /// 暂列金额明细表
    /// </summary>
    public partial class 暂列金额明细表窗体 : BaseQtFyExpansionView, ISysVarPopup, IBaseFeeFormExpansion
    {
        #region 通用取值

        /// <summary>
        /// The province comes back as object, so comparing it through StringEquals needs it to be a
        /// string or null, or the cast there throws.
        /// </summary>
        internal static object GetCurProvince()
        {
            return AppSetting.CurProvince;
        }

        internal static bool StringEquals(object left, object right)
        {
            // Both sides are cast to string first, so == compares text ordinally rather than
            // references. Two nulls compare equal, null against "" does not, and a non-string
            // argument throws InvalidCastException.
            return (string)left == (string)right;
        }

        internal static bool GetIsYunNanSheng20Project()
        {
            return AppSetting.IsYunNanSheng20Project();
        }

        internal static bool ReturnTrue()
        {
            return true;
        }

        internal static bool ReturnFalse()
        {
            return false;
        }

        /// <summary>
        /// The ObjExtension.ToStr result is handed back as object, so callers must cast it again to
        /// use it as text.
        /// </summary>
        internal static object ToStr(object value)
        {
            return ObjExtension.ToStr(value);
        }

        internal static object Concat2(object first, object second)
        {
            // Both arguments must be strings or null, and string.Concat treats null as empty, so
            // Concat2(null, "x") gives "x".
            return string.Concat((string)first, (string)second);
        }

        internal static object Concat3(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object ConcatObjects(object first, object second, object third)
        {
            // Unlike Concat2 and Concat3, this uses the object overload, so numbers and other
            // non-string values are accepted and converted with ToString: ConcatObjects(1, "-",
            // null) gives "1-".
            return string.Concat(first, second, third);
        }

        internal static bool IsNullOrEmpty(object value)
        {
            // Because of the cast, a non-string value throws instead of counting as empty; both
            // null and "" return true.
            return string.IsNullOrEmpty((string)value);
        }

        internal static object GetExceptionMessage(object exception)
        {
            // The argument must be an Exception or a subclass; null passes the cast but throws
            // NullReferenceException when Message is read.
            return ((Exception)exception).Message;
        }

        internal static bool GetIsYanGongDoc()
        {
            return AppSetting.IsYanGongDoc();
        }

        internal static bool GetIsEditeYgModel()
        {
            return AppSetting.IsEditeYgModel;
        }

        internal static bool IsShModelEnabled()
        {
            return JjCommon.IsShModel;
        }

        #endregion

        #region 颜色

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static Color GetDarkGrayColor()
        {
            return Color.DarkGray;
        }

        internal static Color GetDarkRedColor()
        {
            return Color.DarkRed;
        }

        #endregion

        #region 控件

        /// <summary>
        /// Each setter in this region casts before it assigns, so a wrong argument type throws
        /// before any property changes.
        /// </summary>
        internal static void SetToolStripItemVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        internal static void SetControlHeight(object control, int height)
        {
            ((Control)control).Height = height;
        }

        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static object GetControls(object control)
        {
            // Control.Controls is the control's own child collection, so passing this result to
            // AddControl adds children to that same control.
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

        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        internal static bool FocusControl(object control)
        {
            // Returns Control.Focus's own result, which is false when the control cannot take
            // focus, for example while it is hidden or disabled.
            return ((Control)control).Focus();
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        internal static void SetPopupControl(object repositoryItem, object popupControl)
        {
            ((RepositoryItemPopupContainerEdit)repositoryItem).PopupControl = (PopupContainerControl)popupControl;
        }

        internal static void AddButtonClickHandler(object repositoryItem, object handler)
        {
            ((RepositoryItemButtonEdit)repositoryItem).ButtonClick += (ButtonPressedEventHandler)handler;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((RepositoryItemComboBox)comboBox).Items;
        }

        internal static void ClearCollection(object collection)
        {
            ((System.Collections.CollectionBase)collection).Clear();
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((System.Collections.CollectionBase)collection).Count;
        }

        /// <summary>
        /// CollectionBase and ReadOnlyCollectionBase are unrelated base classes, so a collection
        /// must go to whichever of GetCollectionCount or GetReadOnlyCount matches its base; the
        /// other one throws.
        /// </summary>
        internal static int GetReadOnlyCount(object collection)
        {
            return ((System.Collections.ReadOnlyCollectionBase)collection).Count;
        }

        internal static int AddComboItem(object items, object item)
        {
            // Returns whatever ComboBoxItemCollection.Add returns, unchanged; items must be the
            // collection from GetComboItems.
            return ((ComboBoxItemCollection)items).Add(item);
        }

        #endregion

        #region 外观

        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((AppearanceObject)appearance).Font = (Font)font;
        }

        internal static object GetAppearanceFont(object appearance)
        {
            return ((AppearanceObject)appearance).Font;
        }

        internal static void SetForeColor(object appearance, Color color)
        {
            ((AppearanceObject)appearance).ForeColor = color;
        }

        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObject)appearance).Options;
        }

        internal static void SetUseTextOptions(object options, bool useTextOptions)
        {
            ((AppearanceOptions)options).UseTextOptions = useTextOptions;
        }

        internal static object GetTextOptions(object appearance)
        {
            return ((AppearanceObject)appearance).TextOptions;
        }

        internal static void SetHAlignment(object textOptions, HorzAlignment alignment)
        {
            ((TextOptions)textOptions).HAlignment = alignment;
        }

        #endregion

        #region 表格

        internal static object GetNodeTag(object node)
        {
            return ((TreeListNode)node).Tag;
        }

        internal static int GetVisibleIndexByNode(object treeList, object node)
        {
            return ((TreeList)treeList).GetVisibleIndexByNode((TreeListNode)node);
        }

        internal static void RestoreTreeListLayout(object treeList)
        {
            // Needs the cxTreeList subtype, not just any TreeList: a plain TreeList throws at the
            // cast.
            CxTreeListUtils.RestoreLayout((cxTreeList)treeList);
        }

        internal static object GetOptionsBehavior(object treeList)
        {
            return ((TreeList)treeList).OptionsBehavior;
        }

        internal static void SetEditable(object optionsBehavior, bool editable)
        {
            ((TreeListOptionsBehavior)optionsBehavior).Editable = editable;
        }

        internal static object GetTreeListAppearance(object treeList)
        {
            return ((TreeList)treeList).Appearance;
        }

        internal static object GetRowAppearance(object appearances)
        {
            return ((TreeListAppearanceCollection)appearances).Row;
        }

        internal static object GetFocusedNode(object treeList)
        {
            return ((TreeList)treeList).FocusedNode;
        }

        internal static object GetFocusedColumn(object treeList)
        {
            return ((TreeList)treeList).FocusedColumn;
        }

        internal static void SetFocusedColumn(object treeList, object column)
        {
            ((TreeList)treeList).FocusedColumn = (TreeListColumn)column;
        }

        internal static object GetNodes(object treeList)
        {
            return ((TreeList)treeList).Nodes;
        }

        internal static int GetNodeCount(object nodes)
        {
            return ((TreeListNodes)nodes).Count;
        }

        internal static object GetVisibleColumns(object treeList)
        {
            return ((TreeList)treeList).VisibleColumns;
        }

        internal static object GetVisibleColumnAt(object visibleColumns, int index)
        {
            // The index must lie within the list's bounds; the list is the one from
            // GetVisibleColumns.
            return ((VisibleColumnsList)visibleColumns)[index];
        }

        internal static int GetColumnVisibleIndex(object column)
        {
            return ((TreeListColumn)column).VisibleIndex;
        }

        internal static object GetColumnFieldName(object column)
        {
            return ((TreeListColumn)column).FieldName;
        }

        internal static void ShowTreeListEditor(object treeList)
        {
            ((TreeList)treeList).ShowEditor();
        }

        internal static void CloseTreeListEditor(object treeList)
        {
            ((TreeList)treeList).CloseEditor();
        }

        internal static object GetBands(object treeList)
        {
            return ((TreeList)treeList).Bands;
        }

        internal static void InsertBand(object bands, int index, object band)
        {
            ((TreeListBandCollection)bands).Insert(index, (TreeListBand)band);
        }

        internal static void SetBandCaption(object band, object caption)
        {
            ((TreeListBand)band).Caption = (string)caption;
        }

        internal static object GetBandCaption(object band)
        {
            return ((TreeListBand)band).Caption;
        }

        internal static void SetBandName(object band, object name)
        {
            ((TreeListBand)band).Name = (string)name;
        }

        internal static void SetBandVisible(object band, bool visible)
        {
            ((TreeListBand)band).Visible = visible;
        }

        internal static object GetBandHeaderAppearance(object band)
        {
            return ((TreeListBand)band).AppearanceHeader;
        }

        internal static object AddTreeListColumn(object treeList, object band, object fieldName, object caption, object name, bool visible, object format, int width, bool allowEdit, int visibleIndex)
        {
            // Passes all ten arguments to AddColumn unchanged and in order. The string-typed ones
            // are only cast, so a null field name, caption or format passes through, and AddColumn
            // alone decides what happens with it. AddColumn's result is returned as object.
            return TreeListExtension.AddColumn((TreeList)treeList, (TreeListBand)band, (string)fieldName, (string)caption, (string)name, visible, (string)format, width, allowEdit, visibleIndex);
        }

        #endregion

        #region 事件参数

        internal static object GetCellColumn(object args)
        {
            // The args must be CellEventArgs or a subclass.
            return ((CellEventArgs)args).Column;
        }

        internal static void SetRepositoryItem(object args, object repositoryItem)
        {
            ((GetCustomNodeCellEditEventArgs)args).RepositoryItem = (RepositoryItem)repositoryItem;
        }

        internal static object GetEventNode(object args)
        {
            return ((NodeEventArgs)args).Node;
        }

        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        internal static object GetDrawNode(object args)
        {
            // The cast targets the closed generic CustomDrawNodeEventArgs<StyleObjectInfoArgs>, so
            // arguments built with any other type parameter fail it.
            return ((CustomDrawNodeEventArgs<StyleObjectInfoArgs>)args).Node;
        }

        internal static object GetDrawAppearance(object args)
        {
            return ((CustomDrawEventArgs)args).Appearance;
        }

        #endregion

        #region 视图与工作区

        internal static void InitView(object view, object workspace)
        {
            ((BaseExpansionView)view).Init((IDocumentWorkspace)workspace);
        }

        internal static void SetViewFontSize(object view, int size)
        {
            ((BaseExpansionView)view).SetFontSize(size);
        }

        internal static void AddYgColumnTo(object view, bool show)
        {
            ((BaseExpansionView)view).AddYgColunm(show);
        }

        internal static void BandViewControls(object view, object items)
        {
            ((BaseExpansionView)view).BandControls((ToolStripItemCollection)items);
        }

        internal static object GetWorkspace(object view)
        {
            return ((BaseExpansionView)view).Workspace;
        }

        internal static void RefreshViewData(object view)
        {
            ((BaseExpansionView)view).RefreshData();
        }

        internal static void RefreshExpansionView(object view, bool refreshAll)
        {
            ((BaseExpansionView)view).RefreshView(refreshAll);
        }

        internal static object GetActiveCatalog(object workspace)
        {
            return ((IDocumentWorkspace)workspace).ActiveCatalog;
        }

        internal static object GetCalcer(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Calcer;
        }

        internal static object GetDocument(object workspace)
        {
            return ((IDocumentWorkspace)workspace).Document;
        }

        internal static object GetPeriosdTable(object document)
        {
            // The document is usually reached through GetWorkspace, then GetDocument.
            return ((Document)document).PeriosdTable;
        }

        internal static void CalcerCalcActiveCatalog(object calcer, bool refresh)
        {
            ((ICalcer)calcer).CalcActiveCatalog(refresh);
        }

        internal static void CalcerCalcProject(object calcer, bool refresh)
        {
            ((ICalcer)calcer).CalcProject(refresh);
        }

        #endregion

        #region 费用数据

        internal static object GetFyTables(object catalog)
        {
            return ((GcCatalog)catalog).FyTables;
        }

        internal static object GetZljTable(object fyTables)
        {
            // Calls Zlj() on the FyTableList from GetFyTables; the resulting table feeds
            // GetFyItems.
            return ((FyTableList)fyTables).Zlj();
        }

        internal static object GetFyItems(object fyTable)
        {
            return ((FyTable)fyTable).FyItems;
        }

        internal static void GetAndSetBandValues(object helper, object treeList)
        {
            ((ZljDetailBandHelper)helper).GetAndSetVal((cxTreeList)treeList);
        }

        internal static ShType GetFyItemType(object fyItem)
        {
            return ((FyItem)fyItem).Type;
        }

        internal static object GetCExp(object fyItem)
        {
            return ((FyItem)fyItem).CExp;
        }

        internal static void SetCExp(object fyItem, object cExp)
        {
            ((FyItem)fyItem).CExp = (string)cExp;
        }

        internal static void SetJss(object fyItem, object jss)
        {
            ((FyItem)fyItem).JSS = (string)jss;
        }

        internal static double GetFl(object fyItem)
        {
            return ((FyItem)fyItem).FL;
        }

        internal static bool IsShDel(object fyItem)
        {
            return ((FyItem)fyItem).ShDel;
        }

        internal static void SetElementCalced(object element, bool calced, bool isShcCombin)
        {
            ((Element)element).SetCalced(calced, isShcCombin);
        }

        #endregion

        #region 计算式弹出框

        internal static object GetCalcedInfo(object form)
        {
            return ((SysVarsPopForm)form).CalcedInfo;
        }

        internal static void SetCalcedInfo(object form, object calcedInfo)
        {
            ((SysVarsPopForm)form).CalcedInfo = (ICalcedInfo)calcedInfo;
        }

        internal static void SetJssString(object form, object jss)
        {
            ((SysVarsPopForm)form).Expression = (string)jss;
        }

        internal static object GetJssString(object form)
        {
            return ((SysVarsPopForm)form).Expression;
        }

        internal static object GetCaptionString(object form)
        {
            return ((SysVarsPopForm)form).CaptionString;
        }

        internal static void SetUsuaJss(object form, object usuaJss)
        {
            ((SysVarsPopForm)form).UsuaJss = (object[])usuaJss;
        }

        #endregion
    }
}
