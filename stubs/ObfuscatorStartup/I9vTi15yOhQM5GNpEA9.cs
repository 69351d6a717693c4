// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace N40SjE5UeiwVBfAvKLR
{
    public static class I9vTi15yOhQM5GNpEA9
    {
        public static void EBOjMW6zKNpmd()
        {
        }
    }
}
