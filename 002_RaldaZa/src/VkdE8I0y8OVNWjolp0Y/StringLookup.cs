// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace VkdE8I0y8OVNWjolp0Y
{
    public class StringLookup
    {
        public static string jqHaF7P1wga(int id) => "s" + id;
    }
}

// The namespace StringLookup hides the class above from StringLookup.X(n): a class of that name
// in the callers' namespace takes the calls.
namespace Text.Parsing
{
    public class StringLookup : VkdE8I0y8OVNWjolp0Y.StringLookup
    {
    }
}
