// Runtime initializer that the obfuscated code calls; does nothing.
namespace N40SjE5UeiwVBfAvKLR
{
    public static class I9vTi15yOhQM5GNpEA9
    {
        public static void EBOjMW6zKNpmd()
        {
        }
    }
}
