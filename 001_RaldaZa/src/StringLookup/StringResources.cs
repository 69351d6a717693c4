// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace StringLookup
{
    public class StringResources
    {
        public static string ry2dlVIvIiM(int id) => "s" + id;
    }
}

// The program's namespace StringResources hides the class above from StringResources.X(n):
// a class of that name in the callers' namespace takes the calls.
namespace CatalogCopyCommands
{
    public class StringResources : StringLookup.StringResources
    {
    }
}

namespace CatalogDeleteCommands
{
    public class StringResources : StringLookup.StringResources
    {
    }
}
