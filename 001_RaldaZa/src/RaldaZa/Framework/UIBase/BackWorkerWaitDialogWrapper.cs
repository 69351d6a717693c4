using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace RaldaZa.Framework.UIBase
{
    /// <summary>
    /// Lets the work run by BackWorkerWaitDialogRunUtils change the dialog's text, and closes the
    /// dialog when the worker ends.
    /// </summary>
    internal sealed class BackWorkerWaitDialogWrapper : IBackWorkerWait
    {
        private readonly WaitDialogForm dialog;

        public BackWorkerWaitDialogWrapper(WaitDialogForm dialog, BackgroundWorker worker)
        {
            this.dialog = dialog;
            worker.RunWorkerCompleted += (s, e) => dialog.Close();
        }

        public void SetText(string text)
        {
            dialog.Invoke(new MethodInvoker(() => dialog.SetCaption(text)));
        }
    }
}
