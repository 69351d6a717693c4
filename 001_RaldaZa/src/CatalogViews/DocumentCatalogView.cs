using RaldaZa.QD2013;

namespace CatalogViews
{
    /// <summary>目录树视图在部分目录命令中的名字；文档工作空间建的就是它</summary>
    public class DocumentCatalogView : GcCatalogView
    {
    }
}
