// Runtime initializers that the obfuscated code calls; they do nothing.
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
