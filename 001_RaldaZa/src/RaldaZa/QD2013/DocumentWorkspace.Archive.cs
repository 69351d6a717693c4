using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public partial interface IDocumentWorkspace
    {
        /// <summary>工程目录的根（工程文档）</summary>
        GcCatalog Catalog { get; }
    }

    public partial class DocumentWorkspace
    {
        public GcCatalog Catalog => Document;
    }
}
