using System;

namespace RaldaZa.Framework.Common.SystemLayer
{
    /// <summary>
    /// Specifies default thread priority levels for the current process.
    /// </summary>
    [Flags]
    public enum ThreadBackgroundFlags
    {
        /// <summary>
        /// Normal thread priority.
        /// </summary>
        None = 0,

        /// <summary>
        /// Low CPU priority.
        /// </summary>
        Cpu = 0x01,
        
        /// <summary>
        /// Low IO priority.
        /// </summary>
        IO = 0x02,

        /// <summary>
        /// Low IO and CPU priority.
        /// </summary>
        All = IO | Cpu
    }
}
