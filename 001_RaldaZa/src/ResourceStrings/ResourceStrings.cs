// Hidden-string accessor, returns string.Empty; no decoder.
namespace ResourceStrings
{
    public class ResourceStrings
    {
        public static string Get(int id) => string.Empty;
        public static string GetString(int id) => string.Empty;
        public static string BVFctyIUC6u(int id) => string.Empty;
    }

    public static class StringTable
    {
        public static string Get(int id) => string.Empty;
        public static string GetString(int id) => string.Empty;
        public static string lCt3WjtfUFd(int id) => string.Empty;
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
