// Runtime initializer that the obfuscated code calls; does nothing.
namespace Runtime2
{
    public static class ExternalStartup
    {
        public static void kXZaIp1zteCd9()
        {
        }
    }
}
