using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness;

namespace BidPricing
{
    /// <summary>重庆控制价（新点修改版）的导出命令</summary>
    public abstract class DocumentActionBase : ProjectCommandBase
    {
        // 与 重庆控制价(万州新点修改版) 的 ExportBoq 同形（同为投标报价）
        protected void mJv8D2PiofX(IDocumentWorkspace workspace, string name, FjDzType type)
        {
            ExportBoq(workspace, name, type);
        }
    }
}
