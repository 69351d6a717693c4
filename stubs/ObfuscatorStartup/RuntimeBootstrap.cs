// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
public static class RuntimeBootstrap
{
    public static void Initialize()
    {
    }

    public static class Loader
    {
        public static void Initialize()
        {
        }
    }

    public static class StartupHelper
    {
        public static void IciSa5qzdvZLd()
        {
        }
    }
}
