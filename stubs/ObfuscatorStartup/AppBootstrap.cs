// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace CalcInitializer
{
    public static class AppBootstrap
    {
        public static void lvuaXG6zTnu3n()
        {
        }
    }
}
