using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.Consumption.Forms
{
    /// <summary>消耗量视图：列出当前清单/定额项的工料机含量</summary>
    public class ConsumeCompositionsFrm : BaseDocumentExpansionView
    {
        public cxTreeList tlMaterial;
        public ToolStripComboBox trsCBxOrder;
        private readonly Band band;

        public ConsumeCompositionsFrm()
        {
            tlMaterial = new cxTreeList { Dock = DockStyle.Fill };
            foreach (var c in new[] { "BH|编码", "MC|名称", "GG|规格", "DW|单位", "LB|类别", "SL|含量", "DJ|预算价", "SHDJ|市场价", "HJ|合价" })
                tlMaterial.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            trsCBxOrder = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            trsCBxOrder.Items.AddRange(new object[] { "清单排序", "编码排序" });
            trsCBxOrder.SelectedIndex = 0;
            trsCBxOrder.SelectedIndexChanged += (s, e) => RefreshData();
            Controls.Add(tlMaterial);
            Controls.Add(new ToolStrip(trsCBxOrder));
            band = new Band(this);
        }

        public cxTreeList OperatingTreeList => tlMaterial;

        /// <summary>小数位数</summary>
        public int Precision { get; set; } = 4;

        /// <summary>当前项（工程量页选中的清单或定额）的含量列表</summary>
        public HLList HLList => (Workspace?.Selection?.XmFilter.SelectItem ?? Workspace?.ActiveObject as XmItem)?.HLItems;

        public override void RefreshData()
        {
            IList list = HLList;
            if (list != null && trsCBxOrder.Text != "清单排序")
                list = HLList.OrderBy(h => h.BH).ToList();
            var cur = tlMaterial.FocusedNode?.Tag as Element;
            band.Band(tlMaterial, list, cur == null ? 0L : cur.Ident, null, false);
        }

        public override void SetEditState(bool readOnly) => band.SetEditState(readOnly);

        private class Band : ElementListBandHelper<ConsumeCompositionsFrm>
        {
            public Band(ConsumeCompositionsFrm view) : base(view) { }
        }
    }
}
