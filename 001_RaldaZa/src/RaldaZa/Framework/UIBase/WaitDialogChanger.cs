/*
 * Shows a wait dialog as soon as it is constructed and lets the caller change its text and then
 * close it, directly or by disposing it in a using block. Closing runs on the form's own thread
 * and then drops the form reference, after which these methods do nothing. Errors while closing
 * are logged, not thrown.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using RaldaZa.Framework.Core;

namespace RaldaZa.Framework.UIBase
{
    public sealed class WaitDialogChanger : IWaitDialogChanger, IDisposable
    {
        WaitDialogForm waitDialogFormObject;

        public WaitDialogChanger(string description, string caption, Form owner = null)
        {
            waitDialogFormObject = new WaitDialogForm(description, caption, new Size(400,100), owner);

            waitDialogFormObject.TopLevel = true;

            if(owner != null)
            {
                waitDialogFormObject.Owner = owner;
                waitDialogFormObject.Show(owner);
            }
            else
            { 
                waitDialogFormObject.Show();
            }

            // Paints the dialog at once, so its text shows before the caller goes on with its
            // work.
            waitDialogFormObject.Refresh();
        }


        public void SetDescription(string description)
        { 
            //显示描述
            if(waitDialogFormObject != null)
                waitDialogFormObject.SetDescription(description);
        }

        public void SetCaption(string caption)
        { 
            //显示标题
            if(waitDialogFormObject != null)
                waitDialogFormObject.SetCaption(caption);
        }

        public void Close()
        {
            try
            {
                // Invoke runs the close on the thread that created the form, so Close can be
                // called from a worker thread.
                if(waitDialogFormObject != null)
                    waitDialogFormObject.Invoke(new Action(CloseForm));
            }
            catch(Exception e)
            {
                LogHelper.LogError("WaitDialogChanger.Close error:" + e.Message);
                Trace.TraceError("WaitDialogChanger.Close error:" + e.Message);
            }
        }

        public void Dispose()
        {
            Close();
         }

        private void CloseForm()
        {
            waitDialogFormObject.Close();
            // With the field cleared, later calls to Close, Dispose, SetDescription and SetCaption
            // are skipped.
            waitDialogFormObject = null;
        }
    }
}
