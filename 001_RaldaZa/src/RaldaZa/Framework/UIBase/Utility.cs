using System;

namespace RaldaZa.Framework.UIBase
{
    public static partial class Utility
    {
        /// <summary>
        /// 完整回收内存（含终结器）。
        /// </summary>
        public static void GCFullCollect()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
