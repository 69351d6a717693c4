// Hidden-string accessor, returns string.Empty; no decoder.
namespace RaldaZa.QD2013.PrjCalc
{
    public sealed class XmDict
    {
        public static readonly XmDict Instance = new XmDict();

        public string GetItem(int id) => string.Empty;
    }
}
