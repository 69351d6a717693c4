// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace RaldaZa.QD2013.PrjCalc
{
    public sealed class XmDict
    {
        public static readonly XmDict Instance = new XmDict();

        public string GetItem(int id) => "s" + id;
    }
}
