using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    /// <summary>造价分析页：各单位工程的造价分析表</summary>
    public class CostAnalysisExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new CostAnalysisFrm();
        }

        public override string GetName()
        {
            return "造价分析";
        }
    }

    /// <summary>造价分析的文档视图插件</summary>
    public class CostAnalysisExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new CostAnalysisExpansion() };
        }
    }
}
