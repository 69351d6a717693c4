namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        /// <summary>主要材料的调差方式</summary>
        public AdjustmentMode AdjustmentMode { get; set; }
    }
}
