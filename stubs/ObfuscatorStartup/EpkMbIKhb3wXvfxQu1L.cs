// Stand-in for the obfuscator's runtime: a start-up call its protected code makes; it does nothing here.
namespace QX8I9PKxZ28Ha9doAO3
{
    public static class EpkMbIKhb3wXvfxQu1L
    {
        public static void gE38L3mzZd8OL()
        {
        }
    }
}
