namespace RaldaZa.Framework
{
    // The obfuscator's start-up call; nothing to start here.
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
