// Hidden-string accessor: returns the key it is given, never the text; no decoder.
namespace RaldaZa.QD2013.BillQuantity
{
    public static class Quantity
    {
        public static string GetName(string key) => key;
    }
}
