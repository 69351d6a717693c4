namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 工程计算参数
    /// </summary>
    public class CalcParams
    {
        public bool ShowProgress { get; set; } = true;
        /// <summary>计算时记录撤销</summary>
        public bool MemontoCalc { get; set; }
        /// <summary>保留单价分解</summary>
        public bool IsRetainPriceDecompose { get; set; }
        public bool 是否强制计算 { get; set; }
        public bool 是否同步自动汇总项 { get; set; }
    }
}
