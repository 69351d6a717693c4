using System;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 收集 using 块内的备忘，Dispose 时撤消它们（写回原值）
    /// </summary>
    public class AutoReCallMementoMonitor : GenAndSetMementoMonitor, IDisposable
    {
        public new void Dispose()
        {
            base.Dispose();
            PerformUndo();
            Clear();
        }
    }
}
