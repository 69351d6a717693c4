// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace cqHDWgqn8pGuctUG9IL
{
    public static class RuntimeBootstrap
    {
        public static void APlYt1ZzXbpgg()
        {
        }
    }
}
