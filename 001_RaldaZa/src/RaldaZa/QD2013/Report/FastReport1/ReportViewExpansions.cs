using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.Report.FastReport1
{
    /// <summary>报表页（报表.* 命令在此页上执行）；页名是窗体的名称</summary>
    public class ReportViewExpansion : DocumentViewExpansion
    {
        public override Control GenerateControl()
        {
            return new ReportViewForm();
        }

        public override string GetName()
        {
            return "ReportViewForm";
        }
    }

    /// <summary>报表的文档视图插件</summary>
    public class ReportViewExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new ReportViewExpansion() };
        }
    }
}
