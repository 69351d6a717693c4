// Runtime initializer that Main calls first; does nothing.
namespace QX8I9PKxZ28Ha9doAO3
{
    public static class EpkMbIKhb3wXvfxQu1L
    {
        public static void gE38L3mzZd8OL()
        {
        }
    }
}
