/*
 * Shows modal message boxes owned by the application's main window. It wraps MessageBox.Show with
 * fixed button and icon sets and a shared default caption. Every dialog resolves its owner through
 * Parent on each call, and the OK and Yes helpers turn the DialogResult into a bool.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RaldaZa.Framework.Common
{
	[CLSCompliant(false)]
	public static partial class SysUtils
	{
        /// <summary>
        /// Looked up again on every access from the current process's main window handle.
        /// Control.FromHandle yields null when no managed control owns that handle, so the box then
        /// has no owner.
        /// </summary>
        private static Form Parent
        {
            get { return (Form)Control.FromHandle(Process.GetCurrentProcess().MainWindowHandle); }
        }
        public static void ShowCxMsg(string aMessage, string caption = "启明提示")
        {
            MessageBox.Show(Parent, aMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowCxInfo(string aMessage)
        {
            ShowCxMsg(aMessage);
        }

        /// <summary>
        /// True only when OK is pressed; Cancel or closing the box gives false.
        /// </summary>
        public static bool CxMsgOK(string AText, string caption = "启明提示")
        {
            return MessageBox.Show(Parent, AText, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK;
        }

        /// <summary>
        /// mbdf picks which button Enter activates; the default, Button1, is Yes.
        /// </summary>
        public static bool CxMsgYes(string aText, string aCaption = "启明提示", MessageBoxDefaultButton mbdf = MessageBoxDefaultButton.Button1)
        {
            return MessageBox.Show(Parent, aText, aCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, mbdf) == DialogResult.Yes;
        }

        /// <summary>
        /// Returns the raw result so callers can tell No apart from Cancel.
        /// </summary>
        public static DialogResult CxMsgYesNoCancel(string aText, string aCaption = "启明提示")
        {
            return MessageBox.Show(Parent, aText, aCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(Parent, text, caption, buttons, icon);
        }
        public static void CxMsgWarning(string message, string caption = "启明提示")
        {
            Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Unlike CxMsgOK, this lets the caller choose the icon, which defaults to Question.
        /// </summary>
        public static bool CxMsgOk(string text, string caption = "启明提示", MessageBoxIcon icon = MessageBoxIcon.Question)
        {
            return Show(text, caption, MessageBoxButtons.OKCancel, icon) == DialogResult.OK;
        }

        public static void CxMsgError(string message, string caption = "启明提示")
        {
            Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
        public static string GetWenZi(int id) => "s" + id;
    }
}
