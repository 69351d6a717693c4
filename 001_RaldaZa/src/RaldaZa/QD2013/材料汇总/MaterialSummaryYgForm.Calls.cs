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
        static void nv42pPUQkNBSimDpBVpU(MaterialSummaryYgForm form, IDocumentWorkspace workspace) => form.InitBase(workspace);
        void InitBase(IDocumentWorkspace workspace) => base.Init(workspace);

        static IDocumentWorkspace jtYQ4tUQyPs6vLpxssHS(MaterialSummaryYgForm form) => form.Workspace;
        static GcCatalog TjI4NWUQsZnnVI4kgT6I(IDocumentWorkspace workspace) => workspace.ActiveCatalog;
        static object xZsguNUQouV0Rvs8ApJE(IDocumentWorkspace workspace) => workspace.Document;
        static void ipLNgjUQIIdkvyDk38rR(ClHzHelper helper, GcCatalog root, ClHzXmLy ly, bool expandBcp, bool keepBcp) => helper.HzAutoDetect(root, ly, expandBcp, keepBcp);
        static void RVJXj5UQFPbyNBdZf3t9(ClHzHelper helper, GcCatalog root, ClHzXmLy ly, bool expandBcp, bool keepBcp) => helper.HzAutoDetect(root, ly, expandBcp, keepBcp);

        // The grid's layout is named after the grid and restored from that name.
        static string NkCPOOUQtiC5kVACSrSN(cxTreeList treeList) => treeList.Name;
        static string JvqQmOUQ9iMVC49xQTwK(string a, string b) => string.Concat(a, b);
        static void PRQH4BUQZBMRva3Dienx(cxTreeList treeList, string layoutName) => treeList.LayoutName = layoutName;
        static void FM03LiUQQBeyRIQvH37A(cxTreeList treeList) => treeList.LoadLayout();

        static void n6ousSUQOroYZiLrZZbI(MaterialSummaryYgForm form) => form.InitialExpansion();

        // The three settings under which the expansion pages are hidden.
        static bool lUfa54UQ4Zj4MEKLTcjA() => AppSetting.IsYanGongDoc();
        static string oHwjhlUQvi5LQFMY51gI() => AppSetting.CurProvince;
        static bool dftvyZUQpfcvCBynPqQ7() => JjCommon.IsShModel;

        // RefreshData: reselects the chosen filter node, keeps the focused row's code, sets the
        // read-only state and marks the active catalog.
        static void teY2UZUQVENODnYT5xjk(TreeNode node) => node.TreeView.SelectedNode = node;
        static void GJcND2UQR6U1NyuZDne3(MaterialSummaryYgForm form, cxTreeList treeList) => form.focusedClBh = (treeList.FocusedNode?.Tag as ClHzItem)?.Bh;
        static void aoVc9sUQPY4ZXrFdgqh2(MaterialSummaryYgForm form, bool readOnly) => form.SetEditState(readOnly);
        static GcCatalog GJbOuBUQ30nwa5n6gy5N(IDocumentWorkspace workspace) => workspace.ActiveCatalog;
        static void SifU5kUQllcnHQydYnXn(Element element, bool calced, bool upward) => element?.SetCalced(calced, upward);

        // 显示调差汇总数据: the period the totals are read for, and the flag reset before them.
        static int BhOVITUQ8TFDCSwUyVbY() => AppSetting.CurPeriodNo;
        static int wADarTUQ1w7uqhkYE0my() => AppSetting.CurPeriodNo;
        static void SJ8uExUQY41bTBksnpKB(HLItem hlItem, bool state) => hlItem.SetCalcState(state);

        static void FKyNgDUaItBFi3gOkOvQ(ToolStripItemCollection items, ToolStripItem item) => items.Remove(item);
        static void SdUTluUvUAxE75noiO3J(ClHzItem item, Dwgc dwgc) => item.CalcAboutYg(dwgc);
        static TreeListBandCollection WQWKGmUaDkQA3nT9R36e(cxTreeList treeList) => treeList.Bands;
        static void zZmfR6Uv9lthTYBcXY6g(TreeListBandCollection bands, TreeListBand band) => bands.Remove(band);
        static TreeListColumnCollection qsLynbUvnqoN2rdeZChM(cxTreeList treeList) => treeList.Columns;
        static void FDyP01UviYDSZSAr0xTY(TreeListColumnCollection columns, TreeListColumn column) => columns.Remove(column);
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
