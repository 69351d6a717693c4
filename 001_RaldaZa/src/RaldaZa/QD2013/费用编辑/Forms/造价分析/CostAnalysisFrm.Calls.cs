using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.费用编辑.Actions;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    // Members the page's pieces call and no piece holds, written from their names and callers.
    public partial class CostAnalysisFrm
    {
        public CostAnalysisFrm()
        {
            InitializeComponent();
            Zjfxbandhelper = new CostAnalysisHelper(this);
        }

        /// <summary>造价分析的树的绑定（RefreshData 调用）</summary>
        private readonly CostAnalysisHelper Zjfxbandhelper;

        /// <summary>树的布局是设计过的布局</summary>
        public bool IsDesigned { get; set; }

        /// <summary>树的布局是用户自定义的布局</summary>
        public bool IsCustomLayout { get; set; }

        /// <summary>是否显示造价级别页（tabLevelControl）</summary>
        public bool IsCostLevelVisible { get; set; }

        /// <summary>允许设计树的布局</summary>
        public bool AllowLayoutDesign { get; set; }

        /// <summary>有追加费用（验工各期）</summary>
        public bool HasAddCost { get; set; }

        public bool IsEditEnabled()
        {
            return !ReadOnly;
        }

        /// <summary>一个目录的一行：编号、名称，以及它的造价和各项费用（分部分项取其各单位工程的合计）</summary>
        private void XwGlobalData(CostAnalysisViewModel model, GcCatalog catalog, string code)
        {
            model.Catalog = catalog;
            model.Bh = code;
            model.Mc = catalog.Name;
            model.Je = catalog.FeiItems.Gczj;
            model.Fbfxgcf = catalog.OfClass<Dwgc>(true).Sum(d => d.FBXMHJ);
            model.Csxmf = catalog.FeiItems.Csxmfhj;
            model.Qtxmf = catalog.FeiItems.Qtxmfhj;
            model.Jzmj = catalog.Jzmj;
            model.Dfzj = catalog.Jzmj == 0 ? 0 : catalog.FeiItems.Gczj / catalog.Jzmj;
        }
    }
}
