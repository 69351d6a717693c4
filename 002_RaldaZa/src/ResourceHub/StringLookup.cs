// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace ResourceHub
{
    public class StringLookup
    {
        public static string HXmL7Rp51Te(int id) => "s" + id;
    }
}

// The namespace StringLookup hides the class above from StringLookup.X(n): a class of that name
// in the callers' namespace takes the calls.
namespace FileContentTools
{
    public class StringLookup : ResourceHub.StringLookup
    {
    }
}
