/*
 * Chooses the wait dialog for a caller: NewWait returns Wait2 when UseSyn is on and the OS is
 * Windows 8 or later, and WaitDialogChanger2 otherwise, both as IWaitDialogChanger.
 */
using System.Windows.Forms;

using RaldaZa.Framework.Common.SystemLayer;

namespace RaldaZa.Framework.Core
{
    public static class WaitUtils
    {
        static bool useSyn;
        public static bool UseSyn
        {
            get { return useSyn; }
            set { useSyn = value; }
        }

        /// <summary>
        /// UseSyn starts true, so only the OS check decides until a caller sets it false.
        /// </summary>
        static WaitUtils()
        {
            UseSyn = true;
        }

        public static IWaitDialogChanger NewWait(string description, string caption, Form owner = null)
        {
            IWaitDialogChanger result;
            if (UseSyn == true && OS.IsWindows8OrLater)
            {
                result = new Wait2(description, caption, owner);
            }
            else
            {
                result = new WaitDialogChanger2(description, caption, owner);
            }
            return result;
        }
    }
}
