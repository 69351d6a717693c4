// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace Bootstrap2
{
    public static class StartupBootstrap
    {
        public static void AL9fnHYzDFiGH()
        {
        }
    }
}
