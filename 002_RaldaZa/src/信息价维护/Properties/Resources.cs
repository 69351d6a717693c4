using System.Drawing;

namespace 信息价维护.Properties
{
    internal static class Resources
    {
        /// <summary>导入窗体的示意图，与 Excel 封面示意图同一张</summary>
        internal static Image cAxK1Jja8l() => ExcelCoverImage;

        /// <summary>Excel 封面示意图；程序集中没有时为 null</summary>
        internal static Image ExcelCoverImage
        {
            get
            {
                var s = typeof(Resources).Assembly.GetManifestResourceStream("信息价维护.Properties.ExcelCoverImage.png");
                return s == null ? null : Image.FromStream(s);
            }
        }
    }
}
