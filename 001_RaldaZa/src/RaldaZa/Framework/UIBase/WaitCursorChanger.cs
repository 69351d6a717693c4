/*
 * Shows the wait cursor for the lifetime of an instance, capturing the previous Cursor.Current on
 * construction and restoring it on Dispose, so it fits a using block around a slow UI operation.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace RaldaZa.Framework.UIBase
{
    public sealed class WaitCursorChanger : IDisposable
    {
        #region Private Fields

        Control control = null;

        Cursor oldCursor = null;

        static int waiters = 0;

        int created = 0;

        #endregion Private Fields

        #region Constructors


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WaitCursorChanger(Control control)
        {
        
            // The previous cursor must be read before the wait cursor is set, otherwise Dispose
            // would restore the wait cursor itself.
            oldCursor = Cursor.Current;

            Cursor.Current = Cursors.WaitCursor;

            created = Interlocked.Increment(ref waiters);

            GC.SuppressFinalize(this);

            this.control = control;

        }

        #endregion

        #region IDisposable Members


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {

            Dispose(true);

            GC.SuppressFinalize(this);

        
        }

        #endregion IDisposable Members

        #region Private Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Dispose(Boolean disposed)
        {

            if (disposed)
            {
                // Clearing oldCursor after restoring it makes a second Dispose a no-op; if no
                // cursor was current at construction, nothing is restored.
                if (oldCursor != null)
                {

                    Cursor.Current = oldCursor;

                    oldCursor = null;

                }

            }

        }

        #endregion Private Methods
    }

}
