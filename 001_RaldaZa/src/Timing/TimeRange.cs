using System.Windows.Forms;

namespace Timing
{
    internal partial class TimeRange
    {
        /// <summary>
        /// Nothing here keeps start ticks at or below end ticks.
        /// </summary>
        private long startTicks;
        public long GetStartTicks() { return this.startTicks; }
        public void SetStartTicks(long value) { this.startTicks = value; }
        private long endTicks;
        public long GetEndTicks() { return this.endTicks; }
        public void SetEndTicks(long value) { this.endTicks = value; }
        public TimeRange()
        {
            // Every construction repeats the startup routine, and runs it before this instance's
            // own initialization.
            TimeRange.RunInitialization();
            TimeRange.InitializeInstance(this);
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void InitializeInstance(object o)
        {
        }

        /// <summary>
        /// Always true, regardless of any state.
        /// </summary>
        internal static bool IsActive()
        {
            return true;
        }

        internal static bool IsInactive()
        {
            return false;
        }

        internal static void RunInitialization()
        {
            Bootstrap2.StartupBootstrap.AL9fnHYzDFiGH();
        }
    }
}
