using System;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// 表示报告操作进度的事件参数类
    /// </summary>
    public class ProgressEventArgs : EventArgs{
        private double percent_;
        /// <summary>
        /// 百分比
        /// </summary>
        public double Percent { get { return percent_; } }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="percent">百分比</param>
        public ProgressEventArgs(double percent) {
            // Stored as given: nothing enforces a 0 to 100 range or rejects NaN.
            this.percent_ = percent;
        }
    }
}
