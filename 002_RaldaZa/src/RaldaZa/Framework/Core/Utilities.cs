using System.IO;

namespace RaldaZa.Framework.Core
{
    public static class Utilities
    {
        public static void StreamCopy(Stream source, Stream destination)
        {
            source.CopyTo(destination);
        }
    }
}
