/*
 * Wraps System.Windows.Forms.MessageBox in static helpers that fix the button set and icon for
 * each kind of prompt and supply one shared default caption. The overloads taking an IWin32Window
 * pass it as the dialog owner, and the others show an unowned box. The information, error, warning
 * and bool-returning confirmation helpers all route through the two Show overloads. ShowCxMsgOk,
 * ShowCxMsgYes and CxMsgYesNoCancel call MessageBox.Show directly and return the raw DialogResult.
 * Every method is marked NoInlining, so the JIT keeps each one as its own call frame, and each
 * call blocks until the user closes the modal box.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace VELMENEX.RaldaZa.Framework.Common
{
    /// <summary>
    /// 工具类
    /// </summary>
    public static class SysUtils
    {
        /// <summary>
        /// Unowned core overload; it returns whichever button the user pressed and leaves the
        /// comparison to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Same as above, but the box is shown with the given window as its owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
        /// <summary>
        /// Information box with only an OK button and the Asterisk icon; the result is dropped
        /// because OK is the only outcome.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowCxMsg(string message, string caption = "青禾提示")
        {
            Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowCxMsg(IWin32Window window, string message, string caption = "青禾提示")
        {
            Show(window, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Error variant; it behaves like ShowCxMsg apart from the icon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CxMsgError(string message, string caption = "青禾提示")//错误提示
        {
            Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CxMsgError(IWin32Window window, string message, string caption = "青禾提示")//错误提示
        {
            Show(window, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CxMsgWarning(string message, string caption = "青禾提示")//警告提示
        {
            Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CxMsgWarning(IWin32Window window, string message, string caption = "青禾提示")
        {
            Show(window, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CxMsgAsterisk(string message, string caption = "青禾提示")
        {
            Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Returns DialogResult.Yes or DialogResult.No unchanged, unlike CxMsgYes, which reduces
        /// the answer to a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult CxMsgQuestion(string message, string caption = "青禾提示")
        {
            return Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CxMsgOk(string text, string caption = "青禾提示", MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            // True only for OK; pressing Cancel or closing the box yields Cancel and so false.
            return Show(text, caption, MessageBoxButtons.OKCancel, icon) == DialogResult.OK;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CxMsgOk(IWin32Window window, string text, string caption = "青禾提示", MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            return Show(window, text, caption, MessageBoxButtons.OKCancel, icon) == DialogResult.OK;
        }
        /// <summary>
        /// True only when Yes is pressed, so No gives false; the icon defaults to Question but can
        /// be replaced by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CxMsgYes(IWin32Window window, string text, string caption = "青禾提示", MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            return Show(window, text, caption, MessageBoxButtons.YesNo, icon) == DialogResult.Yes;
        }


        /// <summary>
        /// 信息框--默认 没有前置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CxMsgYes(string text, string caption = "青禾提示", MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Unlike CxMsgOk, the caller gets the raw OK or Cancel result and must compare it to
        /// DialogResult.OK itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowCxMsgOk(string text, string caption = "青禾提示")
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowCxMsgYes(IWin32Window window, string text, string caption = "青禾提示")
        {
            return MessageBox.Show(window, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult ShowCxMsgYes(string text, string caption = "青禾提示")
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        /// <summary>
        /// Three-way choice; closing the box also returns Cancel, so callers can treat Cancel as
        /// the abort path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult CxMsgYesNoCancel(string text, string caption = "青禾提示")
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult CxMsgYesNoCancel(IWin32Window window, string text, string caption = "青禾提示")
        {
            return MessageBox.Show(window, text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

    }
}
