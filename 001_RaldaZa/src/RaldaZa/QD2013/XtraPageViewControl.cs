/*
 * Adapts the generic page view to DevExpress tabs. The XtraTabControl given to the constructor
 * holds the pages. Showing or hiding a page sets its PageVisible flag. AddPage builds a visible
 * XtraTabPage with the given text and tag.
 */
using DevExpress.XtraTab;

namespace RaldaZa.QD2013
{
    public class XtraPageViewControl : PageViewControl<XtraTabPage, XtraTabControl>
    {
        public XtraPageViewControl(XtraTabControl control)
            : base (control)
        {
           
        }

        /// <summary>
        /// 设置页面可见性
        /// </summary>
        /// <param name="page"></param>
        /// <param name="visible"></param>
        public override void SetPageVisible(XtraTabPage page, bool visible)
        {
            page.PageVisible = visible;
        }

        /// <summary>
        /// 添加界面
        /// </summary>
        /// <param name="text"></param>
        public override XtraTabPage AddPage(string text, object tag)
        {
            XtraTabPage page;

            page = new XtraTabPage();
            page.Text = text;
            page.Tag = tag;

            PageControl.TabPages.Add(page);
            page.PageVisible = true;

            //有图才可以显示图
            if (PageControl.Images != null)
            {
                // Every added page takes the first image of the control's image list. Without an
                // image list, the index is left unchanged.
                page.ImageIndex = 0;
            }

            return page;
        }
    }
}
