using System.Drawing;

namespace RaldaZa.QD2013.QdViewShare
{
    //与默认值不同的费率、单价的显示颜色
    public static class ColorSetting
    {
        public static Color BgdlTxt = Color.Red;

        public static Color BgdlBack = Color.LightYellow;
    }
}
