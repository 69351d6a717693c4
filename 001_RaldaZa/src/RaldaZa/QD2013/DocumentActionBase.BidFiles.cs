using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013
{
    // 不带目录视图创建的文档命令（公布用的导出）
    partial class DocumentActionBase
    {
        protected DocumentActionBase() : base((ICatalogView)null)
        {
        }

        // 招标控制价(公布用) 所调：与 招标清单(公布用) 的 ExportTenderList 同形
        protected void Q6S8DVQIbwW(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            ProjectCommandBase.ExportYnGuideline(workspace, name, false, type);
        }
    }
}
