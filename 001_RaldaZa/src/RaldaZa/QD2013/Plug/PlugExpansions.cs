using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013.Plug
{
    /// <summary>Plug 下的文档视图插件：审核报告、造价分析单位工程、形象进度三页（页名是插件名）</summary>
    public class PlugExpansions : IExpansionFactory<IDocumentViewExpansion>
    {
        public IDocumentViewExpansion[] GetExpansionInstances()
        {
            return new IDocumentViewExpansion[] { new 审核报告(), new 造价分析单位工程(), new 形象进度() };
        }
    }
}
