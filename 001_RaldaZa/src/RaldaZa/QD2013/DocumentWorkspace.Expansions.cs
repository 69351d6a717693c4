using DevExpress.XtraTab;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public partial class DocumentWorkspace
    {
        private ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion> expansionsBandHelper;

        /// <summary>文档视图插件（IDocumentViewExpansion）的页；打开时显示分部分项（清单界面）</summary>
        public ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion> ExpansionsBandHelper
        {
            get
            {
                return expansionsBandHelper ?? (expansionsBandHelper = new ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion>(new XtraPageViewControl(TcExpansions), this, HiddenPages, "分部分项"));
            }
        }

        /// <summary>只有验工（进度）文档才有的页：形象进度列出验工各期的形象进度，其他文档不显示</summary>
        private string HiddenPages
        {
            get { return document != null && document.DocumentType == DocumentType.dtYanGong ? null : "形象进度"; }
        }

        partial void GenExpansionPages()
        {
            XtraTabPage page = ExpansionsBandHelper.GenPages(ExpansionName, TcExpansions.SelectedTabPage, false);
            if (page != null)
                TcExpansions.SelectedTabPage = page;
        }
    }
}
