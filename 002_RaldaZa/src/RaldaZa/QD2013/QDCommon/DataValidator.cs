using System.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    public static class DataValidator
    {
        public static bool IsNumber(string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(char.IsDigit);
        }
    }
}
