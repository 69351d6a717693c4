// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace RaldaZa.Framework
{
    public static class ProtectionLoader
    {
        public static class Runtime
        {
            public static void Initialize()
            {
            }
        }
    }
}
