/*
 * Holds the figures for one period: two parallel groups of a total and two ratios, prefixed SB_
 * and SD_, plus a flag and three FyYgJlFs references. Every property simply reads or writes its
 * private field, with no checks or recalculation. FyYgPeriods is a list of these periods. Its two
 * lookups fetch a period's SB_ or SD_ total by position and return 0 when no period exists there.
 */
using System;

namespace RaldaZa.QD2013.Model.验工.费用
{
    /// <summary>
    /// 验工计量中的计量期数
    /// </summary>
    [Serializable]
    public partial class FyYgPeriod : Element
    {
        public FyYgPeriod()
            : base()
        {

        }
        /// <summary>
        /// Passes the owner straight to the Element base, while the parameterless constructor
        /// relies on Element's own default.
        /// </summary>
        public FyYgPeriod(object owner)
            : base(owner)
        {
        }

        /// <summary>
        /// 申报合计金额
        /// </summary>
        public double SB_HJ
        {
            // The total is stored exactly as set, and nothing here derives it from the ratios
            // below, so callers must keep totals and ratios consistent themselves.
            get { return _SB_HJ; }
            set { _SB_HJ = value; }
        }
        /// <summary>
        /// 申报所达比例
        /// </summary>
        public double SB_SDSRBL
        {
            get { return _SB_SDSRBL; }
            set { _SB_SDSRBL = value; }
        }
        /// <summary>
        /// 申报实达完成比例
        /// </summary>
        public double SB_SDWCBL
        {
            get { return _SB_SDWCBL; }
            set { _SB_SDWCBL = value; }
        }
        /// <summary>
        /// 审定金额合计
        /// </summary>
        public double SD_HJ
        {
            get { return _SD_HJ; }
            set { _SD_HJ = value; }
        }

        /// <summary>
        /// 审定所达比例
        /// </summary>
        public double SD_SDSRBL
        {
            get { return _SD_SDSRBL; }
            set { _SD_SDSRBL = value; }
        }

        /// <summary>
        /// 审定实达比例
        /// </summary>
        public double SD_SDWCBL
        {
            get { return _SD_SDWCBL; }
            set { _SD_SDWCBL = value; }
        }

        /// <summary>
        /// 是否审定值
        /// </summary>
        public bool IsSdSetValue
        {
            // This flag is only stored, and nothing in this class reads it to choose between the
            // SB_ and SD_ figures.
            get { return _IsSdSetValue; }
            set { _IsSdSetValue = value; }
        }

        /// <summary>
        /// The unprefixed, SB_ and SD_ references are independent fields, so assigning one leaves
        /// the other two unchanged.
        /// </summary>
        public FyYgJlFs JLFS
        {
            get { return _JLFS; }
            set { _JLFS = value; }
        }

        public FyYgJlFs SB_JLFS
        {
            get { return _SB_JLFS; }
            set { _SB_JLFS = value; }
        }

        public FyYgJlFs SD_JLFS
        {
            get { return _SD_JLFS; }
            set { _SD_JLFS = value; }
        }

        #region 私有变量

        /// <summary>
        /// 申报合计金额
        /// </summary>
        private double _SB_HJ;

        /// <summary>
        /// 申报所达比例
        /// </summary>        
        private double _SB_SDSRBL;

        /// <summary>
        /// 申报实达完成比例
        /// </summary>        
        private double _SB_SDWCBL;

        /// <summary>
        /// 审定合计金额
        /// </summary>        
        private double _SD_HJ;

        /// <summary>
        /// 审定所达比例
        /// </summary>        
        private double _SD_SDSRBL;

        /// <summary>
        /// 审定实达比例
        /// </summary>        
        private double _SD_SDWCBL;

        /// <summary>
        /// 是否审定值
        /// </summary>
        private bool _IsSdSetValue;

        private FyYgJlFs _JLFS;

        private FyYgJlFs _SB_JLFS;

        private FyYgJlFs _SD_JLFS;

        #endregion
    }

    [Serializable]
    public partial class FyYgPeriods : ElementList<FyYgPeriod>
    {
        public FyYgPeriods()
            : base()
        {

        }
        public FyYgPeriods(object owner)
            : base(owner)
        {

        }


        /// <summary>
        /// Returns the SB_HJ of the period at index i, or 0 when i is past the end; for example,
        /// with 3 periods, i = 2 returns the last one's total and i = 3 returns 0 instead of
        /// throwing.
        /// </summary>
        public double GetSbHj(int i)
        {
            double result;
            result = 0;
            // On an empty list Count - 1 is -1, so every non-negative index falls through to the
            // default 0.
            if (i <= this.Count - 1)
                result = this[i].SB_HJ;
            return result;
        }

        /// <summary>
        /// Uses the same bound rule as GetSbHj, but reads SD_HJ instead.
        /// </summary>
        public double GetSdHj(int i)
        {
            double result;
            result = 0;
            if (i <= this.Count - 1)
                result = this[i].SD_HJ;
            return result;
        }
    }
}
