// Runtime initializer that the obfuscated code calls; does nothing.
namespace cqHDWgqn8pGuctUG9IL
{
    public static class RuntimeBootstrap
    {
        public static void APlYt1ZzXbpgg()
        {
        }
    }
}
