using System.Drawing;

namespace RaldaZa.QD2013.Properties
{
    internal static partial class Resources
    {
        //定额章节树选中节点前的小图（无图片资源）
        internal static Bitmap Tooltip => null;
    }
}
