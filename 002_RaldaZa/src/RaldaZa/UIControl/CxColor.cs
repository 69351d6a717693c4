using System.Drawing;

namespace RaldaZa.UIControl
{
    /// <summary>界面的标记底色（written from its callers: changed and unchanged cells）</summary>
    public static class CxColor
    {
        public static Color GetPinkColor()
        {
            return Color.Pink;
        }

        public static Color GetBlueColor()
        {
            return Color.LightBlue;
        }
    }
}
