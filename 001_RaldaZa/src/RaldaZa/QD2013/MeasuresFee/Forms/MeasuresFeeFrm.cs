using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using 费用编辑.Actions;

namespace RaldaZa.QD2013.MeasuresFee.Forms
{
    /// <summary>措施费页：当前目录的措施费用表（自动调整费率、修改关联其他分项在此页上执行）；其下是总价措施费插件（IZjCsFyViewExpansion）的页</summary>
    public class MeasuresFeeFrm : global::费用编辑.Forms.BaseFeeFormExpansion
    {
        private readonly cxTreeList treeList = new cxTreeList { Dock = DockStyle.Fill };
        private readonly Label lblModifyOtherCSXM = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
        private FyTableBandHelper bandHelper;
        private readonly ExpansionsTabControl<IZjCsFyViewExpansion> plugins = new ExpansionsTabControl<IZjCsFyViewExpansion> { Dock = DockStyle.Bottom, Height = 200 };

        public MeasuresFeeFrm()
        {
            foreach (var c in new[] { "BH|编号", "MC|名称", "JSS|计算式", "FL|费率(%)", "DW|单位", "HJ|金额" })
                treeList.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            Controls.Add(treeList);
            Controls.Add(lblModifyOtherCSXM);
            Controls.Add(plugins);
            treeList.FocusedNodeChanged += (s, e) => plugins.RefreshData();
        }

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            plugins.Init(workspace);
        }

        public override cxTreeList OperatingTreeList => treeList;

        public override string GetFyTableType() => nameof(FyTableType.FyCs);

        public override void RefreshData()
        {
            FyTable t = FyTable;
            if (bandHelper == null)
                bandHelper = new FyTableBandHelper { View = this };
            var cur = treeList.FocusedNode?.Tag;
            TreeListToolV3.ClearNodeTags(treeList);
            treeList.ClearNodes();
            bandHelper.BandChildNodes(treeList, null, t?.FyItems);
            treeList.SetFocusedNodeByTag(cur);
            InitModifyOtherCSXM();
            plugins.RefreshData();
        }

        public override void RefreshView(bool isOnlyRepaint = false)
        {
            if (isOnlyRepaint)
                treeList.Refresh();
            else
                RefreshData();
        }

        /// <summary>按当前目录的“可改其他措施项目”显示关联提示</summary>
        public void InitModifyOtherCSXM()
        {
            GcCatalog catalog = Workspace?.ActiveCatalog;
            lblModifyOtherCSXM.Visible = catalog != null && catalog.AllowModifyOtherCSXM;
            lblModifyOtherCSXM.Text = lblModifyOtherCSXM.Visible ? "修改措施项目时同步修改关联的其他分项" : "";
        }

        /// <summary>自动调整费率之后按新费率重新取数</summary>
        public void RefreshAfterAutoAdjust()
        {
            RefreshData();
        }
    }
}
