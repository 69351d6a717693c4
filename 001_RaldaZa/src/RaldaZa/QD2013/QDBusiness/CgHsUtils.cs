using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 超高换算的帮助
    /// </summary>
    public static class CgHsUtils
    {
        /// <summary>项目所记换算的编号（换算组按它匹配其换算项）</summary>
        public static string BuildHs(XmItem item)
        {
            return item.Hsbh;
        }
    }
}
