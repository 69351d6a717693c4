// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace Resources
{
    public class StringResources
    {
        public static string GetString(int id) => "s" + id;
        public static string cp20Ar5uOTg(int id) => "s" + id;
    }
}

// The program's namespace StringResources hides the class above from StringResources.X(n):
// a class of that name in the callers' namespace takes the calls.
namespace CatalogCommands
{
    public class StringResources : Resources.StringResources
    {
    }
}

namespace ProjectCommands
{
    public class StringResources : Resources.StringResources
    {
    }
}
