using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.取费设置
{
    /// <summary>取费设置视图：上为当前目录的综合费率表，下为综合单价费用表</summary>
    public class BaseFeeConfigForm : BaseDocumentExpansionView
    {
        private readonly cxTreeList tlFlTable = new cxTreeList { Dock = DockStyle.Fill };
        private readonly cxTreeList tlZhdj = new cxTreeList { Dock = DockStyle.Fill };
        private readonly ElementListBandHelper flBand, zhdjBand;

        public BaseFeeConfigForm()
        {
            foreach (var c in new[] { "Mc|名称", "Fl|费率(%)", "Lb|类别", "Desc|说明" })
                tlFlTable.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            foreach (var c in new[] { "BH|编号", "MC|名称", "JSS|计算式", "FL|费率(%)", "Bz|备注" })
                tlZhdj.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(tlFlTable);
            split.Panel2.Controls.Add(tlZhdj);
            Controls.Add(split);
            flBand = CreateBandHelper();
            zhdjBand = CreateBandHelper();
        }

        /// <summary>两张表的取值、改值助手（取费设置页 FeeConfigForm 用 FeeConfigBandHelper）</summary>
        protected virtual ElementListBandHelper CreateBandHelper() => new Band(this);

        public cxTreeList OperatingTreeListForFlTable => tlFlTable;
        public cxTreeList OperatingTreeListForZhdj => tlZhdj;

        public FlTable FlTable => Workspace?.ActiveCatalog?.FlTable;
        public FyTable Zhdj => Workspace?.ActiveCatalog?.FyTables.Zhdj();

        public override void RefreshData()
        {
            var cur = tlFlTable.FocusedNode?.Tag as Element;
            flBand.Band(tlFlTable, FlTable?.FlItems, cur == null ? 0L : cur.Ident, null, true);
            RefreshZhdjData(true);
        }

        /// <summary>重新绑定综合单价费用表；keepFocus 为 true 时保持焦点行</summary>
        public void RefreshZhdjData(bool keepFocus)
        {
            var cur = keepFocus ? tlZhdj.FocusedNode?.Tag as Element : null;
            zhdjBand.Band(tlZhdj, Zhdj?.FyItems, cur == null ? 0L : cur.Ident, null, true);
        }

        public override void SetEditState(bool readOnly)
        {
            flBand.SetEditState(readOnly);
            zhdjBand.SetEditState(readOnly);
        }

        private class Band : ElementListBandHelper<BaseFeeConfigForm>
        {
            public Band(BaseFeeConfigForm view) : base(view) { }

            public override void DoAfterSeValue(Element element, string fieldname) => element.SetCalced(false, true);
        }
    }
}
