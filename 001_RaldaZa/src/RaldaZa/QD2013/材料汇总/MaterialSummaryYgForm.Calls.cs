using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.Filter.验工;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.材料汇总;
using RaldaZa.QD2013.材料汇总.Filter;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    // The scrambled calls and names of the MaterialSummaryYgForm pieces, named by what their call
    // sites and the plain members beside them show (see the README).
    partial class MaterialSummaryYgForm
    {
        // The plain helpers that the pieces call under a second name.
        void ShowYgNode(TreeListNode node) => HandleClHzNodeCommand(node);
        void CalcTzeByNode(TreeListNode node) => HandleClHzNode(node);

        // Init's call of the base class's Init.
        static void CallInitBase(MaterialSummaryYgForm form, IDocumentWorkspace workspace) => form.InitBase(workspace);
        void InitBase(IDocumentWorkspace workspace) => base.Init(workspace);

        static IDocumentWorkspace GetFormWorkspace(MaterialSummaryYgForm form) => form.Workspace;
        static GcCatalog GetActiveCatalog(IDocumentWorkspace workspace) => workspace.ActiveCatalog;
        static object GetWorkspaceDocument(IDocumentWorkspace workspace) => workspace.Document;
        static void DetectSummaryOnInit(ClHzHelper helper, GcCatalog root, ClHzXmLy ly, bool expandBcp, bool keepBcp) => helper.HzAutoDetect(root, ly, expandBcp, keepBcp);
        static void DetectSummaryOnRefresh(ClHzHelper helper, GcCatalog root, ClHzXmLy ly, bool expandBcp, bool keepBcp) => helper.HzAutoDetect(root, ly, expandBcp, keepBcp);

        // The grid's layout is named after the grid and restored from that name.
        static string GetTreeListName(cxTreeList treeList) => treeList.Name;
        static string ConcatStrings(string a, string b) => string.Concat(a, b);
        static void SetLayoutName(cxTreeList treeList, string layoutName) => treeList.LayoutName = layoutName;
        static void LoadTreeLayout(cxTreeList treeList) => treeList.LoadLayout();

        static void CallInitialExpansion(MaterialSummaryYgForm form) => form.InitialExpansion();

        // The three settings under which the expansion pages are hidden.
        static bool IsYanGongDocument() => AppSetting.IsYanGongDoc();
        static string GetCurProvince() => AppSetting.CurProvince;
        static bool IsReviewMode() => JjCommon.IsShModel;

        // RefreshData: reselects the chosen filter node, keeps the focused row's code, sets the
        // read-only state and marks the active catalog.
        static void SelectTreeNode(TreeNode node) => node.TreeView.SelectedNode = node;
        static void RememberFocusedClBh(MaterialSummaryYgForm form, cxTreeList treeList) => form.focusedClBh = (treeList.FocusedNode?.Tag as ClHzItem)?.Bh;
        static void CallSetEditState(MaterialSummaryYgForm form, bool readOnly) => form.SetEditState(readOnly);
        static GcCatalog GetActiveCatalogToMark(IDocumentWorkspace workspace) => workspace.ActiveCatalog;
        static void MarkCalced(Element element, bool calced, bool upward) => element?.SetCalced(calced, upward);

        // 显示调差汇总数据: the period the totals are read for, and the flag reset before them.
        static int GetCurPeriodNoForTotal() => AppSetting.CurPeriodNo;
        static int GetCurPeriodNoForCalced() => AppSetting.CurPeriodNo;
        static void SetHlCalcState(HLItem hlItem, bool state) => hlItem.SetCalcState(state);

        static void RemoveToolStripItem(ToolStripItemCollection items, ToolStripItem item) => items.Remove(item);
        static void CalcItemAboutYg(ClHzItem item, Dwgc dwgc) => item.CalcAboutYg(dwgc);
        static TreeListBandCollection GetBands(cxTreeList treeList) => treeList.Bands;
        static void RemoveBand(TreeListBandCollection bands, TreeListBand band) => bands.Remove(band);
        static TreeListColumnCollection GetColumns(cxTreeList treeList) => treeList.Columns;
        static void RemoveColumn(TreeListColumnCollection columns, TreeListColumn column) => columns.Remove(column);
    }

    static class MaterialSummaryYgFormCalls
    {
        // The grid's layout designer; the flag is the designer's isYg.
        public static void ShowGridLayoutDesigner(this cxTreeList treeList, bool isYg) => treeList.RunLayoutDesigner(treeList.LayoutName, isYg);

        public static void RefeshData(this cxTreeList treeList) => treeList.RefreshDataSource();

        // The active expansion page is told to redraw.
        public static void Notify(this IBaseExpansionView view, object obj, bool isOnlyRepaint) => view.RefreshView(isOnlyRepaint);
    }

    static class Dev
    {
        public static void treeListRefreshFast(cxTreeList treeList, bool all) => treeList.LayoutChanged();
    }
}

// The filter nodes of the material summary: all items, labour, materials, main materials, machines
// (the filters that ResetHlItemFlags pairs with the same node texts).
namespace MaterialSummaryFilterNodes
{
    class AllItemsFilterNode : FilterTreeItem
    {
        public AllItemsFilterNode(MaterialSummaryYgForm view, ClHzHelper helper) : base(view, helper, null) { }
    }
}

namespace MaterialSummaryFilterNodes
{
    class RgFilterNode : FilterTreeItem
    {
        public RgFilterNode(MaterialSummaryYgForm view, ClHzHelper helper) : base(view, helper, new RgFilter()) { }
    }
}

namespace MaterialSummaryFilterNodes
{
    class ClFilterNode : FilterTreeItem
    {
        public ClFilterNode(MaterialSummaryYgForm view, ClHzHelper helper) : base(view, helper, new ClFilter()) { }
    }
}

namespace MaterialSummaryFilterNodes
{
    class ZgclFilterNode : FilterTreeItem
    {
        public ZgclFilterNode(MaterialSummaryYgForm view, ClHzHelper helper) : base(view, helper, new ZgclFilter()) { }
    }
}

namespace MaterialSummaryFilterNodes
{
    class JxFilterNode : FilterTreeItem
    {
        public JxFilterNode(MaterialSummaryYgForm view, ClHzHelper helper) : base(view, helper, new JxFilter()) { }
    }
}
