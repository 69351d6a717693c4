using System.Windows.Forms;

namespace RaldaZa.配套服务.Auxiliary
{
    /// <summary>操作完成的提示（标题、文字）</summary>
    public static class ToastNotification
    {
        public static void Show(string title, string text)
        {
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
