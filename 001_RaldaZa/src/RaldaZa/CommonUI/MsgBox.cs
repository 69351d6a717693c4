using System.Windows.Forms;

namespace RaldaZa.CommonUI
{
    /// <summary>Message boxes of the windows.</summary>
    public static class MsgBox
    {
        /// <summary>Shows the message of a caught error.</summary>
        public static void ShowException(string message)
        {
            MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
