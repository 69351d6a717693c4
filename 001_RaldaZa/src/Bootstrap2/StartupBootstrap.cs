// Runtime initializer that the obfuscated code calls; does nothing.
namespace Bootstrap2
{
    public static class StartupBootstrap
    {
        public static void AL9fnHYzDFiGH()
        {
        }
    }
}
