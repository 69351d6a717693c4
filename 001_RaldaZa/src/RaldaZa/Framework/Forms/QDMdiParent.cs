using System;

namespace RaldaZa.Framework.Forms
{
    // The main window's requests that other windows make of it.
    public static class QDMdiParent
    {
        // Raised when a window asks the main window to list the project files again.
        public static event EventHandler RefreshFileListRequested;

        public static void Request_RefreshFileList()
        {
            RefreshFileListRequested?.Invoke(null, EventArgs.Empty);
        }
    }
}
