namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 取费的辅助
    /// </summary>
    public class FyHelper
    {
        /// <summary>
        /// 措施费率自动取（AllowAutoFl）的目录：目录本身及其下各级，置为待计算，下次计算时重取费率
        /// </summary>
        public void AutoCatalogsFl(GcCatalog catalog)
        {
            if (catalog == null)
                return;
            catalog.DeptTraversal<GcCatalog>(c =>
            {
                if (c.AllowAutoFl)
                    c.SetCalcState(false);
            }, true, true);
        }
    }
}
