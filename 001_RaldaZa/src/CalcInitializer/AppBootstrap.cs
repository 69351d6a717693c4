// Runtime initializer that the obfuscated code calls; does nothing.
namespace CalcInitializer
{
    public static class AppBootstrap
    {
        public static void lvuaXG6zTnu3n()
        {
        }
    }
}
