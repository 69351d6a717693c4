/*
 * Runs a caller-supplied worker delegate behind a modal wait window and returns its result to the
 * caller. Each static Show overload creates a fresh WaitWindow, packs any arguments into a list,
 * and calls RunWorkerThread. RunWorkerThread stores the worker and arguments in internal fields,
 * passes itself to a new WindowThread, and shows it with ShowDialog. Afterwards it collects the
 * result and any exception that the window recorded. Message and Cancel route their calls to the
 * window through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Common;

namespace RaldaZa.Framework.UIBase
{
    public sealed class WaitWindow
    {
        #region Members
        private WindowThread GUI;
        internal EventHandler<WaitWindowEventArgs> workerMethod;
        internal List<object> arguments; 
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object Show(EventHandler<WaitWindowEventArgs> workerMethod)
        {

            // A null message is replaced with the default text in RunWorkerThread.
            return Show(workerMethod, null);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object Show(EventHandler<WaitWindowEventArgs> workerMethod,
                                  string message)
        {
            WaitWindow wait = new WaitWindow();

            return wait.RunWorkerThread(workerMethod, message, new List<object>());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object Show(EventHandler<WaitWindowEventArgs> workerMethod,
                                  string message,
                                  params object[] args)
        {
            List<object> arguments = new List<object>();
            // Passing a null array explicitly as args makes AddRange throw ArgumentNullException.
            arguments.AddRange(args);

            WaitWindow wait = new WaitWindow();

            return wait.RunWorkerThread(workerMethod, message, arguments);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private WaitWindow()
        {
        }

        /// <summary>
        /// Gets or set the message of this window
        /// </summary>
        public string Message
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                GUI.Invoke(new SetMessage(GUI.SetWindowMessage), value);
            }
        }

        /// <summary>
        /// Call this method (from the working thread) to send a cancel request to this window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Cancel()
        {
            GUI.Invoke(new MethodInvoker(GUI.CancelWindow));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private object RunWorkerThread(EventHandler<WaitWindowEventArgs> workerMethod,
                                       string message,
                                       List<object> arguments)
        {
            // Checked before any window is created, so a null worker never causes the window to be
            // shown.
            if (workerMethod == null)
                throw new ArgumentException("The worker method can not be null.", "workerMethod");

            this.workerMethod = workerMethod;
            this.arguments = arguments;

            // Both null and empty messages get the default text.
            if (String.IsNullOrEmpty(message))
                message = "Please wait...";

            GUI = new WindowThread(this);
            GUI.messageLabel.Text = message;

            GUI.ShowDialog();

            // Result and exception are read before Dispose so that they survive the window's
            // teardown; a recorded exception is rethrown here on the caller's thread instead of a
            // value being returned.
            object workerResult = GUI.result;
            Exception exception = GUI.exception;

            GUI.Dispose();

            if (exception == null)
                return workerResult;
            else
                throw exception;
        }

        private delegate void SetMessage(string value);
    }
}
