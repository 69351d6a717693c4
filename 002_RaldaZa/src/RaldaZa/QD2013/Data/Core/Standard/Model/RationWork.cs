/*
 * Pairs an integer ID with one text field, with no further behaviour.
 */
namespace RaldaZa.QD2013.Data.Core.Standard.Model
{
    public class RationWork
    {
        public RationWork()
        {
        }

        public int ID { get; set; }
        public string GZNR { get; set; }
    }
}
