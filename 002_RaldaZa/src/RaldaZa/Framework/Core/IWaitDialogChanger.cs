/*
 * Lets code change a wait dialog's caption and description; it is IDisposable, so callers dispose
 * it when done.
 */
using System;

namespace RaldaZa.Framework.Core
{
    public interface IWaitDialogChanger:IDisposable
    {
        void SetCaption(string caption);
        void SetDescription(string description);
    }
}
