// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace ProjectCommands
{
    public static class StartupInitializer
    {
        public static void Initialize()
        {
        }
    }
}
