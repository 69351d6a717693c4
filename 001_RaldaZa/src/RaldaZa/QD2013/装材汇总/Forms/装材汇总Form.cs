using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.装材汇总.Forms
{
    /// <summary>装材汇总视图：当前分项工程的主材或设备列表</summary>
    public class 装材汇总Form : BaseDocumentExpansionView
    {
        private readonly cxTreeList tlMain;
        private readonly ToolStripComboBox cbKind, cbWzfl, cbGyfs;
        private readonly ToolStripButton btnZdWzfl, btnNotShowZero;
        private readonly Band band;

        public 装材汇总Form()
        {
            tlMain = new cxTreeList { Dock = DockStyle.Fill };
            foreach (var c in new[] { "BH|编码", "CLMC|名称", "CLGG|规格", "CLDW|单位", "WZFL|物资分类", "GYFS|供应方式", "SL|数量", "DJ|单价", "HJ|合价" })
                tlMain.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            cbKind = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            cbKind.Items.AddRange(new object[] { "主材", "设备" });
            cbKind.SelectedIndex = 0;
            cbKind.SelectedIndexChanged += (s, e) => RefreshData();
            cbWzfl = new ToolStripComboBox();
            cbGyfs = new ToolStripComboBox();
            btnZdWzfl = new ToolStripButton("指定物资分类") { CheckOnClick = true };
            btnNotShowZero = new ToolStripButton("不显示零数量") { CheckOnClick = true };
            btnNotShowZero.CheckedChanged += (s, e) => RefreshData();
            Controls.Add(tlMain);
            Controls.Add(new ToolStrip(cbKind, btnZdWzfl, cbWzfl, new ToolStripLabel("供应方式"), cbGyfs, btnNotShowZero));
            band = new Band(this);
        }

        public cxTreeList OperatingTreeList => tlMain;
        public bool IsSbView => cbKind.SelectedIndex == 1;
        public bool ZdWzfl => btnZdWzfl.Checked;
        public bool NotShowZero => btnNotShowZero.Checked;
        public bool IsChange { get; set; }

        public string GetWzfl() => cbWzfl.Text;
        public string GetGyfs() => cbGyfs.Text;

        /// <summary>当前单位工程的各分部，供选归属节点</summary>
        public List<GSJDItem> GsjdItems =>
            Workspace?.CurrentDwgc == null ? new List<GSJDItem>()
            : Workspace.CurrentDwgc.Catalogs.Select(f => new GSJDItem { Name = f.Name, GsjdNode = f }).ToList();

        public ZpsClList ZpsClList => GetZpsClList(IsSbView ? "设备" : "主材");

        public ZpsClList GetZpsClList(string sLb)
        {
            Fxgc fx = Workspace?.ActiveCatalog as Fxgc;
            if (fx == null) return null;
            return sLb != null && sLb.Contains("设备") ? fx.ZpsSbItems : fx.ZpsZcItems;
        }

        public ZpsClItem ActiveZpsClItem => tlMain.FocusedNode?.Tag as ZpsClItem;

        public override void RefreshData()
        {
            var cur = ActiveZpsClItem;
            band.Band(tlMain, ZpsClList, cur == null ? 0L : cur.Ident,
                e => !NotShowZero || !(e is ZpsClItem z) || Math.Abs(z.SL) > 1E-10, false);
        }

        public override void SetEditState(bool readOnly) => band.SetEditState(readOnly);

        private class Band : ElementListBandHelper<装材汇总Form>
        {
            public Band(装材汇总Form view) : base(view) { }

            public override void DoAfterSeValue(string fieldname) => View.IsChange = true;
        }
    }
}
