using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    /// <summary>
    /// 单位工程造价分析 (the view of the plug-in 造价分析单位工程): one row per configured analysis item
    /// (CaHelp, the province's config file), its 内容 the active unit project's fee of that code.
    /// </summary>
    public class CostAnalysisDwgcFrm : BaseDocumentExpansionView
    {
        public const string ConfigFileName = nameof(ConfigFileName);

        private readonly DataGridView gridItems;
        private readonly CaHelp helper = new CaHelp();

        public CostAnalysisDwgcFrm()
        {
            gridItems = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
            };
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { Name = "Mc", HeaderText = "名称", DataPropertyName = "Mc" });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { Name = "Bm", HeaderText = "编码", DataPropertyName = "Bm" });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nr", HeaderText = "内容", DataPropertyName = "Nr" });
            gridItems.Columns.Add(new DataGridViewTextBoxColumn { Name = "Bl", HeaderText = "比例", DataPropertyName = "Bl" });
            Controls.Add(gridItems);
            Text = "造价分析";
        }

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            workspace.ActiveCatalogChanged += (s, e) => RefreshData();
            RefreshData();
        }

        /// <summary>The shown rows: items not hidden, 内容 filled from the active unit project</summary>
        public List<CostAnalysisDwgcViewModel> Items { get; private set; }

        public override void RefreshData()
        {
            helper.Load(QdPath.GetCurProvinceConfigFile(ConfigFileName));
            Dwgc dwgc = Workspace == null || Workspace.ActiveCatalog == null ? null : Workspace.ActiveCatalog.ReversalParent<Dwgc>(true);
            Items = helper.GetHsItems().Where(x => !x.Hide).ToList();
            foreach (CostAnalysisDwgcViewModel item in Items)
                item.Nr = dwgc == null ? string.Empty : dwgc.GetFeeValue(item.Bm).ToString();
            gridItems.DataSource = null;
            gridItems.DataSource = Items;
        }
    }
}
