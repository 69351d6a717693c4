/*
 * Runs a caller's action on a BackgroundWorker while a modal wait dialog shows the given text and
 * title, then raises any error from the action on the calling thread. Run starts the worker before
 * blocking on the dialog and checks the captured error once the dialog returns.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.UIBase
{
    public static class BackWorkerWaitDialogRunUtils
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Run(BackWorkerParams parmms, Action<IBackWorkerWait> action)
        {
            WaitDialogForm dlg = new WaitDialogForm(parmms.Text, parmms.Title, new System.Drawing.Size(350, 120));
            using (System.ComponentModel.BackgroundWorker bkw = new System.ComponentModel.BackgroundWorker())
            {
                IBackWorkerWait wrapper = new BackWorkerWaitDialogWrapper(dlg, bkw);
                bkw.DoWork += (sender, args) =>
                {
                    action(wrapper);
                };
                // Set by the completed handler and read only after ShowDialog returns, so an
                // exception thrown inside action reaches Run's caller.
                Exception workError = null;
                bkw.RunWorkerCompleted += (sender, args) => workError = args.Error;
                // Must start before ShowDialog, which blocks this thread.
                bkw.RunWorkerAsync();
                // ShowDialog blocks this thread until the dialog closes, so Run returns only after
                // the dialog closes; the wrapper closes it when the worker ends.
                dlg.ShowDialog();
                bkw.Dispose();
                if (workError != null)
                {
                    // Wrapping keeps the worker's original exception and stack trace in
                    // InnerException.
                    throw new InvalidOperationException(workError.Message, workError);
                }
            }
        }
    }

    public class BackWorkerParams
    {
        /// <summary>
        /// 等待框上的文本
        /// </summary>
        public string Text { get; set; }


        /// <summary>
        /// 等待框的标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BackWorkerParams(string title, string text)
        {
            // The constructor takes title first, while the dialog's constructor takes Text first.
            this.Title = title;
            this.Text = text;

        }
    }
}
