using RaldaZa.QD2013;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper
    {
        /// <summary>当前文档的工作空间</summary>
        private IDocumentWorkspace JAHaoqcZy5Y => Workspace;

        /// <summary>换算后刷新各节点</summary>
        private static void SDbao95S3v5(IDocumentWorkspace workspace) => workspace.RefreshNodes();
    }
}
