using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.Utils
{
    public static class QDHelper
    {
        //措施清单：可选计价方式（单价法、合价法、预算法）
        public static bool IsXzsc(XmItem item)
        {
            return item != null && item.IsQdx() && item.GetXmListType() == XmListType.Cs;
        }
    }
}
