using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.取费设置;
using RaldaZa.QD2013.取费设置.Actions;

namespace RaldaZa.QD2013.FeeConfig
{
    /// <summary>取费设置页：费率表与综合单价费用表（FeeConfigBandHelper 取值、改值），上方显示分项工程的模板类型</summary>
    public class FeeConfigForm : BaseFeeConfigForm
    {
        public readonly Label lblExtProps = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };

        public FeeConfigForm()
        {
            Controls.Add(lblExtProps);
        }

        protected override ElementListBandHelper CreateBandHelper() => new FeeConfigBandHelper(this);

        /// <summary>费率表所在的树</summary>
        public RaldaZa.UIControl.cxTreeList treeListQGF => OperatingTreeListForFlTable;

        public IDocumentWorkspace DocumentWorkspace => Workspace;

        /// <summary>当前目录的工程特征</summary>
        public GcPropList GcPropList => Workspace?.ActiveCatalog?.PropItems;

        public override void RefreshData()
        {
            LoadFlTable(FlTable);
            base.RefreshData();
            Fxgc fxgc = Workspace?.ActiveCatalog as Fxgc;
            lblExtProps.Text = fxgc == null ? "" : string.Format("模板类型：{0}", fxgc.Info.Tags);
        }

        /// <summary>载入费率表：各费率项按综合单价费用表求计算基础</summary>
        public void LoadFlTable(FlTable flTable)
        {
            if (flTable == null)
                return;
            foreach (FlItem item in flTable.FlItems)
                item.CaleJss(flTable, null);
        }

        /// <summary>重新绑定费率表（RefreshData 绑定两张表）</summary>
        public void RefreshFlTableData(bool keepFocus)
        {
            base.RefreshData();
        }
    }
}
