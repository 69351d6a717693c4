namespace RaldaZa.QD2013.Model.换算
{
    public partial class HsItem
    {
        /// <summary>换算的系数（吨位换算行大于零）</summary>
        public double xs { get; set; }

        /// <summary>取费用值的行</summary>
        public bool IsFee { get; set; }
    }
}
