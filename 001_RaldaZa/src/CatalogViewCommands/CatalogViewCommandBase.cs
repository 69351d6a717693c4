using RaldaZa.QD2013;
using CatalogViews;

namespace CatalogViewCommands
{
    /// <summary>以目录树视图构造的目录命令</summary>
    public abstract class CatalogViewCommandBase : CatalogCommandBase
    {
        protected CatalogViewCommandBase(DocumentCatalogView owner) : base((ICatalogView)owner)
        {
        }
    }
}
