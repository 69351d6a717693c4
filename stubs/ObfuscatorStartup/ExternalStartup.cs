// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace Runtime2
{
    public static class ExternalStartup
    {
        public static void kXZaIp1zteCd9()
        {
        }
    }
}
