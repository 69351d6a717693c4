using System.Drawing;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>视图用色：与默认值不同（变动）的单元格的文字色与底色</summary>
    public static class ColorSetting
    {
        public static Color BgdlTxt = Color.Blue;

        public static Color BgdlBack = Color.LightYellow;
    }
}
