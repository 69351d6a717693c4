namespace RaldaZa.QD2013.Model
{
    public partial class FyTable
    {
        /// <summary>The fee level of the table's rows.</summary>
        public string FeeLevel { get; set; }

        /// <summary>The rate of the table's rows.</summary>
        public double FeeRate { get; set; }
    }
}
