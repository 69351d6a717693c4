/*
 * Plain data holder pairing a name and path with a decimal weight.
 */
namespace RaldaZa.QD2013.Data.Entity
{
    public class NewInfoPrice
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public decimal Weight { get; set; }
    }
}
