/*
 * Holds one FyYgPeriods and one FyYgSummary reference as a serializable Element, with plain
 * properties that neither create, check nor copy them.
 */
using System;

namespace RaldaZa.QD2013.Model.验工.费用
{
    [Serializable]
    public partial class FyYgInfo : Element
    {
        private FyYgPeriods _Periods;
        private FyYgSummary _Summary;

        #region 属性
        /// <summary>
        /// 验工期数
        /// </summary>
        public FyYgPeriods Periods
        {
            get
            {
                return _Periods;
            }
            set
            {
                // Stores the reference as given, so null is accepted and the caller keeps sharing
                // the same instance.
                _Periods = value;
            }
        }
        /// <summary>
        /// 验工合计
        /// </summary>
        public FyYgSummary Summary
        {
            get
            {
                return _Summary;
            }
            set
            {
                _Summary = value;
            }
        }

        #endregion
    }
}
