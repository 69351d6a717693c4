/*
 * Keeps a nesting counter rather than a real lock: each Lock adds one, each UnLock subtracts one,
 * and IsLocked reports whether any Lock is still unmatched.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 锁！！
    /// </summary>
    public class CLock
    {
        private long IsLockedFlag;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Lock()
        {
            ++IsLockedFlag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnLock()
        {
            --IsLockedFlag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLocked()
        {
            // Two Lock calls need two UnLock calls before this turns false; an extra UnLock drives
            // the count below zero, so a later single Lock still reports false.
            return IsLockedFlag > 0L;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CLock()
        {
        }
    }
}
