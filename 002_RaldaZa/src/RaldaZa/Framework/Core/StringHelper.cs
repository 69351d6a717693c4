namespace RaldaZa.Framework.Core
{
    public static class StringHelper
    {
        // Text that is no number gives 0.
        public static decimal ToDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0m;
        }

        // Null gives the default text.
        public static string ObjToStr(object value, string defValue)
        {
            return value == null ? defValue : value.ToString();
        }
    }
}
