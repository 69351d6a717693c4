using DevExpress.XtraTab;
using RaldaZa.Framework.Common;

namespace RaldaZa.QD2013
{
    public partial class DocumentWorkspace
    {
        private ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion> expansionsBandHelper;

        /// <summary>文档视图插件（IDocumentViewExpansion）的页</summary>
        public ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion> ExpansionsBandHelper
        {
            get
            {
                return expansionsBandHelper ?? (expansionsBandHelper = new ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion>(new XtraPageViewControl(TcExpansions), this, null, null));
            }
        }

        partial void GenExpansionPages()
        {
            XtraTabPage page = ExpansionsBandHelper.GenPages(ExpansionName, TcExpansions.SelectedTabPage, false);
            if (page != null)
                TcExpansions.SelectedTabPage = page;
        }
    }
}
