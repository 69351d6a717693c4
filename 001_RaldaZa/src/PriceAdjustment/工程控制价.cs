using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace PriceAdjustment
{
    /// <summary>
    /// 工程控制价：以工程当前的数量、单价、合价作为控制价（工程.工程自动调价的第一步）
    /// </summary>
    internal class 工程控制价 : DocumentWorkspaceAction
    {
        // 已生成控制价
        public bool IsToKZJ { get; private set; }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var root = (GcCatalog)workspace.Document;
            if (root == null)
                return null;
            root.GenerateStoreInfo(StoreElementType.Kzj);
            root.ForEachFyItems(fy => fy.KZJ.HJ = fy.HJ, true, true);
            root.ForEachCatalogs<GcCatalog>(c => c.IsKZJ = true, true, true);
            IsToKZJ = true;
            return null;
        }
    }
}
