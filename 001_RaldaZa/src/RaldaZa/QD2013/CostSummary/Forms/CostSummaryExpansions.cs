using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.CostSummary.Forms
{
    /// <summary>造价汇总页（造价汇总_*、造价汇总.统一造价汇总、执行发包价在此页上执行）</summary>
    public class CostSummaryExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new CostSummaryFrm();
        }

        public override string GetName()
        {
            return "造价汇总";
        }
    }

    /// <summary>造价汇总的文档视图插件</summary>
    public class CostSummaryExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new CostSummaryExpansion() };
        }
    }
}
