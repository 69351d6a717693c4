// Runtime initializer that the obfuscated code calls; does nothing.
namespace ProjectCommands
{
    static class StartupInitializer
    {
        public static void Initialize()
        {
        }
    }
}
