using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>材料汇总视图：左侧按类别筛选，右侧列出当前单位工程汇总的人材机</summary>
    public class MaterialSummaryForm : BaseDocumentExpansionView, IElementSelector
    {
        public cxTreeList tlMain;
        private readonly TreeView tvFilter;
        private readonly ClHzHelper helper = new ClHzHelper();
        private readonly Band band;
        private Func<Element, bool> filter;

        public MaterialSummaryForm()
        {
            tlMain = new cxTreeList { Dock = DockStyle.Fill };
            foreach (var c in new[] { "Bh|编码", "Mc|名称", "Gg|规格", "Dw|单位", "Lb|类别", "SL|数量", "DJ|预算价", "SHDJ|市场价", "HJ|合价", "BZ|备注" })
                tlMain.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            tvFilter = new TreeView { Dock = DockStyle.Left, Width = 140, HideSelection = false };
            tvFilter.AfterSelect += (s, e) => BandData();
            Controls.Add(tlMain);
            Controls.Add(tvFilter);
            band = new Band(this);
        }

        public cxTreeList OperatingTreeList => tlMain;
        public string MenuToolTipText { get; set; } = "";
        public bool OnlyCUpdateCurCatalog { get; set; }
        public string on { get; set; } = "";
        public List<ClHzItem> LastTimeSelectList { get; set; } = new List<ClHzItem>();
        public object NodeTag => tvFilter.SelectedNode?.Tag;

        public override void RefreshData()
        {
            Element root = Workspace == null ? null : (Element)Workspace.CurrentDwgc ?? Workspace.ActiveCatalog;
            helper.HzAutoDetect(root, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            string sel = tvFilter.SelectedNode?.Tag as string;
            tvFilter.BeginUpdate();
            tvFilter.Nodes.Clear();
            tvFilter.Nodes.Add(new TreeNode("全部"));
            foreach (string lb in helper.ClHzList.Select(i => i.LB ?? "").Distinct())
                tvFilter.Nodes.Add(new TreeNode(lb) { Tag = lb });
            tvFilter.EndUpdate();
            tvFilter.SelectedNode = tvFilter.Nodes.Cast<TreeNode>().FirstOrDefault(n => (n.Tag as string) == sel) ?? tvFilter.Nodes[0];
            BandData();
        }

        public void BandData()
        {
            var cur = tlMain.FocusedNode?.Tag as Element;
            band.Band(tlMain, GetMainDataSource().ToList(), cur == null ? 0L : cur.Ident, filter, false);
        }

        public void BandFilterData(Func<Element, bool> func)
        {
            filter = func;
            BandData();
        }

        public void RefreshJgInfo()
        {
            foreach (ClHzItem i in helper.ClHzList)
                i.HJ = i.SHDJ * i.SL;
            tlMain.Refresh();
        }

        public List<ClHzItem> GetClHzList() => helper.ClHzList;

        /// <summary>当前类别下的汇总行</summary>
        public IEnumerable<ClHzItem> GetMainDataSource()
        {
            string lb = NodeTag as string;
            return helper.ClHzList.Where(i => lb == null || (i.LB ?? "") == lb);
        }

        public List<ClHzItem> GetCheckdItems() => GetMainDataSource().Where(i => i.IsChecked != 0).ToList();

        public List<ClHzItem> GetAllLoadedXxjHzCls() => helper.ClHzList.Where(i => !string.IsNullOrEmpty(i.XXJ_ID)).ToList();

        public override void SetEditState(bool readOnly) => band.SetEditState(readOnly);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                helper.Dispose();
            base.Dispose(disposing);
        }

        private class Band : ElementListBandHelper<MaterialSummaryForm>
        {
            public Band(MaterialSummaryForm view) : base(view) { }

            public override void DoAfterSeValue(Element element, string fieldname)
            {
                if (fieldname == "SHDJ" && element is ClHzItem i)
                    i.ChangeHlItemShdj(i.SHDJ);
            }
        }
    }
}
