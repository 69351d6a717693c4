using System.Drawing;

namespace RaldaZa.QD2013.QDCommon.Configs
{
    /// <summary>审核状态的文字色：增加、删除（扣减）、修改</summary>
    public static class ColorConfig
    {
        public enum Colors
        {
            jsxmJichufeiBianj,
            ks,
            sqrBianj
        }

        public static Color Getcolor(Colors color)
        {
            switch (color)
            {
                case Colors.jsxmJichufeiBianj:
                    return Color.Green;
                case Colors.ks:
                    return Color.Red;
                default:
                    return Color.Blue;
            }
        }
    }
}
