// Hidden-string accessor, returns string.Empty; no decoder.
namespace RaldaZa.QD2013.BillQuantity
{
    public static class Quantity
    {
        public static string GetName(string key) => string.Empty;
    }
}
