using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.Framework.Extension
{
    public static class CxMsgStringExtension
    {
        public static void ShowCxMsg(this string message, string caption = "启明提示")
        {
            SysUtils.ShowCxMsg(message, caption);
        }

        public static bool CxMsgYes(this string text, string caption = "启明提示", MessageBoxDefaultButton mbdf = MessageBoxDefaultButton.Button1)
        {
            return SysUtils.CxMsgYes(text, caption, mbdf);
        }
    }
}
