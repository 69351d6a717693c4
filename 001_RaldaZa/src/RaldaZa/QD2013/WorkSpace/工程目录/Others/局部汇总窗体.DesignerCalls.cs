namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    using System;
    using System.Runtime.CompilerServices;

    public partial class 局部汇总窗体 : System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIndexInList(object a)
        {
            return ((RaldaZa.QD2013.Model.Element)a).IndexInList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReverseIntList(object a)
        {
            ((System.Collections.Generic.List<int>)a).Reverse();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat3(object a, object b, object c)
        {
            return string.Concat((string)a, (string)b, (string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntListCount(object a)
        {
            return ((System.Collections.Generic.List<int>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentAsElement(object a)
        {
            return ((RaldaZa.QD2013.Model.Element)a).ParentAsElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyListViewSpacing(object a, int x, int y)
        {
            SetListViewSpacing((System.Windows.Forms.ListView)a, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object a)
        {
            ((System.Windows.Forms.Form)a).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListViewItem(object a, int b)
        {
            return ((System.Windows.Forms.ListView.ListViewItemCollection)a)[b];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFocusedItem(object a, object b)
        {
            ((System.Windows.Forms.ListView)a).FocusedItem = (System.Windows.Forms.ListViewItem)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandVisible(object a, bool b)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBand)a).Visible = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDxgcCount(object a)
        {
            return ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.Dxgc>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDwgcCount(object a)
        {
            return ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.Dwgc>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetIdent(object a)
        {
            return ((RaldaZa.QD2013.Model.Element)a).Ident;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RemoveObject(object a)
        {
            return ((RaldaZa.Framework.Core.QObject)a).RemoveThis();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildCatalogs(object a)
        {
            return ((RaldaZa.QD2013.Model.Dxgc)a).ChildCatalogs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearFxgcList(object a)
        {
            ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.Fxgc>)a).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFxgcCount(object a)
        {
            return ((RaldaZa.Framework.Core.GList<RaldaZa.QD2013.Model.Fxgc>)a).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetXmItems(object a)
        {
            return ((RaldaZa.QD2013.Model.GcCatalog)a).XmItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalcer(object a)
        {
            return ((IDocumentWorkspace)a).Calcer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcElement(object a, object b, bool c)
        {
            ((ICalcer)a).CalcElement((RaldaZa.QD2013.Model.Element)b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HzAutoDetect(object a, object b, RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy c, bool d, bool e)
        {
            ((RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper)a).HzAutoDetect((RaldaZa.QD2013.Model.Element)b, c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileNameWithoutExtension(object a)
        {
            return System.IO.Path.GetFileNameWithoutExtension((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat2(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFileName(object a, object b)
        {
            ((System.Windows.Forms.FileDialog)a).FileName = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExtension(object a)
        {
            return System.IO.Path.GetExtension((string)a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultExt(object a, object b)
        {
            ((System.Windows.Forms.FileDialog)a).DefaultExt = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultExt(object a)
        {
            return ((System.Windows.Forms.FileDialog)a).DefaultExt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFilter(object a, object b)
        {
            ((System.Windows.Forms.FileDialog)a).Filter = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object a)
        {
            return ((System.Windows.Forms.CommonDialog)a).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFileName(object a)
        {
            return ((System.Windows.Forms.FileDialog)a).FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveObjectTo(object a, object b, object c)
        {
            return ((RaldaZa.Framework.Core.QObject)a).SaveTo((string)b, (RaldaZa.Framework.Core.QObjSaveOption)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveEditor(object a)
        {
            return ((DevExpress.XtraTreeList.TreeList)a).ActiveEditor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseTreeEditor(object a)
        {
            ((DevExpress.XtraTreeList.TreeList)a).CloseEditor();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventNode(object a)
        {
            return ((DevExpress.XtraTreeList.NodeEventArgs)a).Node;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEventColumn(object a)
        {
            return ((DevExpress.XtraTreeList.CellEventArgs)a).Column;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCustomRepositoryItem(object a, object b)
        {
            ((DevExpress.XtraTreeList.GetCustomNodeCellEditEventArgs)a).RepositoryItem = (DevExpress.XtraEditors.Repository.RepositoryItem)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object a, bool b)
        {
            ((局部汇总窗体)a).Dispose(b);
        }

#if SECOND_COPY
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return BrJmaAKt9iJwMMiNonl.B7ZhccKJM7BHr1OpWdU.Y5I8L3cIkec1v(token);
        }
#endif

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle a)
        {
            return System.Type.GetTypeFromHandle(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCalendarTimeProperties(object a)
        {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)a).CalendarTimeProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOf(object a)
        {
            ((System.Windows.Forms.Control)a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepositoryItemName(object a, object b)
        {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((System.Windows.Forms.Control)a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b)
        {
            ((System.Windows.Forms.Control.ControlCollection)a).Add((System.Windows.Forms.Control)b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, System.Windows.Forms.DockStyle b)
        {
            ((System.Windows.Forms.Control)a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, System.Drawing.Point b)
        {
            ((System.Windows.Forms.Control)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Name = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, System.Drawing.Size b)
        {
            ((System.Windows.Forms.Control)a).Size = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b)
        {
            ((System.Windows.Forms.Control)a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object a, System.Drawing.Point b)
        {
            ((System.Windows.Forms.TabPage)a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object a, System.Windows.Forms.Padding b)
        {
            ((System.Windows.Forms.Control)a).Padding = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object a, int b)
        {
            ((System.Windows.Forms.TabPage)a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Text = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((System.Windows.Forms.TabPage)a).UseVisualStyleBackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowAutoBestFitRows(object a, bool b)
        {
            ((RaldaZa.UIControl.cxTreeList)a).AllowAutoBestFitRows = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawColumnHeader(object a, bool b)
        {
            ((RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawColumnHeader = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorImage(object a, bool b)
        {
            ((RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawIndicatorImage = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowCustomDrawIndicatorText(object a, bool b)
        {
            ((RaldaZa.UIControl.cxTreeList)a).AllowCustomDrawIndicatorText = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeList)a).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBandPanelAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).BandPanel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetGainsboro()
        {
            return System.Drawing.Color.Gainsboro;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, System.Drawing.Color b)
        {
            ((DevExpress.Utils.AppearanceObject)a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppearanceOptions(object a)
        {
            return ((DevExpress.Utils.AppearanceObject)a).Options;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBackColor(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseBackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmptyAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor2(object a, System.Drawing.Color b)
        {
            ((DevExpress.Utils.AppearanceObject)a).BackColor2 = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEvenRowAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).EvenRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color ColorFromRgb(int a, int b, int c)
        {
            return System.Drawing.Color.FromArgb(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object a, System.Drawing.Color b)
        {
            ((DevExpress.Utils.AppearanceObject)a).ForeColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseForeColor(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseForeColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedCellAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).FocusedCell;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFocusedRowAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).FocusedRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLightSteelBlue()
        {
            return System.Drawing.Color.LightSteelBlue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFooterPanelAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).FooterPanel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object a, System.Drawing.Color b)
        {
            ((DevExpress.Utils.AppearanceObject)a).BorderColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseBorderColor(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseBorderColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupButtonAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).GroupButton;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetLavender()
        {
            return System.Drawing.Color.Lavender;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupFooterAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).GroupFooter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderPanelAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).HeaderPanel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseTextOptions(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseTextOptions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextOptions(object a)
        {
            return ((DevExpress.Utils.AppearanceObject)a).TextOptions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWordWrap(object a, DevExpress.Utils.WordWrap b)
        {
            ((DevExpress.Utils.TextOptions)a).WordWrap = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHideSelectionRowAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).HideSelectionRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHorzLineAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).HorzLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOddRowAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).OddRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPreviewAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).Preview;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseFont(object a, bool b)
        {
            ((DevExpress.Utils.AppearanceOptions)a).UseFont = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).Row;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedRowAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).SelectedRow;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeLineAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).TreeLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetSilver()
        {
            return System.Drawing.Color.Silver;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVertLineAppearance(object a)
        {
            return ((DevExpress.XtraTreeList.TreeListAppearanceCollection)a).VertLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBandPanelRowHeight(object a, int b)
        {
            ((DevExpress.XtraTreeList.TreeList)a).BandPanelRowHeight = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBands(object a)
        {
            return ((DevExpress.XtraTreeList.TreeList)a).Bands;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBands(object a, object b)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListBandCollection)a).AddRange((DevExpress.XtraTreeList.Columns.TreeListBand[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCellState(object a, RaldaZa.UIControl.TreeCellState b)
        {
            ((RaldaZa.UIControl.cxTreeList)a).CellState = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChangeEditStateOnColHeaderClick(object a, bool b)
        {
            ((RaldaZa.UIControl.cxTreeList)a).ChangeEditStateOnColHeaderClick = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnPanelRowHeight(object a, int b)
        {
            ((DevExpress.XtraTreeList.TreeList)a).ColumnPanelRowHeight = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object a)
        {
            return ((DevExpress.XtraTreeList.TreeList)a).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumns(object a, object b)
        {
            ((DevExpress.XtraTreeList.Columns.TreeListColumnCollection)a).AddRange((DevExpress.XtraTreeList.Columns.TreeListColumn[])b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return System.Windows.Forms.Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Cursor = (System.Windows.Forms.Cursor)b;
        }
    }
}
