using System;

namespace RaldaZa.Framework.Common.SystemLayer
{
    /// <summary>
    /// Enumerated type listing the available processor features.
    /// </summary>
    [Flags]
    public enum ProcessorFeature
    {
        // Data Execution Prevention
        DEP = 0x01,
        // SSE instruction set
        SSE = 0x02,
        // SSE2 instruction set
        SSE2 = 0x04,
        // SSE3 instruction set
        SSE3 = 0x08
    }
}
