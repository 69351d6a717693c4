using System;
using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013
{
    /// <summary>一个窗体一页的文档视图插件：页名给出，窗体每次新建</summary>
    public class DocumentPage : DocumentViewExpansion
    {
        private readonly string name;
        private readonly Func<Control> create;

        public DocumentPage(string name, Func<Control> create)
        {
            this.name = name;
            this.create = create;
        }

        public override Control GenerateControl()
        {
            return create();
        }

        public override string GetName()
        {
            return name;
        }
    }

    /// <summary>
    /// 文档工作区的各页（页名取自第一版的窗体名或标题）：材料汇总、发包人主要材料表、装材汇总、计价依据、
    /// 取费设置、措施、造价汇总、造价分析、报表、项目编制说明、审核记录、其他费用
    /// </summary>
    public class DocumentPageExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[]
            {
                new DocumentPage("材料汇总", () => new 材料汇总.MaterialSummaryYgForm()),
                new DocumentPage(材料汇总.主要材料价格表.Resource1.发包人主要材料表, () => new 材料汇总.ZGJClTableForm()),
                new DocumentPage("装材汇总", () => new 装材汇总.Forms.装材汇总Form()),
                new DocumentPage("计价依据", () => new ValuationBasis.ValuationBasisForm()),
                new DocumentPage("取费设置", () => new FeeConfig.FeeConfigForm()),
                new DocumentPage("措施", () => new MeasuresFee.Forms.MeasuresFeeFrm()),
                new DocumentPage("造价汇总", () => new CostSummary.Forms.CostSummaryFrm()),
                new DocumentPage("造价分析", () => new 费用编辑.Forms.造价分析.CostAnalysisFrm()),
                new DocumentPage("ReportViewForm", () => new Report.FastReport1.ReportViewForm()),
                new DocumentPage("项目编制说明", () => new 编制说明.Forms.编制说明窗体()),
                new DocumentPage("ShGcFrm", () => new 工程概况.ShGcFrm(null)),
                new DocumentPage("其他费用", () => new 其他费用.其他费用窗体()),
            };
        }
    }
}
