// Hidden-string accessor: returns a stable key made from its own number ("s" + n), never the text; no decoder.
namespace ResourceStrings
{
    public class ResourceStrings
    {
        public static string Get(int id) => "s" + id;
        public static string GetString(int id) => "s" + id;
        public static string BVFctyIUC6u(int id) => "s" + id;
    }

    public static class StringTable
    {
        public static string Get(int id) => "s" + id;
        public static string GetString(int id) => "s" + id;
        public static string lCt3WjtfUFd(int id) => "s" + id;
    }
}

// The namespace ResourceStrings hides the class of that name from ResourceStrings.Get(n): a class
// nearer to those callers takes the calls; its base lends it ResourceStrings.ResourceStrings too.
namespace RaldaZa.QD2013
{
    public class ResourceStrings : ResourceStringsScope
    {
    }

    public class ResourceStringsScope : global::ResourceStrings.ResourceStrings
    {
        public class ResourceStrings : global::ResourceStrings.ResourceStrings
        {
        }
    }
}

namespace KTm9UCIkM7RknmqZ80f
{
    public class ResourceStrings : global::ResourceStrings.ResourceStrings
    {
    }
}
