namespace RaldaZa.QD2013.Model
{
    public partial class FyItem
    {
        /// <summary>The labour cost of the fee row.</summary>
        public double RGFSR { get; set; }
    }
}
