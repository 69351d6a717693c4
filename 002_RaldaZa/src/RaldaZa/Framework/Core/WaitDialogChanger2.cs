/*
 * Shows a non-modal WaitDialogForm, 400 by 100 in size, on the calling thread, owned by the given
 * form when there is one, and lets callers change its caption and description. Close and Dispose
 * both marshal CloseForm onto the form's thread through Invoke. After that the field is null, so
 * later calls do nothing.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.Framework.Core
{
	public sealed class WaitDialogChanger2 :  IWaitDialogChanger, IDisposable
	{
		private WaitDialogForm  ___Waitform;
		public WaitDialogChanger2(string description, string caption, Form owner = null)
		{
			this.___Waitform = new WaitDialogForm(description, caption, new Size(400, 100), owner);
			this.___Waitform.TopLevel = true;
			if (owner != null)
			{
				this.___Waitform.Owner = owner;
				// When an owner is given, the form is both assigned its Owner and shown with that
				// owner, so it stays above the owner window.
				this.___Waitform.Show(owner);
			}
			else
			{
				this.___Waitform.Show();
			}
            // Refresh repaints the form at once, before control returns to the caller.
            ___Waitform.Refresh();
		}
		public void SetDescription(string description)
		{
			if (this.___Waitform != null)
			{
				this.___Waitform.SetDescription(description);
			}
		}
		public void SetCaption(string caption)
		{
			if (this.___Waitform != null)
			{
				this.___Waitform.SetCaption(caption);
			}
		}
		public void Close()
		{
			try
			{
				if (___Waitform != null)
				{
					// Invoke runs CloseForm synchronously on the thread that owns the form's
					// handle. Any exception it raises is caught below, logged and traced, not
					// rethrown.
					this.___Waitform.Invoke(new Action(this.CloseForm));
				}
			}
			catch (Exception ex)
			{
				LogHelper.LogError("\u200E\u202D\u202A\u200C\u200E\u200E\u200E\u206A\u206E\u206C\u206D\u202C\u206F\u200E\u202A\u200C\u202D\u200F\u202C\u206A\u202D\u202D\u202E\u200D\u200E\u206C\u202D\u200F\u202E\u200E\u206F\u202B\u206A\u206E\u202E\u200E\u200C\u202A\u202E\u200B\u200F\u206D\u200B\u202E\u200E\u200B\u202E\u202B\u206C\u200F\u200C\u200E\u202D\u202A\u200B\u200F\u200E\u202E\u206F\u202B\u202C\u200B\u206C\u202B\u206A\u200C\u200C\u200B\u200E\u202D\u202B\u202A\u200D\u206A\u206D\u201E\u205A" + ex.Message);
				Trace.TraceError("\u200E\u202D\u202A\u200C\u200E\u200E\u200E\u206A\u206E\u206C\u206D\u202C\u206F\u200E\u202A\u200C\u202D\u200F\u202C\u206A\u202D\u202D\u202E\u200D\u200E\u206C\u202D\u200F\u202E\u200E\u206F\u202B\u206A\u206E\u202E\u200E\u200C\u202A\u202E\u200B\u200F\u206D\u200B\u202E\u200E\u200B\u202E\u202B\u206C\u200F\u200C\u200E\u202D\u202A\u200B\u200F\u200E\u202E\u206F\u202B\u202C\u200B\u206C\u202B\u206A\u200C\u200C\u200B\u200E\u202D\u202B\u202A\u200D\u206A\u206D\u201E\u205A" + ex.Message);
			}
		}
		public void Dispose()
		{
			this.Close();
		}
		private void CloseForm()
		{
			// Clearing the field after Close makes a second Close or Dispose skip the Invoke.
			this.___Waitform.Close();
			this.___Waitform = null;
		}
	}
}
