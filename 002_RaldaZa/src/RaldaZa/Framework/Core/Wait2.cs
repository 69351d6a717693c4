/*
 * Shows a modal wait form on its own task while the caller's work runs on the calling thread, and
 * closes it through a shared cancellation token and disposed flag. Show creates the token source
 * and starts a task running ShowWaitFormThread, which builds a WaitForm2 and blocks in ShowDialog.
 * The static Show runs a worker inside a using block and passes the instance as
 * IWaitDialogChanger, so the worker can change the caption and text. Dispose sets the flag,
 * cancels the token and closes the form. The waitForm field is shared by both threads.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;
using RaldaZa.Framework.Common;

namespace RaldaZa.Framework.Core
{
    public class Wait2 : IWaitDialogChanger, IDisposable
    {
        private WaitForm2 waitForm = null;
        private CancellationTokenSource cancelToken = null;
        private bool isDisposed = false;
        public Wait2()
        {
        }

        public Wait2(string description, string caption, Form owner = null)
        {
            Wait2Args args = new Wait2Args();
            args.Caption = caption;
            args.Text = description;
            args.Parent = owner;
            Show(args);
        }

        public void Show(Wait2Args args)
        {
            cancelToken = new CancellationTokenSource();
            // The token goes to the Task as well, so a cancel that comes before the task starts
            // stops ShowWaitFormThread from running at all.
            new Task<object>(ShowWaitFormThread, args, cancelToken.Token, TaskCreationOptions.PreferFairness).Start();
        }


        private object ShowWaitFormThread(object a)
        {
            // Dispose may have run between Show and the moment this task is scheduled, so each of
            // these checks returns early without creating a form.
            if (isDisposed)
            {
                return null;
            }
            if (cancelToken == null)
            {
                return null;
            }
            if (cancelToken.IsCancellationRequested)
            {
                return null;
            }

            Wait2Args args = a as Wait2Args;
            if (args != null)
            {
                //判断显示的位置
                waitForm = new WaitForm2(args.Parent, args.Caption, args.Text);
            }
            else
            {
                waitForm = new WaitForm2();
            }

            // The state is checked again after the form is built. If Dispose ran meanwhile, the
            // form is closed instead of shown. ShowDialog blocks this task thread until the form
            // is closed.
            if (!isDisposed && cancelToken != null && !cancelToken.IsCancellationRequested)
            {
                waitForm.ShowDialog();
                return null;
            }

            if (waitForm == null)
            {
                return null;
            }

            try
            {
                waitForm.Close();
            }
            catch (Exception)
            {
                //ignore
            }
            finally
            {
                waitForm = null;
            }


            return null;
        }

        /// <summary>
        /// The using block disposes the dialog, and so closes the form, when the worker returns or
        /// throws. hasShow is set only after the worker finishes.
        /// </summary>
        public static void Show(Action<IWaitDialogChanger> workerMethod, string caption, string text = "")
        {
            bool hasShow = false;
            try
            {
                using (var dialog = new Wait2())
                {
                    Wait2Args args = new Wait2Args();
                    args.Caption = caption;
                    args.Text = text;
                    dialog.Show(args);
                    workerMethod(dialog);
                    hasShow = true;
                }
            }
            catch (Exception ex)
            {
                // When this message is swallowed, hasShow is still false, so workerMethod runs a
                // second time with null and must accept a null changer.
                if (ex.Message.Contains("Handle is an invalid Handle"))
                {
                    //隐藏打开Cef产生的错误，这个错误不影响使用
                }
                else
                {
                    throw;
                }
            }

            if (!hasShow)
            {
                workerMethod(null);
            }
        }
        /// <summary>
        /// Updates are dropped while waitForm is null, for example before the task has built the
        /// form or after Dispose.
        /// </summary>
        public void SetDescription(string description)
        {
            if (waitForm != null)
            {
                waitForm.SetText(description);
            }
        }
        public void SetCaption(string caption)
        {
            if (waitForm != null)
            {
                waitForm.SetCaption(caption);
            }
        }



        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// isDisposed makes repeat calls do nothing. It is set before the cancel so that
        /// ShowWaitFormThread's checks see it. Errors from CloseLoadingForm are logged and not
        /// rethrown.
        /// </summary>
        public void Dispose()
        {
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;

            if (cancelToken != null)
            {
                cancelToken.Cancel();
                cancelToken.Dispose();
            }
            if (waitForm != null)
            {
                try
                {
                    waitForm.CloseLoadingForm();
                    waitForm = null;
                }
                catch (Exception ex)
                {
                    LogHelper.LogInfo("关闭窗口异常.");
                    LogHelper.LogError(ex);
                }
            }
        }
    }

    /// <summary>
    /// Carries the owner and the initial caption and text to ShowWaitFormThread, which passes them
    /// to the WaitForm2 constructor.
    /// </summary>
    public  class Wait2Args : EventArgs
    {
        private Control parent;
        private string caption;
        private string text;
        public Control Parent { get => parent; set => parent = value; }
        public string Caption { get => caption; set => caption = value; }
        public string Text { get => text; set => text = value; }
    }
}
