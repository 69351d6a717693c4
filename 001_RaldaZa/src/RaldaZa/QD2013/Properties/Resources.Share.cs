using System.Drawing;

namespace RaldaZa.QD2013.Properties
{
    internal static partial class Resources
    {
        // 企业数据磁贴的底图：程序不带这些图片，磁贴只显示文字
        internal static Image cloud_database => null;

        internal static Image local_favorites => null;

        internal static Image enterprise_database => null;

        internal static Image dCVZnvPxfJh => null;

        internal static Image hM5ZncCCmvE => null;

        internal static Image YLSZnhETi3U => null;
    }
}
