using System.Windows.Forms;

namespace RaldaZa.Framework.Extension
{
    public static class MouseButtonsExtension
    {
        /// <summary>是否右键</summary>
        public static bool IsRight(this MouseButtons button)
        {
            return button == MouseButtons.Right;
        }
    }
}
