using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.费用编辑.Actions;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    /// <summary>
    /// 单位工程造价分析 (the view of the plug-in 造价分析单位工程): one row per configured analysis item
    /// (CaHelp, the province's config file), its 内容 the active unit project's fee of that code, bound through
    /// CostAnalysisHelper.BandZjfxDwgc (hidden items get no row).
    /// </summary>
    public class CostAnalysisDwgcFrm : BaseDocumentExpansionView
    {
        public const string ConfigFileName = nameof(ConfigFileName);

        private readonly cxTreeList tlItems = new cxTreeList { Dock = DockStyle.Fill, Name = "tlItems" };
        private readonly CaHelp helper = new CaHelp();
        // BandZjfxDwgc reads no view of the helper.
        private readonly CostAnalysisHelper bandHelper = new CostAnalysisHelper(null);

        public CostAnalysisDwgcFrm()
        {
            // The columns the helper serves: the item's name and its 内容.
            tlItems.AddColumn(caption: "名称", fieldName: nameof(CostAnalysisDwgcViewModel.Mc));
            tlItems.AddColumn(caption: "内容", fieldName: nameof(CostAnalysisDwgcViewModel.Nr));
            Controls.Add(tlItems);
            Text = "造价分析";
        }

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            workspace.ActiveCatalogChanged += (s, e) => RefreshData();
            RefreshData();
        }

        public override void RefreshData()
        {
            helper.Load(QdPath.GetCurProvinceConfigFile(ConfigFileName));
            Dwgc dwgc = Workspace == null || Workspace.ActiveCatalog == null ? null : Workspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            List<CostAnalysisDwgcViewModel> items = helper.GetHsItems();
            foreach (CostAnalysisDwgcViewModel item in items)
                item.Nr = dwgc == null ? string.Empty : dwgc.GetFeeValue(item.Bm).ToString();
            bandHelper.BandZjfxDwgc(tlItems, items);
        }
    }
}
