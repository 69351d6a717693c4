// Hidden-string accessor, returns string.Empty; no decoder.
namespace ResourceHub
{
    public class StringLookup
    {
        public static string HXmL7Rp51Te(int id) => string.Empty;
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
