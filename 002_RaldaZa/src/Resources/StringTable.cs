// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace Resources
{
    public static class StringTable
    {
        public static string Marsbs3Rmfa(int id) => "s" + id;
    }
}
