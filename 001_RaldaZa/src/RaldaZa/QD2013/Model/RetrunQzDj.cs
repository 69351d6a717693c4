namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 取费模式下的调整父级费用及综合单价
    /// </summary>
    public partial class RetrunQzDj
    {
        #region 取费模式下的调整父级费用及综合单价
        /// <summary>
        /// 取材料费HJ 
        /// </summary>
        public double ClfAdd { get;  set; }

        /// <summary>
        /// 取人工费HJ 
        /// </summary>
        public double RgfAdd { get;  set; }

        /// <summary>
        /// 取进项税费HJ 
        /// </summary>
        public double JxfAdd { get;  set; }

        /// <summary>
        /// 取旧人工费HJ 
        /// </summary>
        public double OldRgfHJ { get;  set; }

        /// <summary>
        /// 取旧材料费HJ 
        /// </summary>
        public double OldClfHJ { get;  set; }

        /// <summary>
        /// 取旧进项税费HJ 
        /// </summary>
        public double OldJxfHJ { get;  set; }

        /// <summary>
        /// 父级数量
        /// </summary>
        public double ParentSL { get;  set; }
        #endregion

        /// <summary>
        /// A new instance takes its starting values from Reset rather than from property
        /// initialisers, so construction and Reset always leave the totals and ParentSL in the same
        /// state.
        /// </summary>
        public RetrunQzDj()
        {
            Reset();
        }

        public void Reset()
        {
            ClfAdd = RgfAdd = JxfAdd = OldRgfHJ = OldClfHJ = OldJxfHJ = ParentSL = 0d;
        }
    }
}
